/*
 * Static bridge into DiGuoXunLuoModule of the hot-update assembly. Every method forwards through
 * HotfixManager.InvokeStatic with the module's full type name and a method name, so these strings
 * must match the hot-update code exactly, and a mismatch shows only at runtime. The void methods
 * discard the object that comes back.
 */
using System;
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Calls into the empire patrol of the hot-update assembly (DiGuoXunLuoModule).
    /// </summary>
    public class DiGuoXunLuoGameInterface
    {
        public static bool IsCanLingQu()
        {
            // The (bool) cast unboxes the returned object, so a null or non-bool return throws
            // here.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoXunLuoModule", "IsCanLingQu");
        }

        public static void EnterFuBen()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoXunLuoModule", "EnterFuBen");
        }

        public static void AutoRunEmpirePatrolTaskTask()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoXunLuoModule", "AutoRunEmpirePatrolTaskTask");
        }

        public static bool ContinueRunEmpirePatrolTask()
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoXunLuoModule", "ContinueRunEmpirePatrolTask");
        }

        public static void CheckIsHaveAwardAndApply()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoXunLuoModule", "CheckIsHaveAwardAndApply");
        }

        public static void NoFlowFindNPCEnd()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.DiGuoXunLuoModule", "NoFlowFindNPCEnd");
        }
    }
}
