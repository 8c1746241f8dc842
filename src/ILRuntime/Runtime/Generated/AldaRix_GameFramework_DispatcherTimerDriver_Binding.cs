/*
 * Lets interpreted script code call three static members of DispatcherTimerDriver: the UID getter,
 * ClearAll and AddTimer. Register looks each member up by reflection and binds it to a handler in
 * this class. When script code calls one of them, the interpreter runs that handler instead of a
 * normal call. The handler reads its arguments from the interpreter's evaluation stack, makes the
 * real call and writes any result back. Register must run on the AppDomain before script code uses
 * these members for the handlers to take effect.
 */
namespace ILRuntime.Runtime.Generated
{
    using global::System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameFramework_DispatcherTimerDriver_Binding
    {
        /// <summary>
        /// Each redirection pairs the MethodBase found by reflection with the handler that runs in
        /// its place; the three lookups are independent, so their order does not matter.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits each lookup to members declared on DispatcherTimerDriver itself,
            // so a member inherited from a base type is not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            method = typeof(global::AldaRix.GameFramework.DispatcherTimerDriver).GetMethod("get_UID", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_UID_0);
            method = typeof(global::AldaRix.GameFramework.DispatcherTimerDriver).GetMethod("ClearAll", flag, null, args = new System.Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, ClearAll_1);
            method = typeof(global::AldaRix.GameFramework.DispatcherTimerDriver).GetMethod("AddTimer", flag, null, args = new System.Type[] { typeof(global::AldaRix.GameFramework.DispatcherTimer) }, null);
            app.RegisterCLRMethodRedirection(method, AddTimer_2);
        }

        static unsafe StackObject* get_UID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) leaves the pointer where it is, because the UID getter is static and
            // takes no arguments.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            int result_of_this_method = global::AldaRix.GameFramework.DispatcherTimerDriver.UID;

            // An int fits straight into the slot's Value field, so it is stored there as Integer
            // with no managed-stack object, and __ret + 1 marks one pushed result.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* ClearAll_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::AldaRix.GameFramework.DispatcherTimerDriver.ClearAll();

            // ClearAll returns nothing, so __ret goes back unchanged and the stack is the same
            // height as before the call.
            return __ret;
        }

        static unsafe StackObject* AddTimer_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // AddTimer takes one argument and returns nothing, so __ret is set one slot below
            // __esp; the timer's slot is consumed and nothing is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameFramework.DispatcherTimer @timer = (global::AldaRix.GameFramework.DispatcherTimer)typeof(global::AldaRix.GameFramework.DispatcherTimer).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The timer is an object that lives in __mStack, so its slot is freed once it has been
            // converted and before the real call runs.
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.DispatcherTimerDriver.AddTimer(@timer);

            return __ret;
        }
    }
}
