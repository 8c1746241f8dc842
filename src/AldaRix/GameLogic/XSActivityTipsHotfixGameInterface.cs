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
    /// Bridge to the hotfix XSActivityTips; the cast throws on a non-int result.
    /// </summary>
    public class XSActivityTipsHotfixGameInterface
    {
        public static int GetXueSeTimesID()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XSActivityTips", "GetXueSeTimesID");
        }
    }
}
