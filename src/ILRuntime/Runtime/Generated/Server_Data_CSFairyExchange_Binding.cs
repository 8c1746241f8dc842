/*
 * Gives interpreted code direct access to Server.Data.CSFairyExchange, covering its single int
 * field FairyID and its parameterless constructor. Register passes the AppDomain a boxed getter
 * and setter, which are used when code goes through object references. It also passes a stack pair
 * that copies FairyID into, or assigns it from, an interpreter StackObject slot. Constructor calls
 * are redirected to Ctor_0, which creates the object natively and pushes it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSFairyExchange_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyExchange);
            // Only a public FairyID declared directly on CSFairyExchange matches these binding
            // flags.
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_0);
            app.RegisterCLRFieldSetter(field, set_FairyID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_0, AssignFromStack_FairyID_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_FairyID_0(ref object o)
        {
            return ((Server.Data.CSFairyExchange)o).FairyID;
        }
        static StackObject* CopyToStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyExchange)o).FairyID;
            // The slot is tagged Integer so the interpreter reads Value as an int rather than as
            // an index into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Exactly one slot is produced, so the returned pointer is one past __ret.
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires a boxed int exactly; a boxed long or short here throws
        /// InvalidCastException.
        /// </summary>
        static void set_FairyID_0(ref object o, object v)
        {
            ((Server.Data.CSFairyExchange)o).FairyID = (int)v;
        }
        static StackObject* AssignFromStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyExchange)o).FairyID = __v1;
            // Reading leaves the stack pointer where it was, so the same pointer goes back to the
            // caller.
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Zero arguments are taken off the stack, so __ret equals __esp and the object is
            // pushed there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSFairyExchange();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
