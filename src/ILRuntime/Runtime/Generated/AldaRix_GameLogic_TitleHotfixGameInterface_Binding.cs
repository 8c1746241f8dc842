/*
 * Redirects the static, parameterless TitleHotfixGameInterface.PopTitleAwardView so that
 * interpreted calls to it run PopTitleAwardView_0, which invokes the real method directly.
 * Register must be called on the AppDomain before such calls are made.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TitleHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TitleHotfixGameInterface);
            args = new Type[]{};
            method = type.GetMethod("PopTitleAwardView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PopTitleAwardView_0);


        }


        static StackObject* PopTitleAwardView_0(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no instance and no arguments nothing is popped, and because the method returns
            // void the stack top is handed back unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.TitleHotfixGameInterface.PopTitleAwardView();

            return __ret;
        }


    }
}
