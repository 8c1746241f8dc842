/*
 * Thin pass-through to HotfixManager used by the other interface classes: InvokeModuleStatic
 * forwards to InvokeStatic and InvokeModuleMethod to InvokeModuleMethod, each returning the raw
 * object for the caller to cast.
 */
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	/// <summary>
    /// 热更新游戏逻辑通用中间
    /// </summary>
    public class HotfixGameInterface
    {


        #region 热更新通用中间接口

        public static object InvokeModuleStatic(string rTypeName, string rMethodName, params object[] rArgs)
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic(rTypeName, rMethodName, rArgs);
        }

        /// <summary>
        /// When no arguments are given, the two-argument overloads win overload resolution over the
        /// params forms, so the manager is called without an argument array.
        /// </summary>
        public static object InvokeModuleStatic(string rTypeName, string rMethodName)
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic(rTypeName, rMethodName);
        }

        public static object InvokeModuleMethod(string rTypeName, string rMethodName, params object[] rArgs)
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeModuleMethod(rTypeName, rMethodName, rArgs);
        }

        public static object InvokeModuleMethod(string rTypeName, string rMethodName)
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeModuleMethod(rTypeName, rMethodName);
        }


        #endregion

    }


}
