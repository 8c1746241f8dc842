/*
 * Lets interpreted script code call the static EventFrameManager.AddFrameEvent(Action). Register
 * binds the reflected method to a handler. The handler takes the Action from the stack, frees its
 * slot, passes it on and pushes nothing.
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
    internal class AldaRix_GameFramework_EventFrameManager_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            method = typeof(global::AldaRix.GameFramework.EventFrameManager).GetMethod("AddFrameEvent", flag, null, args = new System.Type[] { typeof(System.Action) }, null);
            app.RegisterCLRMethodRedirection(method, AddFrameEvent_0);
        }

        static unsafe StackObject* AddFrameEvent_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument and no return value mean that the stack drops by one slot after the
            // call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the stack value to a System.Action before the cast, so a
            // script delegate must arrive as that exact delegate type.
            System.Action @callback = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameFramework.EventFrameManager.AddFrameEvent(@callback);

            return __ret;
        }


    }
}
