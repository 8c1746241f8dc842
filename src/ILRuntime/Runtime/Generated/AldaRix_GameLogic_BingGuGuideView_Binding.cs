/*
 * Lets interpreted script code call the instance method PlayFullGuide on a BingGuGuideView.
 * Register binds the method to a handler that takes the view instance off the stack, releases its
 * stack entry and then invokes the method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_BingGuGuideView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.BingGuGuideView);
            args = new Type[]{};
            method = type.GetMethod("PlayFullGuide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayFullGuide_0);
        }

        static StackObject* PlayFullGuide_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single slot holding the instance is used up; since PlayFullGuide returns
            // nothing, __ret (the instance's old slot) becomes the new stack top and nothing is
            // written into it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.BingGuGuideView instance_of_this_method = (global::AldaRix.GameLogic.BingGuGuideView)typeof(global::AldaRix.GameLogic.BingGuGuideView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance's stack entry is freed before the call, and the local variable still
            // holds the reference for the call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.PlayFullGuide();

            return __ret;
        }



    }
}
