/*
 * Tracks the local role's skill cooldowns, sprint timers and pet skill cooldowns in static
 * dictionaries, and resolves skill, passive and action configuration for the current role. Role
 * cooldowns are keyed first by Global.Data.RoleID and then by a CD group. The CD group is the
 * skill's CDGroup when that is positive and otherwise its own ID, so skills sharing a group share
 * one CoolDownItem. UseSkill and AddXuDianCD write entries on the Time.milliseconds clock, the
 * SetSkillCDEnd and Reduce methods shift them, and IsSkillInCD and GetSkillCDEndTime read them
 * back, while pet entries hold an absolute end time on the Global.GetCorrectLocalTime clock.
 * ResetSkillData rebuilds the role's SkillIconData list from the normal attack plus the current
 * ZhanHun scheme and refills skillDir through AddSkill; OnUseSkillOK then advances the icon that
 * owns a cast skill. All state is static and shared, so every method acts on whichever role ID
 * Global.Data holds at the time of the call.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /**
     * 技能管理器
     * 1. 管理技能(前置、关联、升级)
     * 2. 共工技能
     * 3. 技能图标数据(位置、技能冷却)
     * 4. 技能图标和技能数据绑定
     * 5. 按键绑定
     * 6. 冲刺技能
     * 7. 战魂方案
     */
    public class SkillManager
    {
        /// <summary>
        /// Invoked with the raw code at the very start of UseSkill, before the code is validated or
        /// redirected, so subscribers also see codes that have no MagicInfoVO.
        /// </summary>
        public static System.Action<int> OnUseSkill;

        #region 技能CD

        /// <summary>
        /// 每个技能组的冷却数据：Dictionary<roleID, Dictionary<CDGroup, cdTime>>
        /// </summary>
        public static Dictionary<long, Dictionary<int, CoolDownItem>> SkillCoolDownDict = new Dictionary<long, Dictionary<int, CoolDownItem>>();
        /// <summary>
        /// 公共冷却因子：Dictionary<roleID, cdTime>
        /// </summary>
        public static Dictionary<long, int> PublicCDDict = new Dictionary<long, int>();

        /// <summary>
        /// 角色技能图标数据
        /// </summary>
        public static Dictionary<long, List<SkillIconData>> SkillIconDataDict = new Dictionary<long, List<SkillIconData>>();

        /// <summary>
        /// Read-only alias that returns the same dictionary instance as SkillIconDataDict, so
        /// changes made through either are shared.
        /// </summary>
        public static Dictionary<long, List<SkillIconData>> SkillIconDatas
        {
            get { return SkillIconDataDict; }
        }

        /// <summary>
        /// 宠物技能CD
        /// </summary>
        public static Dictionary<int, long> PetSkillCDDict = new Dictionary<int, long>();

        #endregion

        #region debug 技能约束空间显示开关

        /// <summary>
        /// Debug toggles; nothing in this class reads or changes them.
        /// </summary>
        public static bool ShowPlayerSkillArea = false;

        public static bool ShowMonsterSkillArea = false;

        #endregion

        /// <summary>
        /// 职业普攻连击技能组
        /// </summary>
        public static Dictionary<int, List<int>> _attackSkillId = new Dictionary<int, List<int>>();

        /// <summary>
        /// 技能key和技能系的映射
        /// </summary>
        public static Dictionary<int, int> skillDir = new Dictionary<int, int>();

        #region 冲刺技能

        /// <summary>
        /// Start and next-allowed times on the Time.milliseconds clock for any sprint tag other
        /// than 1; UseSprintSkill writes them and CanSprint compares against them.
        /// </summary>
        public static int mSprintStartMillisecs;
        public static int mNextSprintMillisecs;

        /// <summary>
        /// The same pair for tag 1, kept separately so the two sprints cool down independently of
        /// each other.
        /// </summary>
        public static int mHorseSprintStartMillisecs;
        public static int mNextHorseSprintMillisecs;

        /// <summary>
        /// Sprinting is allowed once the stored next time is strictly in the past. Both fields
        /// start at 0, so before the first UseSprintSkill the check passes as soon as
        /// Time.milliseconds exceeds 0.
        /// </summary>
        public static bool CanSprint(int tag)
        {
            if (tag == 1)
                return mNextHorseSprintMillisecs < Time.milliseconds;

            return mNextSprintMillisecs < Time.milliseconds;
        }

        public static void UseSprintSkill(int tag, int cd = 0)
        {
            // An explicit positive cd overrides the table value FlyConst.SprintCD[tag]; a cd of 0
            // or less falls back to the table, so tag must be a valid index into it. The result
            // goes into mMaxSprintCD, which both tags share.
            mMaxSprintCD = cd > 0 ? cd : FlyConst.SprintCD[tag];

            if (tag == 1)
            {
                // Example: a horse sprint used at 50000 ms with a 3000 ms CD becomes available
                // again once the clock passes 53000.
                mHorseSprintStartMillisecs = Time.milliseconds;
                mNextHorseSprintMillisecs = mHorseSprintStartMillisecs + mMaxSprintCD;
            }                
            else
            {
                mSprintStartMillisecs = Time.milliseconds;
                mNextSprintMillisecs = mSprintStartMillisecs + mMaxSprintCD;
            }                
        }

        /// <summary>
        /// Fraction of the cooldown still left, computed as (next - now) / mMaxSprintCD. For
        /// example, next 53000, now 51500 and max 3000 give 0.5. The value turns negative after
        /// expiry, and the divisor is the CD stored by the latest UseSprintSkill call, whichever
        /// tag that call was for.
        /// </summary>
        public static float GetRemainPercent(int tag)
        {
            if (tag == 1)
                return (mNextHorseSprintMillisecs - Time.milliseconds) / (float)mMaxSprintCD;

            return (mNextSprintMillisecs - Time.milliseconds) / (float)mMaxSprintCD;
        }

        /// <summary>
        /// Shared by both sprint tags; only UseSprintSkill writes it.
        /// </summary>
        public static int mMaxSprintCD = 0;//最大cd时间

        #endregion

        /// <summary>
        /// 使用技能时,设置技能、公共 CD 因子
        /// </summary>
        /// <param name="magicCode"></param>
        public static void UseSkill(int magicCode)
        {
            if (OnUseSkill != null)
                OnUseSkill(magicCode);

            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);

            if (magicVO == null)
                return;

            // A skill with a MainStorageSkill takes all of its cooldown data from that skill. The
            // CD length, CD group and public CD below then belong to the main skill rather than to
            // the cast one.
            if (magicVO.MainStorageSkill > 0)
            {
                magicVO = MagicInfoVO.GetMagicInfoVO(magicVO.MainStorageSkill);
            }

            int cd = magicVO.GetCDTime;

            // A non-positive CD skips the group entry entirely, but the public CD at the end of
            // the method is still set.
            if (cd > 0)
            {
                Dictionary<int, CoolDownItem> coolDownDict;
                // The per-role inner dictionary is created lazily when the role first casts a
                // skill that has a cooldown.
                if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                {
                    coolDownDict = new Dictionary<int, CoolDownItem>();
                    SkillCoolDownDict[Global.Data.RoleID] = coolDownDict;
                }

                // Example: skills 101 and 102 that both have CDGroup 7 share entry 7 and restart
                // each other's timer, while a skill with CDGroup 0 uses its own ID. SkillID
                // records the skill that first created the entry; later casts of the group do not
                // change it.
                int cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                {
                    item = new CoolDownItem() { ID = cdGroup, SkillID = magicVO.ID };
                    coolDownDict.Add(cdGroup, item);
                }

                // Example: a cast at Time.milliseconds 20000 with GetCDTime 5000 gives StartTime
                // 20000 and EndTime 25000; IsSkillInCD compares the clock against that EndTime.
                item.StartTime = Time.milliseconds;
                item.EndTime = Time.milliseconds + magicVO.GetCDTime;
            }

            // The public CD end is overwritten on every cast, including casts of skills that have
            // no CD of their own; GetPublicCDTime returns this value.
            PublicCDDict[Global.Data.RoleID] = Time.milliseconds + magicVO.PubCDTime;
        }

        public static void SetSkillCDEnd(int skillId)
        {
            // Ends a cooldown immediately. The method returns here when the role has no cooldown
            // dictionary yet, so in that case pet cooldowns are not touched either.
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return;

            int cdGroup = skillId;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillId);
            if (magicVO != null)
                cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
            // A pet skill whose group already has a pet entry gets an end time 1000 ms in the past
            // on the GetCorrectLocalTime clock, and the pet joystick refreshes its display. All
            // other skills fall through to the role entry.
            if (magicVO != null && magicVO.IsPetSkill && PetSkillCDDict.ContainsKey(cdGroup))
            {
                PetSkillCDDict[cdGroup] = Global.GetCorrectLocalTime() - 1000;
                Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
            }
            else
            {
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                    return;
                // StartTime moves 10 s back and EndTime 1 s back, so EndTime lies before the
                // current clock and IsSkillInCD returns false at once.
                item.StartTime = Time.milliseconds - 10000;
                
                item.EndTime = Time.milliseconds - 1000;
            }
        }
        public static void SetSkillCDEndNew(int skillId,int leftTime)
        {
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return;

            int cdGroup = skillId;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillId);
            if (magicVO != null)
                cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
            // The pet branch is the same as in SetSkillCDEnd; leftTime only affects role entries.
            if (magicVO != null && magicVO.IsPetSkill && PetSkillCDDict.ContainsKey(cdGroup))
            {
                PetSkillCDDict[cdGroup] = Global.GetCorrectLocalTime() - 1000;
                Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
            }
            else
            {
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                    return;
                // Leaves leftTime plus a 200 ms margin instead of ending the CD at once: leftTime
                // 1500 at Time.milliseconds 40000 gives EndTime 41700. A leftTime of 0 or less
                // gives an EndTime of now + 1000, so the skill stays in CD for one more second.
                if (leftTime > 0)
                {
                    item.StartTime = Time.milliseconds - 10000;

                    item.EndTime = Time.milliseconds + 200  +  leftTime;
                }
                else {
                    item.StartTime = Time.milliseconds - 10000;

                    item.EndTime = Time.milliseconds + 1000;
                }
                //强制结束主角技能
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                // Only the exact skillId is compared here, not other skills in the same CD group.
                // A matching Magic action is ended by switching the leader to GroundSubState.
                if (leader.RoleAction.ActiveState == GActions.Magic&& leader.CurrentAttack.magicID == skillId)
                {
                    leader.RoleAction.SetAction(GActions.GroundSubState);
                }
            }
        }

        /// <summary>
        /// Shortens one cooldown by cd milliseconds; a negative cd lengthens it instead.
        /// </summary>
        public static void ReduceSkillCD(int skillId, int cd)
        {
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return;

            int cdGroup = skillId;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillId);
            if (magicVO != null)
                cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
            if (magicVO != null && magicVO.IsPetSkill && PetSkillCDDict.ContainsKey(cdGroup))
            {
                // A pet entry holds an absolute end time, so subtracting moves the end time
                // earlier directly.
                PetSkillCDDict[cdGroup] -= cd;
            Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
            }else{
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                    return;

                // StartTime and EndTime move together, so EndTime - StartTime keeps the full CD
                // length.
                item.StartTime -= cd;
                item.EndTime -= cd;
            }
        }

        /// <summary>
        /// 某个技能CD减少；cdPer： [0.1 - 0.9] 支持正数和负数
        /// </summary>
        /// <param name="skillId"></param>
        /// <param name="cdPer"></param>
        public static void ReduceSkillCDByPercent(int skillId, double cdPer)
        {
            // The amount removed is a fraction of the configured full CD, not of the time still
            // remaining. For example, GetCDTime 8000 with cdPer 0.25 removes 2000 ms, and cdPer
            // -0.25 adds 2000 ms; the int cast truncates toward zero.
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return;

            int cdGroup = skillId;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillId);
            if (magicVO != null)
                cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
            if (magicVO != null && magicVO.IsPetSkill && PetSkillCDDict.ContainsKey(cdGroup))
            {
                PetSkillCDDict[cdGroup] -= (int)(magicVO.GetCDTime * cdPer);
            Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
            }else{
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                    return;

                item.StartTime -= (int)(magicVO.GetCDTime * cdPer);
                item.EndTime -= (int)(magicVO.GetCDTime * cdPer);
            }
        }

        /// <summary>
        /// 全体技能CD减少：cd毫秒
        /// </summary>
        /// <param name="cd"></param>
        public static void ReduceAllSkillCD(int cd, bool hasPet)
        {
            // Pet cooldowns are reduced only when hasPet is set, and this happens whether or not
            // the role has a cooldown dictionary.
            if (hasPet && PetSkillCDDict.Count > 0)
            {
                // The keys are copied first, so the dictionary is written only after its
                // enumeration has finished.
                List<int> keys = new List<int>();
                foreach (var item in PetSkillCDDict)
                {
                    keys.Add(item.Key);
                }

                for (int i = 0; i < keys.Count; i++)
                {
                    PetSkillCDDict[keys[i]] -= cd;
                }
                Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
            }
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return;

            // Entries are changed through their references, so the inner dictionary itself is not
            // modified while it is being enumerated.
            foreach (var item in coolDownDict)
            {
                item.Value.StartTime -= cd;
                item.Value.EndTime -= cd;
            }
        }

        /// <summary>
        /// Percent form of ReduceAllSkillCD: each entry loses (int)(its skill's GetCDTime * cdPer)
        /// milliseconds.
        /// </summary>
        public static void ReduceAllSkillCDByPercent(double cdPer, bool hasPet)
        {
            if (hasPet && PetSkillCDDict.Count > 0)
            {
                List<int> keys = new List<int>();
                foreach (var item in PetSkillCDDict)
                {
                    keys.Add(item.Key);
                }

                for (int i = 0; i < keys.Count; i++)
                {
                    // Pet keys are CD group IDs and are looked up here as skill IDs; a key that
                    // has no MagicInfoVO is left unchanged.
                    var skillVO = MagicInfoVO.GetMagicInfoVO(keys[i]);
                    if (skillVO != null)
                    {
                        PetSkillCDDict[keys[i]] -= (int)(skillVO.GetCDTime * cdPer);
                    }
                }
            Global.JoystickModule.mJoystickUIView.SkillJoystick.PetJoyStick.UpdateSkillCD();
            }

            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return;

            foreach (var item in coolDownDict)
            {
                // Uses the SkillID stored when the entry was created, so a shared group is scaled
                // by that skill's CD length.
                var skillVO = MagicInfoVO.GetMagicInfoVO(item.Value.SkillID);
                if (skillVO != null)
                {
                    item.Value.StartTime -= (int)(skillVO.GetCDTime * cdPer);
                    item.Value.EndTime -= (int)(skillVO.GetCDTime * cdPer);
                }
            }
        }

        /// <summary>
        /// 某个技能是否在CD
        /// </summary>
        /// <param name="magicCode"></param>
        /// <returns></returns>
        public static bool IsSkillInCD(int magicCode)
        {
            // An unknown skill, a skill with MaxCastCount above 0, or a skill without an entry
            // yields an end time of 0, which counts as not in CD once Time.milliseconds is
            // positive.
            return GetSkillCDEndTime(magicCode) > Time.milliseconds;
        }

        /// <summary>
        /// 获取某个技能 CD 结束时间
        /// </summary>
        /// <param name="magicCode"></param>
        /// <returns></returns>
        public static int GetSkillCDEndTime(int magicCode)
        {
            // The lookup goes by CD group, so every member of a group reports the group's shared
            // end time.
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return 0;

            int cdGroup = magicCode;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);

            if (magicVO == null)
            {
                Debug.LogError("xxx 无此技能：" + magicCode);
                return 0;
            }
            else if (magicVO.MaxCastCount > 0)
            {
                //虚点技能不返回CD
                return 0;
            }

            if (magicVO != null)
                cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;

            CoolDownItem item;
            if (!coolDownDict.TryGetValue(cdGroup, out item))
                return 0;

            return item.EndTime;
        }

        /// <summary>
        /// 获取某个技能 CD 开始时间
        /// </summary>
        /// <param name="magicCode"></param>
        /// <returns></returns>
        public static int GetSkillCDStartTime(int magicCode)
        {
            // Unlike GetSkillCDEndTime, this method does not special-case MaxCastCount above 0,
            // and an unknown skill falls back to its raw code as the group.
            Dictionary<int, CoolDownItem> coolDownDict;
            if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                return 0;

            int cdGroup = magicCode;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);

            if (magicVO != null)
                cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;

            CoolDownItem item;
            if (!coolDownDict.TryGetValue(cdGroup, out item))
                return 0;

            return item.StartTime;
        }

        /// <summary>
        /// 获取公共CD结束时间
        /// </summary>
        public static int GetPublicCDTime()
        {
            // Returns 0 when the role has never cast a skill, because TryGetValue leaves the
            // default value.
            int time = 0;
            PublicCDDict.TryGetValue(Global.Data.RoleID, out time);

            return time;
        }

        /// <summary>
        /// Starts a pet cooldown by storing an absolute end time, now + GetCDTime on the
        /// GetCorrectLocalTime clock, under the skill's CD group; an existing entry is overwritten.
        /// </summary>
        public static void AddPetCD(int skillID)
        {
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillID);
            int skillGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
            if (!PetSkillCDDict.ContainsKey(skillGroup))
            {
                PetSkillCDDict.Add(skillGroup, 0);
            }
            PetSkillCDDict[skillGroup] = Global.GetCorrectLocalTime() + magicVO.GetCDTime;//技能CD,默认0
        }

        public static void SetPetCDEnd(int skillID, long endTime)
        {
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillID);
            if (magicVO == null)
            {
                Debug.LogError("xxx SetPetCDEnd Error:skillID:" + skillID);
                return;
            }

            // Stores the given absolute endTime for the pet CD group; whether the entry is added
            // or overwritten, the final value is the same.
            int skillGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;

            if (!PetSkillCDDict.ContainsKey(skillGroup))
            {
                PetSkillCDDict.Add(skillGroup, endTime);
            }
            PetSkillCDDict[skillGroup] = endTime;//技能CD,默认0
        }

        /// <summary>
        /// Returns the stored end time for the skill's pet CD group, which is an absolute time
        /// rather than a duration, and 0 for skillID of 0 or less. A missing group is inserted with
        /// 0, so the first query also creates the entry.
        /// </summary>
        public static long GetPetSkillCD(int skillID)
        {
            if (skillID <= 0) return 0;
            long cd = 0;
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(skillID);
            int skillGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;

            if (PetSkillCDDict.TryGetValue(skillGroup, out cd))
            {
                return cd;
            }
            else
            {
                PetSkillCDDict[skillGroup] = 0;
                return cd;
            }
        }

        /// <summary>
        /// Drops all pet cooldowns at once; role cooldowns are untouched.
        /// </summary>
        public static void ClearPetCDData()
        {
            PetSkillCDDict.Clear();
        }

        /// <summary>
        /// Converts an absolute end time on the GetCorrectLocalTime clock into a role entry on the
        /// Time.milliseconds clock. An end time that has already been reached is ignored.
        /// </summary>
        public static void AddXuDianCD(int magicCode, long endTime)
        {
            if (endTime - Global.GetCorrectLocalTime() <= 0)
            {
                return;
            }
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);
            if (magicVO == null)
                return;

            // The cooldown length comes from GetCastCountCD rather than GetCDTime.
            int cd = magicVO.GetCastCountCD;

            if (cd > 0)
            {
                Dictionary<int, CoolDownItem> coolDownDict;
                if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                {
                    coolDownDict = new Dictionary<int, CoolDownItem>();
                    SkillCoolDownDict[Global.Data.RoleID] = coolDownDict;
                }

                //冷却和技能对应
                int cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                {
                    item = new CoolDownItem() { ID = cdGroup, SkillID = magicVO.ID };
                    coolDownDict.Add(cdGroup, item);
                }

                // With remaining = endTime - correct time, StartTime = remaining - cd +
                // Time.milliseconds and EndTime = StartTime + cd, so EndTime lands at now +
                // remaining. Example: remaining 3000, cd 5000 and Time.milliseconds 100000 give
                // StartTime 98000 and EndTime 103000.
                item.StartTime = (int)(endTime - Global.GetCorrectLocalTime()) - cd + Time.milliseconds;
                item.EndTime = item.StartTime + cd;
            }
        }

        /// <summary>
        /// 技能是否在CD
        /// </summary>
        /// <param name="magicCode"></param>
        /// <returns></returns>
        [Obsolete("deprecated, replaced by IsSkillInCD", true)]
        public static bool SkillCoolDown(int magicCode)
        {
            // Marked obsolete with the error flag set, so any call fails to compile; the body
            // always returns false.
            return false;
        }

        /// <summary>
        /// 技能剩余CD
        /// </summary>
        /// <param name="magicCode"></param>
        /// <returns></returns>
        public static long GetSkillCoolDownTicks(int magicCode)
        {
            // Computes remaining ticks from the StartTicks and CDTicks fields on the
            // TimeManager.GetCorrectLocalTime clock. In this class only AddSkillCoolDown and
            // AddPublicCoolDownItem assign those fields; UseSkill and AddXuDianCD assign StartTime
            // and EndTime instead.
            CoolDownItem item = null;
            if (!SkillCoolDownDict.ContainsKey(Global.Data.RoleID))
                return 0;

            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);
            // An unknown skill returns long.MaxValue, whereas a role without any cooldowns, or a
            // group without an entry, returns 0.
            if (magicVO == null)
                return long.MaxValue; ;

            int cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
            if (!SkillCoolDownDict[Global.Data.RoleID].TryGetValue(cdGroup, out item))
                return 0;

            long time = TimeManager.GetCorrectLocalTime();//服务器和客户端的同步
            if (time > item.StartTicks + item.CDTicks)
                return 0;

            // Example: StartTicks 1000, CDTicks 5000 and time 3000 leave 3000. A remainder larger
            // than three whole CDs can only occur when StartTicks lies far ahead of the current
            // time, and it is reported as 0.
            long remain = item.StartTicks + item.CDTicks - time;
            if (remain > 3 * item.CDTicks)
                return 0;

            return remain;
        }

        /// <summary>
        /// 获取当前技能方案数据
        /// </summary>
        /// <returns></returns>
        public static ZhanHunSchemeData GetSkillSchemeData()
        {
            // Returns the scheme stored under key 1 whatever the current ZhanHunSchemeID is, or
            // null when the role has no scheme dictionary.
            ZhanHunSchemeData schemeData = null;

            if (Global.Data.roleData.ZhanHunSchemes != null)
            {
                schemeData = Global.Data.roleData.ZhanHunSchemes[1];//竞技场使用1号
            }

            return schemeData;
        }

        #region 技能功能相关
        /// <summary>
        /// 移除技能CD数据
        /// </summary>
        public static void RemoveSkillCoolDownTicks(int magicCode = -1)
        {
            // A magicCode below 0, which is the default, clears every role cooldown. Otherwise
            // only that skill's CD group is removed, which also clears the other skills in the
            // group. The public CD and pet cooldowns are untouched in both cases.
            if (SkillCoolDownDict.ContainsKey(Global.Data.RoleID))
            {
                if (magicCode < 0)
                {
                    SkillCoolDownDict[Global.Data.RoleID].Clear();
                }
                else
                {
                    MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);
                    if (magicVO == null)
                        return;
                    int cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;

                    if (SkillCoolDownDict[Global.Data.RoleID].ContainsKey(cdGroup))
                    {
                        SkillCoolDownDict[Global.Data.RoleID].Remove(cdGroup);
                    }
                }
            }
        }

        /// <summary>
        /// 添加技能CD进入字典
        /// </summary>
        [Obsolete("deprecated, replaced by UseSkill", true)]
        public static void AddSkillCoolDown(int magicCode)
        {
            // Obsolete with the error flag set, so compiled code cannot call it. The body first
            // notifies OnUseSkillOK as a server callback, then stores StartTicks and CDTicks,
            // where CDTicks is GetCDTime * 1000.
            OnUseSkillOK(magicCode, true);
            MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(magicCode);
            if (magicVO == null)
                return;
            long time = TimeManager.GetCorrectLocalTime();
            int cd = magicVO.GetCDTime;

            if (cd > 0)
            {
                Dictionary<int, CoolDownItem> coolDownDict;
                if (!SkillCoolDownDict.TryGetValue(Global.Data.RoleID, out coolDownDict))
                {
                    coolDownDict = new Dictionary<int, CoolDownItem>();
                    SkillCoolDownDict[Global.Data.RoleID] = coolDownDict;
                }

                //冷却和技能对应
                int cdGroup = magicVO.CDGroup > 0 ? magicVO.CDGroup : magicVO.ID;
                CoolDownItem item;
                if (!coolDownDict.TryGetValue(cdGroup, out item))
                {
                    item = new CoolDownItem() { ID = cdGroup, SkillID = magicCode };
                    coolDownDict.Add(cdGroup, item);
                }

                item.StartTicks = time;
                item.CDTicks = cd * 1000;
            }
        }

        /// <summary>
        /// Adds the entry, or restarts it only when the new start falls after the old entry has
        /// expired. For example, start 1000 with CD 500 expires at 1500, so a new start of 1400 is
        /// ignored while 1600 replaces both fields.
        /// </summary>
        static void AddPublicCoolDownItem(Dictionary<int, CoolDownItem> coolDownDict, int id, long startTicks, long cdTicks)
        {
            CoolDownItem item = null;

            if (!coolDownDict.TryGetValue(id, out item))
            {
                item = new CoolDownItem() { ID = id, StartTicks = startTicks, CDTicks = cdTicks };
                coolDownDict[id] = item;
            }
            else if (startTicks > item.StartTicks + item.CDTicks)
            {
                item.StartTicks = startTicks;
                item.CDTicks = cdTicks;
            }
        }
        #endregion

        /// <summary>
        /// 技能管理
        /// </summary>
        public static SkillData GetSkillDataByID(int skillID)
        {
            // Linear search of the role's SkillDataList. A skillID of 0 or less, or a missing role
            // or list, gives null; with duplicate IDs the first entry wins.
            if (skillID <= 0 || Global.Data.roleData == null || Global.Data.roleData.SkillDataList == null)
            {
                return null;
            }

            for (int i = 0; i < Global.Data.roleData.SkillDataList.Count; i++)
            {
                var skillData = Global.Data.roleData.SkillDataList[i];
                if (skillData == null)
                    continue;

                if (skillData.SkillID == skillID)
                {
                    return skillData;
                }
            }

            return null;
        }

        /// <summary>
        /// 添加新技能
        /// </summary>
        /// <param name="skillData"></param>
        public static SkillData AddSkillData(long skillDbID, int skillID, int skillLevel)
        {
            // Appends without checking for an existing SkillID, so a duplicate stays hidden behind
            // the earlier entry in GetSkillDataByID. The list is created on first use, but
            // roleData itself must already be set.
            if (Global.Data.roleData.SkillDataList == null)
            {
                Global.Data.roleData.SkillDataList = new List<SkillData>();
            }

            SkillData skillData = new SkillData()
            {
                DbID = skillDbID,
                SkillID = skillID,
                SkillLevel = skillLevel
            };

            Global.Data.roleData.SkillDataList.Add(skillData);

            // Icon data and skillDir are rebuilt right away, so the new skill is picked up if the
            // normal attack or the current scheme references it.
            SkillManager.ResetSkillData();

            return skillData;
        }

        /// <summary>
        /// 获取主角基础普工技能
        /// </summary>
        /// <returns></returns>
        public static int GetLeaderBaseSkillID()
        {
            // Reads the occupation's BaseSkill and returns that skill's GetNormalSkill result;
            // returns -1 when the occupation has no RoleSkillIDsVO row.
            RoleSkillIDsVO skillVO = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);

            if (skillVO == null)
                return -1;

            return MagicInfoVO.GetMagicInfoVO(skillVO.BaseSkill).GetNormalSkill();
        }

        /// <summary>
        /// Applies a single level-up message by copying the level and used count, then returns the
        /// skill ID, or -1 when the role does not own the skill.
        /// </summary>
        public static int UpdateRoleSkillList(SCSkillLevelUp scskill)
        {
            SkillData skillData = GetSkillDataByID(scskill.SkillID);
            if (skillData == null) return -1;

            skillData.SkillLevel = scskill.SkillLevel;
            skillData.UsedNum = scskill.SkillUsedNum;

            return skillData.SkillID;
        }

        /// <summary>
        /// Updates only the level; a skill the role does not own is ignored.
        /// </summary>
        public static void UpdateRoleSkillList(SCAllSkillLevelItem item)
        {
            SkillData skillData = GetSkillDataByID(item.SkillID);
            if (skillData == null) return;

            skillData.SkillLevel = item.NewLevel;
        }

        /// <summary>
        /// Batch form: a null list does nothing, and unknown IDs are skipped one by one.
        /// </summary>
        public static void UpdateRoleSkillList(List<SCAllSkillLevelItem> allLevelList)
        {
            if (allLevelList == null)
                return;

            for (int i = 0; i < allLevelList.Count; i++)
            {
                SkillData skillData = GetSkillDataByID(allLevelList[i].SkillID);
                if (skillData == null)
                    continue;

                skillData.SkillLevel = allLevelList[i].NewLevel;
            }
        }

        /// <summary>
        /// 获取技能ID
        /// </summary>
        public static int GetAttackSkillID(Occupation occ, int comboNum)
        {
            // Builds and caches, per occupation, the normal-attack combo chain: NormSkills
            // followed by its NextSkillID links. Returns the entry at index comboNum, counting
            // from zero.
            int occId = (int)occ;
            List<int> skillList;
            if (!_attackSkillId.TryGetValue(occId, out skillList))
            {
                // The list is cached before it is filled. If the attack ID is negative or has no
                // config, the empty or one-entry list stays cached, and later requests fail the
                // range check below instead of rebuilding the chain.
                skillList = new List<int>();
                _attackSkillId.Add(occId, skillList);
                int attackId = GetOccAttackSkillID(occ);
                if (attackId < 0)
                    return -1;

                skillList.Add(attackId);
                MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(attackId);
                if (magicVO == null)
                    return -1;
                int count = 5;  // 最大5连击
                // At most five followers are appended after the base attack; the walk also stops
                // at a NextSkillID of 0 or less or at a missing config. Example: 100 -> 101 -> 102
                // -> 0 caches [100, 101, 102], so comboNum 2 returns 102 and comboNum 3 logs an
                // error and returns -1.
                for (int i = 0; i < count; i++)
                {
                    if (magicVO.NextSkillID <= 0)
                        break;

                    skillList.Add(magicVO.NextSkillID);
                    magicVO = MagicInfoVO.GetMagicInfoVO(magicVO.NextSkillID);
                    if (magicVO == null)
                    {
                        break;
                    }
                }
            }

            if (skillList == null)
                return -1;
            else if (comboNum >= skillList.Count)
            {
                Debug.LogError(string.Format("请求{0}连击普工技能id错误，职业{1}对应的普工技能组最大为{2}连击", comboNum, occ.ToString(), skillList.Count));
                return -1;
            }

            return skillList[comboNum];
        }

        /// <summary>
        /// 重新刷新技能数据
        /// </summary>
        public static void ResetSkillData()
        {
            // Rebuilds the current role's icon list from scratch. An existing list instance is
            // cleared and reused, so anything holding that list sees the new contents.
            if (!SkillIconDataDict.ContainsKey(Global.Data.RoleID))
            {
                SkillIconDataDict.Add(Global.Data.RoleID, new List<SkillIconData>());
            }
            else
            {
                SkillIconDataDict[Global.Data.RoleID].Clear();
            }

            //普工
            List<int> SkillIds = new List<int>();
            // Position 0 is always the occupation's normal attack, followed by the current
            // scheme's slots in order.
            int attackId = GetOccAttackSkillID((Occupation)Global.Data.roleData.Occupation);
            SkillIds.Add(attackId);
            //战魂方案 当前方案
            var skills = GetCurZhanHunSkills();
            if (skills != null)
            {
                for (int i = 0; i < skills.Length; i++)
                {
                    SkillIds.Add(skills[i]);
                }
            }

            // skillDir is emptied before refilling, so after this call it reflects only the
            // current scheme.
            ResetSkillDir();

            // The loop index becomes the skillDir value, so skipped entries still count toward
            // positions. For example, with SkillIds [attack, 501, 0, 503], skill 503 maps to 3.
            for (int i = 0; i < SkillIds.Count; i++)
            {
                SkillData data = GetSkillDataByID(SkillIds[i]);
                if (data == null)
                    continue;

                // A positive RelateSkillID replaces the owned skill's own ID for the icon.
                int skillID = data.RelateSkillID > 0 ? data.RelateSkillID : data.SkillID;
                SkillIconData skillIconData = new SkillIconData(skillID);
                SkillIconDataDict[Global.Data.RoleID].Add(skillIconData);
                //建立技能key和技能系的映射
                AddSkill(skillIconData.CurSkillID, i);
            }
        }

        //技能释放成功回调
        public static void OnUseSkillOK(int skillId, bool isServerCallBack = false)
        {

            // Does nothing for an unknown skill, or before ResetSkillData has created the role's
            // icon list.
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(skillId);
            if (magicInfo == null)
                return;

            if (!SkillIconDataDict.ContainsKey(Global.Data.RoleID))
            {
                return;
            }

            // Finds the first icon whose SkillDicEnum contains skillId and calls its MoveNext;
            // later icons are not examined. A server callback for a skill of type Rebushi still
            // counts as a match but does not advance the icon.
            bool ok = false;
            List<SkillIconData> skillList = SkillIconDataDict[Global.Data.RoleID];
            for (int i = 0; i < skillList.Count; i++)
            {
                // SkillDicEnum supplies an enumerator for each icon. The inner break leaves that
                // enumerator partway through, and the ok flag carries the match out of the outer
                // loop.
                Dictionary<int, int>.Enumerator dic = skillList[i].SkillDicEnum;
                while (dic.MoveNext())
                {
                    if (dic.Current.Key == skillId)
                    {
                        if (isServerCallBack && magicInfo.SkillType == (int)SkillActionType.Rebushi)
                        {
                            // nothing
                        }
                        else
                        {
                            skillList[i].MoveNext();
                        }
                        ok = true;
                        break;
                    }
                }

                if (ok)
                    break;
            }
        }

        /// <summary>
        /// A scheme counts as unlocked when its ID is a key of ZhanHunSchemes.
        /// </summary>
        public static bool IsZhanHunSchemeUnLocked(int id)
        {
            return Global.Data.roleData.ZhanHunSchemes.ContainsKey(id);                
        }
        /// <summary>
        /// 获取当前的战魂方案
        /// </summary>
        public static ZhanHunSchemeData CurZhanHunScheme
        {
            get
            {
                // Indexes ZhanHunSchemes by the role's ZhanHunSchemeID.
                return Global.Data.roleData.ZhanHunSchemes[Global.Data.roleData.ZhanHunSchemeID];
            }
        }
        /// <summary>
        /// 获取当前战魂方案的技能信息
        /// </summary>
        public static int[] GetCurZhanHunSkills()
        {
            // Maps each slot's SkillIDs value to the SkillID of the owned SkillData and keeps slot
            // positions. Empty slots (0 or less) and unknown IDs stay 0; unknown IDs also log an
            // error.
            if (CurZhanHunScheme == null)
                return null;
            int[] ids = new int[CurZhanHunScheme.SkillIDs.Length];
            for (int i = 0; i < CurZhanHunScheme.SkillIDs.Length; ++i)
            {
                int dataId = CurZhanHunScheme.SkillIDs[i];
                if (dataId <= 0)
                    continue;
                var data = GetSkillDataByID(dataId);
                if (data != null)
                {
                    ids[i] = data.SkillID;
                }
                else
                {
                    Debug.LogError("不存在的技能数据ID=" + dataId);
                }
            }            
            return ids;
        }
        public static int GetOccAttackSkillID(Occupation occ)
        {
            // Returns the occupation row's NormSkills, or -1 when the occupation has no
            // OccupationVO.
            OccupationVO occData = FlatBufferVO<OccupationVO>.Instance.GetData((int)occ);
            if (occData != null)
            {
                return occData.NormSkills;
            }
            return -1;
        }
        public static int GetOccByAttackSkillID(int skillId)
        {
            // Reverse of GetOccAttackSkillID: returns the InitialID of the first occupation whose
            // NormSkills equals skillId. When none matches, it falls back to the current role's
            // Occupation.
            var list = FlatBufferVO<OccupationVO>.Instance.GetDataList(true);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].NormSkills == skillId)
                    return list[i].InitialID;
            }
            return Global.Data.roleData.Occupation;
        }
        /// <summary>
        /// 建立技能key和技能系的映射
        /// </summary>
        public static void AddSkill(int key, int value)
        {
            // Normalises the key before storing it: it walks ParentMagicID up to the root skill,
            // then replaces that root with its SkillActVO.MainSkillID when positive. For example,
            // 3012 whose parent 3010 has no parent, with MainSkillID 3000, stores skillDir[3000] =
            // value.
            MagicInfoVO mv = MagicInfoVO.GetMagicInfoVO(key);
			if (mv == null)
                return;
			while (mv.ParentMagicID > 0) {
				mv = MagicInfoVO.GetMagicInfoVO(mv.ParentMagicID);
			}
			key = mv.ID;
			SkillActVO sv = ConfigVO<SkillActVO>.Instance.GetData (key);
			if (sv != null && sv.MainSkillID > 0) {
				key = sv.MainSkillID;
			}
            // Removing and then adding replaces any earlier mapping, so a later position that
            // shares the same root overwrites an earlier one.
            if (skillDir.ContainsKey(key))
            {
                skillDir.Remove(key);
            }
            skillDir.Add(key, value);
		}
        public static void ResetSkillDir()
        {
            if (skillDir != null)
                skillDir.Clear();
        }
        /// <summary>
        /// 获取主角唤灵技能数据
        /// </summary>
        public static AoYiSkillData GetAoYiSkillData(int aoyiID)
        {
            // Linear search of the role's AoYiDataList; an ID of 0 or less, or a missing list,
            // gives null.
            if (aoyiID <= 0)
                return null;
            List<AoYiSkillData> aoyiSkill = Global.Data.roleData.AoYiDataList;
            if (aoyiSkill == null)
                return null;
            for (int i = 0; i < aoyiSkill.Count; i++)
            {
                if (aoyiSkill[i].AoYiID == aoyiID)
                    return aoyiSkill[i];
            }

            return null;
        }

        public static AoYiActionsVO GetAoYiActionsVO(int aoYiId)
        {
            // Uses the owned level when the role has the entry and level 1 otherwise, so unowned
            // IDs still resolve to their first-level row.
            AoYiSkillData data = GetAoYiSkillData(aoYiId);
            if (data != null)
            {
                return GetAoYiActionsVO(aoYiId, data.Level);
            }
            return GetAoYiActionsVO(aoYiId, 1);
        }

        public static List<AoYiActionsVO> GetAllActiveAoYiActionsVOList(int skillId)
        {
            // Collects action rows only for the AoYiSkills entries the role owns, each at its
            // owned level. Returns null when the skill has no SkillRelateVO, and an empty list
            // when none of the entries are owned.
            SkillRelateVO skilRelateVO = GetMainSkillAoYiList(skillId);
            if (skilRelateVO == null)
                return null;
            List<AoYiActionsVO> actionsList = new List<AoYiActionsVO>();
            for (int i = 0; i < skilRelateVO.AoYiSkills.Length; i++)
            {
                AoYiSkillData data = GetAoYiSkillData(skilRelateVO.AoYiSkills[i]);
                if (data == null)
                    continue;
                actionsList.Add(GetAoYiActionsVO(data.AoYiID));
            }
            return actionsList;
        }

        public static AoYiActionsVO GetAoYiActionsVO(int aoYiId,int level)
        {
            //id = aoyiId(3) + level(2)
            int actionId = aoYiId * 100 + level; 
            // Example: aoYiId 123 at level 4 gives row 12304. A level of 100 or more would spill
            // into the ID digits.
            return ConfigVO<AoYiActionsVO>.Instance.GetData(actionId);
        }
        
        public static AoYiActionsVO GetAoYiActionsVO(AoYiSkillData aoYiSkillData)
        {
            if (aoYiSkillData!=null)
            {
                return GetAoYiActionsVO(aoYiSkillData.AoYiID, aoYiSkillData.Level);
            }
            return null;
        }

        /// <summary>
        /// Scans the AoYiActionsVO list for the row with the same AoYiID and Rank + 1. Rows of one
        /// AoYiID must be contiguous, because the scan returns null at the first other row after a
        /// matching block. Example: with rows (5,1), (5,2), (6,1), current (5,1) returns (5,2), and
        /// current (5,2) reaches (6,1) and returns null.
        /// </summary>
        public static AoYiActionsVO GetNextLevelAoYiActionsVO(AoYiActionsVO actionsVO)
        {
            List<AoYiActionsVO> voList = ConfigVO<AoYiActionsVO>.Instance.GetDataList();

            bool isFind = false;
            for (int i = 0; i < voList.Count; i++)
            {
                if (actionsVO.AoYiID == voList[i].AoYiID)
                {
                    isFind = true;
                    if (actionsVO.Rank + 1 == voList[i].Rank)
                    {
                        return voList[i];
                    }
                }
                else if (isFind)
                {
                    //没有下一级了
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Direct config lookup keyed by the main skill ID; GetMainSkillId performs the reverse
        /// lookup.
        /// </summary>
        public static SkillRelateVO GetMainSkillAoYiList(int skillId)
        {
            return ConfigVO<SkillRelateVO>.Instance.GetData(skillId);
        }

        /// <summary>
        /// Returns the ID of the first SkillRelateVO whose AoYiSkills contains aoYiId, or 0 when
        /// none does.
        /// </summary>
        public static int GetMainSkillId(int aoYiId)
        {
            List<SkillRelateVO> relateVOList = ConfigVO<SkillRelateVO>.Instance.GetDataList();
            if (relateVOList!=null)
            {
                for (int i = 0; i < relateVOList.Count; i++)
                {
                    for (int j = 0; j < relateVOList[i].AoYiSkills.Length; j++)
                    {
                        if (relateVOList[i].AoYiSkills[j] == aoYiId)
                            return relateVOList[i].ID;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Passive skills are identified by range alone: any ID from 1000 to 9999 inclusive.
        /// </summary>
        public static bool IsPassiveSkill(int skillId)
        {
            return skillId >= 1000 && skillId <= 9999;
        }

        /// <summary>
        /// Returns the owned SkillData for each distinct PassiveSkillID linked to the base skill,
        /// in config order; duplicate and unowned passives are skipped.
        /// </summary>
        public static List<SkillData> GetPassiveDataByBaseSkillId(int skillId)
        {
            List<RolePassiveSkillVO> VOList = RolePassiveSkillVO.GetSkillForPassiveVOList(skillId);
            List<SkillData> dataList = new List<SkillData>();
            List<int> passiveIdList = new List<int>();
            if (VOList != null)
            {
                for (int i = 0; i < VOList.Count; i++)
                {
                    if (passiveIdList.Contains(VOList[i].PassiveSkillID))
                        continue;
                    else
                        passiveIdList.Add(VOList[i].PassiveSkillID);
                    SkillData passiveData = GetSkillDataByID(VOList[i].PassiveSkillID);
                    if (passiveData != null)
                    {
                        dataList.Add(passiveData);
                    }
                }
            }
            return dataList;
        }

        /// <summary>
        /// Uses the same filtering, but the loop breaks after its first VO. The result therefore
        /// holds at most that one row, and is empty when the first passive is not owned.
        /// </summary>
        public static List<RolePassiveSkillVO> GetPassiveVOByBaseSkillId(int skillId)
        {
            List<RolePassiveSkillVO> VOList = RolePassiveSkillVO.GetSkillForPassiveVOList(skillId);
            List<RolePassiveSkillVO> dataList = new List<RolePassiveSkillVO>();
            List<int> passiveIdList = new List<int>();
            if (VOList != null)
            {
                for (int i = 0; i < VOList.Count; i++)
                {
                    if (passiveIdList.Contains(VOList[i].PassiveSkillID))
                        continue;
                    else
                        passiveIdList.Add(VOList[i].PassiveSkillID);
                    SkillData passiveData = GetSkillDataByID(VOList[i].PassiveSkillID);
                    if (passiveData != null)
                    {
                        dataList.Add(VOList[i]);
                    }
                    break;
                }
            }
            return dataList;
        }

        //获取角色职业的分系，分系从1到9，无分系为0，暂时无转职
        public static int GetOccupationBranchType()
        {
            // Computed as OccupationID / 10, so 23 gives 2; IDs below 10 give 0.
            if (Global.Data.roleData.OccupationID < 10)
                return 0;

            return Global.Data.roleData.OccupationID / 10;
        }

        /// <summary>
        /// Applies a buff's passives. Each PassiveSkillList value is split into value / 100 and
        /// value % 100 for the RolePassiveSkillVO lookup, so 4507 becomes (45, 7).
        /// </summary>
        public static void AddBianShenBuff(int buffId)
        {
            BianShenVO bsVO = ConfigVO<BianShenVO>.Instance.GetData(buffId);
            if (bsVO == null 
                || bsVO.PassiveSkillList == null 
                || bsVO.PassiveSkillList.Count == 0)
                return;
            List<int> passiveList = bsVO.PassiveSkillList;
            for (int i = 0; i < passiveList.Count; i++)
            {
                List<RolePassiveSkillVO> rolePassiveList = RolePassiveSkillVO.GetRolePassiveSkillVOList(passiveList[i] / 100, passiveList[i] % 100);
                if (rolePassiveList == null)
                    continue;
                //只有1个的时候
                for (int j = 0; j < rolePassiveList.Count; j++)
                {
                    // For each passive row with an AdvanceSkillID, the row's effect is added to
                    // that skill's MagicInfoVO. A positive ID returned by AddPassiveEffect is then
                    // registered through AddNewSkillIDEffect.
                    RolePassiveSkillVO rolePassiveSkillVO = rolePassiveList[j];
                    if (rolePassiveSkillVO.AdvanceSkillID > 0)
                    {
                        MagicInfoVO pMagicInfoVO = MagicInfoVO.GetMagicInfoVO(rolePassiveSkillVO.AdvanceSkillID);
                        if (pMagicInfoVO != null)
                        {
                            int newSkill = pMagicInfoVO.AddPassiveEffect(rolePassiveSkillVO);
                            if (newSkill > 0)
                                pMagicInfoVO.AddNewSkillIDEffect(newSkill);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same buff, split and AdvanceSkillID lookups as AddBianShenBuff, but calls
        /// UpdateAoYiPassiveAddEffect on each advance skill.
        /// </summary>
        public static void RemoveBianShenBuff(int buffId)
        {
            BianShenVO bsVO = ConfigVO<BianShenVO>.Instance.GetData(buffId);
            if (bsVO == null
                || bsVO.PassiveSkillList == null
                || bsVO.PassiveSkillList.Count == 0)
                return;
            List<int> passiveList = bsVO.PassiveSkillList;
            for (int i = 0; i < passiveList.Count; i++)
            {
                List<RolePassiveSkillVO> rolePassiveList = RolePassiveSkillVO.GetRolePassiveSkillVOList(passiveList[i] / 100, passiveList[i] % 100);
                if (rolePassiveList == null)
                    continue;
                //只有1个的时候
                for (int j = 0; j < rolePassiveList.Count; j++)
                {
                    RolePassiveSkillVO rolePassiveSkillVO = rolePassiveList[j];
                    if (rolePassiveSkillVO.AdvanceSkillID > 0)
                    {
                        MagicInfoVO pMagicInfoVO = MagicInfoVO.GetMagicInfoVO(rolePassiveSkillVO.AdvanceSkillID);
                        if (pMagicInfoVO != null)
                        {
                            pMagicInfoVO.UpdateAoYiPassiveAddEffect();
                        }
                    }
                }
            }
        }
    }
}
