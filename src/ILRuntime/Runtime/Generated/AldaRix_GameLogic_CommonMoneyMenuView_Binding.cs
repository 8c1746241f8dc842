/*
 * Redirects the static ShowMoneyMenu and HideMoneyMenu methods of CommonMoneyMenuView so that
 * interpreted calls reach them directly. Arguments are taken off the interpreter stack and freed,
 * then the CLR method is called. Neither method pushes a result.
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
    unsafe class AldaRix_GameLogic_CommonMoneyMenuView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.CommonMoneyMenuView);
            args = new Type[]{typeof(AldaRix.GameFramework.UIViewID), typeof(MoneyTypes), typeof(System.String), typeof(System.Action)};
            // The four-type array must match the declared parameter order exactly, or GetMethod
            // returns null.
            method = type.GetMethod("ShowMoneyMenu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowMoneyMenu_0);
            args = new Type[]{};
            method = type.GetMethod("HideMoneyMenu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HideMoneyMenu_1);


        }


        /// <summary>
        /// Arguments sit with the last one on top, so `back` is read at esp-1 and `uI` at esp-4,
        /// the reverse of the call order. Each slot is freed right after it is read. Because the
        /// method returns void, `__ret` is esp-4: all four argument slots are released and nothing
        /// is pushed.
        /// </summary>
        static StackObject* ShowMoneyMenu_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action @back = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @money = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            MoneyTypes @type = (MoneyTypes)typeof(MoneyTypes).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameFramework.UIViewID @uI = (AldaRix.GameFramework.UIViewID)typeof(AldaRix.GameFramework.UIViewID).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.CommonMoneyMenuView.ShowMoneyMenu(@uI, @type, @money, @back);

            return __ret;
        }

        static StackObject* HideMoneyMenu_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, the return pointer is the current top, unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            AldaRix.GameLogic.CommonMoneyMenuView.HideMoneyMenu();

            return __ret;
        }



    }
}
