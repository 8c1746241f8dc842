/*
 * Redirects three static NetworkNoticeView methods (Hide, Show with an int, and ShowNotAutoClose)
 * so that script code calls them directly. None returns a value, so each handler leaves the stack
 * pointer at the slot where its arguments began. Hide and ShowNotAutoClose take nothing and leave
 * the stack as it was. Show reads one int notice id.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_NetworkNoticeView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.NetworkNoticeView);
            args = new Type[]{};
            method = type.GetMethod("Hide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Hide_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("Show", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Show_1);
            args = new Type[]{};
            method = type.GetMethod("ShowNotAutoClose", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowNotAutoClose_2);
        }



        static StackObject* Hide_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are no arguments and no return value, so __esp - 0 leaves the stack unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.NetworkNoticeView.Hide();
            return __ret;
        }

        static StackObject* Show_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single int argument sits at __esp - 1. Returning that slot as __ret pops it, so
            // after Show(7) the stack is one entry shorter.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The id is an int held directly in the slot's Value field, so it needs no conversion
            // and no Free.
            System.Int32 @noticeID = ptr_of_this_method->Value;

            AldaRix.GameLogic.NetworkNoticeView.Show(noticeID);
            return __ret;
        }

        static StackObject* ShowNotAutoClose_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.NetworkNoticeView.ShowNotAutoClose();
            return __ret;
        }



    }
}
