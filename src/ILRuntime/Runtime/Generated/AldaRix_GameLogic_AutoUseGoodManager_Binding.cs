/*
 * Redirects script calls of the static, parameterless
 * AutoUseGoodManager.SetupAutoUseManualMedicine to a handler that calls it directly.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Runtime.Generated;

    unsafe class AldaRix_GameLogic_AutoUseGoodManager_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AutoUseGoodManager);
            // An empty args array selects the parameterless overload, and DeclaredOnly requires
            // that it be declared on AutoUseGoodManager itself.
            args = new Type[]{};
            method = type.GetMethod("SetupAutoUseManualMedicine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetupAutoUseManualMedicine_0);

        }



        static StackObject* SetupAutoUseManualMedicine_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no return value, __ret is __esp itself and is returned
            // unchanged, so the call leaves the stack as it found it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.AutoUseGoodManager.SetupAutoUseManualMedicine();

            return __ret;
        }



    }
}
