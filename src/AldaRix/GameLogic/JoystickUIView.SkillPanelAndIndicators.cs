/*
 * Drives the joystick HUD: chat input, boss rank windows, BeiDongSkillItem popups, skill/move/fly
 * panel switching, the resource download badge, the network and battery indicators, and the
 * ChuanDao countdown. Event handlers receive an EventObject, cast it to DefaultEventObject and
 * read Param by position. Per-frame update methods read ZalbeRia.Time.milliseconds and compare it
 * with next-due timestamps kept in fields (mNextPlayTime, mNextDownLoadUITime, mNextUpdateTime,
 * curShowoutEquipTime), so work runs only once that time has passed. The popup methods share
 * WaitItemList and beiDongSkillItems: AddBeiDongSkill fills them, PlayAPassiveSkill shows an item,
 * and PassiveSkillUpdate drains the queue and removes expired items. SkillPanelUpdate decides
 * which input panels are visible from the leader's state, and SetHideGoodUseBtn then hides the
 * item-use panel on some map modes.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
using Server;
using System.Linq;
using AldaRix.Audio;
namespace AldaRix.GameLogic
{
    public partial class JoystickUIView : UIView
    {
        /// <summary>
        /// Toggles the chat panel only; unlike UpdateChat, closing it here sends nothing.
        /// </summary>
        public void OpenChat()
        {
            if (ChatPanel.Visibility == PELLAREX.UIVisibility.Collapsed)
            {
                ChatPanel.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                // Focus is given only when opening, so the player can type at once.
                chatText.SetKeyboardFocus();
            }
            else
            {
                ChatPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Polled for the Enter key: the first press opens chat, the second closes it and sends any
        /// non-empty text as map chat under the role's name.
        /// </summary>
        public void UpdateChat()
        {
            if ((ZalbeRia.Input.GetKeyDown(ZalbeRia.KeyCode.Enter)))
            {
                if (ChatPanel.Visibility == PELLAREX.UIVisibility.Collapsed)
                {
                    ChatPanel.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                    chatText.SetKeyboardFocus();
                }
                else
                {
                    ChatPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
                    // The text is read after the panel is collapsed, but the input box keeps its
                    // content, so the message is still available here.
                    string chatMsg = chatText.text;
                    if (!string.IsNullOrEmpty(chatMsg))
                    {
                        GameInstance.Game.SpriteSendChat((int)SayChatType.SayChatMap, Global.Data.roleData.RoleName, "", chatMsg, 0, ChatMsgState.Normal);
                    }
                }
           }            
        }

        /// <summary>
        /// Handles a submitted chat line. If isShowRole is set, the call is used up only to clear
        /// that flag and refocus the input. Otherwise, when the panel is open, non-empty text goes
        /// through GMCmd first. A non-local result is written back into the input and the panel
        /// stays open. A local result, or empty text, collapses the panel and returns keyboard
        /// focus to the main window.
        /// </summary>
        public void SendChatMessage(string text)
        {
            if (isShowRole)
            {
                isShowRole = false;
                chatText.SetKeyboardFocus();
            }
            else if (ChatPanel.Visibility != PELLAREX.UIVisibility.Collapsed)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    string strMsg = "";
                    bool isLocalOperation = false;
                    bool clearText = false;
                    // GMCmd decides through its out values whether the text was handled locally,
                    // what text to put back, and whether the debug property text should be
                    // cleared.
                    GMHotfixGameInterface.GMCmd(text, out strMsg, out isLocalOperation, out clearText);
                    if (clearText)
                        Text_ProcTest.text = "";
                    // For a non-local command the input box shows the returned message, and the
                    // early return skips the collapse below.
                    if (!isLocalOperation)
                    {
                        chatText.text = strMsg;
                        return;
                    }
                }
                ChatPanel.Visibility = PELLAREX.UIVisibility.Collapsed;                
                mMainWindow.SetKeyboardFocus();
            }
        }

        /// <summary>
        /// Passes an empty string, so with an open panel and isShowRole false this only closes chat
        /// and restores focus.
        /// </summary>
        public void SendChatMessage()
        {
            SendChatMessage("");
        }

        public void OnClickMailBtn()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.Mail, true);
        }
        public void ChangeFlyStateBtn()
        {
            bool isCrossUI = MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal;
        }

        public override string RootPanelName()
        {
            return "CanvasPanel_0";
        }

        /// <summary>
        /// The rank is shown only when the event flag is true, the player is not escorting, and the
        /// role has the boss PK buffer (map 26 counts as having it). A false flag closes both
        /// BossKillRank windows and the golden-boss rank. If the flag is true but the buffer check
        /// fails, nothing changes.
        /// </summary>
        public void BossRankViewChange(EventObject obj)
        {
            DefaultEventObject param = obj as DefaultEventObject;
            if (param != null && param.Param.Length > 0)
            {
                bool show = (bool)param.Param[0] && !EscortInterface.IsEscorting();
                bool isShow = Global.Data.roleData.IsHaveBossPKBuffer();
                if (Global.Data.roleData.MapCode == 26)
                    isShow = true;
                //26号地图单独处理
                if(isShow && show)
                {                    
                    //切换排行榜                    
                    if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.GoldenBoss)
                    {
                        // On the golden-boss map mode the rank is opened by name through the
                        // hotfix module rather than through UIViewManager.
                        HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "OpenGoldenBossRank");
                    }
                    else
                    {
                        // The IsWindowOpen check keeps a repeated event from opening the window a
                        // second time.
                        if (!UIViewManager.Instance.IsWindowOpen(UIViewID.BossKillRank))
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.BossKillRank, true);
                        }
                    }
                }
                else if (!show)
                {
                    //关闭排行榜
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.BossKillRank))
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.BossKillRank);
                    }
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.BossKillRankAttackTip))
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.BossKillRankAttackTip);
                    }
                    //黄金BOSS需关闭自己的排行榜              
                    HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "CloseGoldenBossRank");
                }
            }
        }

        /// <summary>
        /// Hides the mini map and map title when Param[0] is true and restores them as
        /// SelfHitTestInvisible otherwise; it reads Param[0] without the null and length checks
        /// used by the other handlers.
        /// </summary>
        public void BossRankChange2(EventObject obj)
        {
            DefaultEventObject param = obj as DefaultEventObject;
            if ((bool)param.Param[0])
            {
                smartMapRes.Visibility = PELLAREX.UIVisibility.Hidden;
                CanvasPanel_MapTitle.Visibility = PELLAREX.UIVisibility.Hidden;
            }
            else
            {
                smartMapRes.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                CanvasPanel_MapTitle.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
            }
        }

        /// <summary>
        /// Param[0] is the trigger config ID and Param[1] picks which config table to read. Show 0
        /// means no display, show 2 shows only a text hint, and any other value builds a popup
        /// item. Only the EquipSkill skill type builds an item; other types fall through and
        /// return. A built item plays at once only if nothing is waiting and the 300 ms gap has
        /// passed; otherwise it is queued for PassiveSkillUpdate.
        /// </summary>
        public void AddBeiDongSkill(EventObject obj)
        {   
            DefaultEventObject param = obj as DefaultEventObject;
            int skillID = (int)param.Param[0];
            int skillTriggerType = (int)param.Param[1];
            BeiDongSkillItem beiDongSkillItem;
            int show = 0;;
            int skillType = 0;;
            string triggerText = "";
            int skill = 0;
            int showTime = 0;
            if (skillTriggerType == (int)TriggerSkillType.PassiveSkill)
            {
                SkilltriggerVO skilltriggerVO = ConfigVO<SkilltriggerVO>.Instance.GetData(skillID);
                if (skilltriggerVO == null)
                {
                    return;
                }
                show = skilltriggerVO.Show;
                skillType = skilltriggerVO.SkillType;
                triggerText = skilltriggerVO.Text;
                skill = skilltriggerVO.skillid;
                showTime = skilltriggerVO.ShowTime;
            }
            else if (skillTriggerType == (int)TriggerSkillType.AciveSkill)
            {
                ActiveSkillTriggerVO activeSkillTriggerVO = ConfigVO<ActiveSkillTriggerVO>.Instance.GetData(skillID);
                if (activeSkillTriggerVO == null)
                {
                    return;
                }
                show = activeSkillTriggerVO.Show;
                skillType = activeSkillTriggerVO.SkillType;
                triggerText = activeSkillTriggerVO.Text;
                skill = activeSkillTriggerVO.skillid;
                showTime = activeSkillTriggerVO.ShowTime;
            }
            else if (skillTriggerType == (int)TriggerSkillType.BuffSkill)
            {
                // Buff triggers are looked up by skill ID through a helper instead of
                // ConfigVO.GetData.
                BuffTriggerVO buffTriggerVO = BuffTriggerVO.GetBuffTriggerVOBySkillID(skillID);
                if(buffTriggerVO == null)
                {
                    return;
                }
                show = buffTriggerVO.Show;
                skillType = buffTriggerVO.SkillType;
                triggerText = buffTriggerVO.Text;
                skill = buffTriggerVO.skillid;
                showTime = buffTriggerVO.ShowTime;
            }
            else
            {
                return;
            }
            if (show == 0)
            {
                return;
            }
            if(show == 2)
            {
                ShowTriggerHint(triggerText, showTime);
            }
            else
            {
                beiDongSkillItem = null;
                if (skillType == (int)SkilltriggerType.EquipSkill)
                {
                    // The item is taken from BeiDongSkillItem.GetItem only after the register
                    // entry is found, so a missing entry creates no item.
                    EquipSkillRegister equipSkillRegister = ConfigVO<EquipSkillRegister>.Instance.GetData(skill);
                    if (equipSkillRegister == null)
                    {
                        return;
                    }
                    beiDongSkillItem = BeiDongSkillItem.GetItem();
                    beiDongSkillItem.SetData(skill, skillType, equipSkillRegister);
                    beiDongSkillItem.MainWidget.PlayUMGAnimationByName("EnterAnimation", 0.0f, 1, 0);
                }
                if (beiDongSkillItem == null)
                {                    
                    return;
                }
                // Checking the queue first keeps the order in which items arrived: a new item
                // cannot jump ahead of waiting ones even when the gap has passed.
                if (WaitItemList.Count <= 0 && ZalbeRia.Time.milliseconds >= mNextPlayTime)
                {
                    //立刻播放
                    PlayAPassiveSkill(beiDongSkillItem);
                }
                else
                {
                    //否则进入等待队列
                    WaitItemList.Add(beiDongSkillItem);
                }                
            }
        }

        /// <summary>
        /// Runs every frame and starts at most one queued item per call. Because PlayAPassiveSkill
        /// pushes mNextPlayTime 300 ms ahead, three items arriving at t=0 start at about 0, just
        /// after 300 and just after 600 ms. Only the oldest shown item is checked for expiry. This
        /// works because items are appended in play order with equal 3000 ms lifetimes, so endTime
        /// grows along the list.
        /// </summary>
        public void PassiveSkillUpdate()
        {
            //播放等待队列中的技能
            if (WaitItemList.Count > 0 && ZalbeRia.Time.milliseconds > mNextPlayTime)
            {
                BeiDongSkillItem beiDongSkillItem = WaitItemList[0];
                // The item is removed from the queue before it plays, so a null entry is dropped
                // rather than blocking the queue.
                WaitItemList.RemoveAt(0);
                if (beiDongSkillItem != null)
                    PlayAPassiveSkill(beiDongSkillItem);
            }
            if (beiDongSkillItems.Count > 0)
            {
                if (beiDongSkillItems[0].endTime <= ZalbeRia.Time.milliseconds)
                {
                    // The item is released back through ReleaseItem and its widget is taken off
                    // the vertical box before the list entry is removed, so the index still points
                    // at the same item.
                    BeiDongSkillItem.ReleaseItem(beiDongSkillItems[0]);
                    VerticalBox_BeiDong.RemoveChild(beiDongSkillItems[0].MainWidget);
                    beiDongSkillItems.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Sets the 300 ms gap before the next item may start and the 3000 ms display lifetime,
        /// then adds the widget to the bottom of the vertical box.
        /// </summary>
        public void PlayAPassiveSkill(BeiDongSkillItem beiDongSkillItem)
        {
            mNextPlayTime = ZalbeRia.Time.milliseconds + 300;
            beiDongSkillItem.endTime = ZalbeRia.Time.milliseconds + 3000;
            beiDongSkillItems.Add(beiDongSkillItem);          
            VerticalBox_BeiDong.AddChild(beiDongSkillItem.MainWidget);             
        }

        /// <summary>
        /// Each call loads a fresh MainUI_Boss prefab into CanvasPanel_Boss. After 2 seconds it
        /// clears every child of that panel, which also removes any other boss prefab added in the
        /// meantime.
        /// </summary>
        public void BossCome(EventObject obj)
        {
            PELLAREX.CanvasPanel CanvasPanel_Boss = mMainWindow.GetWidgetByName("CanvasPanel_Boss") as PELLAREX.CanvasPanel;
            PELLAREX.PrefabWidget bossCome = PELLAREX.PrefabWidget.LoadUI("/Game/UI/MainUI/MainUI_Boss", false, false);
            CanvasPanel_Boss.AddChild(bossCome);
            bossCome.PlayUMGAnimationByName("BossCome", 0.0f, 1, 0);
            UIHelper.DelayInvoke(2.0f, delegate (System.Object s, EventArgs e) {
                CanvasPanel_Boss.ClearChildren();                
            });
        }

        /// <summary>
        /// When EquipIsOutEffect returns false, the equipment tip is scheduled one configured
        /// cooldown ahead; for example, a cooldown of 60 gives now + 60000 ms. When it returns
        /// true, -1 turns the tip off. The debug property text is rebuilt as well when
        /// IsOpenProcTest is on and property data exists.
        /// </summary>
        public void AttributeChange(EventObject obj)
        {
            bool isEmpty = GoodsManager.EquipIsOutEffect();
            if (!isEmpty)
            {
                curShowoutEquipTime = ZalbeRia.Time.milliseconds + UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.EquipUnUseMessageCD) * 1000;
            }
            else
            {
                curShowoutEquipTime = -1;
            }

            if (IsOpenProcTest && Global.Data.CurrentPropData != null)
            {
                string strPhyOrMagStr = "";
                // The occupation's display index picks physical or magical attack. If it matches
                // neither, the attack line shows with an empty range.
                int minIndex = OccupationVO.GetOccShowExtPropIndexById(Global.Data.roleData.OccupationID);
                if (minIndex == (int)ExtPropIndex.PhyAttackMin)
                {
                    strPhyOrMagStr = (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.PhyAttackMin) + "-" + (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.PhyAttackMax);
                }
                else if (minIndex == (int)ExtPropIndex.MagAttackMin)
                {
                    strPhyOrMagStr = (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.MagAttackMin) + "-" + (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.MagAttackMax);
                }

                Text_ProcTest.text = Global.GetLang("STR_102043") + Global.ToString_Region(Global.Data.roleData.MaxLifeV) + "\n" +
                    Global.GetLang("STR_102044") + strPhyOrMagStr + "\n" +
                    Global.GetLang("STR_102045") + (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.PhyDefenseMin) + "-"
                                               + (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.PhyDefenseMax) + "\n" +
                    Global.GetLang("STR_102046") + (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.MagDefenseMin) + "-"
                                                 + (long)Global.GetCurrentRoleProp((int)PropObjectType.ExtProp, (int)ExtPropIndex.MagDefenseMax);
            }
        }

        /// <summary>
        /// Polled: while curShowoutEquipTime is positive, the tip is shown once the time is reached
        /// and then re-armed by the same cooldown. It repeats every cooldown until AttributeChange
        /// sets -1.
        /// </summary>
        public void ShowEquipOutEffetTip()
        {
            if (curShowoutEquipTime > 0)
            {
                if (ZalbeRia.Time.milliseconds >= curShowoutEquipTime)
                {
                    GoodsManager.ShowOutEquipTip();
                    curShowoutEquipTime = ZalbeRia.Time.milliseconds + UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.EquipUnUseMessageCD) * 1000;
                }
            }
        }

        /// <summary>
        /// Only forwards the event to weatherUIWidget when that widget exists.
        /// </summary>
        public void RefreshEnvironmentIcom(EventObject obj)
        {
            if (weatherUIWidget != null)
            {
                weatherUIWidget.OnWeatherChangeEvent();
            }            
        }

        /// <summary>
        /// Decides from the map's SettingMapVO whether flying controls apply. A map with no entry
        /// allows them, and a ShowType not listed below returns false. FubenSafe allows them only
        /// while the leader is inside a safe region.
        /// </summary>
        public bool IsShowFlyPanel()
        {
            SettingMapVO setting = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
            if (setting == null)
                return true;
            else
            {
                switch (setting.ShowType)
                {
                    case MapShowType.HideFlying:
                        return false;
                    case MapShowType.ShowFlying:
                        return true;
                    case MapShowType.FubenSafe:
                        return GameInstance.Game.GameScene.Leader.IsInSafeRegion;
                }
                return false;
            }
        }

        /// <summary>
        /// In FlyGame mode, hides the normal skill, move and fly panels, shows the BianShen canvas
        /// and item panel, and loads the fly-game skills into the attack button. SkillPanelUpdate
        /// returns early in this mode, so this handler alone sets up the panels there.
        /// </summary>
        public void HandleUpdateFlyGameSkillPanel(EventObject obj)
        {
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                mSkillPanel.SetVisibility(false);
                mMovePanel.SetVisibility(false);
                mFlyPanel.SetVisibility(false);
                CanvasPanel_Photo.SetVisibility(false);
                QieHuan_Btn.SetVisibility(false);
                Canvas_BianShen.SetVisibility(true);
                if (TMButton_BSSwitch != null)
                {
                    TMButton_BSSwitch.SetVisibility(false);
                }
                mGoodPanel.SetVisibility(true);
                mSetGuideBtnState(true);
                Canvas_BS_Arrow.SetVisibility(false);
                SkillJoystick.InitFlyGameSkill(Leader.BianShenID, mMainWindow, DButton_NorAttack, ClickDSNorEffect);
                OnReleaseAttackIcon(false);
            }
        }
        /// <summary>
        /// 更新技能面板的实现逻辑
        /// </summary>
        /// <param name="isForce">是否强制刷新（立即刷新）</param>
        public void SkillPanelUpdate(bool isForce = true)
        {
            // FlyGame layout belongs to HandleUpdateFlyGameSkillPanel, so this method leaves it
            // alone.
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                return;
            if (Leader == null)
                return;
            // While BianShen is active, every normal input panel is hidden and the BianShen skills
            // are loaded. The arrow canvas follows BianShenCanFly.
            if (Leader.IsBianShen)
            {
                //变身：普通技能替换为变身技能图标
                mSkillPanel.SetVisibility(false);
                mMovePanel.SetVisibility(false);
                mFlyPanel.SetVisibility(false);
                CanvasPanel_Photo.SetVisibility(false);
                mCameraSwitchPanel.SetVisibility(false);
                Canvas_BianShen.SetVisibility(true);
                QieHuan_Btn.SetVisibility(false);

                // The switch button is always hidden first and shown only if the check below
                // allows it; both calls run only when the button exists.
                if (TMButton_BSSwitch != null)
                    TMButton_BSSwitch.SetVisibility(false);
                if (TMButton_BSSwitch != null && !Global.IsShowBianShenSwitchBtn(Leader.BianShenID))
                {
                    TMButton_BSSwitch.SetVisibility(true);
                }

                mGoodPanel.SetVisibility(false);
                mSetGuideBtnState(false);
                Canvas_BS_Arrow.SetVisibility(Leader.BianShenCanFly);
                SkillJoystick.InitBianShenSkill(Leader.BianShenID, mMainWindow, DButton_NorAttack, ClickDSNorEffect);
                OnReleaseAttackIcon(false);                
            }
            else
            {
                // Leaving BianShen clears the BianShen skill binding and its skill list before the
                // normal panels are worked out.
                SkillJoystick.InitBianShenSkill(0, null);
                SkillJoystick.BS_SkillList.Clear();
                Canvas_BianShen.SetVisibility(false);
                // In the ghost state all three input panels are hidden, and the photo, camera and
                // switch buttons below are left as they were.
                if (Leader.IsInGhostState)
                {
                    mSkillPanel.SetVisibility(false);
                    mMovePanel.SetVisibility(false);
                    mFlyPanel.SetVisibility (false);
                }
                else
                {
                    // isForce defaults to true, so only callers passing false are held back until
                    // NextUpdatePanelTime.
                    if (!isForce && ZalbeRia.Time.milliseconds < NextUpdatePanelTime)
                        return;
                    // The old visibilities are saved so that the popup animation plays only when
                    // the panel state really changes.
                    PELLAREX.UIVisibility bakVisibility = mMovePanel.Visibility;
                    PELLAREX.UIVisibility bakSkillPanelVisibility = mSkillPanel.Visibility;
                    GActions leaderState = Leader.RoleAction.ActiveState;
                                        mIsFlying = leaderState == GActions.AirSubState
                                             || leaderState == GActions.FlyFalling
                                             || leaderState == GActions.FlySprint
                                             || leaderState == GActions.FlyLifting;
                    // FlyFalling caused by a jump counts as being on the ground, so a plain jump
                    // does not bring up the fly panel.
                    if (leaderState == GActions.FlyFalling && Leader.RoleAction.IsJumpState)
                        mIsFlying = false;                    
                    mFlyPanel.SetVisibility(mIsFlying);                    
                    if (mIsFlying)
                    {
                        CloseJiaoHuPanel();
                    }
                    //飞行中
                    if (mIsFlying)
                    {
                        mGoodPanel.SetVisibility(false);
                        mSkillPanel.SetVisibility(false);
                        mMovePanel.SetVisibility(false);
                        UpdateFlyPanelHWSwitch();
                        // AirSubState resets the fly flag to its Init display; the other flying
                        // states keep their current flag state.
                        if (Leader.RoleAction.ActiveState == GActions.AirSubState)
                        {
                            SetFlyFlagState(FlyFlagShowState.Init);
                        }
                    }
                    else
                    {
                        mGoodPanel.SetVisibility(true);

                        // The skill panel replaces the move panel when ShowFightPanel is set or
                        // the map hides flying. Otherwise it needs the leader outside a no-attack
                        // safe region and one of three things: guarding while not mounted, the
                        // SystemOpenFly window open, or both the joystick setting and a pressed
                        // joystick. && binds tighter than ||, so that last term needs both.
                        // Example: not safe, not guarding, window closed, setting on but joystick
                        // not pressed gives hit false, so the move panel shows.
                        bool hit = JoystickModule.ShowFightPanel;
                        if (!hit)
                        {
                            bool isGuarding = (Leader.IsGuarding) && !Leader.OnHorse;
                            bool isSafe = Leader.IsInSafeRegion && !SettingMapVO.IsSafeRegionAttack();
                            bool isOpenFly = UIViewManager.Instance.IsWindowOpen(UIViewID.SystemOpenFly);
                            hit = !IsShowFlyPanel() || ((!isSafe) && (isGuarding || isOpenFly || Global.Data.roleData.sysSettingData.SkillJoyStickOpen && AldaRix.GameLogic.SkillJoystick.IsPressJoystick));
                        }

                        // Outside flight the skill and move panels are always set opposite to each
                        // other.
                        mSkillPanel.SetVisibility(hit);
                        mMovePanel.SetVisibility(!hit);

                        // When the move panel shows for a role below level 15, a novice guide
                        // group is checked for closing.
                        if (!hit && Global.Data.roleData.Level < 15)
                        {
                            GameNoviceGuideHotfixGameInterface.CheckCloseOneGroupGuide();
                        }

                        // The same PopupSkill animation plays on both transitions, with a
                        // different final argument: 1 when the move panel appears, 0 when the
                        // skill panel appears.
                        if (!mSkillPanel.isVisibility)
                        {
                            if (bakVisibility != mMovePanel.Visibility)
                            {
                                //处理骑战和普通web态状态切换时的摇杆显示和隐藏
                                mMainWindow.PlayUMGAnimationByName("PopupSkill", 0.0f, 1, 1);
                            }

                            // Going back to the move panel releases the attack icon and resets the
                            // joystick so that no press is left held.
                            OnReleaseAttackIcon(false);
                            SkillJoystick.ResetJoystickState();
                        }
                        else
                        {
                            if (bakSkillPanelVisibility != mSkillPanel.Visibility)
                            {
                                mMainWindow.PlayUMGAnimationByName("PopupSkill", 0.0f, 1, 0);
                            }
                        }
                    }
                    mSetGuideBtnState(mSkillPanel.isVisibility);
                    // The photo, camera-switch and switch buttons appear only beside the move or
                    // fly panel, never beside the skill panel; the photo and camera buttons also
                    // need mLogic.ShowPhoto.
                    CanvasPanel_Photo.SetVisibility((mMovePanel.isVisibility || mFlyPanel.isVisibility) && isShowPhotoCanvas && mLogic.ShowPhoto);
                    mCameraSwitchPanel.SetVisibility((mMovePanel.isVisibility || mFlyPanel.isVisibility) && mLogic.ShowPhoto);
                    QieHuan_Btn.SetVisibility(mMovePanel.isVisibility || mFlyPanel.isVisibility);
                    GameNoviceGuideHotfixGameInterface.OnTriggerJoystickUIEvent();
                    // This must come after mGoodPanel is set visible above, because on the listed
                    // map modes it hides that panel again.
                    SetHideGoodUseBtn();
                }
            }
        }

        /// <summary>
        /// Polled and throttled by mNextDownLoadUITime. When the role has the award and the
        /// download is fully done, the badge is hidden and checks slow to once per 200000 ms. After
        /// completion has been seen once, the method only reapplies the finished texture each
        /// second. Otherwise it switches between the stopped, downloading and downloaded panels and
        /// watches for a network change.
        /// </summary>
        public void UpdateDownloadUI()
        {
            if (ZalbeRia.Time.milliseconds > mNextDownLoadUITime)
            {
                bool isDownLoading = RemoteResourceManager.Instance.IsDownloading;
                ulong downloadSize = RemoteResourceManager.Instance.TaskDownloadedSize;                    
                ulong totalSize = RemoteResourceManager.Instance.TaskTotalSize;
                if (Global.Data.roleData.hasAward && downloadSize == totalSize)
                {
                    mNextDownLoadUITime = ZalbeRia.Time.milliseconds + 200000;
                    mDownloadCanvas.Visibility = PELLAREX.UIVisibility.Hidden;
                }
                else if (mDownloadComplete)
                {
                    mNextDownLoadUITime = ZalbeRia.Time.milliseconds + 1000;
                    mDownloadedCircleImage.SetMaterialTexture("/Game/UI/Atlas/0_20/Feature_Image/NL_jindutiao_lv.NL_jindutiao_lv");                      
                }
                else
                {
                    mNextDownLoadUITime = ZalbeRia.Time.milliseconds + 1000;
                    // A download that is not running but not yet finished counts as paused and
                    // shows the stop panel.
                    if (!isDownLoading && downloadSize < totalSize)
                    {
                        mDonwloadedCanvasPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
                        mDonwloadingCanvasPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
                        mDonwloadStopCanvasPanel.Visibility = PELLAREX.UIVisibility.Visible;
                    }
                    else
                    {
                        mDonwloadStopCanvasPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
                        // Includes totalSize 0, so the percentage branch below only runs with a
                        // positive total and never divides by zero.
                        if (downloadSize >= totalSize)
                        {
                            // mDownloadComplete keeps later calls in the completed branch, so the
                            // red dot is set only once here.
                            mDownloadComplete = true;
                            mDonwloadedCanvasPanel.Visibility = PELLAREX.UIVisibility.Visible;
                            mDonwloadingCanvasPanel.Visibility = PELLAREX.UIVisibility.Collapsed;
                            mNextDownLoadUITime = ZalbeRia.Time.milliseconds + 1000;
                            mDownloadedCircleImage.SetMaterialTexture("/Game/UI/Atlas/0_20/Feature_Image/NL_jindutiao_lv.NL_jindutiao_lv");

                            //下载完成后修改红点
                            RedDotModule.Instance.SetRedDotActive(RedDotId.DownloadPak, true);
                        }
                        else
                        {
                            mDonwloadingCanvasPanel.Visibility = PELLAREX.UIVisibility.Visible;
                            mDonwloadedCanvasPanel.Visibility = PELLAREX.UIVisibility.Collapsed;

                            //更新下载进度条
                            double percent = (1.0 * downloadSize) / totalSize;
                            mDownloadProcess.text = Global.ToString_Region((int)(percent * 100)) + "%";
                        }
                    }

                    //网络切换时在此处处理暂停和下载
                    if (mConnectionType != ZalbeRia.ENetworkConnectionType.Cell && ZalbeRia.SystemInfo.NetworkConnectionType == ZalbeRia.ENetworkConnectionType.Cell)
                    {
                        int Is4gDownload = ZalbeRia.PlayerPrefs.GetInt("Is4gDownload", 0);
                        if (Is4gDownload == 0)
                        {
                            RemoteResourceManager.Instance.PauseTask();
                        }
                        mConnectionType = ZalbeRia.ENetworkConnectionType.Cell;
                    }

                    if (mConnectionType != ZalbeRia.ENetworkConnectionType.WiFi && ZalbeRia.SystemInfo.NetworkConnectionType == ZalbeRia.ENetworkConnectionType.WiFi)
                    {
                        if(!ZalbeRia.SDKInterface.IOS_CHECK)                        
                            RemoteResourceManager.Instance.ResumeTask();
                        mConnectionType = ZalbeRia.ENetworkConnectionType.WiFi;
                    }
                }
            }
        }

        /// <summary>
        /// Static helper for other code. It returns false when no joystick window is found.
        /// </summary>
        public static bool MovePanelIsVisiblility()
        {
            JoystickUIView jView = UIViewManager.Instance.FindWindow(UIViewID.Joystick) as JoystickUIView;
            if(jView!=null)
            {
                return jView.mMovePanel.isVisibility;
            }
            return false;
        }

        /// <summary>
        /// Param[0] is the area ID. The ChangeMapXinXI prefab is added to the vertical box before
        /// the config lookup. Only a found area gets its name, animation, sound and the 5-second
        /// timer that removes the box's last child.
        /// </summary>
        public void ShowChangeAreaName(EventObject obj)
        {
            int areaId = (int)(obj as DefaultEventObject).Param[0];
            PELLAREX.PrefabWidget changeArea = PELLAREX.PrefabWidget.LoadUI("/Game/UI/MainUI/ChangeMapXinXI", false, false);
            
            VerticalBox_181.AddChildToVerticalBox(changeArea, PELLAREX.ESlateSizeRule.Automatic, PELLAREX.EHorizontalAlignment.HAlign_Fill, PELLAREX.EVerticalAlignment.VAlign_Fill);

            AreaSettingVO item = ConfigVO<AreaSettingVO>.Instance.GetData(areaId);
            if(item != null)
            {
                changeArea.PlayUMGAnimationByName("ChangeMapXinXIAnim", 0.0f, 1, 0);
                PELLAREX.CanvasPanel canvasPanel = changeArea.GetWidgetByName("ChangeMapXinXI") as PELLAREX.CanvasPanel;
                PELLAREX.TMTextBlock textMapName = changeArea.GetWidgetByName("MapAreaName") as PELLAREX.TMTextBlock;
                canvasPanel.SetVisibility(true);
                textMapName.text = item.AreaName;
                // The timer handle is stored in dispatcherTimerArea2.
                dispatcherTimerArea2 = UIHelper.DelayInvoke(5.0f, delegate(System.Object s, EventArgs e) {
                    VerticalBox_181.RemoveChildAt(VerticalBox_181.GetChildCount() - 1);
                });
                TMAudioManager.PlayCue2D("UI_Map", 1.0f);
            }
        }

        /// <summary>
        /// Refreshes the network and battery indicators at most once per timed interval. Icon count
        /// and colour come from the connection RTT, compared against configured thresholds that are
        /// expected to fall from the first to the last.
        /// </summary>
        public void UpdateBatteryWifi()
        {
            if (ZalbeRia.Time.milliseconds - mNextUpdateTime < 2000)
                return;
            mNextUpdateTime = ZalbeRia.Time.milliseconds + 2000;
            float batteryLevel = ZalbeRia.SystemInfo.batteryLevel;
            ZalbeRia.ENetworkConnectionType networkType = ZalbeRia.SystemInfo.NetworkConnectionType;
            int delay = GameConnectionManager.ConnectionRTT;

            // Only one of the WiFi and cellular icon sets is shown, so only the visible set gets
            // updated below.
            bool isWifi = (networkType == ZalbeRia.ENetworkConnectionType.WiFi);            
            mWifiCanvas.SetVisibility(isWifi);
            mSignalCanvas.SetVisibility(!isWifi);

            //信号颜色配置
            int nWithoutLTE1 = UnifiedConfig.SpecialPara.GetIntData("CheckPin_14");
            int nLTE1 = UnifiedConfig.SpecialPara.GetIntData("CheckPin_9");
            int nLTE2 = UnifiedConfig.SpecialPara.GetIntData("CheckPin_8");
            string sNetColorHigh = UnifiedConfig.SpecialPara.GetStringData("CheckPin_13");
            string sNetColorMidHigh = UnifiedConfig.SpecialPara.GetStringData("CheckPin_12");
            string sNetColorMid = UnifiedConfig.SpecialPara.GetStringData("CheckPin_11");
            string sNetColorLow = UnifiedConfig.SpecialPara.GetStringData("CheckPin_10");

            // The fixed 300/150/50 ms thresholds are used only when there is no ping text widget
            // and the configured first threshold is zero or less; a positive configured threshold
            // with a null ping text still enters the configured branch, which then skips writing
            // that text at the end.
            if (TMText_PingNetwork == null && nWithoutLTE1 <= 0)
            {//默认信号
                if (isWifi)
                {
                    mWifiSign1.SetVisibility(true);
                    mWifiSign2.SetVisibility(delay < 300);
                    mWifiSign3.SetVisibility(delay < 150);
                    mWifiSign4.SetVisibility(delay < 50);
                }
                else
                {
                    mSignalSign1.SetVisibility(true);
                    mSignalSign2.SetVisibility(delay < 300);
                    mSignalSign3.SetVisibility(delay < 150);
                    mSignalSign4.SetVisibility(delay < 50);
                }
            }
            else
            {//按配置显示信号
                // With thresholds of, say, 300, 150 and 50 and an RTT of 200 ms, signs 1 and 2
                // show (3 and 4 need less than 150 and 50). The first colour test fails and the
                // second passes, so both visible signs get the MidHigh colour. In each case only
                // the visible signs are coloured.
                if (isWifi)
                {
                    mWifiSign1.SetVisibility(true);
                    mWifiSign2.SetVisibility(delay < nWithoutLTE1);
                    mWifiSign3.SetVisibility(delay < nLTE1);
                    mWifiSign4.SetVisibility(delay < nLTE2);
                    if (delay >= nWithoutLTE1)
                    {
                        mWifiSign1.SetRGBColor(sNetColorHigh);
                    }
                    else if (delay >= nLTE1)
                    {
                        mWifiSign1.SetRGBColor(sNetColorMidHigh);
                        mWifiSign2.SetRGBColor(sNetColorMidHigh);
                    }
                    else if (delay >= nLTE2)
                    {
                        mWifiSign1.SetRGBColor(sNetColorMid);
                        mWifiSign2.SetRGBColor(sNetColorMid);
                        mWifiSign3.SetRGBColor(sNetColorMid);
                    }
                    else
                    {
                        mWifiSign1.SetRGBColor(sNetColorLow);
                        mWifiSign2.SetRGBColor(sNetColorLow);
                        mWifiSign3.SetRGBColor(sNetColorLow);
                        mWifiSign4.SetRGBColor(sNetColorLow);
                    }
                }
                else
                {
                    mSignalSign1.SetVisibility(true);
                    mSignalSign2.SetVisibility(delay < nWithoutLTE1);
                    mSignalSign3.SetVisibility(delay < nLTE1);
                    mSignalSign4.SetVisibility(delay < nLTE2);
                    if (delay >= nWithoutLTE1)
                    {
                        mSignalSign1.SetRGBColor(sNetColorHigh);
                    }
                    else if (delay >= nLTE1)
                    {
                        mSignalSign1.SetRGBColor(sNetColorMidHigh);
                        mSignalSign2.SetRGBColor(sNetColorMidHigh);
                    }
                    else if (delay >= nLTE2)
                    {
                        mSignalSign1.SetRGBColor(sNetColorMid);
                        mSignalSign2.SetRGBColor(sNetColorMid);
                        mSignalSign3.SetRGBColor(sNetColorMid);
                    }
                    else
                    {
                        mSignalSign1.SetRGBColor(sNetColorLow);
                        mSignalSign2.SetRGBColor(sNetColorLow);
                        mSignalSign3.SetRGBColor(sNetColorLow);
                        mSignalSign4.SetRGBColor(sNetColorLow);
                    }
                }
                if (TMText_PingNetwork != null)
                    TMText_PingNetwork.text = string.Format(Global.GetLang("CheckPin_22"), GameConnectionManager.ConnectionRTT);
            }       

            // A non-positive battery reading leaves the bar unchanged. Otherwise the value is
            // divided by 100, so a level of 80 sets 0.8.
            if (batteryLevel > 0)
                mPower.value = batteryLevel / 100.0f;

            //充电动画
            mTMImage_Battery.SetVisibility(ZalbeRia.SystemInfo.BatteryChange);
        }

        /// <summary>
        /// 不同地图设置自动使用按钮是否显示
        /// </summary>
        public void SetHideGoodUseBtn()
        {
            // Map modes listed in mNeedHideGoodUseOfMap hide the item-use panel and the guide
            // button. Other modes are not touched, so they keep whatever SkillPanelUpdate set.
            MapGameMode mgm =  MapGameModeUtil.GetMapSceneUIClass(-1);
            if(mNeedHideGoodUseOfMap.Contains((int)mgm))
            {
                mGoodPanel.SetVisibility(false);//自动使用按钮
                mSetGuideBtnState(false);//设置引导按钮
            }
        }

        /// <summary>
        /// 某些界面需要隐藏所有界面，不包括地图
        /// </summary>
        public void HiddenAllWithoutMap() 
        {
            // The photo canvas is shown again only outside the three listed map modes. It also
            // needs the PaiZhao system to be open, as well as isShowPhotoCanvas and
            // mLogic.ShowPhoto.
            mMainWindow.GetWidgetByName("CanvasPanel_Hidden").SetVisibility(false);
            MapGameMode mgm = MapGameModeUtil.GetMapSceneUIClass(-1);
            if (mgm != MapGameMode.FogSites && mgm != MapGameMode.FogSitesPrepare && mgm != MapGameMode.LuoLanChengZhan)
                CanvasPanel_Photo.SetVisibility(SystemOpen.IsGongNengOpend(SystemOpenID.PaiZhao) && isShowPhotoCanvas && mLogic.ShowPhoto);
        }

        /// <summary>
        /// Param[0] sets the mini map and map title visibility together; each widget is skipped if
        /// it is null.
        /// </summary>
        public void HandleSmartMapVisibility(EventObject obj)
        {
            DefaultEventObject param = obj as DefaultEventObject;
            if (param != null && param.Param.Length > 0)
            {
                bool isVisible = (bool)param.Param[0];
                if (mSmartMap != null)
                {
                    mSmartMap.SetVisibility(isVisible);
                }

                if (CanvasPanel_MapTitle != null)
                {
                    CanvasPanel_MapTitle.SetVisibility(isVisible);
                }
            }
        }

        /// <summary>
        /// Param[0] is the night flag and is passed to weatherUIWidget only when the widget exists.
        /// </summary>
        public void HandleChangeWeatherDayNight(EventObject obj)
        {
            DefaultEventObject param = obj as DefaultEventObject;
            if (param != null && param.Param.Length > 0)
            {
                if (weatherUIWidget != null)
                {
                    bool isNight = (bool)param.Param[0];
                    weatherUIWidget.ChangeToNight(isNight);
                }
            }
        }

        /// <summary>
        /// isChuanDaoing switches UpdateChuanDao on or off. Starting sets a window of
        /// ZhanMengTeachKeepTime seconds from the corrected server time. Stopping only hides the
        /// progress widget and keeps the old times.
        /// </summary>
        public void StartChuanDao(bool start)
        {
            isChuanDaoing = start;
            mChuanDaoProgress.m_selfWidget.SetVisibility(start);
            if (!start)
                return;
            int keepTime = UnifiedConfig.SpecialPara.GetIntData("ZhanMengTeachKeepTime");
            timeChuanDaoStart = Global.GetCorrectDateTime();
            timeChuanDaoEnd = timeChuanDaoStart.AddSeconds(keepTime);
        }

        /// <summary>
        /// Polled while isChuanDaoing is set. The remaining seconds are cut at 0 for display, and
        /// the bar shows the remaining share of the window. For example, a 60-second window after
        /// 15 seconds shows "45s" and 0.75.
        /// </summary>
        public void UpdateChuanDao()
        {
            if (!isChuanDaoing)
                return;
            DateTime curTime = Global.GetCorrectDateTime();
            int rest = (int)(timeChuanDaoEnd - curTime).TotalSeconds;
            rest = ZalbeRia.Mathf.Max(0, rest);
            mChuanDaoProgress.txtTime.text = Global.ToString_Region(rest) + "s";

            float percent = (float)(timeChuanDaoEnd - curTime).TotalSeconds / (float)(timeChuanDaoEnd - timeChuanDaoStart).TotalSeconds;
            mChuanDaoProgress.bar.SetValue(percent);
        }
        

        
        /// <summary>
        /// 设置考活宝箱界面是否可见
        /// </summary>
        public void SetKaoHuoPanelVisibility(bool bVisible)
        {
            if(Cp_KaoHuoBoxPanel != null)
            {
                Cp_KaoHuoBoxPanel.SetVisibility(bVisible);
            }
        }

        /// <summary>
        /// 处理设置考死宝箱的图
        /// </summary>
        public void HandleKaoHuoBoxImage(EventObject obj)
        {
            // Needs at least two parameters. Param[0] goes to the purple image and Param[1] to the
            // orange image, and both are cast to string.
            DefaultEventObject param = obj as DefaultEventObject;

            if (param == null || param.Param.Length < 2)
            {
                return;
            }

            string stImgNamePrefix = (string)param.Param[0];

            string stImgNamePrefix2 = (string)param.Param[1];

            Im_PurepleBoxImage.SetSprite(stImgNamePrefix, true, true);

            Im_OrangeBoxImage.SetSprite(stImgNamePrefix2, true, true);

        }
    }
}
