/*
 * Exposes KuaFu state and travel to client code by forwarding to the hotfix KuaFuModule through
 * InvokeModuleMethod, apart from the data clear, which calls a static method on HotfixGlobal.
 * Season queries come in pairs taking either a DateTime or a long tick value, each forwarded
 * unchanged to its own hotfix method. Results are cast to bool, long, int, SeasonState or a list
 * of key-value pairs, so a null result throws for the value types.
 */
using System;
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameCore;
using ProtoBuf;
using Server;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class KuaFuHotfixGameInterface
    {
        #region 热更界面逻辑

        //强行清理跨服数据
        public static void ClearClientKuaFuData()
        {
            // Static call on HotfixGame.GameFramework.HotfixGlobal, not on KuaFuModule, so it
            // skips the module-method path.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("HotfixGame.GameFramework.HotfixGlobal", "ClearClientKuaFuData");
        }

        #region 跨服采集相关接口

        /// <summary>
        /// 跨服功能是否开放
        /// </summary>
        /// <returns></returns>
        public static bool KuaFuFunctionIsOpen()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "KuaFuFunctionIsOpen");
        }

        /// <summary>
        /// 赛季开始时间戳，毫秒
        /// </summary>
        /// <returns></returns>
        public static long GetSaiJiStartTime()
        {
            return (long)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetSaiJiStartTime");
        }

        /// <summary>
        /// 取得所有跨服地图ID列表（基础地图ID）
        /// </summary>
        /// <returns>
        /// KeyValuePair：
        /// key为基础地图ID（可能同一张基础图有多张跨服图）
        /// value为对应跨服图的ID
        /// </returns>
        public static List<KeyValuePair<int, int>> GetAllKuaFuMapIds(int mapStyleId = -1)
        {
            // mapStyleId defaults to -1 and is always forwarded; the hard list cast returns null
            // on a null result but throws on any other type.
            return (List<KeyValuePair<int, int>>)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetAllKuaFuMapIds", mapStyleId);
        }

        /// <summary>
        /// 获取当前赛季状态
        /// </summary>
        /// <returns></returns>
        public static SeasonState GetCurrentSeasonState()
        {
            // Calls the hotfix method GetCurrentSeasonState2, whose name differs from this
            // wrapper's; the boxed result must unbox to SeasonState.
            return (SeasonState)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetCurrentSeasonState2");
        }

        /// <summary>
        /// 根据具体时间戳判断是否处于赛季中，服务器时间为标准
        /// </summary>
        /// <param name="inTargetTime"></param>
        /// <returns></returns>
        public static SeasonState GetSeasonStateByDateTime(DateTime inTargetTime)
        {
            // The DateTime is boxed into the argument array; GetSeasonStateByTicks is the
            // tick-based twin and calls a different hotfix method.
            return (SeasonState)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetSeasonStateByDateTime", inTargetTime);
        }

        /// <summary>
        /// 根据具体时间戳判断是否处于赛季中，服务器时间为标准
        /// </summary>
        /// <param name="inTargetTimeStamp"></param>
        /// <returns></returns>
        public static SeasonState GetSeasonStateByTicks(long inTargetTimeStamp)
        {
            return (SeasonState)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetSeasonStateByTicks", inTargetTimeStamp);
        }

        /// <summary>
        /// 获取本次赛季中，inTargetTime是第几天
        /// </summary>
        /// <param name="inTargetTime"></param>
        /// <returns></returns>
        public static int GetSeasonDayByDateTime(DateTime inTargetTime)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetSeasonDayByDateTime", inTargetTime);
        }

        /// <summary>
        /// 获取本次赛季中，inTargetTimeStamp是第几天
        /// </summary>
        /// <param name="inTargetTimeStamp"></param>
        /// <returns></returns>
        public static int GetSeasonDayByTicks(long inTargetTimeStamp)
        {
            // The day number is computed by the hotfix method and unboxed here, so a null result
            // throws.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "GetSeasonDayByTicks", inTargetTimeStamp);
        }

        /// <summary>
        /// 跨服数据是否可用
        /// </summary>
        /// <returns></returns>
        public static bool IsKuaFuDataValid()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "IsKuaFuDataValid");
        }



        /// <summary>
        /// 切换到真实服务器上的出生地
        /// 场景要有跨服主城的传送门
        /// </summary>
        public static void ChangeToSrcServerBirthMap()
        {
            // Nothing is returned, so the caller cannot tell from here whether the switch started.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "ChangeToSrcServerBirthMap");
        }

        /// <summary>
        /// 切换到真实服务器上的指定地图
        /// 场景要有跨服主城的传送门
        /// </summary>
        public static void ChangeToSrcServerMap(int toMapCode)
        {
            // toMapCode is forwarded unchanged to the hotfix method of the same name.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.KuaFuModule", "ChangeToSrcServerMap", toMapCode);
        }

        #endregion

        #endregion
    }
}
