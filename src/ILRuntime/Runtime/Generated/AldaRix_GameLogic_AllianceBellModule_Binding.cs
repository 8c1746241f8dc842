using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILR = ILRuntime.Runtime;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_AllianceBellModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AllianceBellModule);
            // The argument order must be long then int to match UseGoodsOfAllianceBell; swapping
            // them finds no method.
            args = new Type[]{typeof(System.Int64), typeof(System.Int32)};
            // If the lookup returns null, the redirection is registered against a null method.
            method = type.GetMethod("UseGoodsOfAllianceBell", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UseGoodsOfAllianceBell_0);
        }
    }
}
