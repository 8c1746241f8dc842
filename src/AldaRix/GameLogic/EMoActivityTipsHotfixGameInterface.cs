using Framework.Data;
using Framework.Hotfix;
using UnityEngine;
using Framework.UI;
using Server.Data;
using AldaRix.GameFramework;
using Server.Protocol;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Bridge to the hotfix EMoActivityTips; the cast throws on a non-int result.
    /// </summary>
    public class EMoActivityTipsHotfixGameInterface
    {
        public static int GetFuBenTimesID()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EMoActivityTips", "GetFuBenTimesID");
        }
    }
}
