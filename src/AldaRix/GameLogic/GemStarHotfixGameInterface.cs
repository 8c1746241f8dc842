/*
 * Exposes gem star-up queries by forwarding to hotfix types named by strings: most go to
 * GemStarUpModule, mixing module-method and static calls, and the extra-property lookup goes
 * straight to HotfixManager on BaoShiRisingVO. Each result is cast directly, so a null or
 * mismatched value-type result throws.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

using Server.Data;

namespace AldaRix.GameLogic
{
    public class GemStarHotfixGameInterface
    {
        #region 宝石升星接口

        /// <summary>
        /// 获得宝石星级
        /// </summary>
        /// <param name="goodsData"></param>
        /// <returns></returns>
        public static int GetGemStar(GoodsData goodsData)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.GemStarUpModule", "GetGemStar", goodsData);
        }

        /// <summary>
        /// 配置中该宝石是否可升到指定星级
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static bool GetConfigIsCanStar(int goodsId, int star)
        {
            // The explicit object array binds directly to the params parameter, so the hotfix
            // method receives goodsId and star as two arguments, just as if they were passed
            // separately.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.GemStarUpModule", "GetConfigIsCanStar", new object[] { goodsId, star });
        }

        /// <summary>
        /// 角色镶嵌橙色宝石数量
        /// </summary>
        /// <returns></returns>
        public static int GetRoleXiangQianOrangeGemSize()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.GemStarUpModule", "GetRoleXiangQianOrangeGemSize");
        }

        /// <summary>
        /// 获取星级字符串
        /// </summary>
        /// <param name="star"></param>
        /// <returns></returns>
        public static string GetStarStr(int star)
        {
            return (string)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.GemStarUpModule", "GetStarStr", star);
        }

        /// <summary>
        /// 获取升星额外属性
        /// </summary>
        /// <param name="goodsID"></param>
        /// <param name="star"></param>
        /// <returns></returns>
        public static Dictionary<int, float> GetListExtraProp(int goodsID, int star)
        {
            // Bypasses HotfixGameInterface and calls the manager directly; goodsID and star travel
            // in the params array.
            return (Dictionary<int, float>)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("BaoShiRisingVO", "GetListExtraProp", goodsID, star);
        }

        #endregion 宝石升星接口

    }
}
