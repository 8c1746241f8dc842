using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_DamageInfoManager_Binding
    {
        /// <summary>
        /// The parameter list below must match ShowDmgInfo's overload exactly, all eight types in
        /// order. Otherwise GetMethod returns null and the redirection is registered against
        /// nothing.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.DamageInfoManager);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetActive", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetActive_0);
            args = new Type[]{typeof(ZalbeRia.Vector3), typeof(System.Single), typeof(AldaRix.GameCore.DmgInfoType), typeof(System.Int64), typeof(System.Boolean), typeof(AldaRix.GameCore.DmgInfoType), typeof(System.Int32), typeof(System.Int64)};
            method = type.GetMethod("ShowDmgInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowDmgInfo_1);
        }

        static StackObject* SetActive_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument is consumed, so the result pointer drops one slot. The void return then
            // leaves the stack one shorter than on entry.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored 1 reads as true; any other integer, such as 2, becomes false.
            System.Boolean active = ptr_of_this_method->Value == 1;

            AldaRix.GameCore.DamageInfoManager.SetActive(active);

            return __ret;
        }



    }
}
