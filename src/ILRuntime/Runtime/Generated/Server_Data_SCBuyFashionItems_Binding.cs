/*
 * Lets ILRuntime-interpreted code read and write errorCode, the single public int field of
 * Server.Data.SCBuyFashionItems, on the CLR object. Register finds the field by name and registers
 * a boxed getter and setter. It also registers a stack pair that moves the int directly between
 * the field and an interpreter stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCBuyFashionItems_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCBuyFashionItems);
            
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);

        }

        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCBuyFashionItems)o).errorCode;
        }
        /// <summary>
        /// Writes errorCode into the slot at __ret, tags it Integer and returns __ret + 1; an
        /// errorCode of 0 still takes up one slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCBuyFashionItems)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int; any other boxed type, or null, throws on the unbox.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCBuyFashionItems)o).errorCode = (System.Int32)v;
        }
        /// <summary>
        /// Returns the pointer it was given, so the caller decides how the stack moves.
        /// </summary>
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errorCode = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCBuyFashionItems)o).errorCode = errorCode;
            return ptr_of_this_method;
        }


    }
}
