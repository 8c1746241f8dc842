/*
 * Tracks per-attacker damage on the current world boss and turns it into a team damage ranking.
 * OpenBossHpInfo runs on each hit. In a world boss map it adds injureBossPK to the attacker's
 * entry in DamageItemDatas; elsewhere it passes the hit to ZhanMengQiangDaoModule. Either way it
 * records the injured and attacking IDs for the frame. Update walks those IDs, stores the first
 * qualifying monster in m_Bossmd_HP and opens or refreshes the health bar. GetBossDamageData
 * rebuilds every static working collection from DamageItemDatas and folds assisters' damage into
 * the role they assist, which needs m_Bossmd_HP to hold the boss being assisted on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Data;
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One ranking row: damage of one non-assisting attacker plus all roles assisting it, keyed by
    /// that attacker's leaderID.
    /// </summary>
    public class TeamDamData
    {
        public long damage;
        public long leaderID;
        public string leaderRoleName;
        public int roleAssistedCount;
        public List<long> AllroleID = new List<long>();
		public long DuiZhangId;
	}

    /// <summary>
    /// boss伤血
    /// </summary>
    public class BossDamage : LogicModuleBase
    {
		public static List<long> ListDuiZhangRoleID = new List<long>();
		public static MonsterData BossMonsterData = null;
        /// <summary>
        /// Returned by GetBossDamageData; callers get this same instance, which the next call
        /// clears and refills.
        /// </summary>
        public static List<KeyValuePair<long, TeamDamData>> mTeamDmgList = new List<KeyValuePair<long, TeamDamData>>();
        public static Dictionary<long, TeamDamData> mTeamDmgItems = new Dictionary<long, TeamDamData>();

		public static Dictionary<long, long> mAssisterSumDmgs = new Dictionary<long, long>();
		public static Dictionary<long, long> mAssisterToTarget = new Dictionary<long, long>();
		public static Dictionary<long, BossDamageTeamItemData> mAttackerDmgItems = new Dictionary<long, BossDamageTeamItemData>();

        /// <summary>
        /// Keyed by attacker role ID; filled by OpenBossHpInfo and only read by GetBossDamageData
        /// and GetAssistTargetId.
        /// </summary>
        public static Dictionary<long, BossDamageTeamItemData> DamageItemDatas = new Dictionary<long, BossDamageTeamItemData>();

		/// <summary>
		/// 获取boss伤害数据
		/// </summary>
		/// <returns></returns>
        public static List<KeyValuePair<long,TeamDamData>> GetBossDamageData()
        {
			// All working collections are static and reused, so each call starts by clearing them.
			ListDuiZhangRoleID.Clear();
            mAssisterSumDmgs.Clear();
            mAssisterToTarget.Clear();
            mAttackerDmgItems.Clear();
            mTeamDmgItems.Clear();
            mTeamDmgList.Clear();

			foreach (var item in DamageItemDatas)
			{
				long attackerId = item.Key;
				BossDamageTeamItemData v = item.Value;

				// Side effect: clears GuiSu on every attacker sprite still present in the scene.
				RoleSpriteBase role = ObjectsManager.FindSprite(attackerId) as RoleSpriteBase;
				if (role != null)
					role.GuiSu = false;
				
				// Attackers who assist no one keep their own entry; an assister's damage is summed
				// under the ID they assist instead.
				long assistTargetId = GetAssistTargetId(attackerId);
				if (assistTargetId == 0)
				{
					mAttackerDmgItems[attackerId] = v;
				}
				else
				{
					if (!mAssisterToTarget.ContainsKey(attackerId))
					{
						mAssisterToTarget[attackerId] = assistTargetId;

						long d;
						// TryGetValue leaves d at 0 for a new target. Example: assisters with 300
						// and 200 on target 7 give mAssisterSumDmgs[7] = 500.
						mAssisterSumDmgs.TryGetValue(assistTargetId, out d);
						mAssisterSumDmgs[assistTargetId] = d + v.damage;
					}
				}
			}

			foreach (var item in mAttackerDmgItems)
			{
				long attackerId = item.Key;
				BossDamageTeamItemData v = item.Value;

				TeamDamData duiZhangData;
				// Rows are grouped by leaderID. OpenBossHpInfo sets it to the attacker's own ID,
				// so each attacker normally gets its own row.
				if (!mTeamDmgItems.TryGetValue(v.leaderID, out duiZhangData))
				{
					duiZhangData = new TeamDamData();
					duiZhangData.leaderID = v.leaderID;
					duiZhangData.DuiZhangId = v.leaderID;


					// Falls back to the attacker's roleName when no leader name was stored.
					if (v.leaderRoleName == null)
					{
						duiZhangData.leaderRoleName = v.roleName;
					}
					else
					{
						duiZhangData.leaderRoleName = v.leaderRoleName;
					}
					mTeamDmgItems.Add(v.leaderID, duiZhangData);
				}

				duiZhangData.AllroleID.Add(attackerId);

				// Scans every assister for each attacker, adding those that point at this one to
				// the row and counting them.
				foreach (var assist in mAssisterToTarget)
				{
					if (assist.Value == attackerId)
					{
						duiZhangData.AllroleID.Add(assist.Key);
						duiZhangData.roleAssistedCount++;
					}
				}


				// Example: an attacker with 1000 own damage and the 500 above gets row damage
				// 1500. Assisters whose target has no entry of its own are added to no row.
				long assistDamage = 0;
				mAssisterSumDmgs.TryGetValue(attackerId, out assistDamage);
				duiZhangData.damage += v.damage + assistDamage;
			}

            foreach (var item in mTeamDmgItems)
            {
                TeamDamData v = item.Value;

				// Every leader ID is recorded, including rows with zero damage that stay out of
				// the ranking.
				ListDuiZhangRoleID.Add(v.leaderID);

                if (v.damage == 0)
                {
                    continue;
                }

                // Insertion keeps the list in descending order, and ties go after existing equals.
                // Example: [900, 500] plus 700 inserts at index 1; plus 500 appends at index 2.
                int listIndex = 0;
                for (; listIndex < mTeamDmgList.Count; listIndex++)
                {
                    if (v.damage > mTeamDmgList[listIndex].Value.damage)
                    {
                        break;
                    }
                }
                mTeamDmgList.Insert(listIndex,item);
            }

            return mTeamDmgList;
        }

		/// <summary>
		/// 获取邀请boss助力目标id,返回0为表示未助力
		/// </summary>
		/// <returns></returns>
		public static long GetAssistTargetId(long attackerId)
		{
			AssistWorldBoss assistWorldBoos = null;
			// The local player's assist info comes from roleData; other roles' comes from their
			// damage entry, so a role with no entry returns 0.
			if (attackerId == Global.Data.roleData.RoleID)
			{
				assistWorldBoos = Global.Data.roleData.assistWorldBoss;
			}
			else
			{
				BossDamageTeamItemData dmgItem;
				if(DamageItemDatas.TryGetValue(attackerId, out dmgItem))
					assistWorldBoos = dmgItem.assistWorldBoss;
			}

			// Counts only an assist on another role, made on the monster held in m_Bossmd_HP;
			// until Update has set that field, every attacker returns 0.
			if (assistWorldBoos != null && assistWorldBoos.assistRoleID > 0 && assistWorldBoos.assistRoleID != attackerId
				&& m_Bossmd_HP != null && assistWorldBoos.monsterRoleID == m_Bossmd_HP.RoleID)
            {
				return assistWorldBoos.assistRoleID;
            }

			return 0;
		}

		/// <summary>
		/// Holds both injured and attacker IDs, with each value equal to its key. Update looks each
		/// one up in SystemMonsters and clears the map afterwards.
		/// </summary>
		private static Dictionary<long, long> InjuredMonsterThisFrame = new Dictionary<long, long>();

        /// <summary>
        /// OnlyOpenHP skips damage bookkeeping and only queues the IDs. The damage credited here is
        /// injureBossPK; injure is used only by ZhanMengQiangDaoModule.
        /// </summary>
        public static void OpenBossHpInfo(long injuredRoleID, long attackerRoleID, long injure = 0, bool OnlyOpenHP = false, long injureBossPK = 0, bool IsReinjure = false)
        {
            if (!OnlyOpenHP)
            {
                if (BossInfoConfigVO.CurrentIsInWorldBossMap())
                {
                    #region 伤害数据

                    string rolename;

                    // Only hits on the boss from GetCurrenBossRoleID count, and only while that
                    // boss is in SystemMonsters.
                    if (injuredRoleID == WorldBossHotfixGameInterface.GetCurrenBossRoleID())
                    {
                        MonsterData data;
                        if (Global.Data.SystemMonsters.TryGetValue(injuredRoleID, out data))
                        {
                            

							if (DamageItemDatas == null)
							{
								DamageItemDatas = new Dictionary<long, BossDamageTeamItemData>();
							}
                            GSprite damagerSprite = ObjectsManager.FindSprite(attackerRoleID);
							// Damage dealt by a monster with a MasterRoleID above 0 is credited to
							// that master.
							if (damagerSprite != null && damagerSprite.SpriteType == GSpriteTypes.Monster)
							{
								MonsterSprite monster = damagerSprite as MonsterSprite;
								if (monster != null)
								{
									if (monster.MData.MasterRoleID > 0)
									{
										attackerRoleID = monster.MData.MasterRoleID;
									}
								}
							}

                            if (DamageItemDatas.ContainsKey(attackerRoleID))
                            {
                                #region 不是第一次伤害boss
								DamageItemDatas[attackerRoleID].damage += injureBossPK;   
                            
								UIEventCenter.Instance.Execute(EventType.BossStatusRefresh);
							
								#endregion
                            }
                            else
                            {
                                #region 第一次伤害boss
                                // A new attacker is added unless it is in GetDeleteGuiShuList,
                                // which never excludes the local player. A sprite must also be
                                // found, or the hit is dropped.
                                if (WorldBossHotfixGameInterface.GetDeleteGuiShuList().Contains(attackerRoleID) == false || attackerRoleID == Global.Data.RoleID)
                                {
                                    GSprite attackSprite = ObjectsManager.FindSprite(attackerRoleID);
                                    if (attackSprite != null)
                                    {
                                        rolename = attackSprite.VSName;
                                        BossDamageTeamItemData newTmpItemDara = new BossDamageTeamItemData();
                                        newTmpItemDara.roleName = rolename;
										newTmpItemDara.damage = injureBossPK;
                                        newTmpItemDara.leaderID = attackerRoleID;
                                        newTmpItemDara.leaderRoleName = rolename;
                                    	// Each entry stores its own attacker's assist info; for
                                    	// other players GetAssistTargetId reads it back from
                                    	// this entry.
                                    	newTmpItemDara.assistWorldBoss = attackerRoleID == Global.Data.roleData.RoleID ? Global.Data.roleData.assistWorldBoss : (attackSprite as RoleSpriteBase)?.CurRoleData?.assistWorldBoss;
                                        DamageItemDatas.Add(attackerRoleID, newTmpItemDara);

                                        UIEventCenter.Instance.Execute(EventType.BossStatusRefresh);
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    ZhanMengQiangDaoModule.Instance.UpdateBossDamage(injuredRoleID, attackerRoleID, injure, injureBossPK);
                }
            }

			// Recorded whatever OnlyOpenHP and the map are, so Update can show the bar.
			InjuredMonsterThisFrame[injuredRoleID] = injuredRoleID;
			InjuredMonsterThisFrame[attackerRoleID] = attackerRoleID;
        }

		/// <summary>
		/// Set by Update to the monster whose health bar is shown; GetAssistTargetId compares
		/// assist targets against it.
		/// </summary>
		public static MonsterData m_Bossmd_HP;

		public override void Update()
		{
			// Nothing happens on frames with no recorded hit.
			if (InjuredMonsterThisFrame.Count == 0)
				return;

			bool isHaveBossPKBuffer = Global.Data.roleData.IsHaveBossPKBuffer();
			BossInfoConfigVO nearBossInfoConfigVO = WorldBossHotfixGameInterface.GetNearBossInfoConfigVO();
			foreach (var item in InjuredMonsterThisFrame)
			{
                MonsterData monsterData;
				if (!Global.Data.SystemMonsters.TryGetValue(item.Value, out monsterData))
                {
					continue;
                }

			
               MonsterVO monsterVo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterData.ExtensionID);
				
                // Only monsters whose XueTiaoType starts with 2 get this health bar.
                if(!(monsterVo.XueTiaoType != null && monsterVo.XueTiaoType[0]==2))
                {
                	continue;
                }
                // Skips the nearby configured boss when the player lacks the BossPK buffer or that
                // boss is dead.
                if ((!isHaveBossPKBuffer || WorldBossHotfixGameInterface.NearBossIsDie()) && nearBossInfoConfigVO != null && monsterData.ExtensionID == nearBossInfoConfigVO.ID)
                {
                	continue;
                }
               	// Skips the ZhanMengQiangDaoModule robber boss while ZhanMengskillBoss is set in
               	// the ZhanMengLingDi map.
               	if(ZhanMengQiangDaoModule.ZhanMengskillBoss == true&&MapGameModeUtil.GetMapSceneUIClass()==MapGameMode.ZhanMengLingDi&& ZhanMengQiangDaoModule.Instance.RobberBossInfo!=null && ZhanMengQiangDaoModule.Instance.RobberBossInfo.MonsterRoleID == monsterData.RoleID)
               	{
               		continue;
               	}

				m_Bossmd_HP = monsterData;
				// A newly opened bar gets a full info refresh; an open one gets only an HP refresh
				// with LifeV and the monster ID.
				if (!UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar))
				{
					UIViewManager.Instance.OpenWindow(UIViewID.BossHealthBar);
                    MonsterInfoManager.ShowSomeoneHeadInfo(item.Value, false);

					m_Bossmd_HP = monsterData;
                    UIEventCenter.Instance.Execute(EventType.BossHealthBarInfoRefresh,monsterData);
				}
				else
				{
					UIEventCenter.Instance.Execute(EventType.BossHealthBarHPRefresh,(float)monsterData.LifeV, item.Value);
                }
				// Only the first qualifying monster per frame updates the bar; the Clear below
				// drops the remaining IDs.
				break;
			}

			InjuredMonsterThisFrame.Clear();
		}
    }

}
