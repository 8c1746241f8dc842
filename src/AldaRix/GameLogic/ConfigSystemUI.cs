/*
 * Builds and serves lookups over the system UI configuration: system ID to its SystemUIVO, UI view
 * ID to its SystemViewVO, and system ID to every view under it. Init clears the three dictionaries
 * and reloads both config tables. Every lookup calls InitSystemUIDic, which refills the
 * dictionaries on first use. Init must therefore come before a lookup for reloaded data to be
 * indexed.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 系统界面配置
    /// </summary>
    public class ConfigSystemUI
    {
        #region 界面初始数据
        /// <summary>
        /// 系统ID，SystemUIVO
        /// </summary>
        public static Dictionary<int, SystemUIVO> SystemInfoDic = new Dictionary<int, SystemUIVO>();

        /// <summary>
        /// 系统ID，SystemViewVO
        /// </summary>
        public static Dictionary<int, List<SystemViewVO>> SystemUIDic = new Dictionary<int, List<SystemViewVO>>();

        /// <summary>
        /// 界面功能视图，SystemViewVO
        /// </summary>
        public static Dictionary<int, SystemViewVO> SystemViewVODic = new Dictionary<int, SystemViewVO>();

        /// <summary>
        /// 系统配置初始化
        /// </summary>
        public static void Init()
        {
            // Clearing before the reload makes the next lookup rebuild from the reloaded tables;
            // otherwise the emptiness check in InitSystemUIDic would keep the old entries.
            SystemInfoDic.Clear();
            SystemUIDic.Clear();
            SystemViewVODic.Clear();
            ConfigVO<SystemViewVO>.Reload(true);
            ConfigVO<SystemUIVO>.Reload(true);
        }

        /// <summary>
        /// 根据UIViewID找出系统的配置
        /// </summary>
        public static void InitSystemUIDic()
        {
            // Only SystemViewVODic gates the rebuild, so an empty view table makes the system
            // table be read again on every lookup. That is harmless here, because those entries
            // are written by key.
            if (SystemViewVODic.Count == 0)
            {
                List<SystemUIVO> systemDataList = ConfigVO<SystemUIVO>.Instance.GetDataList();
                if (systemDataList != null)
                {
                    for (int i = 0; i < systemDataList.Count; i++)
                    {
                        // A duplicate SystemID keeps the last row.
                        SystemInfoDic[systemDataList[i].SystemID] = systemDataList[i];
                    }
                }

                List<SystemViewVO> viewDataList = ConfigVO<SystemViewVO>.Instance.GetDataList();
                if (viewDataList != null)
                {
                    for (int i = 0; i < viewDataList.Count; i++)
                    {
                        // A duplicate UIViewID keeps the last row in this map, but every row is
                        // still appended to its system's list in SystemUIDic.
                        SystemViewVODic[viewDataList[i].UIViewID] = viewDataList[i];

                        // The matching SystemOpenVO is stored on the cached view config object
                        // itself, so every holder of that SystemViewVO sees it.
                        viewDataList[i].systemOpenVO = ConfigVO<SystemOpenVO>.Instance.GetData(viewDataList[i].SystemOpenId);

                        List<SystemViewVO> temp_list = null;
                        if (!SystemUIDic.TryGetValue(viewDataList[i].SystemID, out temp_list))
                        {
                            temp_list = new List<SystemViewVO>();
                            SystemUIDic.Add(viewDataList[i].SystemID, temp_list);
                        }
                        temp_list.Add(viewDataList[i]);
                    }
                }
            }
        }

        #endregion


        #region 外部接口

        /// <summary>
        /// 根据界面ID获取界面功能视图配置
        /// </summary>
        /// <param name="uiView"></param>
        /// <returns></returns>
        public static SystemViewVO GetSystemViewVOByViewId(int uiView)
        {
            InitSystemUIDic();
            SystemViewVO tempVO = null;
            SystemViewVODic.TryGetValue(uiView, out tempVO);
            return tempVO;
        }

        /// <summary>
        /// 根据界面ID获得系统ID
        /// </summary>
        public static int GetSystemOpenIDByViewId(UIViewID uiView)
        {
            InitSystemUIDic();
            SystemViewVO value = null;
            // An unknown view ID gives 0 rather than null.
            SystemViewVODic.TryGetValue((int)uiView, out value);
            if (value == null)
            {
                return 0;
            }
            return value.SystemOpenId;
        }

        /// <summary>
        /// 根据UIViewID获取同系统下的UI列表
        /// </summary>
        /// <param name="uiView"></param>
        /// <returns></returns>
        public static List<SystemViewVO> GetSystemUIVOListByViewId(int uiView)
        {
            InitSystemUIDic();
            SystemViewVO tempVO = null;
            if (SystemViewVODic.TryGetValue(uiView, out tempVO))
            {
                // Null comes back for an unknown view ID. Otherwise the list returned is the one
                // stored in SystemUIDic, so changing it changes the shared index.
                List<SystemViewVO> resultList = null;
                SystemUIDic.TryGetValue(tempVO.SystemID, out resultList);
                return resultList;
            }
            return null;
        }

        /// <summary>
        /// 根据系统ID获取系统配置表
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, SystemUIVO> GetSystemInfoBySystemId()
        {
            InitSystemUIDic();
            // The live static dictionary is returned, not a copy, so callers share it with every
            // other lookup.
            return SystemInfoDic;
        }

        /// <summary>
        /// 根据系统ID获取系统类型
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public static int GetMenuTypeBySystemId(int systemId)
        {
            InitSystemUIDic();
            SystemUIVO temp = null;
            if (SystemInfoDic.TryGetValue(systemId, out temp))
            {
                // WidgetRes is returned as the menu type, and an unknown system ID gives 0.
                return temp.WidgetRes;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统ID获取系统配置
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public static SystemUIVO GetSystemUIVO(int systemId)
        {
            InitSystemUIDic();
            SystemUIVO temp = null;
            SystemInfoDic.TryGetValue(systemId, out temp);
            return temp;
        }

        /// <summary>
        /// 根据系统ID获取UI列表
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public static List<SystemViewVO> GetSystemViewVOListBySystemId(int systemId)
        {
            InitSystemUIDic();
            List<SystemViewVO> temp = null;
            SystemUIDic.TryGetValue(systemId, out temp);
            return temp;
        }

        /// <summary>
        /// 根据界面ID获取该系统的配置
        /// </summary>
        /// <param name="uiViewId">UIViewID</param>
        /// <returns></returns>
        public static SystemUIVO GetSystemUIVOByViewId(int uiViewId)
        {
            // The lookup goes in two steps, view ID to SystemID and then SystemID to SystemUIVO; a
            // missing link at either step gives null.
            SystemViewVO sysView = GetSystemViewVOByViewId(uiViewId);
            if (sysView != null)
            {
                return GetSystemUIVO(sysView.SystemID);
            }
            return null;
        }

        /// <summary>
        /// 界面ID获取同系统是否需要显示货币帮助
        /// </summary>
        public static bool GetIsNeedSystemUIHelp(int uiViewId)
        {
            SystemUIVO sysUI = GetSystemUIVOByViewId(uiViewId);
            // Money help is shown only for a known system whose ShowMoney is above zero, and an
            // unknown view gives false.
            return (sysUI != null && sysUI.ShowMoney > 0);
        }

        #endregion
    }
}
