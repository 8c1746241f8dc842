/*
 * Redirects interpreted calls to the static CombatforceCtr.GetZhuoYueCombatForce(GoodsData) to the
 * real method. Register finds the overload that takes one Server.Data.GoodsData. The delegate pops
 * that argument, calls the method and pushes whatever it returns in the argument's place.
 */
using System;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;

using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_CombatforceCtr_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(CombatforceCtr);

            // The parameter type list selects the overload by its single GoodsData parameter.
            args = new Type[] { typeof(Server.Data.GoodsData) };
            method = type.GetMethod("GetZhuoYueCombatForce", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(GetZhuoYueCombatForce_0));
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhuoYueCombatForce_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The method is static with one argument, so the argument slot at __esp - 1 is also
            // where the result is written.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.GoodsData @data = (global::Server.Data.GoodsData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GoodsData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.CombatforceCtr.GetZhuoYueCombatForce(@data);
            // PushObject is called here without its last argument, so that parameter takes its
            // default value.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
