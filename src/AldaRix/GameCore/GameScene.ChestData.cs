/*
 * Keeps per-cast state for the leader's skill, a singleton registry of ground drop packs keyed by
 * group id, a distance comparer around the leader, and two event delegate types. Drop-pack entries
 * are created active by AddChestData and found by GetChestData. RemoveUnusedChestData removes
 * entries whose packs are all gone, and ClearChestData tears every entry down before emptying the
 * list. Each ChestData destroys the non-null pack objects in its list when cleared, and IsUnused
 * checks whether any of them are still live.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Framework.Hotfix;
using AldaRix.GameLogic;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public partial class GameScene
    {
        #region NPC自动寻路逻辑

        /// <summary>
        /// Holds the state of one skill cast: its own copy of the attack parameters, per-action
        /// completion flags, and the magic info and action list looked up on Reset.
        /// </summary>
        public class LeaderSkillActions
        {
            public AttackParams attackParams = new AttackParams();
            /// <summary>
            /// Twenty completion flags indexed by action slot; Reset clears exactly these twenty.
            /// </summary>
            public bool[] actionFinished = new bool[20];
            public MagicInfoVO magicInfo;
            public List<SkillActionsVO> skillActions;
            public int startTime;
            public Vector3 startForward;

            public void Reset(AttackParams attack, int actualMagicID)
            {
                // Magic info is looked up by attack.magicID, while the action list below uses
                // actualMagicID, so the two ids may differ.
                magicInfo = MagicInfoVO.GetMagicInfoVO(attack.magicID);
                skillActions = SkillActionsVO.GetSkillActionBySkillId(actualMagicID, null);
                // Copies into the owned attackParams instance instead of keeping the caller's
                // reference.
                attackParams.Copy(attack);
                // Rotates the forward unit vector by the start rotation and normalizes it, giving
                // the facing direction at cast start.
                startForward = Vector3.Normalize(attackParams.startRotation*Vector3.forward);
                // Cast start time in milliseconds.
                startTime = Time.milliseconds;
                Array.Clear(actionFinished, 0, 20);
            }

            /// <summary>
            /// Drops only the looked-up references; attackParams, startTime and the flags keep
            /// their values until the next Reset.
            /// </summary>
            public void Release()
            {
                magicInfo = null;
                skillActions = null;
            }
        }

        #endregion

        #region 掉落列表数据
        /// <summary>
        /// 地方掉落数据存储
        /// </summary>
        public class ChestDataManager : Singleton<ChestDataManager>
        {
            /// <summary>
            /// 所有打开的掉落包数据
            /// </summary>
            public List<ChestData> mChestDataList = new List<ChestData>();

            /// <summary>
            /// 创建掉落包数据
            /// </summary>
            /// <param name="groupId"></param>
            /// <returns></returns>
            public ChestData AddChestData(long groupId)
            {
                // No duplicate check: adding the same groupId twice gives two entries, and
                // GetChestData will return the earlier one.
                ChestData chestData = new ChestData();
                chestData.active = true;
                chestData.groupId = groupId;
                mChestDataList.Add(chestData);
                return chestData;
            }


            /// <summary>
            /// 获取掉落包数据
            /// </summary>
            /// <param name="groupId"></param>
            /// <returns></returns>
            public ChestData GetChestData(long groupId)
            {
                // Linear scan returning the first entry with a matching groupId, or null when none
                // matches.
                for (int i = 0; i < mChestDataList.Count; i++)
                {
                    if (mChestDataList[i].groupId == groupId)
                    {
                        return mChestDataList[i];
                    }
                }
                return null;
            }

            /// <summary>
            /// 移除一个掉落包
            /// </summary>
            /// <param name="chestData"></param>
            /// <returns></returns>
            public bool RemoveChestData(ChestData chestData)
            {
                // Returns false when the entry is not in the list.
                return mChestDataList.Remove(chestData);
            }

            /// <summary>
            /// 移除没有使用的掉落包数据
            /// </summary>
            public void RemoveUnusedChestData()
            {
                // Iterates backwards so removing index i does not shift the entries still to be
                // visited.
                for (int i = mChestDataList.Count - 1; i >= 0; i--)
                {
                    if (mChestDataList[i].IsUnused())
                    {
                        RemoveChestData(mChestDataList[i]);
                    }
                }
            }


            /// <summary>
            /// 清除地方掉落数据
            /// </summary>
            public void ClearChestData()
            {
                for (int i = 0; i < mChestDataList.Count; i++)
                {
                    // Each entry is torn down in order: model destroyed and nulled, both timers
                    // ended, packs destroyed, then marked inactive, and only then is the list
                    // emptied.
                    if (mChestDataList[i].chestModelGameObject != null)
                    {
                        mChestDataList[i].chestModelGameObject.Destroy();
                        mChestDataList[i].chestModelGameObject = null;
                    }
                    if (mChestDataList[i].delayBurstTask != null)
                    {
                        mChestDataList[i].delayBurstTask.DoEnd();
                    }
                    if (mChestDataList[i].recycleChestTask != null)
                    {
                        mChestDataList[i].recycleChestTask.DoEnd();
                    }
                    mChestDataList[i].ClearGGoodsPackList();
                    // Marked inactive so code still holding this ChestData can tell it has been
                    // cleared.
                    mChestDataList[i].active = false;
                }
                mChestDataList.Clear();
            }

        }

        /// <summary>
        /// 每一个掉落包数据，里边有一个掉落包类的副本
        /// </summary>
        public class ChestData
        {
            /// <summary>
            /// 掉落包唯一标识
            /// </summary>
            public long groupId;

            /// <summary>
            /// 是否在场景中活动
            /// </summary>
            public bool active;

            /// <summary>
            /// 地上的掉落包实体
            /// </summary>
            public GameObject chestModelGameObject;

            /// <summary>
            /// 地上掉落包动画播放完之后最后一个爆开的延迟的定时器计数器
            /// </summary>
            public TimerTask delayBurstTask;

            /// <summary>
            /// 回收地上掉落包的定时器
            /// </summary>
            public TimerTask recycleChestTask;

            /// <summary>
            /// 服务器发送的掉落包属性数据
            /// </summary>
            public List<NewGoodsPackData> newGoodsPackDataList = new List<NewGoodsPackData>();

            /// <summary>
            /// 掉落包
            /// </summary>
            public List<GGoodsPack> gGoodsPackList = new List<GGoodsPack>();

            /// <summary>
            /// 清空掉落包列表
            /// </summary>
            public void ClearGGoodsPackList()
            {
                for (int i = 0; i < gGoodsPackList.Count; i++)
                {
                    // Null slots are skipped; the list is emptied afterwards whatever it held.
                    if (gGoodsPackList[i] != null)
                    {
                        gGoodsPackList[i].Destroy();
                    }
                }
                gGoodsPackList.Clear();
            }


            /// <summary>
            /// 所有掉落包都已销毁（或为空）时返回true
            /// </summary>
            /// <returns></returns>
            public bool IsUnused()
            {
                // Null slots and packs flagged isDestory count as unused, so an empty list also
                // returns true.
                for (int i = 0; i < gGoodsPackList.Count; i++)
                {
                    if (gGoodsPackList[i] != null && !gGoodsPackList[i].isDestory)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region 静态变量

        /// <summary>
        /// Orders two sprites by squared distance from (leaderX, leaderY), skipping the square root
        /// since it keeps the order. Example: with the leader at (0,0), a at (3,4) gives 25 and b
        /// at (1,1) gives 2, so the result is positive and b sorts first.
        /// </summary>
        private int can(GSprite a, GSprite b)
        {
            int rA = (a.Coordinate.X - leaderX)*(a.Coordinate.X - leaderX) +
                     (a.Coordinate.Y - leaderY)*(a.Coordinate.Y - leaderY);
            int rB = (b.Coordinate.X - leaderX)*(b.Coordinate.X - leaderX) +
                     (b.Coordinate.Y - leaderY)*(b.Coordinate.Y - leaderY);
            return rA.CompareTo(rB);
        }

        #endregion


        #region 自定义事件
        /// <summary>
        /// Handler taking a single bool.
        /// </summary>
        public delegate void EventBoolHandler(bool s);

        public delegate void SpriteNotifyEventHandler(object sender, SpriteNotifyEventArgs e);
        #endregion
    }
}
