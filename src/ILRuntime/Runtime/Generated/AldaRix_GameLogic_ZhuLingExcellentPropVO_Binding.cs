using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ZhuLingExcellentPropVO_Binding
    {
        /// <summary>
        /// Registers only GetZhuoYueString of ZhuLingExcellentPropVO for direct calls from scripts.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ZhuLingExcellentPropVO);
            // MakeByRefType marks the two string parameters as ref or out. Plain string types
            // would make GetMethod miss this method.
            args = new Type[]{typeof(global::AldaRix.GameLogic.ZhuLingExcellentPropVO), typeof(System.Double), typeof(System.String).MakeByRefType(), typeof(System.String).MakeByRefType()};
            method = type.GetMethod("GetZhuoYueString", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhuoYueString_0);
        }
    }
}
