/*
 * Exposes DailyShiLianInfoReq to ILRuntime-interpreted code. The parameterless constructor is
 * redirected to Ctor_0, and the long roleId field gets a boxed getter and setter plus a stack copy
 * and assign pair. Register must run on the AppDomain before interpreted code uses the type.
 * Because a slot's Value holds an int, roleId travels through PushObject and StackObject.ToObject
 * instead of being written to Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal partial class Server_Data_DailyShiLianInfoReq_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(DailyShiLianInfoReq);

            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static object get_roleId_0(ref object o)
        {
            return ((DailyShiLianInfoReq)o).roleId;
        }

        /// <summary>
        /// v must be a boxed long; unboxing a boxed int here throws InvalidCastException.
        /// </summary>
        private static void set_roleId_0(ref object o, object v)
        {
            ((DailyShiLianInfoReq)o).roleId = (long)v;
        }

        /// <summary>
        /// Minus by 0 returns __esp because the constructor takes no arguments; the new instance is
        /// pushed at that slot.
        /// </summary>
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            DailyShiLianInfoReq instance = new DailyShiLianInfoReq();
            return ILIntepreter.PushObject(__ret, __mStack, instance, false);
        }

        /// <summary>
        /// Hands the long to PushObject, which stores it at __ret and returns the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.DailyShiLianInfoReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Coerces the boxed slot content to long with CheckCLRTypes before unboxing it into
        /// roleId; the pointer is returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.DailyShiLianInfoReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
