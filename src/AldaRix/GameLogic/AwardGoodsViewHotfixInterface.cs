using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the award views of the hot-update assembly (AwardGoodsViewModule).
    /// </summary>
    public class AwardGoodsViewHotfixInterface
    {
        /// <summary>
        /// True when the hot-update assembly shows the award itself.
        /// </summary>
        public static bool ShowAwardGoodsViewInHotfix(AwardDataSet awardData, int id)
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.AwardGoodsViewModule", "ShowAwardGoodsViewInHotfix", Global.CreateParams(awardData, id));
        }
    }
}
