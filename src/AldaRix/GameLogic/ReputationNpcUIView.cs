/*
 * Drives a dialog for a reputation NPC. It shows camp text and images from PrestigeCampVO entry 1,
 * offers a daily task reset behind a confirmation, and offers a mop-up for activity 11 with its
 * cost. Opening with an NPC id turns the camera to that NPC. Opening also hides the HUD and the
 * leader, disables scene input, unloads the horse and marks an NPC dialog as open. OnClose undoes
 * these and, if the NPC camera is still active, switches back to a default controller with the
 * saved yaw and pitch. The mop-up area is redrawn on open and on each ActivityMopupResult event.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using System;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ReputationNpcUIView : UIView
    {
        public ReputationTaskModule m_Module;
        public TMImage m_Icon;
        public TMImage mFlagImage;
        public TextBlock m_CampName;
        public TextBlock m_Desc;
        public TMButton m_BtnShop;
        public TMButton m_BtnAccept;
        public TMButton m_BtnClose;
        /// <summary>
        /// NPC id from the first open parameter. It stays 0 when none is given, and FocusCamera is
        /// then not called.
        /// </summary>
        public int m_NpcId;
        /////-------mopup--------
        public CanvasPanel	mMopupPanel;
        public HorizontalBox	mMopupCostPanel;
        public TMImage	mMopupCostImg;
        public TMTextBlock	mMopupCostNum;
        public TMButton	mMopupBtn;
        /// <summary>
        /// Activity 11 as read in OnOpen. RefreshMopupShow uses this cached copy, while the mop-up
        /// click reads the activity again.
        /// </summary>
        public ActivityVO mActivityVO = null;
        protected internal override void OnOpen(params object[] parameters)
        {
            if (parameters != null &&
                parameters.Length >= 1)
            {
                // The parameter must be a boxed int, or the cast throws.
                m_NpcId = (int)parameters[0];
            }
            m_Module = ModuleManager.Instance.GetUILogic<ReputationTaskModule>();
            mMainWindow = LoadUI("/Game/UI/Reputation/Reputation_NPC");
            mMainWindow.AddToViewport();

            mActivityVO = ActivityVO.GeActivityVOById(11);

            InterActionManager.SetCanShow(false);

            m_Icon = mMainWindow.GetWidgetByName("Reputation_Icon") as TMImage;
            mFlagImage = mMainWindow.GetWidgetByName("TMImage_Qi") as TMImage;
            m_CampName = mMainWindow.GetWidgetByName("Reputation_Name") as TextBlock;
            m_Desc = mMainWindow.GetWidgetByName("Reputation_ShuoMing") as TextBlock;
            m_BtnShop = mMainWindow.GetWidgetByName("Shop_Button") as TMButton;
            m_BtnAccept = mMainWindow.GetWidgetByName("Go_Button") as TMButton;
            m_BtnClose = mMainWindow.GetWidgetByName("closebtn") as TMButton;
            m_BtnClose.OnClick = () =>
            {
                CloseWindow();
            };


            ////--------------mopup------------
            mMopupPanel = mMainWindow.GetWidgetByName("MopupPanel") as CanvasPanel;
            mMopupCostPanel = mMainWindow.GetWidgetByName("MopupCostPanel") as HorizontalBox;
            mMopupCostImg = mMainWindow.GetWidgetByName("MopupCostImg") as TMImage;
            mMopupCostNum = mMainWindow.GetWidgetByName("MopupCostNum") as TMTextBlock;
            mMopupBtn = mMainWindow.GetWidgetByName("MopupBtn") as TMButton;
            // Mop-up click: does nothing if activity 11 is missing, or if MopupSystemOpen is above
            // 0 and that system is not open (checked with the hint flag set to true). Otherwise it
            // asks ActivityPointAwardModule for the mop-up.
            mMopupBtn.OnClick = () =>
            {
                ActivityVO activityVO = ActivityVO.GeActivityVOById(11);
                if (activityVO == null)
                {
                    return;
                }

                if (activityVO.MopupSystemOpen > 0)
                {
                    if (!SystemOpen.IsGongNengOpend(activityVO.MopupSystemOpen, true))
                    {
                        return;
                    }
                }
                ActivityPointAwardModule.RequestMopup(11, true);
            };
            RefreshMopupShow();

            if (m_BtnAccept != null)
            {
                // The accept button opens the reset confirmation only when
                // m_Module.IsCanDailyTask() is true.
                m_BtnAccept.OnClick = (() =>
                    {
                        if (m_Module.IsCanDailyTask())
                        {
                            PopMsgBox();
                        }
                    }
                );
            }
            OnStart();
            AldaRix.GameFramework.GameInstance.Game.GameScene.DisableInput = true;
            // Only an open that passes an NPC id focuses the camera.
            if (parameters != null &&
                parameters.Length >= 1)
            {
                FocusCamera();
            }
            // The horse is unloaded here, and OnClose loads it again.
            GameInstance.Game.GameScene.Leader.HorseControl.UnLoadHorse(false, true);
            CameraManager.Instance.Reset();
            CameraManager.Instance.CurAddYOffset = 0;
            CameraManager.Instance.AdditionYOffset = 0;
            GameInstance.LocalData.IsOpenNpcDialog = true;

            Super.SetHUDActive(false);
            GameInstance.Game.GameScene.IsLeaderVisible = false;

            NpcLookLeaderChecker.ForceLookForward = true;
            ////-------------mopup---------------
            this.RegisterUIEvent(EventType.ActivityMopupResult, new Action<EventObject>(this.MopupRefresh));
        }
        /// <summary>
        /// 聚焦镜头
        /// </summary>
        public void FocusCamera()
        {
            // Leaves the camera unchanged if the NPC sprite is not found or DiGuoTask_CamPara has
            // fewer than three entries.
            var npc = ObjectsManager.FindNpcSprite(m_NpcId) as NpcSprite;
            if (npc == null) return;
            var focusArr = UnifiedConfig.SpecialPara.GetIntArrData("DiGuoTask_CamPara");
            if (focusArr == null || focusArr.Length < 3) return;
	        ZalbeRia.Vector3 root = npc.RootTrans.position;
	        // focusArr[1] is added to the z of the NPC root position, and focusArr[0] is the third
	        // argument to Set.
	        root.z += focusArr[1];
            var curController = CameraManager.Instance.CurrentController;
            // The current angles are saved so OnClose can restore them. FOV is copied so the
            // switch keeps the same field of view.
            lastPitchAngle = CameraManager.Instance.CurPitchAngle;
	        lastYawAngle = CameraManager.Instance.CurYawAngle;
	        mNPCTalkCamController.CurFOV = curController.CurFOV;
	        mNPCTalkCamController.TargetFOV = curController.TargetFOV;
	        // Yaw is the NPC's TargetYAngle minus 180, so 30 gives -150. The second argument is
	        // fixed at -10.
	        float yaw = -180f + npc.TargetYAngle;
            mNPCTalkCamController.Set(yaw, -10, focusArr[0], root);
	        // The switch-time config value is scaled by 0.001, so 500 gives 0.5.
	        CameraManager.Instance.SwitchController(mNPCTalkCamController, UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.NPCTalkSwitchTime) * 0.001f);
        }

        private AldaRix.GameCore.NPCTalkCameraController mNPCTalkCamController = new AldaRix.GameCore.NPCTalkCameraController();
        
        protected override void OnClose()
        {
            CameraManager.Instance.Reset();
            GameInstance.Game.GameScene.Leader.HorseControl.LoadHorse(false, null);
            GameInstance.LocalData.IsOpenNpcDialog = false;
            InterActionManager.SetCanShow(true);
            AldaRix.GameFramework.GameInstance.Game.GameScene.DisableInput = false;
            // The saved angles are restored only while the NPC talk controller is active.
            // Use3DCamera chooses free-rotate or top-down, and that controller keeps its own
            // distance, target and offset.
            if (AldaRix.GameCore.CameraManager.Instance.CurrentController == mNPCTalkCamController)
            {
                TargetCameraController controller = AldaRix.GameCore.CameraManager.Instance.Use3DCamera ?
                    AldaRix.GameCore.CameraManager.Instance.DefaultFreeRotateController :
                    AldaRix.GameCore.CameraManager.Instance.DefaultTopDownController;
                controller.Set(lastYawAngle, lastPitchAngle, controller.Distance, controller.Target, controller.YOffset);
                AldaRix.GameCore.CameraManager.Instance.SwitchController(controller,
                    UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.NPCTalkSwitchTime) * 0.001f);
            }
            Super.SetHUDActive(true);
            GameInstance.Game.GameScene.IsLeaderVisible = true;
            NpcLookLeaderChecker.ForceLookForward = false;
        }
        /// <summary>
        /// Angles saved by FocusCamera. They are read only when mNPCTalkCamController is the active
        /// controller, which this class sets only in FocusCamera.
        /// </summary>
        public float lastPitchAngle = 0;
        public float lastYawAngle = 0;
        private void OnStart()
        {
            // Camp data always comes from PrestigeCampVO entry 1, whatever NPC was passed. A
            // missing entry leaves the texts as they are in the layout.
            PrestigeCampVO vo = ConfigVO<PrestigeCampVO>.Instance.GetData(1);
            if (vo == null)
                return;

            if (m_CampName != null)
            {
                m_CampName.text = vo.Name;
            }
            if (m_Icon != null)
            {
                m_Icon.spriteName = vo.TaskImage;
            }
            if (mFlagImage != null)
            {
                mFlagImage.SetSprite(vo.TaskBottomImage);
            }
            if (m_CampName != null)
            {
                m_CampName.text = (vo != null) ? vo.Name : "";
            }

            if (m_Desc != null)
            {
                m_Desc.text = (vo != null) ? vo.TaskDescribe : "";
            }
        }

        public void PopMsgBox()
        {
            // Cancel only closes the box; confirm sends SEND_CMD_SPR_DAILYPRESTIGE_TASK_RESET
            // through m_Module and then closes.
            System.Action<AldaRix.GameLogic.MessageBoxView> systemMessageAction = delegate(AldaRix.GameLogic.MessageBoxView messageBoxView)
            {
                messageBoxView.CloseWindow();
            };

            System.Action<AldaRix.GameLogic.MessageBoxView> systemMessageAction2 = delegate(AldaRix.GameLogic.MessageBoxView messageBoxView)
            {
                m_Module.SEND_CMD_SPR_DAILYPRESTIGE_TASK_RESET();
                messageBoxView.CloseWindow();
            };

            AldaRix.GameLogic.MessageBoxView.ShowMessageBox(Global.GetLang("Prestige_Sure"), Global.GetLang("STR_101243"), systemMessageAction, Global.GetLang("STR_101244"), systemMessageAction2);
        }

        ///////////----------mopup------------
        public void MopupRefresh(EventObject obj = null)
        {
            // Handler for ActivityMopupResult; its argument is not used.
            RefreshMopupShow();
        }

	    public void RefreshMopupShow()
	    {
		    // Both parts start hidden, so each early return leaves the mop-up area hidden. The
		    // panel shows only if activity 11 exists, its mop-up system is open and its state is
		    // CanGoTo.
		    mMopupPanel.SetVisibility(false, false, false);
		    mMopupCostPanel.SetVisibility(false, false, false);

		    if (mActivityVO == null || !SystemOpen.IsGongNengOpend(mActivityVO.MopupSystemOpen, false, false, false))
		    {
                return;
		    }

		    if (mActivityVO.GetState(false, true) != DailyActivityState.CanGoTo)
		    {
                return;
		    }

		    mMopupPanel.SetVisibility(true, false, false);
		    // Number of mop-ups available now; the cost shown is the per-use amount times this
		    // count.
		    int clearCount = mActivityVO.GetCanMopUpNum(); ;
		
		    // The item cost is used when MopupCostItemAry has at least two entries, read as [item
		    // id, amount]; [id, 5] with 3 mop-ups shows 15. Otherwise MopupCostMoneyAry is read
		    // the same way, with a CoinVO looked up by money type. If no matching record is found,
		    // the cost row stays hidden.
		    if (mActivityVO.MopupCostItemAry != null && mActivityVO.MopupCostItemAry.Length >= 2)
		    {
			    var costItemID = mActivityVO.MopupCostItemAry[0];
                GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(costItemID);
			    if (goodsVO != null)
			    {
				    string icon = goodsVO.IconCodeNew.ToString();
				    string iconPath = "/Game/UI/Icon/" + icon;
                    mMopupCostPanel.SetVisibility(true, false, false);
				    mMopupCostImg.SetSprite(iconPath);
				    mMopupCostNum.text = Global.ToString_Region(mActivityVO.MopupCostItemAry[1] * clearCount);
			    }
		    }
		    else if (mActivityVO.MopupCostMoneyAry != null && mActivityVO.MopupCostMoneyAry.Length >= 2)
		    {
                CoinVO coinData = CoinVO.GetDataByMoneyType(mActivityVO.MopupCostMoneyAry[0]);
			    if (coinData != null)
			    {
                    mMopupCostPanel.SetVisibility(true, false, false);
                    mMopupCostImg.SetSprite(coinData.Image, false, false);
				    mMopupCostNum.text = Global.ToString_Region(mActivityVO.MopupCostMoneyAry[1] * clearCount);
			    }
		    }
	    }
    }
}
