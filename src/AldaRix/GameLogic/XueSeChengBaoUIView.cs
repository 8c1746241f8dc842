/*
 * Drives the in-instance HUD: stage target, countdown, score, timed random events, and the
 * scripted bridge and boss sequences. OnOpen loads the layout, caches widgets, hides the bridge
 * actor, loads the instance config by the role's map code and subscribes to UI events; the event
 * handlers then push server state into the widgets. OnUpdate compares Time.milliseconds against
 * the deadlines in mEndTime, mCloseVoiceverTime, mHideNoticeTime and each random item's EndTime.
 * OnClose drops the config and disposes the boss search timer.
 */
using System.Collections.Generic;
using System;

using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.GameFramework;

using Server.Data;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class XueSeChengBaoUIView : UIView
    {
        //目标任务栏
        public TMTextBlock mTarget;

        //随机事件总栏
        public CanvasPanel mRandomEvPanel;
        //随机事件列表
        public VerticalBox mRandomVBox;

        /// <summary>
        /// Active random events keyed by event id. OnUpdate counts each one down and removes it one
        /// second before its EndTime.
        /// </summary>
        public Dictionary<int, ShowTextItem> mRandomDict = new Dictionary<int, ShowTextItem>();

        //奖励字典
        public Dictionary<int, TMTextBlock> mAwardNumTextDic = new Dictionary<int, TMTextBlock>();
        /// <summary>
        /// 奖励的特效
        /// </summary>
        public Dictionary<int, PrefabWidget> mAwardChangeEffectDic = new Dictionary<int, PrefabWidget>();

        /// <summary>
        /// 界面操作
        /// </summary>
        public XueSeChengBaoMoule mModule;
        /// <summary>
        /// Latest scene info. It is null until the first RefreshSceneInfo.
        /// </summary>
        public BloodCastUIInfo mData;

        public CanvasPanel mTargetPanel;
        /// <summary>
        /// 场景提示文字
        /// </summary>
        public TMTextBlock mNoticeText;

        public CanvasPanel mNoticePanel;
        public TMButton mMuBiaoBtn;

        public PrefabWidget mEffectAwardChange;
        /// <summary>
        /// 积分框
        /// </summary>
        public TMGridCanvasPanel mJiFenGrid;
        public RollNumberView mJiFenNumberView;
        public PrefabWidget mJiFenChangeEffect;

        /// <summary>
        /// Scratch list for ids that expire during one OnUpdate pass. They are removed after the
        /// loop, because a Dictionary cannot change while it is being enumerated.
        /// </summary>
        public List<int> mTemps = new List<int>();
        /// <summary>
        /// Scene states whose hint window has already been opened, so each state's hint opens at
        /// most once. OnClose does not clear this list.
        /// </summary>
        public List<int> ShowedHintList = new List<int>();
        public TMTextBlock mPhaseText;
        public TMTextBlock mExpAwardText;
        public TMImage mRankImg;
        /// <summary>
        /// 场次文本
        /// </summary>
        public TMTextBlock mExpInfoText;
        /// <summary>
        /// 目标文本
        /// </summary>
        public TMTextBlock mExpInfoText2;
        /// <summary>
        /// 目标图片
        /// </summary>
        public TMImage mTargetImg;

        /// <summary>
        /// Absolute countdown deadline in Time.milliseconds. 0 means no countdown has started.
        /// </summary>
        public int mEndTime;
        /// <summary>
        /// When the NPC voiceover closes and the hidden panels return. It is used only while
        /// mIsStart is true.
        /// </summary>
        public int mCloseVoiceverTime = 0;
        public bool mIsStart = false;
        /// <summary>
        /// When the hint window closes. 0 means no close is pending.
        /// </summary>
        public int mHideNoticeTime = 0;
        FuBenLeaveMenu mFuBenLeaveMenu;
        /// <summary>
        /// Config row for the current map. RefreshSceneInfo reloads it if it is null.
        /// </summary>
        private BloodCastleInfoVO mFubenConfig = null;
        override protected internal void OnOpen(params object[] paras)
        {
            mModule = ModuleManager.Instance.GetUILogic<XueSeChengBaoMoule>();
 
            mMainWindow = LoadUI(GetUIPath(), true, false);

            AddToViewport();

            mFuBenLeaveMenu = new FuBenLeaveMenu(mMainWindow.GetWidgetByName("TongYongLiKai") as PrefabWidget);

            mTarget = mMainWindow.GetWidgetByName("TMTextBlock_606") as TMTextBlock;
            mTargetPanel = mMainWindow.GetWidgetByName("FuBenInfo") as CanvasPanel;

            mRandomEvPanel = mMainWindow.GetWidgetByName("CanvasPanel_ShuiJi") as CanvasPanel;
            mRandomVBox = mMainWindow.GetWidgetByName("VerticalBox_SuiJi") as VerticalBox;

            mNoticeText = mMainWindow.GetWidgetByName("NoticeText") as TMTextBlock;
            mNoticePanel = mMainWindow.GetWidgetByName("NoticePanel") as CanvasPanel;
            mEffectAwardChange = mMainWindow.GetWidgetByName("CommonF_LingQu") as PrefabWidget;
            mJiFenGrid = mMainWindow.GetWidgetByName("RichTextBlock_JiFen") as TMGridCanvasPanel;
            mJiFenChangeEffect = mMainWindow.GetWidgetByName("GoldCoin_Get") as PrefabWidget;
            mMuBiaoBtn = mMainWindow.GetWidgetByName("TMButton_MuBiao") as TMButton;
            mPhaseText = mMainWindow.GetWidgetByName("TMText_JD_1") as TMTextBlock;
            mExpAwardText = mMainWindow.GetWidgetByName("TMText_Exp") as TMTextBlock;
            mExpAwardText.text = "0";
            mMuBiaoBtn.OnClick = ClickMuBiaoBtn;
            mFuBenLeaveMenu.TMButton_Leave.OnClick = LeaveBtnClick;

            // The random event list and panel start empty and hidden until an event arrives.
            mRandomVBox.ClearChildren();
            mRandomEvPanel.SetVisibility(false, false, false);
            mRankImg = mMainWindow.GetWidgetByName("TMImage_236") as TMImage;
            mExpInfoText = mMainWindow.GetWidgetByName("TMText_JD_3") as TMTextBlock;
            mExpInfoText.text = Global.GetLang("BloodCastle_Text11");
            mTargetImg = mMainWindow.GetWidgetByName("TMImage_746") as TMImage;
            mExpInfoText2 = mMainWindow.GetWidgetByName("TMText_JD_4") as TMTextBlock;
            mExpInfoText2.text = Global.GetLang("BloodCastle_Text13");

            // 获取桥梁遮挡物容器
            StaticMeshActor bridgeMask = GameObject.FindActor<StaticMeshActor>("SM_XSCB_Bridge_000_8");
            if(bridgeMask != null)
            {
                // The bridge actor stays hidden until the bridge sequence has played, or has
                // played in an earlier visit.
                bridgeMask.SetActive(false);
            }

            // 初始化分数滚轴
            mJiFenNumberView = RollNumberView.AddRollNumber(mJiFenGrid, 0, RollNumberView.ItemStyle.XueSe);
           

            mFubenConfig = ConfigVO<BloodCastleInfoVO>.Instance.GetData(Global.Data.roleData.MapCode);

            // All later state arrives through these events. The handlers use the widgets found
            // above, so the registration comes last.
            RegisterUIEvent(EventType.XueSeRefreshScoreChange, RefreshScoreEvent);
            RegisterUIEvent(EventType.XueSeRefreshSceneUI, RefreshSceneInfoEvent);
            RegisterUIEvent(EventType.XueSeRefreshRandomEvent, RefreshRandomEvent);
            RegisterUIEvent(EventType.XueSeRefreshRandomEndEvent, RemoveRandomEvent);
            RegisterUIEvent(EventType.FuBenEnd, OnHandleFuBenEnd);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XueSe/XueSeMuBiao";
        }
        void RefreshSceneInfoEvent(EventObject obj)
        {
            DefaultEventObject peo = obj as DefaultEventObject;
            // Events that carry no BloodCastUIInfo are ignored.
            Server.Data.BloodCastUIInfo param = peo.Param[0] as Server.Data.BloodCastUIInfo;

            if (param == null)
                return;
            RefreshSceneInfo(param);
        }

        /// <summary>
        /// Set when auto-fight was on as the bridge sequence started, so that OnPlayFinished
        /// resumes it.
        /// </summary>
        public bool mFighting = false;
        /// <summary>
        /// True once the bridge actor has been re-activated, so the step runs only once.
        /// </summary>
        public bool mIsShow = false;

        public void RefreshSceneInfo(Server.Data.BloodCastUIInfo data)
        {
            mData = data;
            if (mData == null)
                return;

            // The phase shows the current state over a fixed 5; state 3 shows "3/5".
            mPhaseText.text = string.Format("{0}/{1}", mData.SceneState, 5);

            // RemainSec becomes an absolute deadline. For example, 90 s left at 10,000 ms gives
            // mEndTime 100,000.
            mEndTime = Time.milliseconds + mData.RemainSec * 1000;
            if (mFubenConfig == null) mFubenConfig = ConfigVO<BloodCastleInfoVO>.Instance.GetData(Global.Data.roleData.MapCode);
            // Without config the stage texts cannot be built, so the rest of the refresh is
            // skipped.
            if (mFubenConfig == null) return;
            // State 0 is the ready phase. It shows the ready label and the plain stage-0 target
            // and tip texts.
            if (mData.SceneState == 0)
            {
                mFuBenLeaveMenu.SetJieDuanText(Global.GetLang("EMo_ReadyState"));
                mTarget.text = mFubenConfig.StageTarget[mData.SceneState];
                mNoticeText.text = mFubenConfig.GuanKaTips[mData.SceneState];
            }
            else 
            {
                // From state 2 on, if the saved playBrageAni flag shows the sequence has already
                // played, the bridge actor is activated directly instead.
                if (mData.SceneState >= 2 && !mIsShow)
                {
                    if (RoleSaveData.GetInt("playBrageAni", 0) > 0)
                    {
                        // 设置移除遮挡
                        StaticMeshActor bridgeMask = GameObject.FindActor<StaticMeshActor>("SM_XSCB_Bridge_000_8");
                        if (bridgeMask != null) bridgeMask.SetActive(true);
                        mIsShow = true;
                    }
                 }

                mFuBenLeaveMenu.HideJieDuan();

                if (mData.SceneState == 2)
                {
                    if (GameInstance.LocalData.AutoFightData.Fighting)
                        mFighting = true;

                    // The flag is saved as the sequence starts, so later refreshes never replay
                    // it. OnPlayFinished then activates the bridge and resumes auto-fight.
                    if (RoleSaveData.GetInt("playBrageAni", 0) <= 0)
                    {
                        SequencePlayer.Play(23, OnPlayFinished);
                        RoleSaveData.SetInt("playBrageAni", 1);
                    }
                }
                else if (mData.SceneState == 5)
                {
                    // State 5 starts searching for the boss so its sequence can play.
                    FinfBossSpriteToPlaySequence();
                }
 
                // States below 6 format their own target text with the current and needed kill
                // counts. They also open the stage hint window once per state and hide the random
                // panel while it is up.
                if (mData.SceneState < 6)
                {
                    mTarget.text = string.Format(mFubenConfig.StageTarget[mData.SceneState], mData.CurKillNum, mData.NeedKillNum);

                    if (!ShowedHintList.Contains(mData.SceneState))
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.AIHintView, true, mFubenConfig.GuanKaTips[mData.SceneState]);
                        ShowedHintList.Add(mData.SceneState);

                        mRandomEvPanel.SetVisibility(false, false, false);
                    }
                }
                else if (mData.SceneState == 6)
                {
                    // State 6 reuses the state-5 target text, formatting the counts with
                    // ToString_Region.
                    mTarget.text = string.Format(mFubenConfig.StageTarget[mData.SceneState - 1], mData.CurKillNum.ToString_Region(), mData.NeedKillNum.ToString_Region());
                }

                // 隐藏提示
                mHideNoticeTime = Time.milliseconds + 3000;
                // Every refresh outside state 0 arms the hint close 3 s ahead. It also moves the
                // score roller to the server score and plays the coin effect.
                if (mJiFenNumberView != null)
                {
                    mJiFenNumberView.UpdataNumber(mData.Score);
                    mJiFenChangeEffect.PlayUMGAnimationByName("HuoDeJinBi", 0f, 1, 0, 1f, false);
                }
            }
        }

        /// <summary>
        /// Completion callback of the bridge sequence. It activates the bridge actor and restarts
        /// auto-fight if auto-fight was running when the sequence began.
        /// </summary>
        public void OnPlayFinished()
        {
            //播放完成后删除遮挡
            StaticMeshActor bridgeMask = GameObject.FindActor<StaticMeshActor>("SM_XSCB_Bridge_000_8");
            if (bridgeMask != null) bridgeMask.SetActive(true);
            mIsShow = true;
            if (mFighting)
                GameInstance.Game.GameScene.StartAutoFight(false, -1, false);

        }

        protected override void OnUpdate()
        {
            // Once the voiceover deadline passes, this closes the voiceover and restores the
            // target and random panels. Clearing mIsStart makes it happen once per event.
            if (mIsStart&& Time.milliseconds > mCloseVoiceverTime)
            {
                UIEventCenter.Instance.Execute(EventType.CloseNPCVoiceOver);
                mTargetPanel.SetVisibility(true, false, false);
                mRandomEvPanel.SetVisibility(true, false, false);
                mIsStart = false;
            }
            // Resetting the deadline to 0 stops repeats and lets the random panel reappear further
            // down.
            if (mHideNoticeTime > 0 && Time.milliseconds > mHideNoticeTime)
            {
                mHideNoticeTime = 0;
                UIViewManager.Instance.CloseWindow(UIViewID.AIHintView);
            }
            if (mEndTime > 0)
            {
                // Seconds left, truncated: 3,999 ms gives 3. The countdown window opens at 3 s
                // left, and only in ready state 0.
                int time = (mEndTime - Time.milliseconds) / 1000;
                if (time == 3 && mData.SceneState == 0)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.CountDown, true);
                }

                string clock = "";
                // Under an hour the clock shows minutes and seconds; otherwise it shows hours,
                // minutes and seconds.
                if (time < 3600)
                {
                     clock = UIHelper.FormatSecsMS(time, "00:00");
                }
                else
                {
                   clock = UIHelper.FormatSecs2(time, "01:00:00");
                }
                mFuBenLeaveMenu.SetTimeText(clock);
 
            }
            foreach (var item in mRandomDict)
            {
                // Items are hidden one second before EndTime and collected for removal. The others
                // show their remaining whole seconds through the config's PanelInformation.
                if (Time.milliseconds > (item.Value.EndTime - 1000))
                {
                    if (item.Value.MainWidget != null)
                    {
                        item.Value.MainWidget.SetVisibility(false, false, false);
                    }

                    mTemps.Add(item.Key);
                }
                else
                {
                    var temp = ConfigVO<BloodEventVO>.Instance.GetData(item.Key);
                    if (temp != null)
                    {
                        var time = (item.Value.EndTime - Time.milliseconds) / 1000;
                        item.Value.SetContent(string.Format(temp.PanelInformation, time));
                    }
                }
            }
            for (int i = 0; i < mTemps.Count; i++)
            {
                mRandomDict.Remove(mTemps[i]);
            }
            mTemps.Clear();

            if (mRandomDict.Count == 0)
            {
                mRandomEvPanel.SetVisibility(false, false, false);
            }
            else
            {
                // 没有时 显示
                if (ShowedHintList.Contains(mData.SceneState) && mHideNoticeTime ==0)
                {
                    mRandomEvPanel.SetVisibility(true, false, false);
                }
            }
            if (mJiFenNumberView != null) mJiFenNumberView.OnUpdate();
        }
        // 刷新随机事件
        void RefreshRandomEvent(EventObject obj)
        {
            DefaultEventObject peo = obj as DefaultEventObject;

            Server.Data.RandEventItem param = peo.Param[0] as Server.Data.RandEventItem;
            mIsStart = true;
            // The event's icon goes into the target image even for type 6, which then stops
            // without a voiceover or list row. mIsStart has already been set by then.
            var temp = ConfigVO<BloodEventVO>.Instance.GetData(param.id);
            
            mTargetImg.SetSprite(temp.Icon, true, false, 1f);

            if (temp.Type == 6)
                return;
            

            JoystickUIView jsView = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
            NPCVoiceoverView npcView = jsView.mNPCVoiceoverView;

            // The voiceover goes to the joystick view's NPC voiceover with the module's NPC id and
            // show time. Its text is formatted with the buff duration.
            npcView.AddItem(mModule.NpcID, string.Format(temp.Information, temp.BuffTime), mModule.ShowTime, temp.Music, false, true, null);

            ShowTextItem item = new ShowTextItem();
            item.MainWidget.scale = new Vector2(1, -1);
            // The item expires BuffTime seconds from now; 30 gives now + 30,000 ms.
            item.EndTime = Time.milliseconds + temp.BuffTime * 1000;
            item.SetContent(string.Format(temp.PanelInformation, temp.BuffTime));
           
            // Add throws if this id is still active.
            mRandomDict.Add(param.id, item);
            mCloseVoiceverTime = Time.milliseconds + mModule.ShowTime * 1000;

            // The list keeps at most two rows. With two present, the oldest row (index 0) is
            // removed before the new one is added.
            if (mRandomVBox.GetChildCount() >= 2)
            {
                mRandomVBox.RemoveChildAt(0);
            }
            mRandomVBox.AddChild(item.MainWidget);

            // Both panels stay hidden while the voiceover plays. OnUpdate restores them at
            // mCloseVoiceverTime.
            mTargetPanel.SetVisibility(false, false, false);
            mRandomEvPanel.SetVisibility(false, false, false);
        }

        // 移除随机事件
        void RemoveRandomEvent(EventObject obj)
        {
            DefaultEventObject peo = obj as DefaultEventObject;

            Server.Data.BloodCastleRandEventEnd param = peo.Param[0] as Server.Data.BloodCastleRandEventEnd;

            // Each ended id is removed from the list and the dictionary. An id that is not found
            // stops processing of the remaining ids.
            foreach (var id in param.ids)
            {
                ShowTextItem item = null;
                if (!mRandomDict.TryGetValue(id, out item) || item == null)
                {
                    return;
                }

                mRandomVBox.RemoveChild(item.MainWidget);

                mRandomDict.Remove(id);
            }
        }

        #region 奖励数据刷新

        void RefreshScoreEvent(EventObject obj)
        {
            DefaultEventObject peo = obj as DefaultEventObject;

            Server.Data.NotifyScoreChange param = peo.Param[0] as Server.Data.NotifyScoreChange;
            if(mJiFenNumberView != null)
            {
                mJiFenNumberView.UpdataNumber(param.jifen);
                mJiFenChangeEffect.PlayUMGAnimationByName("HuoDeJinBi", 0f, 1, 0, 1f, false);
            }
            long gold = 0;
            long exp = 0;
            if(param.AwardItems != null)
            {
                // A null award map leaves both values at 0. Keys 121 and 120 are read into exp and
                // gold and shown as one sum.
                param.AwardItems.TryGetValue(121, out exp);
                param.AwardItems.TryGetValue(120, out gold);
            }
            mExpAwardText.text = (gold + exp).ToString_Region();
            // The rank image is chosen from the score by BloodCastleRankVO.GetJudgeStr.
            mRankImg.SetSprite(BloodCastleRankVO.GetJudgeStr(param.jifen), true, false, 1f);
        }
        #endregion
        /// <summary>
        /// 按钮事件
        /// </summary>
        private void LeaveBtnClick()
        {
            // The first button only closes the box. The second runs the NPC script call and then
            // closes it.
            MessageBoxView.ShowMessageBox(Global.GetLang("XSCB_Message5"),
                              Global.GetLang("Demondgoaltips6"),
                              (MessageBoxView messageBoxView) =>
                              {
                                  messageBoxView.CloseWindow();
                              },
                              Global.GetLang("Demondgoaltips7"),
                              (MessageBoxView messageBoxView) =>
                              {
                                  GameInstance.Game.SpriteRunNPCScript(1000000, 14);
                                  messageBoxView.CloseWindow();
                              });
        }

        /// <summary>
        /// 点击查看目标
        /// </summary>
        public void ClickMuBiaoBtn()
        {
            if (mData != null)
            {
                // In state 4 auto-fight is cancelled and restarted against the config's CrystalID.
                // Otherwise a plain auto-fight starts only if one is not already running.
                if (mData.SceneState == 4)
                {
                    if (mFubenConfig != null)
                    {
                        GameInstance.Game.GameScene.CancelAutoFight(delegate () 
                        {
                            GameInstance.Game.GameScene.StartAutoFight(true, mFubenConfig.CrystalID, false);
                        });
                    }
                }
                else
                {
                    if (!GameInstance.LocalData.AutoFightData.Fighting)
                    {
                        GameInstance.Game.GameScene.StartAutoFight(true);
                    }
                }
            }
        }

        protected override void OnClose()
        {
            mFubenConfig = null;
            // The boss retry timer is disposed so the search stops with the view.
            if (mFindBoosTimer != null)
            {
                mFindBoosTimer.Dispose();
                mFindBoosTimer = null;
            }
            mTemps.Clear();
        }

        public void OnHandleFuBenEnd(EventObject eventObject)
        {
            if (mFuBenLeaveMenu != null)
            {
                mFuBenLeaveMenu.SetLeaveBtnVisibility(false);
            }
            // Closes any open message box, such as the leave confirmation.
            UIViewManager.Instance.CloseWindow(UIViewID.MessageBox);
        }
        public DispatcherTimer mFindBoosTimer;
        /// <summary>
        /// Looks for the boss by the config's AngelID. On a miss it creates one 0.1 s timer (only
        /// once), whose callback calls this method again, and restarts it. When the boss is found
        /// it plays the sequence and disposes the timer.
        /// </summary>
        public void FinfBossSpriteToPlaySequence()
        {
            MonsterSprite sprite = ObjectsManager.FindMonsterByExtensionID(mFubenConfig.AngelID) as MonsterSprite;
            if (sprite != null)
            {
                PlayAngleBossSequence(sprite);
                if (mFindBoosTimer != null)
                {
                    mFindBoosTimer.Dispose();
                    mFindBoosTimer = null;
                }
            }
            else
            {
                if (mFindBoosTimer == null)
                {
                    mFindBoosTimer = UIHelper.DelayInvoke(0.1f, (object sender, EventArgs e) => {
                        FinfBossSpriteToPlaySequence();
                    });
                }
                mFindBoosTimer.Start();
            }
        }

        /// <summary>
        /// 天使播放特效
        /// </summary>
        /// <param name="sprite"></param>
        public void PlayAngleBossSequence(MonsterSprite sprite)
        {
            if (sprite != null && sprite.The3DGameObject != null)
            {
                // The model is hidden during sequence 1020 and shown again in the callback,
                // rechecked there because it may be gone by then. Auto-fight then restarts against
                // AngelID only while the config is still loaded, since OnClose sets it to null.
                sprite.The3DGameObject.SetActive(false);
                SequencePlayer.Play(1020, () =>
                {
                    if (sprite != null && sprite.The3DGameObject != null)
                    {
                        sprite.The3DGameObject.SetActive(true);
                    }
                    GameInstance.Game.GameScene.CancelAutoFight(delegate()
                    {
                        if (mFubenConfig != null)
                        {
                            GameInstance.Game.GameScene.StartAutoFight(true, mFubenConfig.AngelID, false);
                        }
                    });
                });
            }
        }
    }
}
