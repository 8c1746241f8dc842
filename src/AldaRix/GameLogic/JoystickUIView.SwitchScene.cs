/*
 * Resets and rebuilds the main in-game HUD each time a scene opens, and handles several HUD
 * buttons and event callbacks. OnSwitchScene does its work only on open. It returns pooled buff
 * and passive-skill items, disposes timers and zeroes per-scene flags and counters. It then calls
 * the refresh methods (camera, fly, jump, ride, buff, VIP) directly so the HUD matches the new
 * scene. The quick-use potion slot is built by InitGoodUse and reused across calls, and
 * mYaojiClick checks HP, magic and cooldown before using the item. Handlers such as OnRefreshYaoJi
 * and RefreshRechargeNumEvent push new data and re-run the same setup methods.
 */
using System;
using System.Collections.Generic;
using AldaRix;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.SDKManagement;
using Server;
using Server.Data;

namespace AldaRix.GameLogic
{
	public partial class JoystickUIView : UIView
	{
        /// <summary>
        /// Consumes the back button only while the leader's active action is Collect: it stops
        /// collecting and returns true. With no scene, no leader or any other action it returns
        /// false, so the back press goes to other handling.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            if(GameInstance.Game.GameScene!=null&&GameInstance.Game.GameScene.Leader!=null && GameInstance.Game.GameScene.Leader.RoleAction.ActiveState == GActions.Collect)
            {
                CaiJiManager.Instance.StopCollect();
                return true;
            }
            return false;
        }

        public override string GetUIPath()
		{
			return "/Game/UI/MainUI/MainUI";
		}

