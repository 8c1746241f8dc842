/*
 * Runs a screen of clue steps, each with a lock state, an award icon and a page animation, and
 * takes all of that state from MoXiMainModule. OnOpen caches the per-step widgets, wires every
 * configured clue button and subscribes to refresh events and to the closing of other views.
 * OnUpdate rebuilds lock visibility, award icons and the guide hand every frame, so the visuals
 * follow the module without being pushed. A claim goes through the module, which leaves a static
 * last-award record. When the award popup or an effect view later closes, OnAfterCloseView uses
 * that record to show details and play the step's page animation, then clears it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using PELLAREX;
using ZalbeRia;
using AldaRix.SDKManagement;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public class MoXiMainUIView : UIView
    {
        #region static & const
        /// <summary>
        /// Seconds that DelayRefreshUI waits before OnUpdate runs one extra RefreshAllVisible.
        /// </summary>
        public const float FreshMXDelayTime = 1.4f;

        /// <summary>
        /// Returned by GetUIPath and loaded by OnOpen through LoadUI.
        /// </summary>
        public const string UI_PATH_FILENAME = "/Game/UI/MoXiXianSuo/MoXimain";

        public const float DelayTime = 0.33f;

        #endregion

        #region  data

        /// <summary>
        /// Countdown in seconds, set by DelayRefreshUI and decreased in OnUpdate. When it crosses
        /// zero it triggers exactly one more RefreshAllVisible.
        /// </summary>
        public float mDelayRefreshTime = 0;
        /// <summary>
        /// True only on the first open for this role's save data, and the close button stays hidden
        /// while it is true. buttonAppearTime stays at 0 in this class, so the first OnUpdate shows
        /// the button and clears the flag.
        /// </summary>
        public bool firstUnlock = false;
        public bool needPlayAnim = false;
        public float buttonAppearTime = 0;
        /// <summary>
        /// Supplied through Open and used only by OnClickClose to unregister from the RefreshLetter
        /// event.
        /// </summary>
        public System.Action<EventObject> action = null;

        /// <summary>
        /// The lists in this region are parallel and indexed by 0-based step i, whose step number
        /// is i + 1. OnOpen fills them in StepConfigs order, so the same i addresses the matching
        /// lock, unlock, award, icon and tip-anchor widgets.
        /// </summary>
        public List<CanvasPanel> mLockCanvas = new List<CanvasPanel>();
        public List<CanvasPanel> mUnLockCanvas = new List<CanvasPanel>();
        public List<CanvasPanel> mAwardItemCanvas = new List<CanvasPanel>();
        public List<QuadGoodsIcon> mAwardGoods = new List<QuadGoodsIcon>();
        /// <summary>
        /// Anchor buttons for reward tips, read through GetTipsBtn so that out-of-range indices
        /// give null.
        /// </summary>
        public List<TMButton> mTipsShowPosBtns = new List<TMButton>();
        public PrefabWidget mHandIcon = null;

        /// <summary>
        /// These initial instances are replaced by the looked-up widgets in OnOpen.
        /// </summary>
        public CanvasPanel mKnowledgeCanvas = new CanvasPanel();
        public CanvasPanel mJiHuoEffect = new CanvasPanel();
        public TMTextBlock mKnowledgePoint = new TMTextBlock();

        /// <summary>
        /// Set by UpdateKnowledgePoint and handed to OnCloseEvent when the view is closed.
        /// </summary>
        public LetterListItemData mLetterListData;

        public TMButton mCloseButton;
        public TMImage m_VideoImage;

        public MoXiMainModule mMoXiModule;

        public System.Action<LetterListItemData> OnCloseEvent;

        #endregion

        /// <summary>
        /// Needs at least two parameters to read the callback and the flag, in the order Open
        /// passes them. The static award state is reset before any refresh, so a record left from
        /// an earlier session cannot dim a step or drive OnAfterCloseView.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            mMoXiModule = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
            if (mMoXiModule == null) return;

            MoXiMainModule.mLastGetAwardVO = null;
            MoXiMainModule.IsGetNew = false;

            if (parameters != null && parameters.Length >= 2)
            {
                action = parameters[0] as System.Action<EventObject>;
                // A direct cast, so a non-bool or null second parameter throws here.
                needPlayAnim = (bool)parameters[1];
            }

            // 0 means the role has never opened this screen. Writing 1 at once limits the hidden
            // close button to that single first open.
            firstUnlock = RoleSaveData.GetInt("firstUnlock", 0) == 0;
            if (firstUnlock) RoleSaveData.SetInt("firstUnlock", 1);

            mCloseButton = mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
            mCloseButton.SetVisibility(!firstUnlock);
            mCloseButton.OnClick = OnClickClose;

            // Widget names are built from the index. For i = 2 they are "Lock2", "Unlock2",
            // "JiangLiPanel_2", "JiangLiItem_2" and "TipsShowPosBtn_2", and each list gets one
            // entry per step.
            for (int i = 0; i < MoXiMainModule.StepConfigs.Length; i++)
            {
                CanvasPanel lockCanvas = mMainWindow.GetWidgetByName(string.Format("Lock{0}", i)) as CanvasPanel;
                mLockCanvas.Add(lockCanvas);

                CanvasPanel unslockCanvas = mMainWindow.GetWidgetByName(string.Format("Unlock{0}", i)) as CanvasPanel;
                mUnLockCanvas.Add(unslockCanvas);

                CanvasPanel awardItemCanvas = mMainWindow.GetWidgetByName(string.Format("JiangLiPanel_{0}", i)) as CanvasPanel;
                mAwardItemCanvas.Add(awardItemCanvas);

                PrefabWidget awardItmePrefabWidget = mMainWindow.GetWidgetByName(string.Format("JiangLiItem_{0}", i)) as PrefabWidget;
                // Reuses an icon already stored in the widget's userData. Otherwise it creates
                // one, enables cooldown support and stores it back, so one widget never gets two
                // wrappers.
                QuadGoodsIcon tempIcon = awardItmePrefabWidget.userData as QuadGoodsIcon;
                if (tempIcon != null)
                {
                    mAwardGoods.Add(tempIcon);
                }
                else
                {
                    tempIcon = new QuadGoodsIcon(awardItmePrefabWidget, null);
                    awardItmePrefabWidget.userData = tempIcon;
                    tempIcon.SupportCD = true;
                    mAwardGoods.Add(tempIcon);
                }

                TMButton tipsShowBtn = mMainWindow.GetWidgetByName(string.Format("TipsShowPosBtn_{0}", i)) as TMButton;
                mTipsShowPosBtns.Add(tipsShowBtn);
            }

            mKnowledgeCanvas = mMainWindow.GetWidgetByName("CanvasPanel_TipsNew") as CanvasPanel;
            mKnowledgeCanvas.SetVisibility(false);
            mKnowledgePoint = mMainWindow.GetWidgetByName("TMText_PointValueAdd") as TMTextBlock;

            mJiHuoEffect = mMainWindow.GetWidgetByName("MoXi_JiHuoEffect") as CanvasPanel;
            mJiHuoEffect.SetVisibility(false);

            mHandIcon = mMainWindow.GetWidgetByName("YinDao_Hand") as PrefabWidget;
            mHandIcon.SetVisibility(false);
            
            m_VideoImage = mMainWindow.GetWidgetByName("ShiPinZhiZhangGuaDian") as TMImage;

            //all kind widget 
            foreach (var tempKVData in ConfigVO<MoXiMainVO>.Instance)
            {
                // tempVO and tempBtn are declared inside the loop, so each click closure keeps its
                // own config and button.
                MoXiMainVO tempVO = tempKVData.Value;
                TMButton tempBtn = mMainWindow.GetWidgetByName(tempVO.clickUIName) as TMButton;
                tempBtn.SetVisibility(true);
                tempBtn.enabled = true;
                tempBtn.OnClick = (() =>
                {
                    ClueClickFunc(tempVO, tempBtn);
                });
            }

            //监听子页面的关闭事件 用以刷新
            UIViewManager.Instance.OnAfterCloseViewEvent += new Action<int>(OnAfterCloseView);

            // RefreshGua arms the delayed refresh and shows the knowledge gain, while RefreshMx
            // refreshes at once.
            RegisterUIEvent(EventType.RefreshGua, DelayRefreshUI);
            RegisterUIEvent(EventType.RefreshMx, RefreshUI);

            // The first refresh runs before AddToViewport, so the screen appears with the current
            // state already applied.
            RefreshAllVisible();
            RefreshAwardIcon();
            RefreshHandIcon();
            AddToViewport();

            // Automatic pathing is paused while this view is open. OnClose and OnClickClose resume
            // it.
            TaskModule.SafePauseAutoFindRoad();

            // Lets automation close the view through the same path as the close button.
            AutoAll.Instance.RegisterClickAction(AutoTaskClickEvent.MoXiMain_ClickClose, () =>
            {
                OnClickClose();
            });

            TMAudioManager.PlayCue2D("UI_Book", 1f);
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        protected override void OnVisible()
        {
            PlayOpenVideo();
        }


        #region  event part

        /// <summary>
        /// Acts only while a claim record is pending. When the award popup closes for an OpenBook
        /// clue, it shows the detail, plays the animation and clears the record. For other types
        /// the record stays, so the later close of an effect view or the reward tip plays the
        /// animation and clears it. Step - 1 turns the 1-based step into a tip-anchor index.
        /// </summary>
        public void OnAfterCloseView(int uiViewID)
        {
            if (mMoXiModule == null) return;

            if (MoXiMainModule.mLastGetAwardVO == null) return;

            UIViewID closeViewID = (UIViewID)uiViewID;

            if (closeViewID == UIViewID.AwardGoodsSmallView)
            {
                if (MoXiMainModule.mLastGetAwardVO.type == (int)MoXiClueClickType.OpenBook)
                {
                    ShowDetailView(MoXiMainModule.mLastGetAwardVO, GetTipsBtn(MoXiMainModule.mLastGetAwardVO.Step - 1));
                    PlayAnimation(MoXiMainModule.mLastGetAwardVO);
                    MoXiMainModule.mLastGetAwardVO = null;
                }
                else
                {
                    ShowDetailView(MoXiMainModule.mLastGetAwardVO, GetTipsBtn(MoXiMainModule.mLastGetAwardVO.Step - 1));
                }

            }
            else if (closeViewID == UIViewID.EffectViewType_1 ||
                closeViewID == UIViewID.EffectViewType_2 ||
                closeViewID == UIViewID.YueLiJiangLiTip)
            {
                PlayAnimation(MoXiMainModule.mLastGetAwardVO);
                MoXiMainModule.mLastGetAwardVO = null;
            }
           
        }

        /// <summary>
        /// The video image stays hidden until the player reports success, and only then is the
        /// movie texture bound and shown.
        /// </summary>
        public void PlayOpenVideo()
        {
            m_VideoImage.SetVisibility(false);
            MSDKHub.Instance.DisableBugly();
            TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/MoXi/MoXiPaper1280720.MoXiPaper1280720",
                (bool success)=> {
                    if (success)
                    {
                        m_VideoImage.BindMovieTextrue();
                    m_VideoImage.SetVisibility(true);
                }
                    });
        }

        /// <summary>
        /// The animation is chosen from the static record's Step, not from targetVO, so the record
        /// must still be set when this runs. Step 3 gives "STEP2Anim", and Step 0 is clamped to
        /// "STEP0Anim". The final config clue plays nothing.
        /// </summary>
        public void PlayAnimation(MoXiMainVO targetVO)
        {
            if (mMoXiModule == null || targetVO == null) return;

            if (targetVO.ID == MoXiMainModule.GetMaxConfigID()) return;

            int step = MoXiMainModule.mLastGetAwardVO.Step - 1;
            if (step < 0)
            {
                step = 0;   
            }
            string targetAnimName = "STEP" + step + "Anim";

            // Opacity goes back to 1 because RefreshAllVisible held this step's unlock canvas at 0
            // while the record was pending.
            mMainWindow.PlayUMGAnimationByName(targetAnimName);
            //解决动画播放翻页的时候的闪屏问题.
            mUnLockCanvas[MoXiMainModule.mLastGetAwardVO.Step - 1].renderOpacity = 1.0f;
        }

        /// <summary>
        /// Runs each frame. It ticks icon cooldowns, reveals the close button on first open, fully
        /// refreshes the page and runs the one-shot delayed refresh.
        /// </summary>
        protected override void OnUpdate()
        {
            foreach (QuadGoodsIcon tempGoodsIcon in mAwardGoods)
            {
                if (tempGoodsIcon == null) continue;
                tempGoodsIcon.Update();
            }

            if (firstUnlock)
            {
                if (buttonAppearTime > 0)
                {
                    buttonAppearTime -= Time.deltaTime;
                }
                else
                {
                    mCloseButton.SetVisibility(true);
                    firstUnlock = false;
                }
            }

            RefreshAllVisible();
            RefreshAwardIcon();
            RefreshHandIcon();

            // For example, a RefreshGua event starts a 1.4 s countdown, and at zero one extra
            // visibility pass runs.
            if (mDelayRefreshTime > 0)
            {
                mDelayRefreshTime -= Time.deltaTime;
                if (mDelayRefreshTime <= 0)
                {
                    RefreshAllVisible();
                }
            }
        }

        protected override void OnClose()
        {
            // Removing a new delegate of the same target and method detaches the handler added in
            // OnOpen.
            TaskModule.SafeContineFindRoad();
            UIViewManager.Instance.OnAfterCloseViewEvent -= new Action<int>(OnAfterCloseView);
        }

        #endregion
        //refresh visible
        public void RefreshAllVisible()
        {
            // Skipped while the award popup is open, so the page does not change underneath it.
            if (AwardGoodsSmallView.IsOpenWindow()) return;

            for (int i = 0; i < MoXiMainModule.StepConfigs.Length; i++)
            {
                // The step that was just claimed keeps its unlock canvas transparent until
                // PlayAnimation makes it opaque again.
                if (MoXiMainModule.mLastGetAwardVO != null &&
                    MoXiMainModule.mLastGetAwardVO.Step == i + 1) 
                {
                    mUnLockCanvas[i].renderOpacity = 0.0f;
                }

                bool isGot = mMoXiModule.IsThisStepGot(i + 1);
                mAwardItemCanvas[i].SetVisibility(!isGot);

                // A step other than the last needs unLockNum > i and its award collected, while
                // the last step needs only unLockNum > i. With four steps and unLockNum 2, index 1
                // unlocks only once step 2 is got, and index 3 stays locked.
                bool isUnlock = false;
                if (i == MoXiMainModule.StepConfigs.Length - 1)
                {
                    isUnlock = mMoXiModule.unLockNum > i;
                }
                else
                {
                    isUnlock = mMoXiModule.unLockNum > i && isGot;
                }

                mLockCanvas[i].SetVisibility(!isUnlock);
                mUnLockCanvas[i].SetVisibility(isUnlock);
            }

            mJiHuoEffect.SetVisibility(false);

            // The activation effect appears when a task exists and the step before the final
            // config's step is got. For a final Step 4, that means IsThisStepGot(3).
            if (mJiHuoEffect != null)
            {
                MoXiMainVO tempMainVO = ConfigVO<MoXiMainVO>.Instance.GetData(MoXiMainModule.GetMaxConfigID());
                if (tempMainVO != null)
                {
                    if (MoXiMainModule.HasTaskGua() && mMoXiModule.IsThisStepGot(tempMainVO.Step - 1))
                    {
                        mJiHuoEffect.SetVisibility(true);
                    }
                } 
            }

        }

        /// <summary>
        /// Runs every frame, so click handlers are reassigned each time. For step i, each config
        /// with at least two award entries writes to the same icon mAwardGoods[i], so the last
        /// qualifying config wins. Unlocked steps show the red tip and claim on click, and locked
        /// ones open the reward tip.
        /// </summary>
        public void RefreshAwardIcon()
        {
            for (int i = 0; i < MoXiMainModule.StepConfigs.Length; i++)
            {
                List<MoXiMainVO> tempVOs = MoXiMainModule.StepConfigs[i];
                for (int j = 0; j < tempVOs.Count; j++)
                {
                    MoXiMainVO tempMoXiVO = tempVOs[j];
                    if (tempMoXiVO.awardItem.Length < 2) continue;

                    QuadGoodsIcon tempIcon = mAwardGoods[i];
                    if (tempIcon == null) continue;
                    // The handlers read Index when clicked, so the icon carries its own step
                    // index.
                    tempIcon.Index = i;
                    tempIcon.SetGoodsDataByID(tempMoXiVO.awardItem[0], tempMoXiVO.awardItem[1], true);

                    if (mMoXiModule.unLockNum > i)
                    {
                        tempIcon.SetRedTipVisibility(true);
                        tempIcon.ClickButton.OnClick = delegate()
                        {  
                            //打开获取奖励界面
                            ClickReqGetAward(tempIcon.Index);
                            return;
                        };
                    }
                    else
                    {
                        tempIcon.SetRedTipVisibility(false);
                        tempIcon.ClickButton.OnClick = delegate()
                        {
                            //打开奖励tip
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiJiangLiTip, delegate(UIView view)
                            {
                                JiangLiTipView tempView = view as JiangLiTipView;
                                // The tip is anchored to the step's tip button and shows the goods
                                // from awardItem[0].
                                tempView.SetPosition(GetTipsBtn(tempIcon.Index), true);

                                JiangLiItemData tempItemData = new JiangLiItemData();
                                tempItemData.goodsId = tempMoXiVO.awardItem[0];
                                tempItemData.type = 3;
                                tempView.SetData(tempItemData);
                                tempView.UpdateView();
                            }, true);
                        };
                    }
                    
                }
            }
        }

        /// <summary>
        /// Hidden first, then placed over the first unlocked step that can be claimed. Going
        /// through absolute coordinates turns the icon position into the hand's own slot space.
        /// </summary>
        public void RefreshHandIcon()
        {
            mHandIcon.SetVisibility(false);
            if (AwardGoodsSmallView.IsOpenWindow()) return;

            for (int i = 0; i < MoXiMainModule.StepConfigs.Length; i++)
			{
                if (mMoXiModule.unLockNum > i && mMoXiModule.IsThisStepCanGet(i + 1))
                {
                    mHandIcon.SetVisibility(true);
                    Vector2 absolutePos = mAwardGoods[i].MainWidget.WidgetLocalSlotAbsolute(Vector2.zero);
                    mHandIcon.slotPosition = mHandIcon.WidgetAbsoluteToLocalSlot(absolutePos);
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the first config of the step with at least two award entries, and sends at most one
        /// GetReward per click. For steps after the first, IsThisStepGot(index) checks the previous
        /// 1-based step, so claiming index 2 (step 3) requires step 2 to be got.
        /// </summary>
        public void ClickReqGetAward(int index)
        {
            List<MoXiMainVO> tempVOs = MoXiMainModule.StepConfigs[index];
            for (int j = 0; j < tempVOs.Count; j++)
            {
                MoXiMainVO tempMoXiVO = tempVOs[j];
                if (tempMoXiVO.awardItem.Length < 2) continue;

                //判断是否解锁
                if (index > 0 && !mMoXiModule.IsThisStepGot(index))
                {
                    Super.HintMainText("MXXS_GetAwardTips");
                    return;
                }

                mMoXiModule.GetReward(tempMoXiVO.ID);
                return;
            }
        }

        /// <summary>
        /// Passing null makes UpdateKnowledgePoint take its value from the module's comp config and
        /// clears mLetterListData.
        /// </summary>
        public void DelayRefreshUI(EventObject eventObject = null)
        {
            mDelayRefreshTime = FreshMXDelayTime;

            UpdateKnowledgePoint(null);
        }

        public void RefreshUI(EventObject eventObject = null)    
        {
            RefreshAllVisible();
            RefreshAwardIcon();
            RefreshHandIcon();
        }

        //click action
        public void OnClickClose()
        {
            // Receives the data last set by UpdateKnowledgePoint. That is null if DelayRefreshUI
            // set it most recently.
            if (OnCloseEvent != null) OnCloseEvent(mLetterListData);

            TaskModule.SafeContineFindRoad();

            if (action != null)
            {
                UIEventCenter.Instance.UnRegisterObserver((int)EventType.RefreshLetter, action);
            }

            // Runs before CloseWindow, while the module state is still available for the
            // completion check.
            ShowMainUIEffect();
            CloseWindow();
        }

        /// <summary>
        /// Returns null for any out-of-range index. A Step 0 config gives -1, so an OpenTips detail
        /// then opens nothing.
        /// </summary>
        public TMButton GetTipsBtn(int index)
        {
            if (index < 0 || index >= mTipsShowPosBtns.Count) return null;

            return mTipsShowPosBtns[index];
        }

        /// <summary>
        /// isUnlock is computed once, before the window opens, and captured by the callbacks.
        /// Letter detail views write it into the letter data object returned by the module before
        /// passing that object on.
        /// </summary>
        public void ShowDetailView(MoXiMainVO targetVO, Widget attachWidget = null)
        {
            if (targetVO == null) return;

            bool isUnlock = mMoXiModule.IsUnlocked(targetVO);

            switch ((MoXiClueClickType)targetVO.type)
            {
                case MoXiClueClickType.OpenLetter:
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiLetterPage0, delegate(UIView view)
                    {
                        LetterPageView0 tempView = view as LetterPageView0;

                        //从字典中获得数据
                        LetterListItemData tempData = mMoXiModule.getLetterDataByID(targetVO.ID);
                        tempData.isUnlocked = isUnlock;

                        UnlockPeriodVO tempUPVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(targetVO.unLockPeriod);
                        tempView.SetDataFromMx(tempData, tempUPVO, targetVO.GetTitle(isUnlock));
                    });
                    break;
                case MoXiClueClickType.OpenBook:
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiLetterPage1, delegate(UIView view)
                    {
                        LetterPageView1 tempView = view as LetterPageView1;

                        //从字典中获得数据
                        LetterListItemData tempData = mMoXiModule.getLetterDataByID(targetVO.ID);
                        tempData.isUnlocked = isUnlock;

                        UnlockPeriodVO tempUPVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(targetVO.unLockPeriod);
                        tempView.SetDataFromMx(tempData, tempUPVO, targetVO.GetTitle(isUnlock));
                    });
                    break;
                case MoXiClueClickType.OpenTips:
                    // A tip needs an anchor widget, so without one no window opens.
                    if (attachWidget == null) return;
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiJiangLiTip, delegate(UIView view)
                    {
                        JiangLiTipView tempView = view as JiangLiTipView;
                        tempView.SetPosition(attachWidget, true);

                        JiangLiItemData tempData = mMoXiModule.getJiangLiItemDataByID(MoXiMainModule.GetAwardID(targetVO));

                        tempView.SetData(tempData);
                        tempView.UpdateView();
                    });
                    break;

            }

        }

        /// <summary>
        /// For the final config clue, it opens the task view when a task exists and the previous
        /// step is got, and otherwise shows the detail. For other clues, a locked one shows its
        /// period's locked text, one whose step is not yet got shows a hint, and only then is the
        /// detail shown.
        /// </summary>
        public void ClueClickFunc(MoXiMainVO targetVO, Widget attachWidget = null)
        {
            if (targetVO == null) return;

            if (targetVO.ID == MoXiMainModule.GetMaxConfigID())
            {
                if (MoXiMainModule.HasTaskGua() && mMoXiModule.IsThisStepGot(targetVO.Step - 1))
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.MoXiGuaView, true);
                }
                else
                {
                    ShowDetailView(targetVO, GetTipsBtn(targetVO.Step - 1));
                }
            }
            else
            {
                if (!mMoXiModule.IsUnlocked(targetVO))
                {
                    UnlockPeriodVO tempVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(targetVO.unLockPeriod);
                    if (tempVO == null) return;
                    Super.ShowTextTipMessage(Global.GetLang(tempVO.LockedInfo));
                    return;
                }

                if (!mMoXiModule.IsThisStepGot(targetVO.Step))
                {
                    Super.ShowTextTipMessage(Global.GetLang("MXXS_GetAwardTips1"));
                    return;
                }

                ShowDetailView(targetVO, GetTipsBtn(targetVO.Step - 1));
            }
        }

 

        /// <summary>
        /// Shows the canvas with "+" followed by the point value, so 5 points gives "+5". Without
        /// letter data the value comes from the config keyed by the module's comp id.
        /// </summary>
        public void UpdateKnowledgePoint(LetterListItemData letterListItemData = null)
        {
            mLetterListData = letterListItemData;
            mKnowledgeCanvas.SetVisibility(true);
            var sb = new System.Text.StringBuilder();
            sb.Append('+');
            if (mLetterListData != null)
            {
                sb.Append(mLetterListData.bookKnowledgeVO.KnowledgePoint);
            }
            else
            {
                sb.Append(ConfigVO<BookKnowledgeVO>.Instance.GetData(mMoXiModule.getCompID()).KnowledgePoint);
            }
            Global.SetText(mKnowledgePoint, sb.ToString());
        }

        /// <summary>
        /// Acts only when something new was got since OnOpen reset IsGetNew, and every award is
        /// collected. The fly effect plays only if the sidebar start and end widgets are found,
        /// while the message and event always follow.
        /// </summary>
        public void ShowMainUIEffect()
        {
            if (!MoXiMainModule.IsGetNew) return;

            if (mMoXiModule.IsGotAllAward())
            {
                Widget startWidget = null;
                Widget endWidget = null;
                if (FunctionIconView.GetStartFlyPointWidget(out startWidget, out endWidget, (int)SidebarFuncType.MoXiXianSuo))
                {
                    AldaRix.GameLogic.UIFlyEffectUIView.Open(startWidget, endWidget, 1f);
                }

                Super.ShowTextTipMessage(Global.GetLang("MoXiXianSuoMessage"));
                UIEventCenter.Instance.Execute(EventType.MoxiAllGotAndClose);
            }

        }


        #region 静态方法集合
        /// <summary>
        /// Opens only when no instance is open. action and PlayEffect become the two parameters
        /// that OnOpen reads.
        /// </summary>
        public static void Open(System.Action<EventObject> action = null, bool PlayEffect = false)
        {
            if (!UIViewManager.Instance.IsWindowOpen(UIViewID.MoXiMainView))
                UIViewManager.Instance.OpenWindow(UIViewID.MoXiMainView, false, action, PlayEffect);
        }

        #endregion 静态方法集合
    }
}
