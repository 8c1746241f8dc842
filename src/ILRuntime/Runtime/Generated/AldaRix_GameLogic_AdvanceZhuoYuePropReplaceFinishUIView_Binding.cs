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
    unsafe partial class AldaRix_GameLogic_AdvanceZhuoYuePropReplaceFinishUIView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on this type itself, not its base
            // classes.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AdvanceZhuoYuePropReplaceFinishUIView);
            // This Show takes a long and two long-to-double dictionaries; the lookup fails if that
            // native signature changes.
            args = new Type[]{typeof(System.Int64), typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>), typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>)};
            method = type.GetMethod("Show", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Show_0);
        }
    }
}
