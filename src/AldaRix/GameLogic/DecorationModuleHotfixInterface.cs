/*
 * Forwards RemoveDecoration and UseFireShowGood by name to the same-named static methods of
 * AldaRix.GameLogic.DecorationModule in the hot-update assembly through
 * HotfixManager.InvokeStatic. Arguments are packed with Global.CreateParams, and nothing is
 * returned.
 */
using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the decorations of the hot-update assembly (DecorationModule).
    /// </summary>
    public class DecorationModuleHotfixInterface
    {
        public static void RemoveDecoration(long uid)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DecorationModule", "RemoveDecoration", Global.CreateParams(uid));
        }

        public static void UseFireShowGood(long dbId, int goodsId)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DecorationModule", "UseFireShowGood", Global.CreateParams(dbId, goodsId));
        }
    }
}
