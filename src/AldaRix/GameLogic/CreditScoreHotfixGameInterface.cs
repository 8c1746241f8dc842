using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the credit score of the hot-update assembly (CreditScoreModule).
    /// </summary>
    public class CreditScoreHotfixGameInterface
    {
        public static void InitCreditScoreRequest()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.CreditScoreModule", "InitCreditScoreRequest");
        }
    }
}
