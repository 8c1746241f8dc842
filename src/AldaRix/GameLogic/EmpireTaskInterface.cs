using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the empire task of the hot-update assembly (EmpireTaskModule).
    /// </summary>
    public class EmpireTaskInterface
    {
        public static bool IsCanPlay()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EmpireTaskModule", "IsCanPlay");
        }
    }
}
