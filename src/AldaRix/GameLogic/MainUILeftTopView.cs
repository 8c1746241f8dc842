/*
 * Keeps the top-left main-screen panel in step with Global.Data.roleData: the life and magic orbs,
 * the low-life and low-magic glows, combat power, VIP level, attack mode, and the TransferCareer
 * icon and progress panels. OnOpen loads the layout, looks up each widget by name, registers event
 * handlers and calls InitData. OnSwitchScene resets the per-scene fields and repeats the same
 * refresh sequence. Server notices arrive through ReceiveServerData, which picks one setter by the
 * MessageDataType in the first parameter. Life changes only raise flags; OnUpdate consumes those
 * flags each frame, eases the orb fill values and limits material writes to one per 80 ms per bar,
 * while every TransferCareer event funnels into updateTransferProgressUI, which chooses which hint
 * panels are visible.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using ZalbeRia.iOS;
using PELLAREX;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Widgets are public fields filled in OnOpen by name lookup with 'as', so a missing widget or
	/// a type mismatch leaves the field null; several later calls use fields without a null test
	/// and rely on the layout containing them.
	/// </summary>
	public class MainUILeftTopView : UIView
	{
		/// <summary>
		/// Only read by OnClickBUFF, which opens the buff detail window when this is true;
		/// OnSwitchScene sets it back to false.
		/// </summary>
		public bool IsHaveBuff = false;
    
		public TMImage BloodBallL;
		public TMButton Btn_photo;
		public TMImage mImage_attackMode;
		public TMRichTextBlock mTb_AttackModeName;
		public TMButton mBtn_AttackMode;
		public TextBlock Tb_zhanLi;
		public TextBlock Tb_vip;
		public TMGridCanvasPanel mZhanLiGrid;
        public TMImage Pos_Life;
        /// <summary>
        /// Time.milliseconds value before which OnUpdate will not write a new life fill; each write
        /// moves it 80 ms ahead, and zero lets the first eligible frame write at once.
        /// </summary>
        public int mNextUpdateLifeBarTime = 0;
        /// <summary>
        /// Life fill last written to the orb materials' "PR" property; OnUpdate compares the eased
        /// target to it, so resetting it to 0 forces a repaint once the target is above 0.01.
        /// </summary>
        private float mLastLifePercentage = 0;
        /// <summary>
        /// Eased life ratio (LifeV / MaxLifeV) that OnUpdate moves toward the current ratio each
        /// frame.
        /// </summary>
        private float mTargetLifePercentage = 0;

        public TMImage BloodBallA;
        public TMImage Pos_Magic;
        /// <summary>
        /// Magic counterparts of the three life fields above, driving the orb materials' "PL"
        /// property with the same 80 ms and 0.01 limits.
        /// </summary>
        private int mNextUpdateMagicBarTime = 0;
        private float mLastMagicPercentage = 0;
        private float mTargetMagicPercentage = 0;

        public TMButton m_TransferSystemIcon;
        public TMImage  m_TMImage_Lv;

        public TMTextBlock mZhuanZhiTiShi;
        public TMImage mZhuanZhiHongDian;
        public TMImage mICONLG;
		public CanvasPanel mPanel_TransferOne;
		public CanvasPanel mPanel_TransferAll;
		public CanvasPanel mPanel_TransferNo;
		public CanvasPanel mPanel_TransferTishi;

		public CanvasPanel CanvasPanel_DownMiddle;
        public CanvasPanel PKCanvas;
        
        /// <summary>
        /// Raised by SetRoleLife and cleared by the next OnUpdate, which then re-evaluates the
        /// low-life state, so the work is done once per frame however many notices arrive.
        /// </summary>
        private bool mHasLifeChangeEvent = false;

        /// <summary>
        /// Raised together with the life flag; OnUpdate clears it and refreshes the auto-buy
        /// medicine red dot, but no sooner than mNextUpdateMedicineRedDotTime, so a flag raised
        /// inside that one-second window waits until the window ends.
        /// </summary>
        private bool mHasCheckMedecineEvent = false;
        private int mNextUpdateMedicineRedDotTime = 0;
        
        /// <summary>
        /// Low-life display state last applied: OnUpdate computes 0 for a ratio at or above 0.2 and
        /// 3 below it, and only touches the LowBlood and HenLowB panels when the computed value
        /// differs from this.
        /// </summary>
        private int mLifeUIState = 0;
	        
        public TMImage RedGuang;
        public TMImage BlueGuang;
        public CanvasPanel LowBlood;
        public CanvasPanel HenLowB;
        public TMImage HenLow;
        public TMTextBlock mRichTextBlock_ZhuanZhiName;

        /// <summary>
        /// Value carried in the first parameter of a MainUILeftTopMsg event; the members take the
        /// integers 0 to 6 in declaration order, which ReceiveServerData compares against.
        /// </summary>
        public enum MessageDataType
        {
            All,
            Life,
            Magic,
            CombatFoce,
            VipLv,
            AttackMode,
            RoleLevel,
        }

        /// <summary>
        /// Rolling-digit display of combat power inside mZhanLiGrid, created near the end of
        /// OnOpen; it stays null until then, so SetRoleCombatForce and OnUpdate test it before use.
        /// </summary>
        private RollNumberView mRollNumberView;

        /// <summary>
        /// Builds the view once: loads the layout, binds widgets and click handlers, registers
        /// events, pushes the current role data into every widget, and shifts the lower-middle
        /// panel on some iOS devices.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/MainUI/LeftTop/MainUILeftTopView", true, true);
            AddToViewport();

            BloodBallL = mMainWindow.GetWidgetByName("BloodBallL") as TMImage;
            BloodBallA = mMainWindow.GetWidgetByName("BloodBallA") as TMImage;
            Btn_photo = mMainWindow.GetWidgetByName("PlayerPhotoBtn") as TMButton;
            mImage_attackMode = mMainWindow.GetWidgetByName("TMImage_AttackMode") as TMImage;
            mTb_AttackModeName = mMainWindow.GetWidgetByName("TextBlock_AttackModeName") as TMRichTextBlock;
            mBtn_AttackMode = mMainWindow.GetWidgetByName("TMButton_AttackMode") as TMButton;
            Tb_zhanLi = mMainWindow.GetWidgetByName("Text_ZhanLi") as TextBlock;
            Tb_vip = mMainWindow.GetWidgetByName("Text_VIP") as TextBlock;
            mZhanLiGrid = mMainWindow.GetWidgetByName("ZhanLiGrid") as TMGridCanvasPanel;

            mRichTextBlock_ZhuanZhiName = mMainWindow.GetWidgetByName("RichTextBlock_ZhuanZhi") as TMTextBlock;


            m_TransferSystemIcon = mMainWindow.GetWidgetByName("TransferSystemIcon") as TMButton;
            m_TransferSystemIcon.SetVisibility(true, false, true);
            m_TransferSystemIcon.OnClick = onClickOpenTransfer;

            m_TMImage_Lv = mMainWindow.GetWidgetByName("TMImage_Lv") as TMImage;

            mPanel_TransferOne = mMainWindow.GetWidgetByName("ZZOne") as CanvasPanel;
            mPanel_TransferAll = mMainWindow.GetWidgetByName("ZZAll") as CanvasPanel;
            mPanel_TransferNo = mMainWindow.GetWidgetByName("ZZNo") as CanvasPanel;
            mPanel_TransferTishi = mMainWindow.GetWidgetByName("ZZTiShi") as CanvasPanel;
            mICONLG = mMainWindow.GetWidgetByName("ICONLG") as TMImage;
            if(mICONLG != null)
            {
                mICONLG.SetVisibility(false,false,false);
            }
            // Runs only after mICONLG and m_TMImage_Lv have been looked up, because
            // UpdateTransferIcon uses both; the four transfer panels are hidden right after and
            // are only shown again by updateTransferProgressUI at the end of OnOpen.
            UpdateTransferIcon();
            mPanel_TransferOne.SetVisibility(false);
            mPanel_TransferAll.SetVisibility(false);
            mPanel_TransferNo.SetVisibility(false);
            mPanel_TransferTishi.SetVisibility(false);

            mZhuanZhiTiShi = mMainWindow.GetWidgetByName("ZhuanZhiTiShi") as TMTextBlock;
            // Progress text stays hidden until updateTransferProgressUI finds a transfer task.
            mZhuanZhiTiShi.SetVisibility(false);
            mZhuanZhiHongDian = mMainWindow.GetWidgetByName("HongDian") as TMImage;
            if(mZhuanZhiHongDian != null)
            {
                mZhuanZhiHongDian.SetVisibility(false);
            }
            
            // Every transfer-related event, including the daily refresh, leads to
            // updateTransferProgressUI, so the panels are recomputed from current data rather than
            // from event payloads.
            RegisterUIEvent(EventType.UpdateRoleIsHaveTransferTask, OnUpdateRoleIshaveTransferTaskEvent);
            RegisterUIEvent(EventType.UpdateTransferProgres, OnUpdateTransferProgresEvent);
            RegisterUIEvent(EventType.CheckTransferCareerMainUIEffect, OnCheckTransferCareerMainUIEffectEvent);
            RegisterUIEvent(EventType.EveryDayFiveRefresh, OnCheckTransferCareerMainUIEffectEvent);
            // NotifyPKMode stores the flag that AttackModeOnClick passes on to the attack-mode
            // window.
            RegisterUIEvent((int)EventType.BossRankAndTaskTop, NotifyPKMode);
            RegisterUIEvent(EventType.SystemOpenMsg,SystemOpenMsg);

            CanvasPanel_DownMiddle = mMainWindow.GetWidgetByName("CanvasPanel_DownMiddle") as CanvasPanel;
            PKCanvas = mMainWindow.GetWidgetByName("PKCanvas") as CanvasPanel;

            RedGuang = mMainWindow.GetWidgetByName("RedGuang") as TMImage;
            BlueGuang = mMainWindow.GetWidgetByName("BlueGuang") as TMImage;
            Pos_Life = mMainWindow.GetWidgetByName("Pos_Life")as TMImage;
            Pos_Magic = mMainWindow.GetWidgetByName("Pos_Magic")as TMImage;
            LowBlood = mMainWindow.GetWidgetByName("LowBlood")as CanvasPanel;
            HenLowB = mMainWindow.GetWidgetByName("HenLowB")as CanvasPanel;
            HenLow = mMainWindow.GetWidgetByName("HenLow")as TMImage;

            // HenLow and RedGuang are set visible while LowBlood and HenLowB are hidden, which
            // matches mLifeUIState 0, so OnUpdate only has to change them on a state transition.
            HenLow.SetVisibility(true, false, false);
            RedGuang.SetVisibility(true, false, false);
            HenLowB.SetVisibility(false, false, false);
            LowBlood.SetVisibility(false, false, false);

            mBtn_AttackMode.OnClick = AttackModeOnClick;
            // The truthiness test skips the click binding when the photo button lookup returned
            // nothing.
            if (Btn_photo)
            {
                Btn_photo.OnClick = PhotoOnClick;
            }
            RegisterUIEvent(EventType.MainUILeftTopMsg, ReceiveServerData);
            RegisterUIEvent(EventType.BossRankChange2, BossRankChange2);

            // Raises the event whose handler was registered above, so the transfer panels are also
            // evaluated while the view opens.
            UIEventCenter.Instance.Execute((int)EventType.CheckTransferCareerMainUIEffect, TransferCareerModuleHotfixGameInterface.SchoolupNotifyData());
            //初始头像信息
            SetRolePhoto();
            // InitData runs before mRollNumberView exists, so its SetRoleCombatForce step does
            // nothing here; the roll view is then created already showing the current CombatForce.
            InitData();
            mRollNumberView = RollNumberView.AddRollNumber(mZhanLiGrid, Global.Data.roleData.CombatForce, RollNumberView.ItemStyle.Normal);

			// On iOS a device type match picks a y offset for the lower-middle panel; the
			// lower-cased device name is then checked, and a name containing "iphone12" or
			// "iphone13" overrides the offset with -11 whatever type matched.
			if (Application.platform == "iOS")
			{
				EIOSDevice geneation = Device.deviceType;
				if (geneation == EIOSDevice.IOS_IPhoneX)
				{
					CanvasPanel_DownMiddle.slotPosition = new Vector2(0f, -12f);
				}
				else if (geneation == EIOSDevice.IOS_IPhoneXS)
				{
					CanvasPanel_DownMiddle.slotPosition = new Vector2(0f, -12f);
				}
				else if (geneation == EIOSDevice.IOS_IPhoneXSMax)
				{
					CanvasPanel_DownMiddle.slotPosition = new Vector2(0f, -13f);
				}
				else if (geneation == EIOSDevice.IOS_IPhoneXR)
				{
					CanvasPanel_DownMiddle.slotPosition = new Vector2(0f, -11f);
				}
				
				string DeviceName = SystemInfo.DeviceName.ToLower();
				if (DeviceName.Contains("iphone12") || DeviceName.Contains("iphone13"))
				{
					CanvasPanel_DownMiddle.slotPosition = new Vector2(0f, -11f);
				}
				
			}
            
            // Clearing the last written life fill makes the next OnUpdate write the orb again as
            // soon as the eased target differs from 0 by more than 0.01.
            mLastLifePercentage = 0;
            // 是否进入攻沙
            if (GameModeBehaviour.ShouldHidePKCanvas())
            {
                // Whether PKCanvas shows is decided by the current game mode here, and later
                // BossRankChange2 events can switch the same visibility.
                PKCanvas.Visibility = UIVisibility.Hidden;
            }
            else
            {
                PKCanvas.Visibility = UIVisibility.SelfHitTestInvisible;
            }
			//转职
            RegisterUIEvent(EventType.LevelUp, SetRoleLevel);
            // The handlers do not read their argument, which is why they can be called directly
            // with null to fill the transfer name once at open.
            SetRoleLevel(null);
            RegisterUIEvent(EventType.RoleAddExperience, SetRoleExp);
            SetRoleExp(null);
            updateTransferProgressUI();
        }

        //场景状态切换
        protected override void OnSwitchScene(bool isOpen, params object[] parameters)
        {
            // Acts only when isOpen is true; it clears all easing, throttle and low-life state so
            // the first frames in the new scene repaint the orbs and panels from scratch, then
            // repeats the OnOpen refresh sequence without registering events again.
            if (!isOpen) return;
            IsHaveBuff = false;

            mNextUpdateLifeBarTime = 0;
            mLastLifePercentage = 0;
            mTargetLifePercentage = 0;

            mNextUpdateMagicBarTime = 0;
            mLastMagicPercentage = 0;
            mTargetMagicPercentage = 0;

            mHasLifeChangeEvent = false;

            mHasCheckMedecineEvent = false;
            mNextUpdateMedicineRedDotTime = 0;
            
            mLifeUIState = 0;
			// Cleared so the next attack-mode window opens with false unless NotifyPKMode sets the
			// flag again.
			isShowMoWang = false;
	        
            
            m_TransferSystemIcon.SetVisibility(true, false, true);
            UpdateTransferIcon();

            mZhuanZhiTiShi.SetVisibility(false);
            if(mZhuanZhiHongDian != null)
            {
                mZhuanZhiHongDian.SetVisibility(false);
            }
            if(mICONLG != null)
            {
                mICONLG.SetVisibility(false, false, false);
            }
            HenLow.SetVisibility(true, false, false);
            RedGuang.SetVisibility(true, false, false);
            HenLowB.SetVisibility(false, false, false);
            LowBlood.SetVisibility(false, false, false);
            UIEventCenter.Instance.Execute((int)EventType.CheckTransferCareerMainUIEffect, TransferCareerModuleHotfixGameInterface.SchoolupNotifyData());
            //初始头像信息
            SetRolePhoto();
            InitData();
            //血条
            mLastLifePercentage = 0;
            
			// 是否进入攻沙
            if(GameModeBehaviour.ShouldHidePKCanvas())
        	{
            	PKCanvas.Visibility = UIVisibility.Hidden;
			}
            else
            {
                PKCanvas.Visibility = UIVisibility.SelfHitTestInvisible;
            }
			//转职
            SetRoleLevel(null);
            SetRoleExp(null);
            updateTransferProgressUI();
        }

        /// <summary>
        /// LevelUp handler that shows the name of the role's current SchoolupVO; it does not read
        /// its argument.
        /// </summary>
        public void SetRoleLevel(EventObject obj)
        {        
             if(mRichTextBlock_ZhuanZhiName)
             {
                  SchoolupVO vo = TransferCareerModuleHotfixGameInterface.GetRoleCurrentSchoolupVo();
                  mRichTextBlock_ZhuanZhiName.text = vo.GetName_Language();
             }
            
        }
        /// <summary>
        /// Same text update as SetRoleLevel(EventObject), bound to RoleAddExperience.
        /// </summary>
        public void SetRoleExp(EventObject obj)
        {
             if(mRichTextBlock_ZhuanZhiName)
             {
                  SchoolupVO vo = TransferCareerModuleHotfixGameInterface.GetRoleCurrentSchoolupVo();
                  mRichTextBlock_ZhuanZhiName.text = vo.GetName_Language();
             }
            
        }
        /// <summary>
        /// Pushes every role value into the widgets; SetRoleLife(true) may return without raising
        /// the life flags.
        /// </summary>
        public void InitData()
        {
            SetRoleLife(true);
            SetRoleMagic();
            SetRoleVipLv();
            SetRoleCombatForce();
            SetRoleAttackMode();

            SetRoleLevel();
        }

        //接受服务器发送的消息
        public void ReceiveServerData(EventObject obj)
        {
            // obj must be a DefaultEventObject and Param[0] a boxed int, because the unboxing cast
            // throws for any other boxed type; e.g. 2 maps to MessageDataType.Magic and refreshes
            // only the blue glow, while a value outside 0 to 6 is ignored.
            DefaultEventObject evt = obj as DefaultEventObject;
            switch ((int)(evt.Param[0]))
            {
                case (int)MessageDataType.All:
                    InitData();
                    break;
                case (int)MessageDataType.Life:
                    SetRoleLife();
                    break;
                case (int)MessageDataType.Magic:
                    SetRoleMagic();
                    break;
                case (int)MessageDataType.VipLv:
                    SetRoleVipLv();
                    break;
                case (int)MessageDataType.CombatFoce:
                    SetRoleCombatForce();
                    break;
                case (int)MessageDataType.AttackMode:
                    SetRoleAttackMode();
                    break;
                case (int)MessageDataType.RoleLevel:
                    SetRoleLevel();
                    break;
                default:
                    break;
            }
        }
		
        public void PhotoOnClick()
        {
            // Opens the system UI registered under SystemOpenID.Formation.
            Global.ShowSystemUI((int)SystemOpenID.Formation);
        }

        public void SetRolePhoto()
        {
        }

        /// <summary>
        /// Touches no widget; it raises the flags that OnUpdate reads on the next frame, and during
        /// InitData a LifeV of exactly 1 returns before they are raised.
        /// </summary>
        public void SetRoleLife(bool isInit = false)
        {
            if (isInit && Global.Data.roleData.LifeV == 1) return;
            mHasLifeChangeEvent = true;
            mHasCheckMedecineEvent = true;
        }

        /// <summary>
        /// True only when auto-buy is off, the life ratio is below the configured AutoBloodValue,
        /// and no auto-blood medicine exists for the role's level; e.g. MaxLifeV 1000, LifeV 250
        /// and AutoBloodValue 0.3 give 0.25, which is below the threshold, so the answer rests on
        /// whether the goods list is empty.
        /// </summary>
        public bool NeedSetAutoBuyMedicine()
        {
            MedicineData setting = Global.Data.roleData.sysSettingData.medicineData;
            if (setting.AutoBuy) return false;

            // Both values are copied into doubles, so the ratio is a floating division and not an
            // integer one.
            double m = Global.Data.roleData.MaxLifeV;
            double n = Global.Data.roleData.LifeV;
            double f = n / m;

            if (f < setting.AutoBloodValue)
            {
                List<GoodsData> goods =
                GoodsManager.GetGoodsDataListByMedicineType(GoodsManager.MedicineType.AutoMedicineBlood, Global.Data.roleData.Level);
                if (goods.Count > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        public void SetRoleMagic()
        {
            // The float cast makes this a floating division; e.g. MagicV 20 of MaxMagicV 100 gives
            // 0.2, which is below 0.3, so the glow shows, while MagicV 0 of MaxMagicV 0 gives NaN,
            // which compares false, so the glow hides.
            BlueGuang.SetVisibility(((float)Global.Data.roleData.MagicV / Global.Data.roleData.MaxMagicV) < 0.3f, false, false); 
        }

        public void SetRoleVipLv()
        {
            // Text is "VIP" followed by the level formatted through Global.ToString_Region; it is
            // skipped when the widget was not found.
            if (Tb_vip) Tb_vip.text = "VIP" + Global.ToString_Region(Global.Data.roleData.VIPLevel);
        }

        public void SetRoleCombatForce()
        {
			if (mRollNumberView != null)
			{
				// Hands the new value to the roll view, which OnUpdate advances every frame.
				mRollNumberView.UpdataNumber(Global.Data.roleData.CombatForce);
			}
        }

        public void SetRoleAttackMode()
        {
            string name = "";
            string sprite = "";
            // GetAttackModeName fills both outputs; for a PKMode outside 0 to 8 they come back
            // empty and are applied as they are.
            GetAttackModeName(Global.Data.roleData.PKMode, out sprite, out name);
            mImage_attackMode.SetSprite(sprite);
            mTb_AttackModeName.text = name;
            
        }
        /// <summary>
        /// Parameterless overload called from InitData and for MessageDataType.RoleLevel; its body
        /// is empty, so the transfer name text changes only through the EventObject overload.
        /// </summary>
        public void SetRoleLevel()
        {
        }

		/// <summary>
		/// Passed to the attack-mode window when AttackModeOnClick opens it; NotifyPKMode sets it
		/// and OnSwitchScene clears it.
		/// </summary>
		public bool isShowMoWang = false;
		public void NotifyPKMode(EventObject obj)
		{
			// Events without a parameter are ignored; otherwise Param[0] must be a boxed bool, and
			// if the attack-mode window is already open AttackModeOnClick runs again, so the
			// window is opened with the new flag, subject to the same checks.
			DefaultEventObject evt = obj as DefaultEventObject;
			if (evt == null || evt.Param.Length == 0)
			{
				return;
			}

			isShowMoWang = (bool)evt.Param[0];

			
			if (UIViewManager.Instance.FindWindow(UIViewID.AttackModel) != null)
			{
				AttackModeOnClick();
			}
		}
		
        /// <summary>
        /// Three checks run in order before the attack-mode window opens, and each shows its own
        /// hint and returns: the map forbids PK mode changes; a cross-server normal map while the
        /// LuoLanShengYan activity is running; a cross-server map where LegionID is not above 1.
        /// </summary>
        public void AttackModeOnClick()
        {
            // 禁止修改PK模式
            if (!MapGameModeUtil.GetMapSceneIsCanChangePKMode(-1))
            {
                Super.HintMainText("AttackModeTips");
                return;
            }

            if (Global.IsKuaFuNormalMap(-1) && ActivityVO.GetActivityVOByActivityID(ActivityId.LuoLanShengYan).IsInActivityTime())
            {
                Super.HintMainText("LLSY_Text1");
                return;
            }
            //跨服主城无战盟不能切换战盟模式
            bool isKuafu = Global.IsKuaFuNormalMap(-1);
            // Only a LegionID greater than 1 counts as having a legion, so both 0 and 1 block the
            // change on a cross-server map.
            bool isHaveLengion = Global.Data.roleData.LegionID > 1;
            if (isKuafu && !isHaveLengion)
            {
                Super.HintMainText("WarZone_NoLegion_ChangePK");
                return;
            }
		    UIViewManager.Instance.OpenWindow(UIViewID.AttackModel, true, isShowMoWang);

        }
        

        /// <summary>
        /// Maps a PK mode number to a language-table name and an atlas sprite path; modes 6 and 8
        /// share one name, and unknown modes leave both outputs empty. Being static, it lets other
        /// code resolve mode names without this view.
        /// </summary>
        public static void GetAttackModeName(int type, out string SpriteName, out string Name)
        {
            Name = "";
            SpriteName = "";
            switch (type)
            {
                case 0:
                    Name = Global.GetLang("STR_102047");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_hepin_png.ZhuJieMian_hepin_png";
                    
                    break;
                case 1:
                    Name = Global.GetLang("STR_102048");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_quanti_png.ZhuJieMian_quanti_png";
                    break;
                case 2:
                    Name = Global.GetLang("STR_102049");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_zhanmeng_png.ZhuJieMian_zhanmeng_png";

                    break;
                case 3:
                    Name = Global.GetLang("STR_102050");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_Zuduizi_png.ZhuJieMian_Zuduizi_png";

                    break;
                case 4:
                    Name = Global.GetLang("STR_102051");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_shane_png.ZhuJieMian_shane_png";

                    break;
                case 5:
                    Name = Global.GetLang("STR_102052");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_sudi_png.ZhuJieMian_sudi_png";
                    break;
                case 6:
                case 8:
                    Name = Global.GetLang("KModes_MoWang");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_sudi_png.ZhuJieMian_sudi_png";    // 无替代图

                    break;
                case 7:
                    //跨服主城
                    Name = Global.GetLang("WarZone_Text");
                    SpriteName = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_juntuan_png.ZhuJieMian_juntuan_png";
                    break;
            }
        }


        /// <summary>
        /// Does nothing unless IsHaveBuff is true.
        /// </summary>
        public void OnClickBUFF()
        {
            if (!IsHaveBuff) return;
            UIViewManager.Instance.OpenWindow(UIViewID.BuffDetailView, true);
        }

        protected override void OnClose()
        {
            // The base close runs first, then the goods icon widget cache in GoodsIconManager is
            // cleared.
            base.OnClose();
            GoodsIconManager.Instance.ClearCacheWidget();
        }

        public override string RootPanelName()
        {
            return "CanvasPanel_0";
        }

        /// <summary>
        /// Linear map of CurrentPercent from the band min..max onto minPos..maxPos, with no
        /// clamping; e.g. GetPos(0.03, 0.45, -66, -87, 0.24) = 0.5 * (-21) + (-66) = -76.5. Callers
        /// pass values inside the band, and min must differ from max.
        /// </summary>
        private float GetPos(float min,float max,float minPos,float maxPos,float CurrentPercent)
        {
            return (CurrentPercent - min) / (max - min) * (maxPos- minPos) + minPos ;
        }
        
        protected override void OnUpdate()
        {
            // Until role data exists nothing runs, including the roll view and tween updates.
            if (Global.Data == null || Global.Data.roleData == null) return;

            if (Global.Data.roleData.MaxLifeV > 0)
            {
                // The double division runs before narrowing to float, and the enclosing test keeps
                // MaxLifeV above 0.
                float percentage = (float)((double)Global.Data.roleData.LifeV / Global.Data.roleData.MaxLifeV);
                mTargetLifePercentage = ZalbeRia.Mathf.Lerp(mTargetLifePercentage, percentage, 0.03f);
                // The lerped value is replaced by the current ratio whenever the two differ by
                // less than 1 either way; e.g. a target of 0.2 and a ratio of 0.9 lerp to 0.221,
                // the gap is -0.679, so the target becomes 0.9.
                if (mTargetLifePercentage - percentage < 1 && mTargetLifePercentage - percentage > -1) mTargetLifePercentage = percentage;

                float offset = mTargetLifePercentage - mLastLifePercentage;

                // A write needs a change larger than 0.01 from the last written fill and the 80 ms
                // interval to have passed; e.g. going from 0.50 to 0.505 writes nothing, while
                // going from 0.50 to 0.52 writes once the time allows.
                if ((offset > 0.01f || offset < -0.01f) && Time.milliseconds > mNextUpdateLifeBarTime)
                {
                    mNextUpdateLifeBarTime = Time.milliseconds + 80;
                    mLastLifePercentage = mTargetLifePercentage;
                    BloodBallL.SetMaterialProperty("PR", mLastLifePercentage);
                    BloodBallA.SetMaterialProperty("PR", mLastLifePercentage);
                    // The Pos_Life marker follows the fill through three bands, each mapped
                    // linearly by GetPos; e.g. 0.24 is halfway through 0.03 to 0.45 and gives
                    // position (-76.5, 7.25), while below 0.03 or from 0.95 up the marker is
                    // hidden.
                    if (mLastLifePercentage >= 0.03f && mLastLifePercentage < 0.45f)
                    {                            
                        Pos_Life.slotPosition = new Vector2(GetPos(0.03f, 0.45f, -66f, -87f, mLastLifePercentage), GetPos(0.03f, 0.45f, 26.5f, -12f, mLastLifePercentage));
                        Pos_Life.slotSize = new Vector2(60, 34);
                        Pos_Life.SetVisibility(true, false, false);
                    }
                    else if (mLastLifePercentage >= 0.45f && mLastLifePercentage < 0.83f)
                    {
                        Pos_Life.slotPosition = new Vector2(GetPos(0.45f, 0.83f, -87f, -90f, mLastLifePercentage), GetPos(0.45f, 0.83f, -12f, -47f, mLastLifePercentage));
                        Pos_Life.slotSize = new Vector2(60, 34);
                        Pos_Life.SetVisibility(true, false, false);
                    }
                    else if (mLastLifePercentage >= 0.83f && mLastLifePercentage < 0.95f)
                    {
                        Pos_Life.slotPosition = new Vector2(GetPos(0.83f, 0.95f, -90f, -95f, mLastLifePercentage), GetPos(0.83f, 0.95f, -47f, -58f, mLastLifePercentage));
                        // In the top band the marker width also narrows from 60 to 24; e.g. 0.89
                        // gives 42.
                        Pos_Life.slotSize = new Vector2(GetPos(0.83f, 0.95f, 60, 24, mLastLifePercentage), 34);
                        Pos_Life.SetVisibility(true, false, false);
                    }
                    else
                    {
                        Pos_Life.SetVisibility(false, false, false);
                    }
                }
            }
            if (Global.Data.roleData.MaxMagicV > 0)
            {
                // Same easing and throttling as life, feeding the "PL" property; the magic marker
                // bands mirror the life bands with positive x offsets.
                float percentage = (float)((double)Global.Data.roleData.MagicV / Global.Data.roleData.MaxMagicV);
                mTargetMagicPercentage = ZalbeRia.Mathf.Lerp(mTargetMagicPercentage, percentage, 0.03f);
                if (mTargetMagicPercentage - percentage < 1 && mTargetMagicPercentage - percentage > -1) mTargetMagicPercentage = percentage;

                //设置魔法条（蓝条）
                float offset = mTargetMagicPercentage - mLastMagicPercentage;
                if ((offset > 0.01f || offset < -0.01f) && Time.milliseconds > mNextUpdateMagicBarTime)
                {
                    mNextUpdateMagicBarTime = Time.milliseconds + 80;
                    mLastMagicPercentage = mTargetMagicPercentage;
                    BloodBallL.SetMaterialProperty("PL", mLastMagicPercentage);
                    BloodBallA.SetMaterialProperty("PL", mLastMagicPercentage);
                    if (mLastMagicPercentage >= 0.03f && mLastMagicPercentage < 0.45f)
                    {

                        Pos_Magic.slotPosition = new Vector2(GetPos(0.03f, 0.45f, 66, 87, mLastMagicPercentage), GetPos(0.03f, 0.45f, 26f, -12f, mLastMagicPercentage));
                        Pos_Magic.slotSize = new Vector2(60, 34);
                        Pos_Magic.SetVisibility(true, false, false);
                    }
                    else if (mLastMagicPercentage >= 0.45f && mLastMagicPercentage < 0.83f)
                    {
                        Pos_Magic.slotPosition = new Vector2(GetPos(0.45f, 0.83f, 87, 90, mLastMagicPercentage), GetPos(0.45f, 0.83f, -12f, -47f, mLastMagicPercentage));
                        Pos_Magic.slotSize = new Vector2(60, 34);
                        Pos_Magic.SetVisibility(true, false, false);
                    }
                    else if (mLastMagicPercentage >= 0.83f && mLastMagicPercentage < 0.95f)
                    {
                        Pos_Magic.slotPosition = new Vector2(GetPos(0.83f, 0.95f, 90, 95, mLastMagicPercentage), GetPos(0.83f, 0.95f, -47f, -58f, mLastMagicPercentage));
                        Pos_Magic.slotSize = new Vector2(GetPos(0.83f, 0.95f, 60, 24, mLastMagicPercentage), 34);
                        Pos_Magic.SetVisibility(true, false, false);
                    }
                    else
                    {
                        Pos_Magic.SetVisibility(false, false, false);
                    }
                }
            }

            if (mHasLifeChangeEvent)
            {
                mHasLifeChangeEvent = false;
                // Computed as a double; e.g. LifeV 30 of MaxLifeV 200 gives 0.15 and state 3,
                // while a MaxLifeV of 0 gives infinity or NaN, neither below 0.2, so the state
                // becomes 0.
                var percentage = (double)Global.Data.roleData.LifeV / Global.Data.roleData.MaxLifeV;
                int state = 0;
                if (percentage < 0.2f)
                    state = 3;

                // Panels change only on a state transition, and each applied state also closes the
                // BinSi full-screen effect.
                if (state != mLifeUIState)
                {
                    mLifeUIState = state;
                    switch (mLifeUIState)
                    {
                        case 0:
                            LowBlood.SetVisibility(false, false, false);
                            HenLowB.SetVisibility(false, false, false);
                            FullScreenEffectView.Close(FullScreenEffectTypes.BinSi);
                            break;
                        case 3:
                            LowBlood.SetVisibility(true, false, false);
                            HenLowB.SetVisibility(true, false, false);
                            FullScreenEffectView.Close(FullScreenEffectTypes.BinSi);
                            break;
                        case 2:
                            LowBlood.SetVisibility(true, false, false);
                            HenLowB.SetVisibility(true, false, false);
                            FullScreenEffectView.Close(FullScreenEffectTypes.BinSi);
                            break;
                        case 1:
                            LowBlood.SetVisibility(true, false, false);
                            HenLowB.SetVisibility(false, false, false);
                            FullScreenEffectView.Close(FullScreenEffectTypes.BinSi);
                            break;
                    }
                }
            }
            if (mHasCheckMedecineEvent && Time.milliseconds > mNextUpdateMedicineRedDotTime)
            {
                // The next check is pushed one second ahead and the flag is cleared, so at most
                // one red-dot evaluation runs per second.
                mNextUpdateMedicineRedDotTime = Time.milliseconds + 1000;
                mHasCheckMedecineEvent = false;
                RedDotMain.SetRedDotActive(RedDotId.NeedAutoBuyMedicine, NeedSetAutoBuyMedicine());
            }

			if (mRollNumberView != null)
				mRollNumberView.OnUpdate();
            OnUpdateTween();
        }
        
        public void SystemOpenMsg(EventObject obj)
        {
            
            // Param[0] is read as a List<int> of system IDs; anything else, or a list without
            // TransferCareer, leaves the icon as it is.
            DefaultEventObject evt = obj as DefaultEventObject;
            if(evt != null)
            {
                if(evt.Param != null && evt.Param.Length > 0)
                {
                    List<int> IDList = evt.Param[0] as List<int>;
                    if(IDList != null)
                    {
                        if(IDList.Contains((int)SystemOpenID.TransferCareer))
                        {
                            UpdateTransferIcon();
                        }
                    }
                }
            }
        }
        protected override void OnVisible()
        {
            // Re-reads the icon from the role's current SchoolID each time the view becomes
            // visible.
            UpdateTransferIcon();
        }
        /// <summary>
        /// Looks up the SchoolupVO for the role's SchoolID and, when found, sets the icon sprite,
        /// shows mICONLG with that icon as its "TEX_WL_Mask" texture only while TransferCareer is
        /// open, and shows the rank image only when RankIcon is non-empty; an unknown SchoolID
        /// leaves all three untouched.
        /// </summary>
        public void UpdateTransferIcon()
        {
            if(m_TransferSystemIcon != null)
            {
                SchoolupVO scholVo = SchoolupVO.GetSchoolupVOById(Global.Data.roleData.SchoolID);
                if(scholVo != null)
                {
                    m_TransferSystemIcon.SetSprite(scholVo.MainUIBottomIcon,true,true);
                    if(SystemOpen.IsGongNengOpend(SystemOpenID.TransferCareer))
                    {
                        mICONLG.SetVisibility(true, false, false);
                        mICONLG.SetMaterialTexture2("TEX_WL_Mask",scholVo.MainUIBottomIcon);
                    }
                    else
                    {
                        mICONLG.SetVisibility(false, false, false);
                    }
                    bool hasTransferLevel = scholVo.RankIcon != null && scholVo.RankIcon != "";
                    m_TMImage_Lv.SetVisibility(hasTransferLevel,false,false);
                    if(hasTransferLevel)
                    {
                        m_TMImage_Lv.SetSprite(scholVo.RankIcon,true,true);
                    }
                }
            }
        }

        public void onClickOpenTransfer()
        {
            // Game modes that block the TransferCareer system swallow the click before any other
            // check runs.
            if (IsNoResponse())
            {
                return;
            }
            // The window opens only when the system is open and the role is not already in a
            // transfer scene.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.TransferCareer, true))
            {
                if (!TransferCareerModuleHotfixGameInterface.CurrentIsTransferScene(true))
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.TransferCareer, true);
                }
            }
        }

        /// <summary>
        /// Handler for CheckTransferCareerMainUIEffect and EveryDayFiveRefresh; the event payload
        /// is not read.
        /// </summary>
        public void OnCheckTransferCareerMainUIEffectEvent(EventObject obj)
        {
            updateTransferProgressUI();
        }
        /// <summary>
        /// Does nothing while TransferCareer is closed, which leaves the panels as last set;
        /// otherwise it refreshes the mask icon and the progress text, e.g. "3/5" with both numbers
        /// formatted by Global.ToString_Region, then picks the hint panels.
        /// </summary>
        public void updateTransferProgressUI()
        {
            if(SystemOpen.IsGongNengOpend(SystemOpenID.TransferCareer))
            {
                if(mICONLG != null)
                {
                    mICONLG.SetVisibility(true,false,false);
                    SchoolupVO scholVo = SchoolupVO.GetSchoolupVOById(Global.Data.roleData.SchoolID);
                    if(scholVo != null)
                    {
                        mICONLG.SetMaterialTexture2("TEX_WL_Mask",scholVo.MainUIBottomIcon);
                    }
                }
                
                bool haveTask = TransferCareerModuleHotfixGameInterface.CurrentRoleIsHaveTransferTask();
                mZhuanZhiTiShi.SetVisibility(haveTask);
                if(haveTask)
                {
                    int currProgress = TransferCareerModuleHotfixGameInterface.CurrentProgress();
                    int size = TransferCareerModuleHotfixGameInterface.TotalProgressSize();
                    mZhuanZhiTiShi.text = string.Format("{0}/{1}",Global.ToString_Region(currProgress),Global.ToString_Region(size));
                }
                
                // A null notify record is replaced by a fresh SchoolUpNotify, so the flag reads
                // below need no null test.
                var schoolUpNotifyData = TransferCareerModuleHotfixGameInterface.SchoolupNotifyData();
                if(schoolUpNotifyData == null)
                {
                    schoolUpNotifyData = new SchoolUpNotify();
                }
                bool isCanTranferToday = TransferCareerModuleHotfixGameInterface.IsCanTranferToday();
                
                // Branch order sets priority: finished-all with a transfer allowed today shows One
                // and All; otherwise an award flag shows One alone; otherwise finished-all without
                // a transfer today shows No; otherwise only Tishi may show. E.g.
                // finishedAllItemFlag 1 and canAwardFlag 1 with no transfer today takes the second
                // branch. The single & evaluates both operands, which are plain values here, so it
                // gives the same result as &&.
                if(schoolUpNotifyData.finishedAllItemFlag > 0 & isCanTranferToday)
                {
                    mPanel_TransferOne.SetVisibility(true);
                    mPanel_TransferAll.SetVisibility(true);
                    mPanel_TransferNo.SetVisibility(false);
                    mPanel_TransferTishi.SetVisibility(false);
                }
                else if(schoolUpNotifyData.canAwardFlag > 0 )
                {
                    mPanel_TransferOne.SetVisibility(true);
                    mPanel_TransferAll.SetVisibility(false);
                    mPanel_TransferNo.SetVisibility(false);
                    mPanel_TransferTishi.SetVisibility(false);
                }
                else if(schoolUpNotifyData.finishedAllItemFlag > 0 && !isCanTranferToday)
                {
                    mPanel_TransferOne.SetVisibility(false);
                    mPanel_TransferAll.SetVisibility(false);
                    mPanel_TransferNo.SetVisibility(true);
                    mPanel_TransferTishi.SetVisibility(false);
                }
                else
                {
                    bool isColione = TransferCareerModuleHotfixGameInterface.IsNotOpenTransferUIThisLogin();
                    mPanel_TransferOne.SetVisibility(false);
                    mPanel_TransferAll.SetVisibility(false);
                    mPanel_TransferNo.SetVisibility(false);
                    // Tishi shows when there is a transfer task or when
                    // IsNotOpenTransferUIThisLogin returns true.
                    mPanel_TransferTishi.SetVisibility(haveTask || isColione);
                }
            }
            
        }
        /// <summary>
        /// Like the other transfer handlers, it recomputes from current data and does not read the
        /// payload.
        /// </summary>
        public void OnUpdateRoleIshaveTransferTaskEvent(EventObject obj)
        {
            updateTransferProgressUI();
        }
        public void OnUpdateTransferProgresEvent(EventObject obj)
        {
            updateTransferProgressUI();
        }
        
        
        /// <summary>
        /// Param[0] must be a boxed bool: true hides PKCanvas and false sets it to
        /// SelfHitTestInvisible, the same as BossRankChange2.
        /// </summary>
        public void BossRankChange(EventObject obj)
        {
            DefaultEventObject evt = obj as DefaultEventObject;
            if ((bool) evt.Param[0])
            {
                PKCanvas.Visibility = UIVisibility.Hidden;
            }
            else
            {
                PKCanvas.Visibility = UIVisibility.SelfHitTestInvisible;
            }
        }

        /// <summary>
        /// Bound to BossRankChange2 in OnOpen; it overrides the ShouldHidePKCanvas choice made at
        /// open or scene switch until the next scene switch.
        /// </summary>
        public void BossRankChange2(EventObject obj)
        {
            DefaultEventObject evt = obj as DefaultEventObject;
            if ((bool) evt.Param[0])
            {
                PKCanvas.Visibility = UIVisibility.Hidden;
            }
            else
            {
                PKCanvas.Visibility = UIVisibility.SelfHitTestInvisible;
            }
        }

        /// <summary>
        /// True when GameModeBehaviour.CantOpenTransferSystem reports the transfer system blocked;
        /// onClickOpenTransfer checks this first.
        /// </summary>
        public bool IsNoResponse()
        {
            if (GameModeBehaviour.CantOpenTransferSystem())
                return true;
            return false;
        }
    }
}
