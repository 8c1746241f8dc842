using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_AdvanceZhuoYuePropManualReplaceUIView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public members declared on this type are searched, so an inherited or
            // non-public Show would not be found and registration would receive null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AdvanceZhuoYuePropManualReplaceUIView);
            // The parameter types must match the native Show signature exactly; any change there
            // makes GetMethod return null.
            args = new Type[]{typeof(System.Int64), typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>), typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>)};
            method = type.GetMethod("Show", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Show_0);
        }
    }
}
