/*
 * Forwards title screen calls to the hotfix TitleModule and works out locally whether the role has
 * a title worth equipping. CheckCanUseTitle first keeps owned titles by their state bits and
 * counts the slots unlocked at the role's level from TitleActivationVO. It then finds the lowest
 * Zhanli among equipped titles. It returns true if a slot is free and the candidates are not only
 * a blocked non-repeatable title. It also returns true if a candidate beats the weakest equipped
 * title, or beats the equipped non-repeatable title when compared against that one.
 */
using System;
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class TitleHotfixGameInterface
    {
        public static void PopTitleAwardView()
        {
            // The wrapper name and the target name differ: this calls SendSetting.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TitleModule", "SendSetting");
        }

        public static void OpenModule()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TitleModule", "OpenModule");
        }

        public static bool HaveCanUseTitle()
        {
           return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.TitleModule", "HaveCanUseTitleStatic");
        }

        public static bool CheckCanUseTitle(List<TitlesData> ownedTitleList, List<TitlesData> activedTitles, List<int> CantRepeated)
        {
            // For example, a titlestate of 1 makes a title a candidate, while 3 or 5 do not. A
            // null owned list leaves no candidates.
            List<int> canUseTitles = new List<int>();
            if (ownedTitleList != null)
            {
                for (int i = 0; i < ownedTitleList.Count; i++)
                {
                    TitlesData data = ownedTitleList[i];
                    // 开启
                    if ((data.titlestate & 1) > 0
                        // 未被替换
                        && (data.titlestate & 2) == 0
                        // 未绑定
                        && (data.titlestate & 4) == 0)
                    {
                        canUseTitles.Add(data.titleid);
                    }
                }
            }

            // A null equipped list is treated as empty, so the counts and loops below run with
            // zero entries.
            if (activedTitles == null) activedTitles = new System.Collections.Generic.List<TitlesData>();
            //可解锁称号数
            int tempLockTitleCount = 0;
            //玩家等级
            int tempRoleLv = Global.Data.roleData.Level;
            //可解锁称号数
            foreach (KeyValuePair<int, TitleActivationVO> item in ConfigVO<TitleActivationVO>.Instance)
            {
                TitleActivationVO vo = item.Value;
                // Greater or equal, so a role exactly at UnlockLv already counts that slot.
                if (tempRoleLv >= vo.UnlockLv)
                    tempLockTitleCount += 1;
            }

            //当前战力上限
            int tempMaxZhanLi = Int32.MaxValue;

            //战力值无限大
            //当装上一个称号时,判断当前战力上限需要根据已装上称号的战力,不是当前等级
            for (int i = 0; i < activedTitles.Count; i++)
            {
                TitleRegisterVO registerVO = ConfigVO<TitleRegisterVO>.Instance.GetData(activedTitles[i].titleid);
                if (null == registerVO)
                    continue;
                // This keeps the smallest Zhanli among equipped titles. For example, equipped
                // values of 300 and 120 give 120. IDs missing from TitleRegisterVO are skipped.
                if (tempMaxZhanLi > registerVO.Zhanli)
                {
                    tempMaxZhanLi = registerVO.Zhanli;
                }
            }

            bool hasCantRepeated = false;

            int existTitleId = -1;

            // A slot is free when the unlocked count exceeds the equipped count. For example, 3
            // unlocked and 2 equipped leaves 1. There must also be at least one candidate.
            if (tempLockTitleCount - activedTitles.Count > 0 && canUseTitles.Count > 0)
            {
                for (int i = 0; i < activedTitles.Count; i++)
                {
                    TitleRegisterVO registerVO = ConfigVO<TitleRegisterVO>.Instance.GetData(activedTitles[i].titleid);
                    if (null == registerVO)
                        continue;
                    // Only the first equipped title that appears in CantRepeated is recorded.
                    if (CantRepeated != null && CantRepeated.Contains(registerVO.ID))
                    {
                        hasCantRepeated = true;
                        existTitleId = registerVO.ID;
                        break;
                    }
                }
                // A free slot is not enough when the single candidate is itself non-repeatable and
                // such a title is already equipped.
                bool onlyRepeated = hasCantRepeated && canUseTitles.Count == 1
                    && CantRepeated != null && CantRepeated.Contains(canUseTitles[0]);
                if (!onlyRepeated)
                {
                    return true;
                }
            }

            for (int i = 0; i < canUseTitles.Count; i++)
            {
                TitleRegisterVO registerVO = ConfigVO<TitleRegisterVO>.Instance.GetData(canUseTitles[i]);
                if (null == registerVO)
                    continue;
                // When a non-repeatable title is equipped, non-repeatable candidates are compared
                // with that title's Zhanli. All other candidates are compared with the lowest
                // equipped Zhanli.
                if (CantRepeated != null && CantRepeated.Contains(canUseTitles[i]) & hasCantRepeated)
                {
                    TitleRegisterVO existTitle = ConfigVO<TitleRegisterVO>.Instance.GetData(existTitleId);
                    if(registerVO.Zhanli > existTitle.Zhanli)
                      return true;
                }
                else
                {
                    if(registerVO.Zhanli > tempMaxZhanLi)
                    {
                        return true;
                    }
                }
               
            }
            // Reached when no free slot applies and no candidate is stronger than the title it is
            // compared with.
            return false;
        }
    }
}