        protected override void OnSwitchScene(bool isOpen, params object[] parameters)
        {
            // Closing the scene does nothing here; every reset below happens only when isOpen is
            // true.
            if (!isOpen) return;
            OnNewsShowHaveDataStateChange(null);//处理最开始的新闻
            if (lianzhanUI != null)
            {
                lianzhanUI.Close();
            }
            if (mLieMoTiXing != null)
            {
                mLieMoTiXing.Invoke("ReSetState");
            }

            mMainWindow.GetWidgetByName("CanvasPanel_Hidden").SetVisibility(true);
            mLeftBottomPanel.SetVisibility(true);

            // Pooled passive-skill items are handed back to BeiDongSkillItem before the list is
            // cleared, so the new scene starts with an empty list and the released items are not
            // lost.
            for (int i = 0; i < beiDongSkillItems.Count; i++)
            {
                BeiDongSkillItem.ReleaseItem(beiDongSkillItems[i]);
            }
            beiDongSkillItems.Clear();
            mAttackIconPressed = false;
            mNextAttackTime = 0;
            isShowPhotoCanvas = true;

            mFlyUpPressed = false;
            mFlyDownPressed = false;
            mHorseFlyDownPressed = false;
            mFlyFlagState = FlyFlagShowState.None;
            mIsFlying = false;
            mShowCamPanel = false;
            mExpBarStartValue = 0;
            mExpBarCurrentValue = 0;
            mExpBarStartLevel = 0;
            mSpecialList.Clear();
            mOldSpecialList.Clear();
            mSpecialDelList.Clear();

            // Each of the three buff areas follows the same order: release every icon item back to
            // its pool, clear the tracking list, then clear the box's child widgets so no stale
            // icons stay on screen.
            for (int i = 0; i < mBuffItemList.Count; i++)
            {
                BuffIconItem.ReleaseItem(mBuffItemList[i]);
            }
            mBuffItemList.Clear();
            mBuffBox.ClearChildren();

            for (int i = 0; i < mDebuffItemList.Count; i++)
            {
                BuffIconItem.ReleaseItem(mDebuffItemList[i]);
            }
            mDebuffItemList.Clear();
            mDebuffBox.ClearChildren();

            for (int i = 0; i < mSpecialBuffItemList.Count; i++)
            {
                SpecialBuffItem.ReleaseItem(mSpecialBuffItemList[i]);
            }
            mSpecialBuffItemList.Clear();
            mSpecialBox.ClearChildren();
            mLeaderAutoFindRoad = false;
            mLeaderFollowID = 0L;
            HasLongPress = false;
            // The potion icon widget is destroyed and the reference nulled, so the next
            // InitGoodUse call builds a fresh QuadGoodsIcon. Clearing currentGoodsData with it
            // makes mYaojiClick return early until a potion is bound again.
            if (icon != null && icon.MainWidget != null)
            {
                icon.MainWidget.Destroy();
            }
            icon = null;
            currentGoodsData = null;

            CurShow_LuoLanShengYan = false;
            LastClickFlyUpTime = 0;
            NextClickRide = 0;
            IsLegionCarryRobbing = false;
            IsLegionCarryTransition = false;
            mLegionCarryFinishTime = 0;
            mLegionCarryStartTime = 0;

            mLLSYVO = null;

            NextCheckShengYanTime = 0;
            NextCheckShengYanTimeDetail = 0;
            ExpString = "";
            CLMaxExp = 0;
            LevelString = 0;
            NextCheckTime = 0;
            LastMinute = 0;

            isShowRole = false;

            WaitItemList.Clear();
            ReleaseItemList.Clear();
            mNextPlayTime = 0;
            curShowoutEquipTime = 0f;
            curShowAwakenEquipTime = -1f;

            NextUpdatePanelTime = 0;
            OldState = GActions.None;

            CanSprint = true;
            mNextDownLoadUITime = 0;
            mDownloadComplete = false;
            // Both area timers are disposed and nulled. The null checks keep repeated scene
            // switches from disposing an already-released timer.
            if (dispatcherTimerArea1 != null)
            {
                dispatcherTimerArea1.Dispose();
                dispatcherTimerArea1 = null;
            }
            if (dispatcherTimerArea2 != null)
            {
                dispatcherTimerArea2.Dispose();
                dispatcherTimerArea2 = null;
            }
            mNextUpdateTime = 0;
            isChuanDaoing = false;
            StartChuanDao(false);

            IsDuringCameraSetting = false;

            mHotfixRevive?.Invoke("OnSwitchScene");

            SetKaoHuoPanelVisibility(false);

            // The connection type is captured here and is set again to Cell below when the device
            // is on a cellular network.
            mConnectionType = SystemInfo.NetworkConnectionType;

            smartMapRes.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
            CanvasPanel_MapTitle.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;

            if(mSmartMap != null)
            {
                mSmartMap.Reset();
            }

            this.SkillJoystick.Reset();

            mBtn_DongZuo.SetVisibility(true);
            mTMButton_Close.SetVisibility(false);
            
            UpdateRedPoint(null);

            // TriggerHintPrefab is tested through its bool conversion, so a missing widget is
            // skipped instead of being dereferenced.
            if (TriggerHintPrefab)
            {
                TriggerHintPrefab.SetVisibility(false);
            }

            TriggerHintCloseTime = 0;
            TriggerHintAnimTime = 0;

            mCanvasPanel_GongNeng.SetVisibility(true);
            mFunctionOpenView.Reset();
            if(serverFunctoinIconWidget != null)
            {
                serverFunctoinIconWidget.Invoke("Reset", null);
            }
            if (messageIconWidget != null)
            {
                messageIconWidget.Invoke("Reset", null);
            }
            if (mRedPoint != null)
            {
                mRedPoint.SetVisibility(false);
            }

            // On cellular, the remote-resource task is paused unless Is4gDownload is nonzero,
            // which the confirm callback further down stores as 1.
            if (SystemInfo.NetworkConnectionType == ENetworkConnectionType.Cell)
            {
                int allow = PlayerPrefs.GetInt("Is4gDownload", 0);
                if (allow == 0)
                {
                    RemoteResourceManager.Instance.PauseTask();
                }

                mConnectionType = ENetworkConnectionType.Cell;
            }


            // Only FlySprintImage index 0 is shown and indices 1 to 3 are hidden, so the array
            // must hold at least four entries.
            for (int i = 0; i <= 0; i++)
            {
                FlySprintImage[i].SetVisibility(true);
            }
            for (int i = 1; i <= 3; i++)
            {
                FlySprintImage[i].SetVisibility(false);
            }
            

            OnClickRideStateButtonState();
            mFlyBtnEffect.Visibility = UIVisibility.Hidden;
            InitFlyButtonEvent();
            // The fly cooldown image is set to non-circular with zero alpha and hidden, which
            // clears any cooldown display left from the previous scene.
            Image_FlyCD.SetMaterialProperty("isCircle", 0);
            Image_FlyCD.SetMaterialProperty("Alpha", 0);
            Image_FlyCD.SetVisibility(false);
            TMButton tmButton = mMainWindow.GetWidgetByName("TMButton_JiaXue") as TMButton;
            tmButton.SetVisibility(false);
            
            if (mInterActionExit != null)
            {
                mInterActionExit.SetVisibility(false);
            }

            mNodeLegionCarry.SetVisibility(false);
            
            mTxt_ZiDong.text = Global.GetLang("ZD1");
            if (mTxt_ZiDong2) mTxt_ZiDong2.text = Global.GetLang("ZD1");

            UpdateGoodsData(null);
            Pw_ExpBoostDetial.SetVisibility(false);
            UpdateBuff();

            // isShowPhotoCanvas was already set to true above. This branch changes it, and hides
            // the photo panel, only when the current game mode does not allow the photo button.
            if (GameModeBehaviour.CanShowPhotoButton())
            {
                isShowPhotoCanvas = true;
            }
            else
            {
                isShowPhotoCanvas = false;
                CanvasPanel_Photo.SetVisibility(false);
            }

            // Without a pending award the download-package red dot is switched off. With an award,
            // the dot keeps whatever state it had.
            bool _hasAward = Global.Data.roleData.hasAward;
            if (!_hasAward)
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.DownloadPak, false);
            }
            InitBottomInfo();

            this.RefreshEnvironmentIcom(null);
            this.UpdateLeaderFlyState(null);

            // These handlers are called directly, with null where they take an EventObject, so the
            // new scene gets its first camera, water, house, fly, jump and ride states without
            // waiting for their events.
            this.InitCameraPart();
            this.LeaderInWaterChange(null);
            this.LeaderInHouseChange(null);
            this.UpdateFlyButtonState();
            this.UpdateJumpButtonState(null);
            this.OnHorseChangeState(null);
            this.UpdateRideButtonState();

            this.ResetAutoFindRoadDistanceParms();

            CanvasPanel_NewAssisPanel.SetVisibility(false);
            // The assist panel is shown only when Global.IsHavingBangHui() is true and the current
            // map is either not a FuBen map or uses the ShuiJingHuanJing scene UI mode.
            CanvasPanel_AssistPanel.SetVisibility(Global.IsHavingBangHui() && (!SettingMapVO.IsFuBenMap(-1) || MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing));
            if(interActionIcon != null)
            {
                interActionIcon.SetVisibility(true);
                InterActionManager.SetMainUIInterActionIcon(interActionIcon);
            }
            if(cuttingDownIcon != null)
            {
                cuttingDownIcon.SetVisibility(true);
                CuttingDownManager.SetMainUICuttingIcon(cuttingDownIcon);
            }
            // With IOS_CHECK set, an unfinished download that is not running is resumed, whatever
            // the network type.
            if(SDKInterface.IOS_CHECK && !RemoteResourceManager.Instance.IsAllDownloaded && !RemoteResourceManager.Instance.IsDownloading)
            {
                RemoteResourceManager.Instance.ResumeTask();
            }

            // Otherwise, on cellular without permission, a message box shows the pending download
            // size. The first button only closes it. The second stores Is4gDownload as 1 and
            // resumes the task, so later switches on cellular no longer pause downloads.
            if (!SDKInterface.IOS_CHECK)
            {
                int allow = PlayerPrefs.GetInt("Is4gDownload", 0);
                if (allow == 0 && SystemInfo.NetworkConnectionType == ENetworkConnectionType.Cell)
                {
                    MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("STR_111077"), TMTools.GetSizeText(RemoteResourceManager.Instance.TaskTotalSize)), Global.GetLang("STR_101243"), (msb) => { msb.CloseWindow(); }, Global.GetLang("STR_101244"), (msb) =>
                    {
                        msb.CloseWindow();
                        PlayerPrefs.SetInt("Is4gDownload", 1);
                        RemoteResourceManager.Instance.ResumeTask();
                    });
                }
            }

            QieHuan_Btn.SetVisibility(true);

            DamageInfoManager.SetActive(true);
            QueueInfoManager.SetActive(true);
            SpriteBubbleManager.ShowAllBubble(true);
            InterActionManager.SetCanShow(true);

            RedDotModule.NextCheckRefreshServerTime = 1;
            RefreshVIPState();

            if (GameInstance.Game.GameScene.IsAllNameVisible)
            {
                GameInstance.Game.GameScene.IsAllNameVisible = true;
            }
        }

        /// <summary>
        /// Closes the JiaoHuDongZuo window. If it is in EditAlways mode and HuDongAnimModule
        /// reports changes, a confirmation box opens first. Confirming restores
        /// CanUseActionsFirstTen from oldFirstTen, discarding the edits, and then closes.
        /// Cancelling only closes the box and leaves the window open. Without pending changes the
        /// window closes at once.
        /// </summary>
        public void CloseJiaoHuPanelOnClick()
        {
            HuDongAnimModule mLogic = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
            JiaoHuDongZuoView mView = UIViewManager.Instance.FindWindow(UIViewID.JiaoHuDongZuo) as JiaoHuDongZuoView;
            if (mView != null && mView.CurOpType == OpType.EditAlways && mLogic.GetHasChange())
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("SceneAction995"), Global.GetLang("STR_101717"), (messageBoxView) =>
                {
                    mBtn_DongZuo.SetVisibility(true);
                    mTMButton_Close.SetVisibility(false);
                    // The action button is kept hit-test invisible until the delayed close runs,
                    // so it cannot be clicked while the collapse animation plays.
                    mBtn_DongZuo.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
                    mLogic.CanUseActionsFirstTen.Clear();
                    // oldFirstTen is copied into the existing list element by element instead of
                    // being assigned, so CanUseActionsFirstTen keeps its own list instance.
                    for (int i = 0; i < mLogic.oldFirstTen.Count; i++)
                    {
                        mLogic.CanUseActionsFirstTen.Add(mLogic.oldFirstTen[i]);
                    }
                    if (mView != null)
                    {
                        mView.MainWindow.PrefabStopUMGAnimationByName("lunpanZhanKai");
                        mView.MainWindow.PlayUMGAnimationByName("lunpanShouHui");
                        // The delay lets lunpanShouHui play before the window closes and the
                        // action button becomes clickable again.
                        UIHelper.DelayInvoke(0.4f, (object s, System.EventArgs e) =>
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.JiaoHuDongZuo);
                            mBtn_DongZuo.Visibility = PELLAREX.UIVisibility.Visible;
                        });
                    }
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101716"), (messageBoxView) =>
                {     
                    messageBoxView.CloseWindow();
                });
                return;

            }
            
            mBtn_DongZuo.SetVisibility(true);
            mTMButton_Close.SetVisibility(false);
            mBtn_DongZuo.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
            if (mView != null)
            {
                mView.MainWindow.PrefabStopUMGAnimationByName("lunpanZhanKai");
                mView.MainWindow.PlayUMGAnimationByName("lunpanShouHui");
                UIHelper.DelayInvoke(0.4f, (object s, System.EventArgs e) =>
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.JiaoHuDongZuo);
                    mBtn_DongZuo.Visibility = PELLAREX.UIVisibility.Visible;
                });
            }
        }

        public void RefreshRechargeNumEvent(EventObject obj)
        {
            RefreshVIPState();
        }

        /// <summary>
        /// Shows the VIP panel and button only when TotalRMB reaches the HW_PowerChargeNum value
        /// from the special config and the map is a normal scene. The first time this holds, the
        /// saved HW_PowerChargeNum flag is 0, so it is set to 1 and VIPPreserve opens; later calls
        /// see 1 and skip the window. Example: threshold 100 and TotalRMB 150 in a normal scene
        /// shows the icon and opens the window once.
        /// </summary>
        public void RefreshVIPState()
        {
            Debug.Log("dev RefreshRechargeNumEvent | " + Global.Data.roleData.TotalRMB);
            Widget mCanvasPanel_VIP = mMainWindow.GetWidgetByName("CanvasPanel_VIP");
            bool logicIsVisible = Global.Data.roleData.TotalRMB >= LibExt.SafeToInt32(UnifiedConfig.SpecialPara.GetStringData("HW_PowerChargeNum"), 0) && MapGameModeUtil.IsNormalScene();
            mCanvasPanel_VIP.SetVisibility(logicIsVisible);
            mVipBtn.SetVisibility(logicIsVisible);
            if (logicIsVisible)
            {
                if (RoleSaveData.GetInt("HW_PowerChargeNum", 0) <= 0)
                {
                    RoleSaveData.SetInt("HW_PowerChargeNum", 1);
                    UIViewManager.Instance.OpenWindow((int)UIViewID.VIPPreserve);
                }
            }
        }

        /// <summary>
        /// Runs only while JiaoHuDongZuo is open; otherwise it returns even if the leader is still
        /// in InteractionAnim. It closes the window, and a leader in InteractionAnim goes back to
        /// an idle state. When flying, it loops a fly-idle clip (a swim-stand clip when
        /// IsAtlantisActionType) and enters AirSubState. On the ground, it loops its stand
        /// animation and enters GroundSubState.
        /// </summary>
        public void OnTeamStartFollowEvent(EventObject obj)
        {
            if (UIViewManager.Instance.GetView(UIViewID.JiaoHuDongZuo) == null)
            {
                return;
            }
            CloseJiaoHuPanelOnClick();
            LeaderSprite _leaderSprite = GameInstance.Game.GameScene.Leader;
            if (_leaderSprite != null && _leaderSprite.RoleAction.ActiveState == GActions.InteractionAnim)
            {
                if (_leaderSprite.RoleAction.IsFlying)
                {//如果进入飞行状态，播放待机动画
                    string clipName = ChangeMapModule.IsAtlantisActionType?"YTLDS_Swim_Stand2":_leaderSprite.GetPrefixAnimName("FlyIdle");
                    _leaderSprite.Animation.Play(clipName, WrapMode.Loop);
                    _leaderSprite.RoleAction.SetAction(GActions.AirSubState);
                }
                else if (_leaderSprite.RoleAction.ActiveState == GActions.InteractionAnim)
                {
                    _leaderSprite.Animation.Play(NewStandState.GetStandAnimationName(_leaderSprite), WrapMode.Loop);
                    _leaderSprite.RoleAction.SetAction(GActions.GroundSubState);
                }
            }
        }

        /// <summary>
        /// Hides the TeQuan panel first. It is shown only when StartUpVIPSwitchIsOpen is true and
        /// the SDK area ID matches one of the two platforms checked. teQuanIconLogicIsVisible keeps
        /// that result so SetTeQuanIconIsShow can restore it later. The click handler checks the
        /// platform again at click time. The first platform opens the configured
        /// PlatfromStartUpQQCenter page, or only shows it as hint text in the editor. The second
        /// opens its own startup-VIP window.
        /// </summary>
        public void initTeQuan()
        {
            teQuanIconLogicIsVisible = false;
            mCanvasPanel_TeQuan = mMainWindow.GetWidgetByName("CanvasPanel_TeQuan") as CanvasPanel;
            mCanvasPanel_TeQuan.SetVisibility(teQuanIconLogicIsVisible);
            if (!MSDKHub.Instance.StartUpVIPSwitchIsOpen)
            {
                return;
            }
            if (PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.QQ) || PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.Weixin))
            {
                teQuanIconLogicIsVisible = true;
                mCanvasPanel_TeQuan.SetVisibility(teQuanIconLogicIsVisible);
                TMButton tmButton_TeQuan = mMainWindow.GetWidgetByName("TMButton_TeQuan") as TMButton;
                tmButton_TeQuan.SetSprite(MSDKHub.GetMainUITeQuanIconPath());
                tmButton_TeQuan.OnClick = () =>
                {
                    if (PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.QQ))
                    {
                        if (Application.isEditor)
                        {
                            Super.HintMainText(Global.GetLang("STR_111078") + UnifiedConfig.SpecialPara.GetStringData("PlatfromStartUpQQCenter"));
                        }
                        else
                        {
                            SDKInterface.Instance.OpenWebView(UnifiedConfig.SpecialPara.GetStringData("PlatfromStartUpQQCenter"), 1, false, true, "", false);
                        }
                    }
                    else if (PlatSDKMgr.MSDKAreaIdIs(ESDKPlatform.Weixin))
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.WeiXinStartUpVIP);
                    }
                };
            }
        }
        /// <summary>
        /// Showing never overrides the decision made in initTeQuan: with isShow true the panel is
        /// visible only if teQuanIconLogicIsVisible is true, and with false it is hidden.
        /// mCanvasPanel_TeQuan must already have been looked up by initTeQuan.
        /// </summary>
        public void SetTeQuanIconIsShow(bool isShow)
        {
            if (isShow)
            {
                mCanvasPanel_TeQuan.SetVisibility(teQuanIconLogicIsVisible);
            }
            else
            {
                mCanvasPanel_TeQuan.SetVisibility(false);
            }
        }

        /// <summary>
        /// Looks up the camera widgets, raises Camera3DSwitch once so listeners match the current
        /// camera mode, and installs the switch handler. Because this runs on every scene open,
        /// OnClick is assigned with = rather than added to, so only one handler is attached.
        /// </summary>
        public void InitCameraPart()
        {
            mCameraSwitchPanel = this.mMainWindow.GetWidgetByName("CanvasPanel_SheXiangJi") as CanvasPanel;
            mCameraSwitchPanel.SetVisibility(this.mLogic.ShowPhoto);
            BtnCameraSwitch = this.mMainWindow.GetWidgetByName("TMButton_0") as TMButton;
            ImgCameraSwitch = this.mMainWindow.GetWidgetByName("_TMImage_QieHuan") as TMImage;
            ToggleCameraDOF = this.mMainWindow.GetWidgetByName("TMBtn_JingShen") as Toggle;
            ToggleCameraShowOther = this.mMainWindow.GetWidgetByName("TMBtn_LuRen") as Toggle;
            ToggleCameraDOF.SetVisibility(false);
            ToggleCameraShowOther.SetVisibility(false);
            UIEventCenter.Instance.Execute(EventType.Camera3DSwitch);
            BtnCameraSwitch.OnClick = () =>
            {//新手引导策划需求：展示相机按钮，为了（设置），策划让点击相机按钮弹出（设置版面指引）UI，关闭设置版面指引时由引导系统设置点击相机才切换视角，（后续其他地方展示相机可能就不用提示该引导直接切换视角）所以这里得根据RoleID判断是否要触发（设置版面指引）
                // The guide flag key is RoleID followed by CameraGuide, so each role sees the
                // settings guide once. That first click only opens the guide and sets the flag; it
                // never switches the camera.
                bool isGuideSetting = PlayerPrefs.GetInt(Global.Data.RoleID+"CameraGuide", 0) > 0;
                Debug.LogError("【相机引导】当前RoleID是否打开过界面？"+isGuideSetting);
                if (isGuideSetting == false)
			    {
				    UIViewManager.Instance.OpenWindow(UIViewID.SettingCameraPerspeUI);
				    PlayerPrefs.SetInt(Global.Data.RoleID + "CameraGuide", 1);
				    return;
			    }
			
			    // Switching is refused in FlyGame play mode and while the leader is in FlySprint.
			    if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
			    {
				    return;
			    }
                if (Leader.RoleAction.ActiveState == GActions.FlySprint)
                {
                    return;
                }
				
			    // Use3DCamera is toggled before SwitchToNormalCamera and the Camera3DSwitch event
			    // so both see the new mode. The report sends 3D or 2D for the mode just chosen.
			    CameraManager.Instance.Use3DCamera = !CameraManager.Instance.Use3DCamera;
			    CameraManager.Instance.SwitchToNormalCamera ();
			    UIEventCenter.Instance.Execute (EventType.Camera3DSwitch);
			    MSDKHub.ReportEvent("SwitchCamera", "type", CameraManager.Instance.Use3DCamera ? "3D" : "2D");
            };
        }

        public void ResetAutoFindRoadDistanceParms()
        {
            mLastExtAction = ExtActionTypes.EXTACTION;
            mFindPathDistancePanel.SetVisibility(false);
        }

        public void RefreshCameraIcon(EventObject obj)
        {
            // Both camera controls are visible only when the CameraButtonShow feature is open. The
            // sprite is the opposite of the current mode: the 2_5d image while Use3DCamera is
            // true, the 3d image otherwise.
            BtnCameraSwitch.SetVisibility(SystemOpen.IsGongNengOpend(SystemOpenID.CameraButtonShow), false, true);
            ImgCameraSwitch.SetVisibility(SystemOpen.IsGongNengOpend(SystemOpenID.CameraButtonShow));
            ImgCameraSwitch.SetSprite(CameraManager.Instance.Use3DCamera ? "/Game/UI/Atlas/Uncompress/Common/Frames/2_5d_png.2_5d_png" : "/Game/UI/Atlas/Uncompress/Common/Frames/3d_png.3d_png");
        }

        /// <summary>
        /// Uses the bound potion after a chain of guards. A recent long press or an empty slot
        /// returns silently. No life, cooldown, or a full bar each shows a hint and returns.
        /// mdata.type is tested as bit flags: bits 1 and 4 are refused at full HP, bits 2 and 8 at
        /// full magic. Example: type 6 (bits 2 and 4) is refused at full HP via bit 4, and also at
        /// full magic via bit 2.
        /// </summary>
        public void mYaojiClick()
        {
            if (HasLongPress || currentGoodsData == null)
            {
                return;
            }
            if (Global.Data.roleData.LifeV <= 0)
            {
                Super.HintMainText("UseDrugTips");
                return;
            }
            if (GoodsManager.GoodsCoolDown(currentGoodsData.GoodsID))
            {
                Super.HintMainText("Medicine_CD");
                return;
            }
            MedicineVO mdata = ConfigVO<MedicineVO>.Instance.GetData(currentGoodsData.GoodsID);
            if (Global.Data.roleData.MaxLifeV == Global.Data.roleData.LifeV && mdata != null && ((mdata.type & 1) > 0 || (mdata.type & 4) > 0))
            {
                Super.HintMainText("Medicine_HpMax");
                return;
            }
            if (Global.Data.roleData.MagicV == Global.Data.roleData.MaxMagicV && mdata != null && ((mdata.type & 2) > 0 || (mdata.type & 8) > 0))
            {
                Super.HintMainText("Medicine_MagicMax");
                return;
            }
            GoodsManager.UseGood(currentGoodsData, icon);
            // After use, the YaoJiJiHuo child widget, when present, plays its JiHuo animation.
            PrefabWidget jihuo = icon.MainWidget.GetWidgetByName("YaoJiJiHuo") as PELLAREX.PrefabWidget;
            if (jihuo != null)
            {
                jihuo.PlayUMGAnimationByName("JiHuo");
            }
        }

        /// <summary>
        /// Binds the potion slot to the first entry of GetGoodsDataListByManualValue. The icon is
        /// created and added to mGoodPanel only when none exists; later calls reuse it and rebind
        /// data and handlers. With no goods, the slot shows the empty-state image and opens
        /// YaoJiTIp on click. Once Level reaches MinLevelShouDong, it also sets IsOpenYaoJi and
        /// turns on the YaoJi red dot.
        /// </summary>
        public void InitGoodUse()
        {
            List<GoodsData> list = GoodsManager.GetGoodsDataListByManualValue();
            if (icon == null)
            {
                icon = new QuadGoodsIcon("/Game/UI/YaoJi/YaoJiIcon");
                icon.SetCDImageCircle(true);
                mGoodPanel.AddChild(icon.MainWidget);
                guidBtn = icon.MainWidget.GetWidgetByName("Button") as TMButton;
            }
            icon.QualityPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/YaoJi_yaojidikuang_png";
            currentGoodsData = null;
            if(list != null && list.Count > 0)
            {
                currentGoodsData = list[0];
                icon.SetGoodsData(currentGoodsData);
                icon.SetGoodsCountTextVisibility(PELLAREX.UIVisibility.HitTestInvisible);
                // The cooldown image is hidden when the item is ready; while it is cooling down,
                // SupportCD is turned on instead.
                if (!GoodsManager.GoodsCoolDown(currentGoodsData.GoodsID))
                {
                    icon.SetCDImageVisibility(false);
                }
                else
                {
                    icon.SupportCD = true;
                }
                icon.OnClick = () =>
                {
                    mYaojiClick();
                };
                // A long press sets HasLongPress and opens the tip window. mYaojiClick returns
                // early while the flag is true, and each new press clears it again.
                icon.OnLongPressEvent = () =>
                {
                    HasLongPress = true;
                    UIViewManager.Instance.OpenWindow(UIViewID.YaoJiTIp);
                };
               
                icon.OnPress += (b) =>
                {
                    HasLongPress = false; 
                };

                RedDotModule.Instance.SetRedDotActive(RedDotId.YaoJi, false);
            }
            else
            {
                icon.SetGoodsCountTextVisibility(PELLAREX.UIVisibility.Collapsed);
                icon.SetGoodsIconImageVisibility(true);
                icon.SetGoodsIconImage("/Game/UI/Atlas/MainUI/MainUI3/Frames/YaoJi_wuyaojizhuangtai_png");
                icon.OnClick = () => UIViewManager.Instance.OpenWindow(UIViewID.YaoJiTIp);
                if (Global.Data.roleData.Level >= UnifiedConfig.SpecialPara.GetIntData("MinLevelShouDong"))
                {
                    IsOpenYaoJi = true;
                    RedDotModule.Instance.SetRedDotActive(RedDotId.YaoJi, true);
                }
            }
            icon.SetBindingImageVisibility(PELLAREX.UIVisibility.Hidden);
        }

        /// <summary>
        /// Refreshes the unlock list in HuDongAnimModule first, then shows the red dot only when at
        /// least one entry remains.
        /// </summary>
        public void UpdateRedPoint(EventObject obj)
        {
            HuDongAnimModule mLogic = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
            mLogic.UpdateCanUnLockList();
            mTMImage_HongDian.SetVisibility(mLogic.CanUnLockList.Count > 0);
        }

        public void LeaderAlreadyAutoFindRoad(EventObject obj)
        {
        }

        public void CheckLiemoIconShow(EventObject objEvent)
        {
            mLieMoTiXing.Invoke("CheckLiemoIconShow");
        }

        public void OnRefreshYaoJi(EventObject obj)
        {
            // The event's first parameter must be a GoodsData; its GoodsID is saved as the manual
            // medicine setting and sent with the system settings before InitGoodUse rebuilds the
            // slot from the updated list.
            GoodsData data = (GoodsData)(obj as DefaultEventObject).Param[0]; 
            icon.SetGoodsData(data);
            icon.SetBindingImageVisibility(PELLAREX.UIVisibility.Hidden);
            Global.Data.roleData.sysSettingData.medicineData.ManualValue = data.GoodsID;
            GameSettingHotfixGameInterface.SendSysSetting();
            InitGoodUse();
        }
        /// <summary>
        /// Throttled refresh that runs only when mNeedUpdateBuff is set and at least 100 ms have
        /// passed since the last run. Example: last run at 1000 ms. A call at 1050 returns and
        /// leaves the flag set; a call at 1100 refreshes and clears it. The flag is cleared before
        /// the work, so a request made afterwards sets it again for a later run.
        /// </summary>
        public void UpdateLeaderBuff()
        {
            if (!mNeedUpdateBuff || Time.milliseconds - mLastUpdateBuffTime < 100) return;
            mNeedUpdateBuff = false;
            mLastUpdateBuffTime = Time.milliseconds;
            if (Text_EXP) Text_EXP.text = ExpString;
			if (Text_EXP_2) Text_EXP_2.text = Global.GetExpJiaCheng();
            UpdateBuff();
        }
    }
}
