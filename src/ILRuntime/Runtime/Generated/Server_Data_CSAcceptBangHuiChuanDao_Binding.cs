/*
 * Lets ILRuntime-interpreted code construct Server.Data.CSAcceptBangHuiChuanDao and read or write
 * its AcceptRole field without going through reflection. Register puts a redirected parameterless
 * constructor into the AppDomain, together with an object-based getter/setter and a stack-based
 * copy/assign pair for AcceptRole. It has to run before interpreted code touches the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CSAcceptBangHuiChuanDao_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Limits the lookups to public members declared on the type itself, so an inherited or
            // non-public constructor or field is not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Type[] args;
            Type type = typeof(global::Server.Data.CSAcceptBangHuiChuanDao);
            args = new Type[]{};
            MethodBase method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
            FieldInfo field;
            field = type.GetField("AcceptRole", flag);
            app.RegisterCLRFieldGetter(field, get_AcceptRole_0);
            app.RegisterCLRFieldSetter(field, set_AcceptRole_0);
            // The field binding is the stack-based path. CopyToStack pushes AcceptRole onto the
            // interpreter stack and AssignFromStack stores a stack value into it; the getter and
            // setter above move the value as an object instead.
            app.RegisterCLRFieldBinding(field, CopyToStack_AcceptRole_0, AssignFromStack_AcceptRole_0);


        }


        static object get_AcceptRole_0(ref object o)
        {
            return ((global::Server.Data.CSAcceptBangHuiChuanDao)o).AcceptRole;
        }

        /// <summary>
        /// v must be a boxed long. Unboxing a boxed int of the same number here throws
        /// InvalidCastException.
        /// </summary>
        static void set_AcceptRole_0(ref object o, object v)
        {
            ((global::Server.Data.CSAcceptBangHuiChuanDao)o).AcceptRole = (System.Int64)v;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The constructor takes no arguments, so nothing is popped and the result slot is the
            // current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.CSAcceptBangHuiChuanDao();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_AcceptRole_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSAcceptBangHuiChuanDao)o).AcceptRole;
            // AcceptRole is a long, so it goes through the object-typed PushObject rather than
            // being written straight into the slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_AcceptRole_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read back as an object through the domain and __mStack, then coerced to
            // long before the unboxing cast.
            long @AcceptRole = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSAcceptBangHuiChuanDao)o).AcceptRole = @AcceptRole;
            // Returns the pointer it was given; popping the consumed slot is left to the caller.
            return ptr_of_this_method;
        }
    }
}
