/*
 * Reacts to leader-state and game events by updating the main joystick HUD, and updates timed HUD
 * elements when polled. Most handlers take an EventObject, cast it to DefaultEventObject and read
 * their payload from Param. Flags from the payload or from Leader decide which ride, fly and jump
 * buttons are enabled, the legion carry progress bar, the auto-fight and pick-up buttons, and the
 * skill bars. Polled methods compare Time.milliseconds or Time.deltaTime against stored deadlines
 * or targets. The experience bar works in three steps: InitBottomInfo caches widgets and registers
 * handlers, SetRoleExp computes a target fill (above 1 means several full sweeps), and
 * UpdateExpBar animates PRB_RoleExp toward that target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using Server.Data;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public partial class JoystickUIView : UIView
    {
        #region 刷新物品绑定装备使用状态
        /// <summary>
        /// Queues InitGoodUse as a frame event instead of running it inline. The parameter is
        /// optional, so this serves both as an event handler and as a direct call.
        /// </summary>
        public void UpdateGoodsData(EventObject obj = null)
        {
            EventFrameManager.AddFrameEvent(InitGoodUse);
        }

        public void OnCheckRedDotFromGoodsEvent(EventObject obj)
        {
            UtilityFunctions.OnUpdateCheckRedDotForGoods();
        }

        public void OnCheckRedDotFromMoneyEvent(EventObject obj)
        {
            UtilityFunctions.CheckRedDotForCoins();
        }
        #endregion


        public void OnLevelUp(EventObject obj)
        {
            // The saved role value defaults to 0 when absent, so the MianYuYin window can open on
            // any level-up until something stores a non-zero value under this key.
            if (ZalbeRia.RoleSaveData.GetInt("UIViewID.MianYuYin", 0) == 0)
            {
                int mianYuYinCivil = UnifiedConfig.SpecialPara.GetIntData("LevelShow");
                if (Global.Data.roleData.Level >= mianYuYinCivil)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.MianYuYin);
                }
            }

            // IsOpenYaoJi latches to true, so InitGoodUse runs here only on the first level-up
            // that reaches MinLevelShouDong. Later level-ups skip this block.
            if (!IsOpenYaoJi && Global.Data.roleData.Level >= UnifiedConfig.SpecialPara.GetIntData("MinLevelShouDong"))
            {
                IsOpenYaoJi = true;
                InitGoodUse();
            }
        }

        public void OnClickReturnButton()
        {
            JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
        }

        #region 摄像机功能按钮
        public void OnClickCamPanelToggle()
        {
            // Toggles the camera panel. When shown, the panel is SelfHitTestInvisible and the
            // spread arrow is rotated 180 degrees; when hidden, the arrow goes back to 0.
            mShowCamPanel = !mShowCamPanel;

            mCamFunctionPanel.Visibility = mShowCamPanel ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            TMImage_Spread.angle = mShowCamPanel ? 180 : 0;
        }
        #endregion

        #region 地图特殊区域控制
        public void LeaderInSafeRegionChange(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;

            // The jump button is refreshed only on Atlantis-type maps, while the skill panel is
            // refreshed on every safe-region change.
            if (ChangeMapModule.IsAtlantisActionType)
            {
                UpdateJumpButtonState();
            }
            SkillPanelUpdate(true);
        }

        public void LeaderInWaterChange(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;

            bool isInWater = false;
            bool isInDoor = false;

            // Param[0] wins when present, and it must be a boxed bool or the cast throws. Without
            // a payload the flag falls back to Leader.IsInWaterRegion, and with no Leader it stays
            // false.
            if (eventObject != null && eventObject.Param != null && eventObject.Param.Length > 0)
                isInWater = (bool)eventObject.Param[0];
            else if (Leader != null)
                isInWater = Leader.IsInWaterRegion;

            if (Leader != null)
                isInDoor = Leader.IsInDoor;

            // The map config is dereferenced without a check, so the current MapCode must have a
            // SettingMapVO entry. Riding is allowed only when IfRideG is set and the leader is
            // neither in water nor indoors. For example, a rideable map with Param[0] true
            // disables RideButton.
            bool ridable = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode).IfRideG;
            RideButton.enabled = ridable && !isInWater && !isInDoor;

            UpdateJumpButtonState();
        }

        public void LeaderInHouseChange(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;

            bool isInDoor = false;
            bool isInWater = false;

            // Mirrors LeaderInWaterChange with the roles swapped: the indoor flag comes from the
            // payload or Leader.IsDoor, and the water flag is read from Leader.IsInWater.
            if (eventObject != null && eventObject.Param != null && eventObject.Param.Length > 0)
                isInDoor = (bool)eventObject.Param[0];
            else if (Leader != null)
                isInDoor = Leader.IsInDoor;

            if (Leader != null)
                isInWater = Leader.IsInWater;

            bool ridable = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode).IfRideG;
            RideButton.enabled = ridable && !isInDoor && !isInWater;
            // FlyButton is touched only after WingFly is open. Otherwise its enabled state is left
            // as it was.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.WingFly))
                FlyButton.enabled = !isInDoor;

            UpdateJumpButtonState();
        }
        #endregion

        #region 地图区域划分变化
        public void LeaderGrideChange(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;

            SkillPanelUpdate(true);

            // Leader is dereferenced without a null check, so this handler expects a leader to
            // exist. Entering guarding closes the interaction wheel through CloseJiaoHuPanel.
            if (Leader.IsGuarding)
            {
                CloseJiaoHuPanel();
            }
        }
        #endregion


        #region 军团运镖
        public void LegionCarryStartRob(EventObject obj)
        {
            Debug.LogError("citan2 LegionCarryStartRob");
            DefaultEventObject eventObject = obj as DefaultEventObject;
            // Param[0] selects the mode and Param[1] is the duration in seconds. Any doType other
            // than 1 or 2 sets neither flag, so the node is shown below but UpdateLegionCarry will
            // neither advance nor hide it.
            int doType = (int)eventObject.Param[0];    //1=抢镖 2=换镖
            if (doType == 1)
            {
                IsLegionCarryRobbing = true;
                mTxtLegionCarry.text = Global.GetLang("GetIntelligence");
            }
            else if (doType == 2)
            {
                IsLegionCarryTransition = true;
                mTxtLegionCarry.text = Global.GetLang("ChangeIntelligence");
            }

            int lastTime = (int)eventObject.Param[1];

            mLegionCarryStartTime = Time.milliseconds;
            // The deadline is the start time plus the duration in milliseconds. For example,
            // lastTime 10 at Time.milliseconds 50000 gives a finish time of 60000.
            mLegionCarryFinishTime = Time.milliseconds + lastTime * 1000;

            mNodeLegionCarry.SetVisibility(true);
        }

        public void LegionCarryFinishRob(EventObject obj)
        {
            Debug.LogError("citan2 LegionCarryFinishRob");
            // Clearing both flags stops UpdateLegionCarry from sending its finish notification,
            // which covers an end that arrives as an event before the local deadline.
            IsLegionCarryRobbing = false;
            IsLegionCarryTransition = false;

            mNodeLegionCarry.SetVisibility(false);
        }

        public void UpdateLegionCarry()
        {
            if (IsLegionCarryRobbing)
            {
                // The fill fraction is elapsed time over total time. With start 50000, finish
                // 60000 and now 55000, the bar reads 0.5.
                mBarLegionCarry.value = (Time.milliseconds - mLegionCarryStartTime) / (float)(mLegionCarryFinishTime - mLegionCarryStartTime);

                if (Time.milliseconds >= mLegionCarryFinishTime)
                {
                    // The flag is cleared in the same call, so the finish notification is sent
                    // only once per operation. Robbing is checked first, so if both flags are set,
                    // only robbing advances.
                    LegionCarryInterface.NotifyFinishRob();
                    IsLegionCarryRobbing = false;

                    mNodeLegionCarry.SetVisibility(false);
                }
            }
            else if (IsLegionCarryTransition)
            {
                mBarLegionCarry.value = (Time.milliseconds - mLegionCarryStartTime) / (float)(mLegionCarryFinishTime - mLegionCarryStartTime);

                if (Time.milliseconds >= mLegionCarryFinishTime)
                {
                    LegionCarryInterface.NotifyFinishTransition();
                    IsLegionCarryTransition = false;

                    mNodeLegionCarry.SetVisibility(false);
                }
            }
        }
        #endregion

        #region 花瓶百花
        public void CloseJiaoHuPanel()
        {
            // Returns early when the JiaoHuDongZuo window is not open, so nothing below runs in
            // that case.
            JiaoHuDongZuoView jiaoHuDongZuoView = UIViewManager.Instance.FindWindow(UIViewID.JiaoHuDongZuo) as JiaoHuDongZuoView;
            if (null == jiaoHuDongZuoView)
            {
                return;
            }
            HuDongAnimModule huDongAnimModule = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
            // In EditAlways mode with pending changes, CanUseActionsFirstTen is rebuilt element by
            // element from oldFirstTen. This discards the unsaved edits before the panel closes.
            if (jiaoHuDongZuoView != null && jiaoHuDongZuoView.CurOpType == OpType.EditAlways && huDongAnimModule.GetHasChange())
            {
                huDongAnimModule.CanUseActionsFirstTen.Clear();
                for (int i = 0; i < huDongAnimModule.oldFirstTen.Count; i++)
                {
                    huDongAnimModule.CanUseActionsFirstTen.Add(huDongAnimModule.oldFirstTen[i]);
                }
            }

            mBtn_DongZuo.SetVisibility(true, false, true);
            mTMButton_Close.SetVisibility(false, false, true);

            // The action button is shown but HitTestInvisible during the 0.4 s collapse animation.
            // The delayed callback closes the window and only then makes the button Visible, which
            // blocks clicks while the window is closing.
            mBtn_DongZuo.Visibility = UIVisibility.HitTestInvisible;

            UIViewManager.Instance.CloseWindow(UIViewID.BianJiXianHua);
            if (jiaoHuDongZuoView != null)
            {
                jiaoHuDongZuoView.MainWindow.PrefabStopUMGAnimationByName("lunpanZhanKai");
                jiaoHuDongZuoView.MainWindow.PlayUMGAnimationByName("lunpanShouHui");

                UIHelper.DelayInvoke(0.4f, (object s, EventArgs e) =>
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.JiaoHuDongZuo);
                    mBtn_DongZuo.Visibility = UIVisibility.Visible;
                });
            }
        }
        #endregion

        #region 落兰圣宴
        /// <summary>
        /// 落兰圣宴活动VO。
        /// </summary>
        public ActivityVO LLSYVO
        {
            get
            {
                // Lazy lookup that is cached once a non-null VO is found. If the lookup returns
                // null, it is retried on every access.
                if (null == mLLSYVO)
                    mLLSYVO = ActivityVO.GetActivityVOByActivityID(ActivityId.LuoLanShengYan);

                return mLLSYVO;
            }
        }
        public void UpdateLuoLanShengYan()
        {
            // Returns unless the LLSY panel is currently flagged as shown.
            if (CurShow_LuoLanShengYan == false)
                return;

            // Works on two cadences. A full check every 1000 ms resets both deadlines, and once
            // 120 ms have passed since that check the else branch refreshes the text on every
            // call. For example, a check at 10000 sets 11000 and 10120: a call at 10050 does
            // nothing, and calls from 10121 to 11000 each rewrite the countdown.
            if (Time.milliseconds > NextCheckShengYanTime)
            {
                NextCheckShengYanTime = Time.milliseconds + 1000;
                NextCheckShengYanTimeDetail = Time.milliseconds + 120;
                int remainTime = LLSYVO.GetActivityRemainTime();
                mLLSY_Des.text = UIHelper.FormatString("LLSY_Text5", UIHelper.FormatDHMS4(remainTime, "-"));
            }
            else if (Time.milliseconds > NextCheckShengYanTimeDetail)
            {
                int remainTime = LLSYVO.GetActivityRemainTime();
                mLLSY_Des.text = UIHelper.FormatString("LLSY_Text5", UIHelper.FormatDHMS4(remainTime, "-"));
            }
        }
        #endregion

        public void ShowChangeMapName(string name = null)
        {
            // Clears the container and disposes both pending timers first. This keeps the previous
            // banner's 5-second removal from firing against the banner added below.
            VerticalBox_181.ClearChildren();
            if (dispatcherTimerArea2 != null)
            {
                dispatcherTimerArea2.Dispose();
                dispatcherTimerArea2 = null;
            }

            if (dispatcherTimerArea1 != null)
            {
                dispatcherTimerArea1.Dispose();
                dispatcherTimerArea1 = null;
            }

            PrefabWidget changeMapName = PrefabWidget.LoadUI("/Game/UI/MainUI/ChangeMapName");

            VerticalBox_181.AddChildToVerticalBox(changeMapName, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);

            TextBlock TextBlock_1 = changeMapName.GetWidgetByName("TextBlock_1") as TextBlock;
            TMImage TMImage_Left = changeMapName.GetWidgetByName("TMImage_Left") as TMImage;
            TMImage TMImage_Right = changeMapName.GetWidgetByName("TMImage_Right") as TMImage;
            TextBlock Text_ChangeMapName = changeMapName.GetWidgetByName("Text_ChangeMapName") as TextBlock;
            TMImage _TMImage_MiddleP = changeMapName.GetWidgetByName("_TMImage_MiddleP") as TMImage;


            if (Global.Data != null && Global.Data.roleData != null)
            {
                SettingMapVO data = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                // A town map (MapType 0) hides the title decorations while the leader is in a safe
                // region. leader is dereferenced in that check, so a scene leader must exist
                // whenever the map data is found.
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                //城镇区域的安全区域不显示地图名称
                if (data != null && data.MapType == 0 && leader.IsInSafeRegion)
                {
                    TextBlock_1.SetVisibility(false);
                    TMImage_Left.SetVisibility(false);
                    TMImage_Right.SetVisibility(false);
                }
                else
                {
                    TextBlock_1.SetVisibility(true);
                    TMImage_Left.SetVisibility(true);
                    TMImage_Right.SetVisibility(true);
                }
                if (data != null)
                {
                    // A null or empty name falls back to the map's localized configured name.
                    // Otherwise the caller's text replaces it, while the icon always comes from
                    // the map config.
                    if (string.IsNullOrEmpty(name))
                    {
                        Text_ChangeMapName.text = data.GetName_Language();
                    }
                    else
                    {
                        Text_ChangeMapName.text = name;
                    }

                    _TMImage_MiddleP.spriteName = data.Icon;
                }
            }

            changeMapName.PlayUMGAnimationByName("ChangeMapAnim2222");
            // The box was cleared before this banner was added, so index 0 refers to it unless
            // another child was added in the meantime. Only dispatcherTimerArea1 is reassigned
            // here.
            dispatcherTimerArea1 = UIHelper.DelayInvoke(5.0f, (object s, EventArgs e) =>
            {
                VerticalBox_181.RemoveChildAt(0);
            });

            ModuleManager.Instance.GetUILogic<LeaderAreaModule>().CheckMapArea();
        }

        #region 自动战斗
        public void AutoFight()
        {
            // 生命大于0才能触发自动战斗
            if (Global.Data.roleData.LifeV <= 0)
            {
                return;
            }

            // 功能未开放
            if (SystemOpen.IsGongNengOpend(SystemOpenID.AutoFight, true) == false)
                return;

            // The local Fighting flag decides the direction of the toggle: start when it is false,
            // cancel when it is true.
            if (GameInstance.LocalData.AutoFightData.Fighting == false)
            {
                LeaderSprite LeaderSprite = GameInstance.Game.GameScene.Leader;
                if (LeaderSprite == null)
                    return;

                //如果在地面上
                if (LeaderSprite.RoleAction.IsOnGround)
                {
                    UIEventCenter.Instance.Execute(EventType.OnPlayerManualSwitchAutoFight, true);
                    GameInstance.Game.GameScene.StartAutoFight();
                }
                else//不在地面上
                {
                    //先下坐骑或者关闭翅膀，再进入自动战斗
                    GameInstance.Game.GameScene.Leader.ToggleFlyState(false, () =>
                    {
                        UIEventCenter.Instance.Execute(EventType.OnPlayerManualSwitchAutoFight, true);
                        GameInstance.Game.GameScene.StartAutoFight();
                    });
                }
            }
            else
            {
                // Stopping broadcasts the manual switch as false and sets IsCancelWaitingAttack
                // before CancelAutoFight is called.
                UIEventCenter.Instance.Execute(EventType.OnPlayerManualSwitchAutoFight, false);
                GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;

                GameInstance.Game.GameScene.CancelAutoFight();
            }
        }
        #endregion

        #region 自动战斗图层显隐
        public void AutoFightVisible(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            // Param[0] must be a boxed bool. Both panels get the same visibility, and the second
            // panel is touched only when it exists.
            bool visible = (bool)eventObject.Param[0];
            if (AutoFightPanel)
            {
                AutoFightPanel.SetVisibility(visible);
            }
            if(AutoFightPanel2) AutoFightPanel2.SetVisibility(visible);
        }
        #endregion

        #region 刷新自动战斗按钮
        public void RefreshAutoFightButton(EventObject obj)
        {
            // Both buttons are reset to the same sprite on every call, whatever the state.
            mTMButton_AutoFight.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_Guaji1_png");
            if (mTMButton_AutoFight2) mTMButton_AutoFight2.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_Guaji1_png");


            DefaultEventObject eventObject = obj as DefaultEventObject;
            bool realState = (bool)eventObject.Param[0];

            // The button shows as active when either the local Fighting flag or the event's state
            // is true. For example, Fighting false with Param[0] true still plays the loop effect
            // and shows "ZD2".
            if (GameInstance.LocalData.AutoFightData.Fighting || realState)
            {
                mCanvas_AutoFightEffect.SetVisibility(true);
                mCanvas_AutoFightEffect.PlayUMGAnimationByName("LOOPAnimation");
                mTxt_ZiDong.text = Global.GetLang("ZD2");

                if (mCanvas_AutoFightEffect2) mCanvas_AutoFightEffect2.SetVisibility(true);
                if (mCanvas_AutoFightEffect2) mCanvas_AutoFightEffect2.PlayUMGAnimationByName("LOOPAnimation");
                if (mTxt_ZiDong2) mTxt_ZiDong2.text = Global.GetLang("ZD2");

            }
            else
            {
                mCanvas_AutoFightEffect.SetVisibility(false);
                mTxt_ZiDong.text = Global.GetLang("ZD1");

                if (mCanvas_AutoFightEffect2) mCanvas_AutoFightEffect2.SetVisibility(false);
                if (mTxt_ZiDong2) mTxt_ZiDong2.text = Global.GetLang("ZD1");
            }
        }
        #endregion

        #region 自动拾取
        public void OnClickPickUp()
        {
        }
        public void RefreshPickUpButton(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            bool isAutoPickUp = (bool)eventObject.Param[0];

            if (mTMButton_PickUp)
            {
                // When auto pick-up is off, the button is Collapsed rather than Hidden.
                mTMButton_PickUp.Visibility = isAutoPickUp ? UIVisibility.Visible : UIVisibility.Collapsed;
            }
        }
        #endregion

        #region 主角状态
        public void InitBottomInfo()
        {
            //电量
            PRB_PhonePower = mMainWindow.GetWidgetByName("TMProgressBar_Power") as ProgressBar;

            //经验
            PRB_RoleExp = mMainWindow.GetWidgetByName("ProgressBar_Exp") as ProgressBar;

            Panel_ExpBarEnd = mMainWindow.GetWidgetByName("CanvasPanel_ExpBarEnd") as CanvasPanel;

            TB_RoleLevel = mMainWindow.GetWidgetByName("Text_Level") as TMTextBlock;//等级
            mRichTextBlock_ZhuanNum = mMainWindow.GetWidgetByName("RichTextBlock_Zhuan") as RichTextBlock;


            mGMButton = mMainWindow.GetWidgetByName("_GMButton") as TMButton;
            // GM visibility is decided once, here, from GMAuth > 0. The click handler opens the GM
            // window.
            mGMButton.SetVisibility(Global.Data.roleData != null && Global.Data.roleData.GMAuth > 0, false, true);
            mGMButton.OnClick = () =>
            {
                UIViewManager.Instance.OpenWindow(UIViewID.GM);
            };


            Text_EXP = mMainWindow.GetWidgetByName("Text_EXP") as TMTextBlock;
            Text_EXP_1 = mMainWindow.GetWidgetByName("Text_EXP_1") as TMTextBlock;
            Text_EXP_2 = mMainWindow.GetWidgetByName("Text_EXP_2") as TMTextBlock;
            // Both secondary texts start hidden. SetRoleLevel and SetRoleExp still write
            // Text_EXP_2.
            Text_EXP_1.SetVisibility(false);
            Text_EXP_2.SetVisibility(false);

            TB_PingValue = mMainWindow.GetWidgetByName("Text_Ping") as TextBlock;
            TB_TimeNow = mMainWindow.GetWidgetByName("Text_Time") as TMTextBlock;//当前时间

            //监听系统开放协议
            RegisterUIEvent(EventType.SystemOpenMsg, SystemOpenMsg);

            //监听等级改变
            RegisterUIEvent(EventType.LevelUp, SetRoleLevel);
            // LevelUp and RoleAddExperience keep the level and experience texts current after this
            // first call.
            RegisterUIEvent(EventType.RoleAddExperience, SetRoleExp);

            mExpBarStartLevel = Global.Data.roleData.Level;
            // SetRoleLevel runs before SetRoleExp because SetRoleExp writes TB_RoleLevel from
            // LevelString, which SetRoleLevel assigns.
            SetRoleLevel(null);
            SetRoleExp(null);

            // Starting the animation value at the computed target makes UpdateExpBar return early
            // until experience or level changes, so the bar does not sweep when the window opens.
            mExpBarStartValue = mExpBarCurrentValue;
            PRB_RoleExp.value = mExpBarCurrentValue;

            SetRoleExpBarEndPos();
        }

        //设置等级
        public void SetRoleLevel(EventObject obj)
        {
            // LevelString holds the integer level. A positive ZhuanId shows the rich text: ids at
            // or above ZhuanZhiLimit use GetZhuanZhiNum with "SchoolUpLevel3", and lower ids use
            // vo.ZhuanStr with "LevelShow_Zhuan". Text_EXP shows the ExpString from the last
            // SetRoleExp run.
            LevelString = Global.Data.roleData.Level;
            if (TB_RoleLevel)
            {
                SchoolupVO vo = TransferCareerModuleHotfixGameInterface.GetRoleCurrentSchoolupVo();

                TB_RoleLevel.text = Global.ToString_Region(Global.GetShowOnlyLevel(Global.Data.roleData.SchoolID, LevelString));
                if (vo.ZhuanId > 0)
                {
                    string zhuan = vo.ZhuanId >= Global.ZhuanZhiLimit ? Global.GetZhuanZhiNum(vo.ZhuanId) : vo.ZhuanStr;
                    mRichTextBlock_ZhuanNum.SetVisibility(true);
                    mRichTextBlock_ZhuanNum.text = string.Format(Global.GetLang(vo.ZhuanId >= Global.ZhuanZhiLimit ? "SchoolUpLevel3" : "LevelShow_Zhuan"), zhuan);
                }
                else
                {
                    mRichTextBlock_ZhuanNum.SetVisibility(false);
                }
            }
            if (Text_EXP)
                Text_EXP.text = ExpString;

            if (Text_EXP_2) Text_EXP_2.text = Global.GetExpJiaCheng();
        }

        //更新系统开放信息
        public void SystemOpenMsg(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;

            if (eventObject != null)
            {
                if (eventObject.Param != null && eventObject.Param.Length > 0)
                {
                    // Param[0] is expected to be a List<int> of system ids. Any other payload
                    // fails the `as` cast and is ignored, as are ids not matched below.
                    List<int> systemList = eventObject.Param[0] as List<int>;
                    if (systemList != null)
                    {
                        for (int i = 0; i < systemList.Count; i++)
                        {
                            if (systemList[i] == 20)
                            {
                                UpdateFlyButtonState();
                            }
                            else if (systemList[i] == 9005)
                            {
                                // For this id, the QieHuan button's click handler is invoked only
                                // when mLogic.ShowPhoto is false. Camera3DSwitch is broadcast
                                // either way.
                                if (!mLogic.ShowPhoto)
                                {
                                    QieHuan_Btn.OnClick.Invoke();
                                }
                                UIEventCenter.Instance.Execute(EventType.Camera3DSwitch);
                            }
                            else if (systemList[i] == (int)SystemOpenID.Pet)
                            {
                                SkillJoystick.PetJoyStick.UpdateIconVisible();
                            }
                            else if (systemList[i] == (int)SystemOpenID.ShiLuoZhiTa)
                            {
                                ShiLuoZhiTaHotfixGameInterface.Send_CMD_SPR_TOWER_GET_UI_INFO(TowerType.WanMoTa);
                            }
                            else if (systemList[i] == (int)SystemOpenID.PanMing)
                            {
                                mCanvasPanel_MingXiang.SetVisibility(true);
                            }
                        }
                    }
                }
            }
        }

        public void SetPowerPercent()
        {
        }

        public void SetNetPing()
        {
        }

        public void SetNetWorkState()
        {
        }

        public void SetBottomTime()
        {
            // A NextCheckTime of 0 forces the first check. The minute number is corrected local
            // time in milliseconds divided by 60000.
            if (NextCheckTime == 0 || Time.milliseconds > NextCheckTime)
            {
                long currentMinute = TimeManager.GetCorrectLocalTime() / 60000;
                if (currentMinute != LastMinute)
                {
                    LastMinute = currentMinute;
                    // After a minute change the next check waits 59 s, and otherwise it polls
                    // every second. Starting at 12:00:30, the checks land at 12:01:29, 12:02:28
                    // and so on, so the lag behind each minute change shrinks by one second per
                    // minute until it falls under one second.
                    NextCheckTime = Time.milliseconds + 59000;
                    if (TB_TimeNow)
                        TB_TimeNow.text = TimeManager.GetCorrectDateTime().ToString("HH:mm");
                }
                else
                {
                    NextCheckTime = Time.milliseconds + 1000;
                }
            }
        }

        //设置经验
        public void SetRoleExp(EventObject obj)
        {
            double maxExp = 0;
            long[] levelUpExperienceList = LevelUpVO.LevelUpExperienceList;
            // Levels inside the experience table take the cap from the table, scaled by the
            // proportion for ChangeLifeCount when one exists. Levels past the end of the table go
            // to the else branch, which shows a full bar and leaves CLMaxExp unchanged.
            if (Global.Data.roleData.Level <= levelUpExperienceList.Length - 1)
            {
                maxExp = levelUpExperienceList[Mathf.Min(Global.Data.roleData.Level, levelUpExperienceList.Length - 1)];

                double proportion = 0d;
                if (Global.Data.LevelUpExpProportionList.TryGetValue(Global.Data.roleData.ChangeLifeCount, out proportion))
                {
                    maxExp *= proportion;
                }

                // CLMaxExp is the scaled cap that UpdateExtraExpState and OnClickExtraExp compare
                // against.
                CLMaxExp = (long)maxExp;
                // The bar target and ExpString change only when both the bar and the level text
                // exist.
                if (PRB_RoleExp && TB_RoleLevel)
                {
                    float percent = 0;
                    if (maxExp > 0)
                    {
                        // Experience over the cap makes the target exactly 1 (full bar), while the
                        // text shows the real "exp / cap" pair.
                        if (Global.Data.roleData.Experience > maxExp)//当经验超过c_levelup表里的exp时，显示满格
                        {
                            mExpBarCurrentValue = 1f;
                            percent = (float)(Global.Data.roleData.Experience / maxExp);
                            float v = (float)Math.Round(percent * 100, 2);
                            ExpString = string.Format("{0} / {1}", Global.GetEXPStr(Global.Data.roleData.Experience), Global.GetEXPStr((long)maxExp));
                        }
                        else
                        {
                            LevelUpVO levelUpData = ConfigVO<LevelUpVO>.Instance.GetData(Global.Data.roleData.Level);
                            // A config Value of 0 or less shows a full bar.
                            if (levelUpData != null && levelUpData.Value <= 0)
                            {
                                mExpBarCurrentValue = 1f;
                            }
                            else
                            {
                                // A target already above 1 means UpdateExpBar still has a wrap
                                // pending, so the new fraction keeps its 1+ offset. For example,
                                // with a cap of 1000, experience 250 and a previous target of 1.6,
                                // the target becomes 1.25 instead of 0.25.
                                if (mExpBarCurrentValue > 1) //当前经验条最大值不是1时，经验值加成到大于1高度
                                {
                                    mExpBarCurrentValue = 1 + CalcExp(Global.Data.roleData.Experience, maxExp);
                                }
                                else
                                {
                                    mExpBarCurrentValue = CalcExp(Global.Data.roleData.Experience, maxExp);
                                }
                            }

                            percent = mExpBarCurrentValue > 1 ?
                                CalcExp(Global.Data.roleData.Experience, maxExp) : mExpBarCurrentValue;
                            float v = (float)Math.Round(percent * 100, 2);
                            ExpString = string.Format("{0} / {1}", Global.GetEXPStr(Global.Data.roleData.Experience), Global.GetEXPStr((long)maxExp));
                        }
                    }
                    else
                    {
                        // This branch means the scaled cap is 0 or less. A raw table value of 0
                        // shows experience with the "STR_102105" suffix and a full bar. A non-zero
                        // raw value means the proportion brought the cap down, for example to 0,
                        // and then the text is empty and the bar is 0.
                        long val = levelUpExperienceList[Mathf.Min(Global.Data.roleData.Level, levelUpExperienceList.Length - 1)];
                        if (val == 0)
                        {
                            ExpString = Global.GetEXPStr(Global.Data.roleData.Experience) + Global.GetLang("STR_102105");//当等级配置表中Value为0时，显示经验数值+满级
                            mExpBarCurrentValue = 1f;
                        }
                        else
                        {
                            ExpString = "";
                            mExpBarCurrentValue = 0;
                        }
                    }
                }
            }
            else
            {
                if (PRB_RoleExp && TB_RoleLevel)
                {
                    mExpBarCurrentValue = 1;
                    ExpString = Global.GetEXPStr(Global.Data.roleData.Experience) + "/" + Global.GetEXPStr(Global.Data.roleData.Experience);
                }
            }

            if (TB_RoleLevel)
            {
                SchoolupVO vo = TransferCareerModuleHotfixGameInterface.GetRoleCurrentSchoolupVo();
                TB_RoleLevel.text = Global.ToString_Region(Global.GetShowOnlyLevel(Global.Data.roleData.SchoolID, LevelString));
                if (vo.ZhuanId > 0)
                {
                    string zhuan = vo.ZhuanId >= Global.ZhuanZhiLimit ? Global.GetZhuanZhiNum(vo.ZhuanId) : vo.ZhuanId.ToString();
                    mRichTextBlock_ZhuanNum.SetVisibility(true);
                    mRichTextBlock_ZhuanNum.text = string.Format(Global.GetLang(vo.ZhuanId >= Global.ZhuanZhiLimit ? "SchoolUpLevel3" : "LevelShow_Zhuan"), zhuan);
                }
                else
                {
                    mRichTextBlock_ZhuanNum.SetVisibility(false);
                }
            }
            if (Text_EXP)
                Text_EXP.text = ExpString;

            if (Text_EXP_2) Text_EXP_2.text = Global.GetExpJiaCheng();

            // Runs on every experience update, after the bar target and texts are set, so the
            // extra-level hint follows the new CLMaxExp.
            UpdateExtraExpState();
        }

        public float CalcExp(double currentExp, double MaxExperience)
        {
            // Returns the fractional part once the ratio exceeds 1. For example, 2500 / 1000 gives
            // 2.5, which returns 0.5, while a ratio of exactly 1.0 stays 1. Callers in this code
            // pass it only a positive maximum.
            double result = currentExp / MaxExperience;
            if (result > 1) //当算出结果大于1时，只取小数部分
            {
                result -= Math.Truncate(result);
            }

            return (float)result;
        }

        public void SetRoleExpBarEndPos()
        {
            if (PRB_RoleExp && Panel_ExpBarEnd)
            {
                // Anchors the end marker at the bar's fill fraction on x and at 1 on y. The slot
                // offset is zeroed so the marker sits exactly on that anchor.
                Panel_ExpBarEnd.SetAnchor(new Vector2(PRB_RoleExp.value, 1), new Vector2(PRB_RoleExp.value, 1));
                Panel_ExpBarEnd.slotPosition = new Vector2(0, 0);
            }
        }

        public void UpdateExpBar()
        {
            // Returns when there is no bar, or when the bar already shows the target and the level
            // is unchanged.
            if (PRB_RoleExp == null || (PRB_RoleExp.value == mExpBarCurrentValue && mExpBarStartLevel == Global.Data.roleData.Level))
            {
                return;
            }

            //判断经验值前后等级差是否大于1级，大于1级v+1，小于1级保持不变
            if (mExpBarStartLevel < Global.Data.roleData.Level && mExpBarCurrentValue > 1)
            {
                mExpBarCurrentValue++;
                mExpBarStartLevel = Global.Data.roleData.Level;
            }

            // Advances at 0.5 of a bar per second, so one full sweep takes about two seconds.
            mExpBarStartValue += Time.deltaTime * 0.5f;

            if (mExpBarStartValue < mExpBarCurrentValue)
            {
                // The wrap check reads the bar value written by the previous call. Once that value
                // reaches 1, the bar restarts at 0 and the target drops by one. For example, a
                // target of 1.25 fills to 1, wraps, then fills to 0.25.
                if (PRB_RoleExp.value >= 1)
                {
                    PRB_RoleExp.value = 0;
                    mExpBarStartValue = 0;
                    mExpBarCurrentValue--;
                }
            }
            else
            {
                // Reaching or passing the target snaps to it, so a lower target, such as after
                // experience is spent, jumps down with no animation.
                mExpBarStartValue = mExpBarCurrentValue;
            }

            PRB_RoleExp.value = mExpBarStartValue;

            SetRoleExpBarEndPos();

        }

        public void UpdateExtraExpState()
        {
            // The full marker is hidden first and shown again only when the conditions below hold.
            RichText_ExpFull.SetVisibility(false);

            if (Global.Data.roleData.Experience > CLMaxExp)
            {
                long extraExp = Global.Data.roleData.Experience;
                int level = Global.Data.roleData.Level;

                LevelUpVO nextLevelUp = null;
                int extraLevelCount = 0;
                // Counts how many consecutive levels, starting at the current level, the total
                // experience could pay for. The loop stops at the first unaffordable level or when
                // the config has no more entries. For example, 5000 experience against Values
                // 2000, 3000 and 4000 counts 2.
                while ((nextLevelUp = ConfigVO<LevelUpVO>.Instance.GetData(level++)) != null)
                {
                    if (extraExp >= nextLevelUp.Value)
                    {
                        extraExp -= nextLevelUp.Value;
                        ++extraLevelCount;
                    }
                    else
                        break;
                }

                RichText_ExtraExp.SetVisibility(extraLevelCount > 0);
                RichText_ExtraExp.text = string.Format(Global.GetLang("EXPAutoExchange_Text3"), Global.ToString_Region(extraLevelCount));

                // Integer division compares the hundreds digit of the level with Zhuan. For
                // example, level 250 matches a Zhuan of 2. Only then can the full marker appear,
                // once the count reaches MaxExpLevel.
                if (Global.Data.roleData.Level / 100 == Global.Data.roleData.Zhuan)
                {
                    RichText_ExpFull.SetVisibility(extraLevelCount >= UnifiedConfig.SpecialPara.GetIntData("MaxExpLevel"));
                }
            }
            else
            {
                RichText_ExtraExp.SetVisibility(false);
            }
        }

        public void OnClickExtraExp()
        {
            // The instruction popup opens only while experience exceeds the scaled cap, which is
            // the same condition that makes the extra-level text relevant.
            if (Global.Data.roleData.Experience > CLMaxExp)
            {
                CommonInstructionView.Open(RichText_ExtraExp, 70);
            }
        }
        #endregion


        #region 宠物技能
        public void PetSkillUpdateSkill(EventObject obj)
        {
            SkillJoystick.PetJoyStick.RefreshIcon();
        }
        #endregion

        #region BUFF技能
        public void UpdateBUFFJoystick(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            // A missing event or an empty Param clears the buff skill with null. A Param[0] that
            // is not SkillData also ends up as null through the `as` cast.
            if (eventObject == null || eventObject.Param.Length == 0)
            {
                SkillJoystick.UpdateBuffSkillData(null);
            }
            else
            {
                SkillData skillData = eventObject.Param[0] as SkillData;
                SkillJoystick.UpdateBuffSkillData(skillData);
            }
        }
        #endregion

        #region 魔灵升星触发重绘技能栏

        public void MagicSoulUpStarEvent(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;

            // The module method is invoked by type name and its result is cast to bool, so it must
            // return a boxed bool. CurrentBianShenId is cleared to 0 before the skill bar is
            // rebuilt for the same BianShenID.
            if (Leader != null && Leader.IsBianShen && (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.MagicSoulSkillModule", "IsMagicSoulBuff", Leader.BianShenID))
            {
                SkillJoystick.CurrentBianShenId = 0;
                SkillJoystick.InitBianShenSkill(Leader.BianShenID, mMainWindow, DButton_NorAttack, ClickDSNorEffect);
            }
        }

        #endregion
    }
}
