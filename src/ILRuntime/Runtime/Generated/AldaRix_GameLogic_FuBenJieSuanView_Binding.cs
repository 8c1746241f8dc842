/*
 * Redirects interpreted calls to two static FuBenJieSuanView methods, StopPlaySequence(bool) and
 * PlayJieSuanSequence(Action), to native handlers. Each handler reads its single argument from the
 * top stack slot, calls the method, and returns the argument's slot as the new top. Both methods
 * are void, so nothing is pushed back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FuBenJieSuanView_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FuBenJieSuanView);
            // The Boolean and Action arrays each select one overload by exact parameter type.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("StopPlaySequence", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopPlaySequence_0);
            args = new Type[]{typeof(System.Action)};
            method = type.GetMethod("PlayJieSuanSequence", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayJieSuanSequence_1);


        }


        static StackObject* StopPlaySequence_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument and no result, so returning __esp-1 pops just that argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans are stored inline as integers. Only Value 1 yields true; 0 or any other
            // number, such as 2, yields false.
            System.Boolean @destory = ptr_of_this_method->Value == 1;

            AldaRix.GameLogic.FuBenJieSuanView.StopPlaySequence(@destory);

            return __ret;
        }

        static StackObject* PlayJieSuanSequence_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same one-argument layout. The Action occupies the top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The delegate comes from the managed object list, so its slot is freed after reading.
            System.Action @onClose = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The delegate is passed unchanged, so when and whether it is invoked is decided
            // inside PlayJieSuanSequence.
            AldaRix.GameLogic.FuBenJieSuanView.PlayJieSuanSequence(@onClose);

            return __ret;
        }



    }
}
