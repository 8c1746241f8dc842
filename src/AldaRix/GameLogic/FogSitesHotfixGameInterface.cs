/// FogSiteslogo界面
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Forwards fog-site requests to the hotfix FogSitesModule type through
    /// HotfixManager.InvokeStatic, packing arguments with Global.CreateParams; even the
    /// parameterless calls pass Global.CreateParams() with no values.
    /// </summary>
    public class FogSitesHotfixGameInterface
    {
        public static void CreateFogSitesSkillInfo(PrefabWidget vSkillPrefab1, PrefabWidget vSkillPrefab2)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "CreateFogSitesSkillInfo", Global.CreateParams(vSkillPrefab1, vSkillPrefab2));

        }

        public static void SignUp_DownMsg(int errorCode)
        {
            // errorCode is forwarded as is; nothing comes back to the caller.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "SignUp_DownMsg", Global.CreateParams(errorCode));
        }

        public static List<CopyTeamMemberData> GetKeyPlayerData()
        {
            // The as cast gives null when the hotfix result is null or another type, so callers
            // have to handle null.
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "GetKeyPlayerData", Global.CreateParams()) as List<CopyTeamMemberData>;
        }

        public static string GetFogSiteFixedName(int rollNameID, int nickNameID)
        {
            // rollNameID and nickNameID are forwarded in that order, which must match the hotfix
            // method's parameters.
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "GetFogSiteFixedName", Global.CreateParams(rollNameID, nickNameID)) as string;
        }

        public static string GetLeaderFogSiteFixedName()
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "GetLeaderFogSiteFixedName", Global.CreateParams()) as string;
        }

        public static string GetFakeEquipString(int occ)
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "GetFakeEquipString", Global.CreateParams(occ)) as string;
        }

        public static List<GoodVO> GetFakeWeaponVO(int occ)
        {
            return Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "GetFakeWeaponVO", Global.CreateParams(occ)) as List<GoodVO>;
        }

        public static int GetFakeWeaponForgeLevel(int occ, int index)
        {
            // Unlike the reference-typed getters here, this unboxes to int, so a null or non-int
            // result throws instead of yielding a default.
            return (int)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FogSitesModule", "GetFakeWeaponForgeLevel", Global.CreateParams(occ, index));
        }
    }
}
