/*
 * Static bridge into DiGuoJiaoGuanModule of the hot-update assembly. Each method calls
 * HotfixManager.InvokeStatic with the type name and method name as strings, then unboxes the
 * result to bool. A renamed or missing method therefore fails only at runtime.
 */
using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the empire instructor of the hot-update assembly (DiGuoJiaoGuanModule).
    /// </summary>
    public class DiGuoJiaoGuanHotfixGameInterface
    {
        public static bool IsDaTiFinished()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoJiaoGuanModule", "IsDaTiFinished");
        }

        public static bool CanSkip()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoJiaoGuanModule", "CanSkip");
        }
    }
}
