using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the charge rebate of the hot-update assembly (ChongZhiFanLiModule).
    /// </summary>
    public class ChongZhiFanLiHotfixGameInterface
    {
        public static bool IsActivityOpened()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChongZhiFanLiModule", "IsActivityOpened");
        }
    }
}
