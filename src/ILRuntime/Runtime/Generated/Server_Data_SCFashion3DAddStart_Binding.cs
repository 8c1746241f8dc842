/*
 * Exposes the two public fields of Server.Data.SCFashion3DAddStart to interpreted scripts through
 * boxed getter and setter delegates and through stack delegates that copy values to and from
 * interpreter slots. Register resolves both fields by name and wires up all four delegates for
 * each. errorCode is carried as an Integer slot value. msgFashion3DItem is a MsgFashion3DItem
 * reference, so it moves through the managed object list __mStack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFashion3DAddStart_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The same flags as the other bindings mean only fields SCFashion3DAddStart declares
            // itself are found, whether static or instance.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFashion3DAddStart);

            // The names are case-sensitive, so a field spelled ErrorCode would not match
            // "errorCode".
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0); 


            field = type.GetField("msgFashion3DItem", flag);
            app.RegisterCLRFieldGetter(field, get_msgFashion3DItem_1);
            app.RegisterCLRFieldSetter(field, set_msgFashion3DItem_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_msgFashion3DItem_1, AssignFromStack_msgFashion3DItem_1); 


        }



        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFashion3DAddStart)o).errorCode;
        }

        /// <summary>
        /// For an errorCode of -1 the slot becomes (Integer, -1), and the return value __ret + 1
        /// marks the next free slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DAddStart)o).errorCode;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxing demands an exact boxed Int32; null or a different boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DAddStart)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashion3DAddStart)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_msgFashion3DItem_1(ref object o)
        {
            return ((global::Server.Data.SCFashion3DAddStart)o).msgFashion3DItem;
        }

        /// <summary>
        /// The item reference is stored in __mStack by PushObject, and the slot only refers to it.
        /// </summary>
        static StackObject* CopyToStack_msgFashion3DItem_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DAddStart)o).msgFashion3DItem;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_msgFashion3DItem_1(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DAddStart)o).msgFashion3DItem = (global::Server.Data.MsgFashion3DItem)v;
        }

        /// <summary>
        /// The slot is turned back into an object through __mStack, passed through CheckCLRTypes,
        /// then cast; the cast fails for anything that is neither null nor a MsgFashion3DItem, and
        /// the pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_msgFashion3DItem_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.MsgFashion3DItem @msgFashion3DItem = (global::Server.Data.MsgFashion3DItem)typeof(global::Server.Data.MsgFashion3DItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFashion3DAddStart)o).msgFashion3DItem = @msgFashion3DItem;
            return ptr_of_this_method;
        }


    }
}
