/*
 * Redirects the interpreter's calls to two static, parameterless methods of EscortInterface so
 * they run as native code. Register must run on the AppDomain before scripts call these methods.
 * Each handler reads nothing from the stack and writes any result at the slot __esp already points
 * to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_EscortInterface_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EscortInterface);
            args = new Type[]{};
            method = type.GetMethod("IsShowingHUD", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowingHUD_0);
            args = new Type[]{};
            method = type.GetMethod("GoToNpc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GoToNpc_1);
        }

        /// <summary>
        /// With no arguments, __ret equals __esp. The bool result is stored as an Integer slot,
        /// with true as 1 and false as 0, and the pointer one past it marks the single pushed
        /// value.
        /// </summary>
        unsafe static StackObject* IsShowingHUD_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.EscortInterface.IsShowingHUD();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The method is void and takes no arguments, so nothing is written and returning __ret
        /// unchanged leaves the stack height as it was.
        /// </summary>
        unsafe static StackObject* GoToNpc_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.EscortInterface.GoToNpc();

            return __ret;
        }



    }
}
