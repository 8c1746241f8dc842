/*
 * Binds the static parameterless ShowConfirmView of ZMKaoHuoInterface to a stack stub, so script
 * calls skip reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ZMKaoHuoInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZMKaoHuoInterface);
            args = new Type[]{};
            method = type.GetMethod("ShowConfirmView", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowConfirmView_0);
        }


        static StackObject* ShowConfirmView_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // There are no arguments and no result, so subtracting zero leaves the stack pointer
            // unchanged, and returning it tells the interpreter nothing was popped or pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.ZMKaoHuoInterface.ShowConfirmView();

            return __ret;
        }


    }
}
