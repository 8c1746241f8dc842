/*
 * Keeps the YueLi entry data for as long as the module is open. Each frame it pops pending entry
 * items into a popup that shows one item at a time for a fixed period, and it rate-limits red-dot
 * recalculation. InternalOpen registers the event observers and initializes the data, and
 * InternalClose unregisters them and resets the data. Static network callbacks look up the live
 * module, merge server knowledge changes into the role data, then trigger re-collection, saving
 * and red-dot checks. Static members separately track one material red-dot flag per bag type, with
 * a millisecond cooldown.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
using PELLAREX;
using ZalbeRia;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class YueLiEntryModule : LogicModuleBase
    {
        /// <summary>
        /// Shared with views through GetData; YueLiMainView reads its unlocked label list directly.
        /// </summary>
        public YueLiEntryData mEntryData = new YueLiEntryData();

        /// <summary>
        /// Threshold for mDisplayTime, which accumulates Time.deltaTime while an item is on screen;
        /// each item stays up until the sum reaches this value.
        /// </summary>
        public const float DISPLAY_TIME = 3f;

        public YueLiEntryView mYueLiEntryView;

        /// <summary>
        /// Reset to zero each time the threshold is crossed, so every item gets a full display
        /// period.
        /// </summary>
        public double mDisplayTime = 0f;

        /// <summary>
        /// Dirty flag set by goods, knowledge and refresh events; Update consumes it and runs at
        /// most one label red-dot check per pass through its time gate.
        /// </summary>
        public bool mShouldUpdateRedDot = false;

        /// <summary>
        /// In Time.milliseconds; seeded at open and advanced by the interval after each check. It
        /// advances from its own previous value rather than from the current time, so after a long
        /// quiet period consecutive checks can pass the gate until it catches up. Example: seeded
        /// at 1000 with interval 5 s; a check at 20000 moves it to 6000, so a check at 21000 passes
        /// again.
        /// </summary>
        public int mNextUpdateRedDotTime = 0;

        public const int MoXiPeriodNums = 8;
        /// <summary>
        /// One flag per bag type from GoodsBagTabVO, filled by SetMaterialBagRedDot;
        /// IsShowMaterialRedDot reports true if any flag is true.
        /// </summary>
        public static Dictionary<int, bool> MaterialBagRedDot = new Dictionary<int, bool>();
        /// <summary>
        /// Millisecond timestamp; while positive, show requests in SetMaterialBagRedDotValue are
        /// dropped until mRedDotIntervalTime has elapsed since it.
        /// </summary>
        public static long RedDotCountDownTime = 0;

        /// <summary>
        /// A value of zero or below makes the property reload from config on the next get.
        /// </summary>
        public int m_RedDotIntervalTime = -1;


        /// <summary>
        /// Lazily reads "YueLiRedDotIntervalTime" and clamps it to at least 5; Update multiplies
        /// the result by 1000. Example: config 3 gives 5 and a 5000 ms gap, config 12 gives 12000
        /// ms. Once clamped, the stored 5 is kept and config is not read again.
        /// </summary>
        public int RedDotIntervalTime
        {
            get
            {
                if (m_RedDotIntervalTime <= 0)
                {
                    m_RedDotIntervalTime = UnifiedConfig.SpecialPara.GetIntData("YueLiRedDotIntervalTime");
                }
                // Both tests reduce to "below 5", which also covers a missing or non-positive
                // config value.
                if (m_RedDotIntervalTime <= 0 || m_RedDotIntervalTime < 5)
                {
                    m_RedDotIntervalTime = 5;
                }

                return m_RedDotIntervalTime;
            }

            // Stores the raw value; anything below 5 is clamped on the next get, and zero or below
            // also triggers a config reload first.
            set
            {
                m_RedDotIntervalTime = value;
            }
        }
        /// <summary>
        /// Holds the material red-dot cooldown; after SetMaterialBagRedDot it is in milliseconds,
        /// converted from a config value in hours.
        /// </summary>
        public static int mRedDotIntervalTime = 0;
        /// <summary>
        /// Time.milliseconds of the last accepted OnGetBagGoodsData, used for its 10 s throttle.
        /// </summary>
        public int mLastInitializeTime = 0;

        /// <summary>
        /// Initialize runs before UpdateUnlockNumber and before ON_YUE_LI_OPEN_NTF is raised, so
        /// listeners see the freshly built data.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            UIEventCenter.Instance.RegisterObserver(EventType.GetBagGoodData, OnGetBagGoodsData);

            UIEventCenter.Instance.RegisterObserver(EventType.AddGoodsData, OnGoodsChanged);
            UIEventCenter.Instance.RegisterObserver(EventType.UpdateGoodsData, OnGoodsChanged);
            UIEventCenter.Instance.RegisterObserver(EventType.ON_GOODS_SET, OnGoodsChanged);

            UIEventCenter.Instance.RegisterObserver(EventType.LevelUp, OnLevelUp);


            UIEventCenter.Instance.RegisterObserver(EventType.RefreshYueLiRedDotCaculate, DetectedRedDot);

            mEntryData.Initialize();


            //开始和结束，通知月历显示，解锁了几个阶段
            MoXiMainModule tModule = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
            tModule.UpdateUnlockNumber();

            UIEventCenter.Instance.Execute(EventType.ON_YUE_LI_OPEN_NTF);

            // Baseline for the red-dot gate, so a check becomes possible as soon as time moves
            // past the open moment.
            mNextUpdateRedDotTime = Time.milliseconds;
        }

        /// <summary>
        /// Also unregisters OpenMx, which OnMXKnowledgeDataChange may have left registered while
        /// the player was on a dungeon map.
        /// </summary>
        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.GetBagGoodData, OnGetBagGoodsData);

            UIEventCenter.Instance.UnRegisterObserver(EventType.AddGoodsData, OnGoodsChanged);
            UIEventCenter.Instance.UnRegisterObserver(EventType.UpdateGoodsData, OnGoodsChanged);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ON_GOODS_SET, OnGoodsChanged);
            UIEventCenter.Instance.UnRegisterObserver(EventType.LevelUp, OnLevelUp);

            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshYueLiRedDotCaculate, DetectedRedDot);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ON_FUBEN_EXIT_WINDOW_CLOSED, OpenMx);

            mEntryData.Reset();
        }

        /// <summary>
        /// Popup state machine: items are taken from the end of the list (last in, first shown).
        /// Example with items A then B queued: B is shown at once, A replaces it after
        /// DISPLAY_TIME, and after another DISPLAY_TIME the empty list clears displaying and closes
        /// the view. The first item opens the window through a callback; later items reuse the
        /// view.
        /// </summary>
        public override void Update()
        {
            if (!mEntryData.displaying)
            {
                if (mEntryData.entryItemDataList.Count > 0)
                {
                    mEntryData.displaying = true;
                    YueLiEntryItemData entryItemData = mEntryData.entryItemDataList[mEntryData.entryItemDataList.Count - 1];
                    mEntryData.entryItemDataList.RemoveAt(mEntryData.entryItemDataList.Count - 1);
                    if (mYueLiEntryView == null)
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiEntry, (UIView view) =>
                        {
                            mYueLiEntryView = view as YueLiEntryView;
                            mYueLiEntryView.SetData(entryItemData.knowledgeType, entryItemData.id, entryItemData.unLockPeriodId);
                        }, true);
                    }
                    else
                    {
                        mYueLiEntryView.SetData(entryItemData.knowledgeType, entryItemData.id, entryItemData.unLockPeriodId);
                    }
                }
            }
            else
            {
                mDisplayTime += Time.deltaTime;
                if (mDisplayTime >= DISPLAY_TIME)
                {
                    if (mEntryData.entryItemDataList.Count > 0)
                    {
                        YueLiEntryItemData entryItemData = mEntryData.entryItemDataList[mEntryData.entryItemDataList.Count - 1];
                        mEntryData.entryItemDataList.RemoveAt(mEntryData.entryItemDataList.Count - 1);
                        mYueLiEntryView.SetData(entryItemData.knowledgeType, entryItemData.id, entryItemData.unLockPeriodId);
                    }
                    else
                    {
                        mEntryData.displaying = false;
                        if (mEntryData.entryItemDataList.Count == 0 && mYueLiEntryView != null)
                        {
                            mYueLiEntryView.CloseWindow();
                            mYueLiEntryView = null;
                        }
                    }
                    mDisplayTime = 0f;
                }
            }

            // Runs only when something marked red dots dirty and the scheduled time has passed.
            if (mShouldUpdateRedDot && Time.milliseconds > mNextUpdateRedDotTime)
            {
                mShouldUpdateRedDot = false;

                mNextUpdateRedDotTime += RedDotIntervalTime * 1000;
                mEntryData.CheckKnowledgeLabelUpgradeRedPoint();
            }
        }

        public YueLiEntryData GetData()
        {
            return mEntryData;
        }


        /// <summary>
        /// Initialize runs at most once per 10000 ms of Time.milliseconds; events inside that
        /// window are ignored.
        /// </summary>
        public void OnGetBagGoodsData(EventObject eventObject)
        {
            if (Time.milliseconds - mLastInitializeTime < 10000)  //10秒内，只允许执行一次
                return;
            mLastInitializeTime = Time.milliseconds;
            mEntryData.Initialize();
        }

        /// <summary>
        /// A level-up can unlock new knowledge labels, so that list is rebuilt.
        /// </summary>
        public void OnLevelUp(EventObject eventObject)
        {
            mEntryData.CollectUnlockedKnowledgeLabelList();
        }

        public void DetectedRedDot(EventObject eventObject)
        {
            mShouldUpdateRedDot = true;
        }

        /// <summary>
        /// Marks red dots dirty only for goods whose ID is not equipment; the profiler sample
        /// begins and ends on every path because nothing returns early.
        /// </summary>
        public void OnGoodsChanged(EventObject eventObject)
        {
            Profiler.BeginProfilerSample("YueLiEntryModule");
            DefaultEventObject tDefault = eventObject as DefaultEventObject;
            if (TMTools.CheckArrayBound(tDefault.Param, 0))
            {
                var vGoodData = tDefault.Param[0] as GoodsData;
                if (vGoodData != null)
                {
                    if (!GoodsManager.IsEquip(vGoodData.GoodsID))
                    {
                        mShouldUpdateRedDot = true;
                    }
                }
            }
            Profiler.EndProfilerSample();
        }


        /// <summary>
        /// The payload is deserialized only when a YueLiEntryModule instance exists; otherwise the
        /// notification is dropped.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_NTF_KNOWLEDGE_DATA_CHANGE)]
        public static void OnKnowledgeDataChangeResponse(SocketConnectEventArgs e)
        {
            YueLiEntryModule tModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (tModule != null)
            {
                KnowledgeItemData tKnowledgeItemData = DataHelperEx.BytesToObject<KnowledgeItemData>(e.bytesData, 0, e.bytesData.Length);
                tModule.OnHandleKnowledgeDataChangeResponse(tKnowledgeItemData);
            }
        }
        /// <summary>
        /// Acts only if the changed knowledge ID is the unLockPeriod of some MoXiMainVO and
        /// UpdateUnlockNumber reports a change. On a dungeon map, OpenMx is deferred until the
        /// dungeon exit window closes. Unregistering before registering keeps one subscription even
        /// after repeated unlocks. Otherwise the window opens unless isLastUnLock is true.
        /// ON_YUE_LI_OPEN_NTF fires in both cases.
        /// </summary>
        public void OnMXKnowledgeDataChange(KnowledgeItemData knowledgeItemData)
        {
            MoXiMainModule tMoXiModule = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
            bool tunLcok = false;
            foreach (KeyValuePair<int, MoXiMainVO> vo in ConfigVO<MoXiMainVO>.Instance)
            {
                if (vo.Value.unLockPeriod == knowledgeItemData.id)
                {
                    tunLcok = true;
                    break;
                }
            }
            if (tunLcok == false)
                return;
            //月历 解锁一个阶段，通知UI
            if (tMoXiModule.UpdateUnlockNumber() == true)
            {
                if (SettingMapVO.IsFuBenMap(-1))
                {                  
                    UIEventCenter.Instance.UnRegisterObserver(EventType.ON_FUBEN_EXIT_WINDOW_CLOSED, OpenMx);
                    UIEventCenter.Instance.RegisterObserver(EventType.ON_FUBEN_EXIT_WINDOW_CLOSED, OpenMx);  
                }
                else
                {
                    if (!tMoXiModule.isLastUnLock())
                    {
                        OpenMx(null);
                    }
                }
                UIEventCenter.Instance.Execute(EventType.ON_YUE_LI_OPEN_NTF);  
            }
        }
        /// <summary>
        /// Unregisters itself first, so a deferred call runs once. If the MoXi main view is already
        /// open it is only notified; otherwise it is opened with this same method passed to
        /// MoXiMainUIView.Open.
        /// </summary>
        public void OpenMx(EventObject obj)
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.ON_FUBEN_EXIT_WINDOW_CLOSED, OpenMx);
            TaskModule.StartSafePauseAutoFindRoad();//这里只要打开月历，总停止这个功能了，因为两个窗口会冲突
            if (UIViewManager.Instance.IsWindowOpen(UIViewID.MoXiMainView))
                UIEventCenter.Instance.Execute(EventType.ON_MOXI_OPEN_YUELI);
            else
                MoXiMainUIView.Open(OpenMx, true);
        }
        /// <summary>
        /// Upserts into the role's knowledge list: an existing entry gets its progress and lasttime
        /// updated, and a new one is appended. The collection and save calls run after the merge so
        /// they see the new state. MoXi unlock handling, the monster-item event and the red-dot
        /// checks follow.
        /// </summary>
        public void OnHandleKnowledgeDataChangeResponse(KnowledgeItemData knowledgeItemData)
        {
            if (knowledgeItemData == null || Global.Data.roleData.knowledgeData == null)
                return;

            KnowledgeItemData tItemData = mEntryData.GetKnowledgeItemDataById(knowledgeItemData.id);
            if (tItemData != null)
            {
                tItemData.progress = knowledgeItemData.progress;
                tItemData.lasttime = knowledgeItemData.lasttime;
            }
            else
            {
                // The list is created lazily, so the first knowledge entry of a role can be
                // stored.
                if (Global.Data.roleData.knowledgeData.knowledgeList == null)
                {
                    Global.Data.roleData.knowledgeData.knowledgeList = new List<KnowledgeItemData>();
                }
                Global.Data.roleData.knowledgeData.knowledgeList.Add(knowledgeItemData);
            }
            mEntryData.CollectUnlockedKnowledgePeriod(knowledgeItemData.id);
            mEntryData.SaveNewKnowledgeList();
            mEntryData.CollectUnlockedPeriod();
     
            OnMXKnowledgeDataChange(knowledgeItemData);
            UIEventCenter.Instance.Execute(EventType.YueLiMonsterItemChanged);   
            mShouldUpdateRedDot = true;
            mEntryData.ChechMXKnowledgeRedPoint();

            JiangLiModule tJiangLiModule = ModuleManager.Instance.GetUILogic<JiangLiModule>();
            if (tJiangLiModule != null)
            {
                tJiangLiModule.GetData().CheckKnowledgeJiangLiRedPoint();
            }
        }

        /// <summary>
        /// A payload that fails to deserialize is logged and ignored before any module lookup.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_NTF_KNOWLEDGE_COMMITDATA_CHANGE)]
        public static void OnKnowledgeCommitDataChangeResponse(SocketConnectEventArgs e)
        {
            KonwledgeCommitDataChange tInfo = DataHelperEx.BytesToObject<KonwledgeCommitDataChange>(e.bytesData, 0, e.bytesData.Length);
            if (tInfo == null)
            {
                ZalbeRia.Debug.LogError("KonwledgeCommitDataChange is Null");

                return;
            }

            YueLiEntryModule tModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();

            if (tModule != null)
            {
                int tId = tInfo.id;
                int tprocess = tInfo.progress;
                tModule.OnHandleKnowledgeCommitDataChangeResponse(tId, tprocess);
            }
        }


        /// <summary>
        /// Stores the commit progress per item ID, overwriting any earlier value and creating
        /// commitDict if needed. Does nothing at all when the role has no knowledgeData.
        /// </summary>
        public void OnHandleKnowledgeCommitDataChangeResponse(int itemId, int progress)
        {
            ZalbeRia.Debug.LogError("OnKnowledgeCommitDataChangeResponse");
            if (Global.Data.roleData.knowledgeData != null)
            {
                if (Global.Data.roleData.knowledgeData.commitDict == null)
                {
                    Global.Data.roleData.knowledgeData.commitDict = new Dictionary<int, int>();
                }
                if (Global.Data.roleData.knowledgeData.commitDict.ContainsKey(itemId))
                {
                    Global.Data.roleData.knowledgeData.commitDict[itemId] = progress;
                }
                else
                {
                    Global.Data.roleData.knowledgeData.commitDict.Add(itemId, progress);
                }

                mShouldUpdateRedDot = true;
                mEntryData.ChechMXKnowledgeRedPoint();
                UIEventCenter.Instance.Execute(EventType.YueLiMonsterItemChanged);                
            }
        }

        /// <summary>
        /// Resets every bag-type flag to false. If no bag-tab config exists, it returns early and
        /// leaves the map empty, so SetMaterialBagRedDotValue does nothing and IsShowMaterialRedDot
        /// returns false. The cooldown comes from "MaterialBagRedDotCD" in hours, falling back to
        /// 1. Example: 2 becomes 2*60*60*1000 = 7,200,000 ms, and the fallback becomes 3,600,000
        /// ms.
        /// </summary>
        public static void SetMaterialBagRedDot()
        {
            MaterialBagRedDot.Clear();
            var tBagTypeData = ConfigVO<GoodsBagTabVO>.Instance.GetData();
            if (tBagTypeData.IsNullOrEmpty()) return;
            foreach (var vPair in tBagTypeData)
            {
                MaterialBagRedDot[vPair.Value.BagType] = false;
            }

            if (mRedDotIntervalTime <= 0)
            {
                mRedDotIntervalTime = UnifiedConfig.SpecialPara.GetIntData("MaterialBagRedDotCD");
            }
            //如果服务器下边异常了， 在来个兜底
            if (mRedDotIntervalTime <= 0)
            {
                mRedDotIntervalTime = 1;
            }
            mRedDotIntervalTime = mRedDotIntervalTime * 60 * 60 * 1000;
        }

        /// <summary>
        /// Hide requests always pass, while show requests are dropped during the cooldown. Example:
        /// countdown 1,000,000, interval 3,600,000 and now 2,000,000 gives 1,000,000 elapsed, so
        /// the request returns. At now 5,000,000 it is 4,000,000, the countdown clears and the
        /// request proceeds. YUE_LI and TUPO_SUIPIAN can show only when their systems are open.
        /// Unknown types leave the map unchanged but still queue the refresh.
        /// </summary>
        public static void SetMaterialBagRedDotValue(int Type = (int)GoodsBagType.GOODS, bool vIsShow = true)
        {
            if (MaterialBagRedDot.IsNullOrEmpty()) return;

            if (vIsShow && RedDotCountDownTime > 0)
            {
                long index = Time.milliseconds - RedDotCountDownTime;
                if (index <= mRedDotIntervalTime)
                {
                    return;
                }
                RedDotCountDownTime = 0;
            }

            if (Type == (int)GoodsBagType.YUE_LI)
            {
                vIsShow = vIsShow && SystemOpen.IsGongNengOpend(SystemOpenID.YueLi, false, false, false);
            }

            if (Type == (int)GoodsBagType.TUPO_SUIPIAN)
            {
                vIsShow = vIsShow && SystemOpen.IsGongNengOpend(SystemOpenID.UniqueSkill, false, false, false);
            }

            if (MaterialBagRedDot.ContainsKey(Type))
            {
                MaterialBagRedDot[Type] = vIsShow;
            }

            // The refresh is queued as a frame event rather than raised immediately.
            EventFrameManager.AddFrameEvent(RefreshEventLogic);
        }

        /// <summary>
        /// Raises both red-dot detection events so their listeners re-read the flags.
        /// </summary>
        public static void RefreshEventLogic()
        {           
            UIEventCenter.Instance.Execute(EventType.JuanXianRedDotDetection);
            UIEventCenter.Instance.Execute(EventType.MaterialBagRedDot);
        }

        /// <summary>
        /// True as soon as one bag type is flagged; false for an empty or uninitialized map.
        /// </summary>
        public static bool IsShowMaterialRedDot()
        {
            if (MaterialBagRedDot.IsNullOrEmpty()) return false;
            else
            {
                foreach (var vPairs in MaterialBagRedDot)
                {
                    if (vPairs.Value) return true;
                }
                return false;  //每个都是false 的话，就不显示
            }
        }
    }
}
