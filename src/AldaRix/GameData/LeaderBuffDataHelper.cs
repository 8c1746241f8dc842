/*
 * Keeps the role's buff list in Global.Data.roleData in step with the server and answers movement
 * and skill checks from the role's buff status. InitBuffDatas turns each buff's remaining seconds
 * into a local end time. UpdateBuffData and RemoveBuffData replace, add or drop entries, and
 * GetBuffDataByID looks one up. RemoveBuffData compares the stored end time with the current time
 * to tell a buff removed early from one that ran out. CanMove and CanUseSkill test the BuffStatus
 * bit mask against BuffStatusMask masks, and CanUseSkill also reads the skill's CheckStatusArr and
 * may show a hint.
 */
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameData
{
    public static class LeaderBuffDataHelper
    {
        /// <summary>
        /// 同步光环数据中的结束时间
        /// </summary>
        public static void InitBuffDatas()
        {
            // A null list is replaced with an empty one, because UpdateBuffData and RemoveBuffData
            // read Count without a null check and need this to have run first.
            if (Global.Data.roleData.BuffDataList == null)
            {
                Global.Data.roleData.BuffDataList = new List<Server.Data.BuffData>();
            }

            var buffDataList = Global.Data.roleData.BuffDataList;
            for (int i = 0; i < buffDataList.Count; i++)
            {
                var buffData = buffDataList[i];
                // The end time is an absolute Time.milliseconds value with the fraction of a
                // millisecond cut off; e.g. now 50000 and RemainTime 12.5 give 62500.
                buffData.EndMiliseconds = Time.milliseconds + (int) (buffData.RemainTime*1000);
            }
        }

        /// <summary>
        /// 根据ID获取buff效果数据
        /// </summary>
        /// <param name="bufferID"></param>
        /// <returns></returns>
        public static Server.Data.BuffData GetBuffDataByID(int bufferID)
        {
            if (Global.Data.roleData.BuffDataList == null)
            {
                return null;
            }

            // This is a linear search that returns the first entry with the ID, so any later
            // duplicates are never returned.
            for (int i = 0; i < Global.Data.roleData.BuffDataList.Count; i++)
            {
                if (Global.Data.roleData.BuffDataList[i].BuffID == bufferID)
                {
                    return Global.Data.roleData.BuffDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 检查是否能在地图上移动，移动是针对所在地图上的位置移动，不包括传送
        /// </summary>
        /// <param name="showTips">是否显示提示</param>
        /// <returns></returns>
        public static bool CanMove(bool showTips = false)
        {
            // A zero status means no restriction is active, so movement is allowed without testing
            // any mask.
            if (Global.Data.roleData.BuffStatus == 0)
            {
                return true;
            }
            // Movement is blocked as soon as any CantMove bit is set in the status.
            return (BuffStatusMask.CantMove & Global.Data.roleData.BuffStatus) == 0;
        }

        /// <summary>
        /// XX状态下不能使用YY技能，检查是否能使用技能
        /// </summary>
        /// <param name="hint">不能使用时是否发出提示</param>
        /// <returns></returns>
        public static bool CanUseSkill(int skillId, bool hint = false)
        {
            if (Global.Data.roleData.BuffStatus == 0)
            {
                return true;
            }

            // The skill config is looked up only when some status bit is set; with status 0 even
            // an unknown skill id passes.
            MagicInfoVO data = MagicInfoVO.GetMagicInfoVO(skillId);
            if (data == null)
            {
                // An unknown skill is refused while any status is active.
                return false;
            }

            // A skill with no status list is never blocked by buffs.
            if (data.CheckStatusArr == null)
            {
                return true;
            }

            for (int i = 0; i < data.CheckStatusArr.Length; i++)
            {
                // Each listed status becomes its mask narrowed to CantAttack bits, so a status
                // blocks the skill only when the skill lists it, it counts as CantAttack, and it
                // is currently set.
                long dataMask = BuffStatusMask.GetMask(data.CheckStatusArr[i]) & BuffStatusMask.CantAttack;
                if ((dataMask & Global.Data.roleData.BuffStatus) != 0)
                {
                    // Frozen always shows the named-status hint, even when hint is false. BindMove
                    // shows the fixed text only when hint is false. The method returns false on
                    // the first blocking status.
                    if (hint || data.CheckStatusArr[i] == (int) BuffStatusEnum.BufStatus_Frozen)
                    {
                        Super.HintMainText(string.Format(Global.GetLang("STR_101343"),
                            ConfigBuffInfo.GetBuffName((BuffStatusEnum) data.CheckStatusArr[i])));
                    }
                    else if (data.CheckStatusArr[i] == (int)BuffStatusEnum.BufStatus_BindMove)
                    {
                        Super.HintMainText("CanNotControl");
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 更新buff效果
        /// </summary>
        /// <param name="data"></param>
        public static Server.Data.BuffData UpdateBuffData(Server.Data.BuffData data)
        {
            Server.Data.BuffData origin = null;
            List<Server.Data.BuffData> list = Global.Data.roleData.BuffDataList;
            // Matching is by BuffID: an existing entry is replaced in place and the old one
            // returned, so null tells the caller the buff is new.
            for (int i = 0; i < list.Count; i++)
            {
                if (data.BuffID == list[i].BuffID)
                {
                    origin = list[i];
                    list[i] = data;
                    return origin;
                }
            }

            // A new buff is appended as given; its EndMiliseconds is not set here.
            list.Add(data);
            return null;
        }

        /// <summary>
        /// 删除buff效果
        /// </summary>
        /// <param name="data"></param>
        public static Server.Data.BuffData RemoveBuffData(BuffDataDelete data)
        {
            Server.Data.BuffData origin = null;
            List<Server.Data.BuffData> list = Global.Data.roleData.BuffDataList;
            // Removal matches ItemID rather than BuffID, and only the first match is removed.
            for (int i = 0; i < list.Count; i++)
            {
                if (data.ItemID == list[i].ItemID)
                {
                    origin = list[i];
                    list.RemoveAt(i);

                    // left is the time still remaining until the stored end. A positive value
                    // means the buff was removed before it ran out.
                    long left = origin.EndMiliseconds - Time.milliseconds;
                    if (left > 0)
                    {
                        //被驱散  --计算buff量
                        BuffInfoVO buffInfoVO = ConfigBuffInfo.GetBuffInfo(origin.BuffID, origin.BuffLevel);
                        if (buffInfoVO != null && buffInfoVO.Duration > 0)
                        {
                            // The elapsed time is Duration minus the time left, in the same
                            // milliseconds; e.g. Duration 10000 and left 4000 pass 6000 to
                            // CalcRealTime.
                            long duration = buffInfoVO.Duration - left;
                            if (duration > 0)
                            {
                                SkillBuffLog.CalcRealTime(buffInfoVO, duration, left);
                            }
                        }
                    }
                    else
                    {
                        //tip Medicine_Timeup
                        MedicineVO vo = MedicineVO.GetMedicineVOByBuffId(origin.BuffID);
                        // When the buff reached its end and belongs to a medicine, a time-up tip
                        // naming that goods' title is shown.
                        if (vo != null)
                        {
                            Super.ShowTextTipMessage(string.Format(Global.GetLang("Medicine_Timeup"),
                                FlatBufferVO<AldaRix.GameLogic.GoodVO>.Instance.GetData(vo.ID).Title_Language));
                        }
                    }

                    return origin;
                }
            }

            return null;
        }
    }
}
