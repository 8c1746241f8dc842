/*
 * Defines an attribute that ties a member to a TCPGameServerCmds value, plus part of
 * JoystickUIView that holds main-screen HUD state and handlers for event objects. Most handlers
 * unpack DefaultEventObject.Param by position and return early when parameters are missing. They
 * then toggle widget visibility or forward the values to hotfix interfaces for camera settings,
 * news, kaohuo boxes and fog sites. The trigger hint runs on millisecond deadlines that
 * TriggerHintUpdate compares against Time.milliseconds. GetGuideWidget maps a guide name to a
 * concrete widget.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;

using Server.Data;
using AldaRix.Network;
using ZalbeRia;
using System.Collections.Generic;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Stores one server command per marked member; CmdID returns that enum as its underlying
    /// integer.
    /// </summary>
    public class NetworkCallbackAttribute : System.Attribute
    {
        public NetworkCallbackAttribute(TCPGameServerCmds cmd)
        {
            mCmd = cmd;
        }

        /// <summary>
        /// The integer is cast straight to TCPGameServerCmds with no range check, so an int that
        /// has no named member still produces an enum value.
        /// </summary>
        public NetworkCallbackAttribute(int cmd, bool b = true)
        {
            mCmd = (TCPGameServerCmds)cmd;
        }

        public TCPGameServerCmds mCmd;

        public int CmdID
        {
            get
            {
                return (int)mCmd;
            }
        }
    }
    public partial class JoystickUIView:UIView
	{
        public static bool IsOpenProcTest = false;
        public List<BeiDongSkillItem> beiDongSkillItems = new List<BeiDongSkillItem>();
        private bool mAttackIconPressed = false;
        private int mNextAttackTime = 0;
        
		/// <summary>
		/// The array has four slots, all null until images are assigned.
		/// </summary>
		public Image[] FlySprintImage = new Image[4];
        public bool isShowPhotoCanvas = true;
        public bool mFlyUpPressed = false;
        public bool mFlyDownPressed = false;
        public bool mHorseFlyDownPressed = false;
        public FlyFlagShowState mFlyFlagState = FlyFlagShowState.None;
        public bool mIsFlying = false;
        public bool mShowCamPanel = false;
        public float mExpBarStartValue = 0;
        public float mExpBarCurrentValue = 0;
        public float mExpBarStartLevel = 0;
        private List<BuffData> mSpecialList = new List<BuffData>();
        private List<BuffData> mOldSpecialList = new List<BuffData>();
        private List<BuffData> mSpecialDelList = new List<BuffData>();
        public List<BuffIconItem> mBuffItemList = new List<BuffIconItem>();
        public List<BuffIconItem> mDebuffItemList = new List<BuffIconItem>();
        public List<SpecialBuffItem> mSpecialBuffItemList = new List<SpecialBuffItem>();
        private int mLastUpdateBuffTime = 0;
        private bool mNeedUpdateBuff = false;
        public bool mLeaderAutoFindRoad = false;
        public long mLeaderFollowID = 0;
        //万年系
        public LianzhanUIView lianzhanUI = null;
        public int mAssistTimer = 0;
        public bool IsOpenYaoJi = false;
        public int mNextEndAssistTimer = 0;
        public int mNewAssistCount = 0;
        private bool CurShow_LuoLanShengYan = false;

        //飞行按钮
        public int LastClickFlyUpTime = 0;
        /// <summary>
        /// Each icon-path array holds exactly three asset paths, so index 3 or above throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string[] FlyButtonIconPath = new string[3] { "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_feixiang_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_feixiang2_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_feixiangJY_png" };
        public string[] GlideButtonIconPath = new string[3] { "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_HuaXiang_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_HuaXiang2_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_HuaXiangJY_png" };
        public string[] JumpButtonIconPath = new string[3] { "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZJM_RenTiao01_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZJM_RenTiao02_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZJM_RenTiao01JY_png" };
        public string[] JumpButtonHorseIconPath = new string[3] { "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZJM_MaTiao01_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZJM_MaTiao02_png", "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZJM_MaTiao01JY_png" };

        public int FlyButtonDisableEndTime = 0;
        public int NextClickRide = 0;
        //军团地狱级运粮官
        public bool IsLegionCarryRobbing = false;
        public bool IsLegionCarryTransition = false;
        public int mLegionCarryFinishTime = 0;
        public int mLegionCarryStartTime = 0;
        public ActivityVO mLLSYVO = null;
        public int NextCheckShengYanTime = 0;
        public int NextCheckShengYanTimeDetail = 0;

        public string ExpString = "";
        public int NextCheckTime = 0;
        public long LastMinute = 0;
        public SkillJoystick SkillJoystick = null;
        private bool isShowRole = false;
        /// <summary>
        /// Param[0] must box an int, or the cast throws InvalidCastException. C selects a monster
        /// sprite with false, and J clicks icon when icon exists. Every other key goes to
        /// SkillJoystick, so SkillJoystick must be assigned before any such key arrives, or the
        /// call throws a NullReferenceException.
        /// </summary>
        public void PCKeyCodeDownEvent(EventObject eventObject)
        {
            DefaultEventObject evt = eventObject as DefaultEventObject;
            // Ignores a wrong event type, a null Param array, or an empty Param array.
            if (evt == null || evt.Param == null || evt.Param.Length == 0)
                return;
            int keyEnum = (int)evt.Param[0];
ZalbeRia.Debug.LogError("PC快捷键   PCKeyCodeDownEvent      keyEnum:  "+keyEnum);
            if (keyEnum == (int)KeyEnum.C)
            {
                GameInstance.Game.GameScene.SelectMonsterSprite(false);
            }
            else if (keyEnum == (int)KeyEnum.J)
            {
                if(icon!=null)
                {
                    icon.OnClick.Invoke();
                }
            }
            else
                SkillJoystick.PCKeyCodeDownEvent(keyEnum);
        }

        private List<BeiDongSkillItem> WaitItemList = new List<BeiDongSkillItem>();
        private List<BeiDongSkillItem> ReleaseItemList = new List<BeiDongSkillItem>();
        private int mNextPlayTime = 0;
        public float curShowoutEquipTime = 0;
        public float curShowAwakenEquipTime = -1;
        public int NextUpdatePanelTime = 0;
        public GActions OldState = GActions.None;
        private bool CanSprint = true;
        private int mNextDownLoadUITime = 0;
        private bool mDownloadComplete = false;
        private int mNextUpdateTime = 0;

        /// <summary>
        /// 屏蔽物品按钮
        /// </summary>
        public List<int> mNeedHideGoodUseOfMap = new List<int>() { 16 };

        

        public bool isChuanDaoing = false;
        /// <summary>
        /// Calls the NewsShowModule method GetIsHave by name through the hotfix interface and
        /// unboxes the result as bool. A non-bool return throws. A true result is still forced to
        /// false when HideLeftTopUpdateNotice says so, and the null-conditional call skips the
        /// button when it is absent.
        /// </summary>
        public void OnNewsShowHaveDataStateChange(EventObject obj)
        {
            bool state = (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.NewsShowModule", "GetIsHave");
            if (state)
            {
                if (GameModeBehaviour.HideLeftTopUpdateNotice())
                {
                    state = false;
                }
            }
            TMButton_GXYG?.SetVisibility(state, false, true);
        }
        /// <summary>
        /// Uses the same by-name hotfix call, this time to GetIsReward, and maps the result onto
        /// the red dot; a missing _RedPoint is skipped.
        /// </summary>
        public void OnNewsShowRewardRedDotUpdate(EventObject obj)
        {
            bool state = (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.NewsShowModule", "GetIsReward");
            
            _RedPoint?.SetVisibility(state, false, false);
        }

        //------------------------------------------相机设置
        // 相机远景模糊设置
        public bool IsDuringCameraSetting = false; // 是否在拍照中
        /// <summary>
        /// Param[0] is a bool that shows or hides both camera toggles together. On entry, the
        /// stored depth-of-field and show-other settings are read, the toggles are seeded from
        /// them, and the settings are written back so the scene matches the UI before any user
        /// change. On exit, ExitScreenShotSettings runs and both screenshot flags are cleared.
        /// </summary>
        public void HandleSafeRegionCameraSettingShow(EventObject obj)
        {
            DefaultEventObject evt = obj as DefaultEventObject;
            if (evt == null || evt.Param.Length == 0) return;
            bool isShowCameraPanel = (bool)evt.Param[0];
            ToggleCameraDOF.SetVisibility(isShowCameraPanel, false);
            ToggleCameraShowOther.SetVisibility(isShowCameraPanel, false);
            if (isShowCameraPanel) // 进入相机拍照状态
            {
                bool DOFOpenedState = CameraHotfixGameInterface.GetEOFSettingBool();
                bool showOtherState = CameraHotfixGameInterface.GetOtherVisibleSettingBool();
                IsDuringCameraSetting = true;
                ToggleCameraDOF.isChecked = DOFOpenedState; // 初始化 popUI 状态
                ToggleCameraShowOther.isChecked = showOtherState;
                GameInstance.Game.GameScene.IsInScreenShotOtherVisible = true;
                CameraHotfixGameInterface.SetEOFSetttingBool(DOFOpenedState);
                CameraHotfixGameInterface.SetOtherVisibleSetttingBool(showOtherState);
                // 监听 popUI 状态
                ToggleCameraDOF.OnCheckStateChanged = (PELLAREX.Toggle toggle, bool value) =>
                {
                    CameraHotfixGameInterface.SetEOFSetttingBool(value);
                };
                ToggleCameraShowOther.OnCheckStateChanged = (PELLAREX.Toggle toggle, bool value) =>
                {
                    CameraHotfixGameInterface.SetOtherVisibleSetttingBool(value);
                };
            }
            else //退出相机拍照状态
            {
                CameraHotfixGameInterface.ExitScreenShotSettings();
                IsDuringCameraSetting = false;
                GameInstance.Game.GameScene.IsInScreenShotOtherVisible = false;
            }
        }
        /// <summary>
        /// Needs two int parameters: the purple count first, then the orange count. The panel shows
        /// when their sum is positive. For example, 0 purple and 3 orange shows the panel and the
        /// orange box, and hides the purple box.
        /// </summary>
        public void HandleUpdateKaohuoBoxNum(EventObject obj)
        {
            DefaultEventObject evt = obj as DefaultEventObject;
            if (evt == null || evt.Param.Length < 2 ) return;
            int purpleBoxCount = (int)evt.Param[0];
            int orangeBoxCount = (int)evt.Param[1];
            SetKaoHuoPanelVisibility(purpleBoxCount + orangeBoxCount > 0);
            Pw_KaohuoPurepleBox.SetVisibility(purpleBoxCount > 0, false);
            Pw_KaohuoOrangeBox.SetVisibility(orangeBoxCount > 0, false);
            if (Tb_KaoHuoPurepleBoxNum!=null)
            {
                Tb_KaoHuoPurepleBoxNum.text = purpleBoxCount.ToString_Region();
            }
            if (Tb_KaoHuoOrangeBoxNum != null)
            {
                Tb_KaoHuoOrangeBoxNum.text = orangeBoxCount.ToString_Region();
            }
        }
        /// <summary>
        /// The box kind is passed as 1 for purple; OnClickOrangeBox passes 2.
        /// </summary>
        public void OnClickPurepleBox()
        {
            ZMKaoHuoInterface.OnOpenKaoHuoBox(1);
        }
        public void OnClickOrangeBox()
        {
            ZMKaoHuoInterface.OnOpenKaoHuoBox(2);
        }
        public int TriggerHintCloseTime = 0;
        public int TriggerHintAnimTime = 0;
        /// <summary>
        /// The prefab and its rich text are looked up by name on the first call only and then
        /// reused. Stopping the "TuiChang" animation lets a repeated call restart the hint cleanly.
        /// Close time is now plus time, and the animation fires 500 ms earlier: at 10000 with time
        /// 3000, the close time is 13000 and the animation time is 12500.
        /// </summary>
        public void ShowTriggerHint(string text, int time)
        {
            if (TriggerHintPrefab == null)
            {
                TriggerHintPrefab = mMainWindow.GetWidgetByName("TaoZhuang_TiShi") as PrefabWidget;
                TriggerHintRichText = TriggerHintPrefab.GetWidgetByName("MiaoShu_HuoDe") as RichTextBlock;
            }
            TriggerHintPrefab.SetVisibility(true, false);
            TriggerHintPrefab.PrefabStopUMGAnimationByName("TuiChang");
            if (TriggerHintRichText)
                TriggerHintRichText.text = text;
            TriggerHintCloseTime = Time.milliseconds + time;
            TriggerHintAnimTime = TriggerHintCloseTime - 500;
        }
        /// <summary>
        /// A deadline of 0 means inactive, and each deadline resets to 0 once it fires, so each
        /// fires once per ShowTriggerHint call. The close check runs first, so if both deadlines
        /// have passed at the same call, the prefab is hidden and the animation still starts on it.
        /// </summary>
        public void TriggerHintUpdate()
        {
            if (TriggerHintCloseTime > 0 && Time.milliseconds > TriggerHintCloseTime)
            {
                TriggerHintCloseTime = 0;
                TriggerHintPrefab.SetVisibility(false, false);
            }
            if (TriggerHintAnimTime > 0 && Time.milliseconds > TriggerHintAnimTime)
            {
                TriggerHintAnimTime = 0;
                if (TriggerHintPrefab)
                    TriggerHintPrefab.PlayUMGAnimationByName("TuiChang", 0f, 1, 0, 1f, false);
            }
        }
        /// <summary>
        /// The camera switch panel is shown only when the event flag and mLogic.ShowPhoto are both
        /// true.
        /// </summary>
        public void HandleCameraPanelVisibility(EventObject obj)
        {
            DefaultEventObject evt = obj as DefaultEventObject;
            if (evt == null || evt.Param.Length == 0) return;
            bool CameraPanelVisible = (bool)evt.Param[0];
            if(mCameraSwitchPanel!=null)
            {
                mCameraSwitchPanel.SetVisibility(CameraPanelVisible && mLogic.ShowPhoto, false);
            }
        }

        /// <summary>
        /// Does nothing without an experience bonus or without the detail panel. On press, the
        /// level and day labels are cleared first, so they stay blank rather than stale when
        /// GetLevelLimitData returns null. Panel visibility then follows bPress.
        /// </summary>
        public void OnPressExpBtn(bool bPress)
        {
            if (Global.HasExpJiaCheng() == false)
                return;
            if (Pw_ExpBoostDetial == null)
                return;
            if (bPress)
            {
                mLblLevle.text = "";
                mLblExpPercent.text = Global.GetExpJiaCheng();
                mLblLevelNeedDay.text = "";

                SCLevelLimitData levelLimitData = EraHotfixGameInterface.GetLevelLimitData();
                if (levelLimitData!=null)
                {
                    mLblLevelNeedDay.text = levelLimitData.NeedDay.ToString_Region();
                    mLblLevle.text = Global.GetShowLevel3(EraHotfixGameInterface.GetMaxLevel(), false);
                }
            }
            Pw_ExpBoostDetial.SetVisibility(bPress);
        }

        public void mSetGuideBtnState(bool state)
        {
        }
        
        public TMButton guidBtn = null;
        /// <summary>
        /// Names shorter than three characters are read as a skill index, so "2" finds
        /// "SkillItem_C_2" and returns its TMImage_Drag. The jia-xue name also makes guidBtn
        /// visible as a side effect. Unknown names and missing widgets return null.
        /// </summary>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
                return null;
            if (GuideWidgetName.Length < 3)
            {
                int skillIndex = Global.SafeConvertToInt32(GuideWidgetName);
                PrefabWidget pw = MainWindow.GetWidgetByName("SkillItem_C_" + skillIndex) as PrefabWidget;
                if(pw)
                    return pw.GetWidgetByName("TMImage_Drag") as TMImage;
            }
            else if (GuideWidgetName.Equals("TMButton_JiaXue"))
            {
                if (guidBtn)
                {
                    guidBtn.SetVisibility(true, false);
                    return guidBtn;
                }
            }
            else if (GuideWidgetName.Equals("PetSkillIcon_1"))
            {
                PrefabWidget pw = MainWindow.GetWidgetByName("PetSkillIcon_1") as PrefabWidget;
                if (pw)
                    return pw.GetWidgetByName("TMButton_Button") as TMButton;
            }

            return null;
        }

        public void SetFogSiteSkillInfo()
        {
            // The canvas shows only in FogSites map mode, but the two icon prefabs are passed to
            // the fog-sites interface in every mode.
            m_FogSites_Canvas.SetVisibility(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites);
            PrefabWidget ZJMIcon = MainWindow.GetWidgetByName("MiWuZJMIcon") as PrefabWidget;
            PrefabWidget ZJMIcon_1 = MainWindow.GetWidgetByName("MiWuZJMIcon_1") as PrefabWidget;
            FogSitesHotfixGameInterface.CreateFogSitesSkillInfo(ZJMIcon, ZJMIcon_1);
        }

        /// <summary>
        /// Param[0] is the type used to look up TeamTargetListVO. When a record is found, its
        /// NameStr is formatted into the localized reminder and shown as a hint. A missing event,
        /// missing parameter or missing record shows nothing.
        /// </summary>
        public void GoldenArmyRemind_Evt(EventObject eventObject)
        {
            int type = 0;
            DefaultEventObject evt = eventObject as DefaultEventObject;
            if (evt != null && evt.Param != null && evt.Param.Length > 0)
            {
                type = (int)evt.Param[0];
                TeamTargetListVO tvo = TeamTargetListVO.GetDataByType(type);
                if (tvo != null)
                {
                    Super.HintMainText(string.Format(Global.GetLang("GoldenArmySys_GotoRemind"), tvo.NameStr));

                }
            }
        }
	}
}
