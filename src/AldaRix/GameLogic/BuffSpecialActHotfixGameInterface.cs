/*
 * Forwards buff changes to static methods of AldaRix.GameLogic.BuffSpecialActModule in the
 * hot-update assembly through HotfixManager.InvokeStatic. Each method is named by string and its
 * arguments are packed with Global.CreateParams; nothing is returned.
 */
using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Hands the buff special acts listed for the hot-update assembly to it (BuffSpecialActModule).
    /// </summary>
    public class BuffSpecialActHotfixGameInterface
    {
        public static void AddBuffSpecialAct(BuffDataUpdate buff)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.BuffSpecialActModule", "AddBuffSpecialAct", Global.CreateParams(buff));
        }

        public static void CheckBuffSpecialAct(long RID, List<BuffData> buffDataList)
        {
            // The role id and its buff list go over together as one parameter array, in that
            // order.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.BuffSpecialActModule", "CheckBuffSpecialAct", Global.CreateParams(RID, buffDataList));
        }

        public static void RemoveBuffSpecialAct(BuffDataDelete buff)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.BuffSpecialActModule", "RemoveBuffSpecialAct", Global.CreateParams(buff));
        }

        public static void RemoveBuffSpecialActByRID(long RID)
        {
            // Removes by role id alone, with no buff data.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.BuffSpecialActModule", "RemoveBuffSpecialActByRID", Global.CreateParams(RID));
        }
    }
}
