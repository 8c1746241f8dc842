/*
 * Builds, on first use, a static lookup from UIViewID to the SystemViewVO rows loaded by ConfigVO,
 * and answers view queries from it.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 系统界面表格控制
    /// </summary>
    public class SystemViewTable
    {
        /// <summary>
        /// Set by GetData after its first call to Initialize; Initialize itself does not set it.
        /// </summary>
        public static bool initialized = false;
        public static Dictionary<UIViewID, SystemViewVO> systemViewVODictionary = new Dictionary<UIViewID, SystemViewVO>();

        /// <summary>
        /// 初始化表格控制
        /// </summary>
        public static void Initialize()
        {
            var retDic = ConfigVO<SystemViewVO>.Instance.GetData();
            foreach (var item in retDic)
            {
                // When two rows share a UIViewID, the first one enumerated is kept. Calling
                // Initialize again adds nothing already present.
                if (!systemViewVODictionary.ContainsKey((UIViewID)item.Value.UIViewID))
                {
                    systemViewVODictionary.Add((UIViewID)item.Value.UIViewID, item.Value);
                }
            }
        }

        /// <summary>
        /// 得到SystemViewVO
        /// </summary>
        public static SystemViewVO GetData(UIViewID viewID)
        {
            // The first lookup builds the dictionary, and a view with no row returns null.
            if (!initialized)
            {
                Initialize();
                initialized = true;
            }
            if (systemViewVODictionary.ContainsKey(viewID))
            {
                return systemViewVODictionary[viewID];
            }
            return null;
        }
    }
}
