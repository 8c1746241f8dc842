/*
 * Runs the in-battle arena panel: the challenged opponent's name, head icon, health and buffs,
 * plus a leave menu that shows the remaining battle time. OnOpen reads the battle length from
 * config, hands StartArenaBattleCountDown to ArenaMainModule as a delegate, and subscribes to buff
 * and health events. When the module calls that delegate with a start time, OnUpdate recomputes
 * the remaining seconds about once per second. When the time runs out, it asks the module for the
 * battle result. Buff icons are pooled BuffIconItem objects tracked by BuffID in mDicForBuff, and
 * OnClose releases them and removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using Game;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 竞技场战斗中状态界面逻辑
    /// </summary>
    public class ArenaBattleInfoUIView : UIView
    {
        public ArenaMainModule mSysModule = null;

        #region 控件定义

        public TextBlock mBeChallengedPlayerName_Text = null;//被挑战者名称
        public TMButton mBeChallengedPlayerIcon_Image = null;//被挑战者图标
        public ProgressBar mHpProgress = null;//被挑战者血量
        public HorizontalBox mBuffList_HorizontalBox = null;//buff列表容器
        private FuBenLeaveMenu mFuBenLeaveMenu;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            this.mMainWindow = LoadUI("/Game/UI/JingJiChang/ZhanDouInfoView");
            this.AddToViewport();
            // The leave menu is created before InitUIComponents, which hooks its leave button, and
            // before InitUIDatas, which writes the time into it.
            mFuBenLeaveMenu = new FuBenLeaveMenu(this.mMainWindow.GetWidgetByName("TongYongLiKai") as PrefabWidget);
            // A missing or non-positive config value falls back to 180 seconds.
            fBattleTime = UnifiedConfig.SpecialPara.GetIntData("ArenaActionTime");
            if (fBattleTime <= 0) fBattleTime = 180;//默认180秒

            mSysModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
            // The module starts the timer through this delegate, which is set back to null in
            // OnClose.
            mSysModule.StartArenaBattleCountDown_Dgt = this.StartArenaBattleCountDown;
            
            UIEventCenter.Instance.RegisterObserver(EventType.OtherUpdateBuff, UpdatePerBuffInfo);
            UIEventCenter.Instance.RegisterObserver(EventType.OtherRemoveBuff, RemoveBuffInfo);
            UIEventCenter.Instance.RegisterObserver(EventType.RefreshArenaMonsterHp, RefreshBeChallengedHp);


            //初始化控件
            this.InitUIComponents();
            //初始化数据
            this.InitUIDatas();
            UIViewManager.Instance.CloseWindow(UIViewID.FunctionIcon);
            // Runs after the widgets are read, because it writes into the name text, head button
            // and health bar.
            BeChallengedPlayerInfo();
            
        }

        protected override void OnClose()
        {
            if (mBuffList_HorizontalBox != null)
                mBuffList_HorizontalBox.ClearChildren();
            // Icons are detached from the box first and then returned to the BuffIconItem pool.
            foreach (var item in mDicForBuff)
            {
                BuffIconItem.ReleaseItem(item.Value);
            }
            mDicForBuff.Clear();
            // Undoes the all-names visibility that InitUIDatas turned on.
            GameInstance.Game.GameScene.IsAllNameVisible = false;

            mSysModule.StartArenaBattleCountDown_Dgt = null;
            UIEventCenter.Instance.UnRegisterObserver(EventType.OtherUpdateBuff, UpdatePerBuffInfo);
            UIEventCenter.Instance.UnRegisterObserver(EventType.OtherRemoveBuff, RemoveBuffInfo);
            UIEventCenter.Instance.UnRegisterObserver(EventType.RefreshArenaMonsterHp, RefreshBeChallengedHp);

            // The title award view pops up one second after closing, through a delayed call.
            UIHelper.DelayInvoke(1.0f, (e1, obj1) =>
            {
                TitleHotfixGameInterface.PopTitleAwardView();
            });
        }
        /// <summary>
        /// Battle length in seconds, taken from the config key "ArenaActionTime".
        /// </summary>
        public int fBattleTime = 0; 
        public float fIntervalTime = 1.0f;
        /// <summary>
        /// Seconds accumulated from Time.deltaTime since the last recompute.
        /// </summary>
        public double dTime = 0;
        public bool bStarTiming = false;


        protected override void OnUpdate()
        {
            if (bStarTiming)
            {
                // dTime only sets how often the remaining time is recomputed. The value itself
                // comes from the corrected clock, not from summed frame times.
                dTime += Time.deltaTime;
                if (dTime >= fIntervalTime)
                {
                    //使用本地时间计算通时间，防止玩家使用修改进程时间作弊
                    long serverTime = Global.GetCorrectLocalTime();
                    // Both operands are long, so the division truncates to whole seconds before
                    // the conversion to double. Example: with fBattleTime 180 and 65432 ms
                    // elapsed, this gives 65, leaving 115 seconds.
                    double passTimeValue = (serverTime - mStartTime) / 1000;
                    double leftTimeValue = fBattleTime - passTimeValue;
                    if (leftTimeValue >= 0)
                    {
                        this.SetCountDown((long)leftTimeValue);
                    }
                    else
                    {
                        // While bStarTiming stays true, this request is sent again on each later
                        // tick as long as the time is still negative.
                        mSysModule.RequestBattleResult_UpMsg();
                    }
                    // Subtracting the interval keeps the leftover fraction, so checks stay close
                    // to once per second.
                    dTime -= fIntervalTime;
                }
            }
        }
        #endregion


        /// <summary>
        /// 初始化ui组件
        /// </summary>
        public void InitUIComponents()
        {

            //读控件
            this.mBeChallengedPlayerName_Text = this.mMainWindow.GetWidgetByName("_BeChallengedPlayerName_Text") as TextBlock;
            this.mBeChallengedPlayerIcon_Image = this.mMainWindow.GetWidgetByName("_BeChallengedPlayerIcon_Image") as TMButton;
            this.mHpProgress = this.mMainWindow.GetWidgetByName("_HpProgress") as ProgressBar;
            this.mBuffList_HorizontalBox = this.mMainWindow.GetWidgetByName("_BuffList_HorizontalBox") as HorizontalBox;
            #region 事件注册


            // The leave button is wired here, so mFuBenLeaveMenu must already exist.
            mFuBenLeaveMenu.TMButton_Leave.OnClick = this.Leave_ClickEvt;
            #endregion
        }

        /// <summary>
        /// 初始化控件数据
        /// </summary>
        public void InitUIDatas()
        {
            // Shows the full battle length until the module starts the timer.
            this.SetCountDown(fBattleTime);
            RefreshAllBuffInfo();
            GameInstance.Game.GameScene.IsAllNameVisible = true;
        }
        public void SetCountDown(long nLeftSecond)
        {
            mFuBenLeaveMenu.SetTimeText(UIHelper.FormatSecsMS(nLeftSecond));
        }

        public void RefreshAllBuffInfo()
        {
            // Each refresh rebuilds the list from scratch: existing icons are removed and returned
            // to the pool before new ones are taken.
            mBuffList_HorizontalBox.ClearChildren();
            foreach (var item in mDicForBuff)
                BuffIconItem.ReleaseItem(item.Value);
            mDicForBuff.Clear();

            // With no opponent data, the list stays empty.
            if (mSysModule.BeChallengedPlayerData == null)
                return;
            long tBeChallengedSpriteId = mSysModule.BeChallengedSpriteId;
            RoleData tBeChallengedPlayData = null;

            if (Global.Data.OtherRoles.TryGetValue(tBeChallengedSpriteId, out tBeChallengedPlayData))
            {
                // Buffs are filtered, grouped and sorted. At most BossBuffMaxCount groups are then
                // shown, one icon per group.
                List<BuffData> tShowBuffDataList = UIBuffModule.GetShowBuffList(tBeChallengedPlayData.BuffDataList);
                List<BuffGroupData> tBuffGroupDatas = UIBuffModule.GroupingBuff(tShowBuffDataList);
                UIBuffModule.SortBuff(tBuffGroupDatas);
                for (int i = 0; i < UIBuffModule.BossBuffMaxCount && i < tBuffGroupDatas.Count; i++)
                {
                    var bgData = tBuffGroupDatas[i];
                    string path;
                    int layer;
                    long LeftTime;
                    BuffDurType disType;
                    // The end time of every buff in the group is refreshed before GetIconPath
                    // reads the group's remaining time.
                    for (int j = 0; j < bgData.BuffList.Count; j++)
                    {
                        BuffData item = bgData.BuffList[j];
                        UIBuffModule.UpdateBuffEndTime(item);
                    }
                    UIBuffModule.GetIconPath(bgData, out path, out layer, out LeftTime, out disType);
                    // A group without an icon path gets no icon and no dictionary entry.
                    if (!String.IsNullOrEmpty(path))
                    {
                        var buff = BuffIconItem.GetItem();
                        buff.Init(path, layer, LeftTime, disType);
                        mBuffList_HorizontalBox.AddChild(buff.MainWidget);
                        // Keyed by the group's priority buff. Dictionary.Add throws if that BuffID
                        // is already a key.
                        mDicForBuff.Add(bgData.PriorityBuffData.BuffID, buff);
                        buff.OnClick = () =>
                        {
                            // The detail view receives all sorted groups, including any beyond the
                            // displayed maximum.
                            BuffXiangQingView.Open(tBeChallengedPlayData.RoleID, tBuffGroupDatas, BuffRegion.Boss, BuffClickRegion.None);
                        };
                    }
                }




            }

        }

        // 更新玩家身上的buff
        public void UpdatePerBuffInfo(EventObject vObj)
        {
            // Any buff update rebuilds the whole list rather than patching one icon.
            RefreshAllBuffInfo();
        }




        /// <summary>
        /// Expects a DefaultEventObject whose first Param is the removed BuffData, and ignores
        /// anything else. An icon is removed only when that BuffID is a key, that is, the priority
        /// buff of a shown group.
        /// </summary>
        public void RemoveBuffInfo(EventObject vObj)
        {
            BuffData tDefaultBuffData = null;
            if (vObj != null)
            {
                var tTemp = vObj as DefaultEventObject;
                if (tTemp != null && tTemp.Param != null && tTemp.Param.Length > 0)
                {
                    tDefaultBuffData = tTemp.Param[0] as BuffData;
                }
            }
            if (tDefaultBuffData == null)
                return;
            BuffIconItem tBuffIconView = null;
            if (mDicForBuff.TryGetValue(tDefaultBuffData.BuffID, out tBuffIconView))
            {
                mBuffList_HorizontalBox.RemoveChild(tBuffIconView.MainWidget);
                mDicForBuff.Remove(tDefaultBuffData.BuffID);
                BuffIconItem.ReleaseItem(tBuffIconView);
            }
        }


        /// <summary>
        /// 设置被挑战者信息
        /// </summary>
        public void BeChallengedPlayerInfo()
        {
            if (mSysModule == null || mSysModule.BeChallengedPlayerData == null)
                return;
            this.mBeChallengedPlayerName_Text.text = mSysModule.BeChallengedPlayerData.roleName;
            this.mBeChallengedPlayerIcon_Image.SetSprite(OccupationVO.GetHeadIcon(mSysModule.BeChallengedPlayerData.occupationId, mSysModule.BeChallengedPlayerData.sex));
            Fashion2DVO.ShowHeadUrl(mSysModule.BeChallengedPlayerData.sex, this.mBeChallengedPlayerIcon_Image, mSysModule.BeChallengedPlayerData.Fashion2Data, mSysModule.BeChallengedPlayerData.occupationId, null);
            // Health stays at 0 when the opponent is not found in OtherRoles.
            this.mHpProgress.value = 0;
            RoleData tBeChallengedRoleData = null;
            if (Global.Data.OtherRoles.TryGetValue(mSysModule.BeChallengedSpriteId, out tBeChallengedRoleData))
            {
                // The double cast avoids integer division; for example, LifeV 750 of MaxLifeV 1000
                // gives 0.75.
                this.mHpProgress.value = (float)(tBeChallengedRoleData.LifeV / (double)tBeChallengedRoleData.MaxLifeV);
            }
        }


        // 更新被挑战者血量
        public void RefreshBeChallengedHp(EventObject vObj)
        {
            RoleData tBeChallengedRoleData = null;
            // Unlike BeChallengedPlayerInfo, a missing role leaves the bar at its current value.
            if (Global.Data.OtherRoles.TryGetValue(mSysModule.BeChallengedSpriteId, out tBeChallengedRoleData))
            {
                this.mHpProgress.value = (float)(tBeChallengedRoleData.LifeV / (double)tBeChallengedRoleData.MaxLifeV);
            }
        }

        //开始倒计时
        public void StartArenaBattleCountDown(long vStartTime)
        {
            // Must be in the same units as Global.GetCorrectLocalTime, because OnUpdate subtracts
            // it directly from that value.
            mStartTime = vStartTime;
            this.bStarTiming = true; 
        }

        public void Leave_ClickEvt()
        {
            // The first button only dismisses the box. The second sends the battle result request
            // and then dismisses it.
            MessageBoxView.ShowMessageBox(Global.GetLang("ArenaBattleInfo_ConfirmLeave"),
                Global.GetLang("STR_101243"),
                (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                },
                Global.GetLang("STR_101244"),
                (messageBoxView) =>
                {
                   //请求退出挑战
                    this.mSysModule.RequestBattleResult_UpMsg();
                    messageBoxView.CloseWindow();
                });
        }

        /// <summary>
        /// Maps a shown group's priority BuffID to its pooled icon, so RemoveBuffInfo and the
        /// refresh can find and release it.
        /// </summary>
        public Dictionary<int, BuffIconItem> mDicForBuff = new Dictionary<int, BuffIconItem>();

        /// <summary>
        /// Battle start time passed in by the module. It is zero until StartArenaBattleCountDown
        /// runs.
        /// </summary>
        public long mStartTime = 0;

    }
}
