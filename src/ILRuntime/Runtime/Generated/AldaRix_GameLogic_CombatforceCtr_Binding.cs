using System;
using System.Reflection;

using ILRuntime.Runtime.Enviorment;

using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_CombatforceCtr_Binding
    {
        /// <summary>
        /// Declared partial: the GetZhuoYueCombatForce_0 redirection handler lives in another part
        /// of this class.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(CombatforceCtr);

            // The parameter type list must match exactly, or GetMethod returns null for the
            // overload taking GoodsData.
            args = new Type[] { typeof(Server.Data.GoodsData) };
            method = type.GetMethod("GetZhuoYueCombatForce", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(GetZhuoYueCombatForce_0));
        }
    }
}
