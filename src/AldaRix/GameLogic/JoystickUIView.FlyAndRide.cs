/*
 * Drives the joystick HUD's controls for flying, gliding, jumping, fly sprint, mounts and the
 * normal-attack and skill icons for the leader sprite. Button callbacks registered in
 * InitFlyButtonEvent and the public click methods run a chain of guard checks before changing the
 * leader's actions or flight. Event handlers take an EventObject and read their argument from the
 * first entry of DefaultEventObject.Param. Up/down flight intent is kept in mFlyFlagState, which
 * is written through SetFlyFlagState; that method also updates the arrow indicator images and
 * calls Leader.ToggleFlyState. The other shared fields include mIsFlying, mFlyUpPressed,
 * mHorseFlyDownPressed, LastClickFlyUpTime, NextClickRide and FlyButtonDisableEndTime.
 */
using AldaRix.GameFramework;
using AldaRix.GameCore;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
public partial class JoystickUIView : UIView
{

        /// <summary>
        /// Registers callbacks on two sets of up/down buttons, DButton_Up/DButton_Down and
        /// mFlyUpBtn/mFlyDownBtn, and picks their arrow sprites. The up buttons use
        /// OnPressed(bool), so one callback handles both press and release: holding shows the up
        /// indicators, and two releases in quick succession toggle the FlyUp state. Sprites are
        /// chosen from ChangeMapModule.IsAtlantisActionType at the moment of the call, so calling
        /// this again after that mode changes reapplies them.
        /// </summary>
        public void InitFlyButtonEvent()
        {
                   TMButton_BSSwitch.OnClick = delegate ()
                   {
                       // The click event is broadcast before the buff named by Leader.BianShenID
                       // is removed, so listeners still see the transformed leader.
                       UIEventCenter.Instance.Execute(EventType.ClickBianShen);
                       GameInstance.Game.SpriteRemoveBuff(GameInstance.Game.GameScene.Leader.BianShenID);
                   };

            DButton_Down.OnClick = () => OnClickFlyDownButton();
            DButton_Up.OnPressed = (bool s) =>
            {
                // While a fly guide task is active (FlyTaskGuideID > 0), presses and releases are
                // ignored entirely and LastClickFlyUpTime is left unchanged.
                if (FlyShowVO.FlyTaskGuideID > 0)
                    return;

                if (s)
                {
                    // This button only reacts to a press while the leader is airborne. Pressing it
                    // on the ground does nothing.
                    if (!Leader.RoleAction.IsOnGround)
                    {
                        mFlyUpPressed = true;
                        TMImage_FlyUp.SetVisibility(true, false, false);
                        TMImage_BSFlyUp.SetVisibility(true, false, false);
                        // Holding up while the flag shows FlyDown switches it to FlyUp. Any other
                        // state is left as it is.
                        if (mFlyFlagState == FlyFlagShowState.FlyDown)
                        {
                            SetFlyFlagState(FlyFlagShowState.FlyUp);
                        }
                    }
                }
                else
                {
                    // A release within 400 ms of the previous release counts as a double tap. For
                    // example, a previous release at 10000 and this one at 10300 gives 10300 <
                    // 10400, so OnClickFlyUpButton toggles FlyUp/Init. A release at 10500 only
                    // hides the indicators. Because the timestamp is updated on every release,
                    // each release within 400 ms of the one before triggers another toggle.
                    if (Time.milliseconds < this.LastClickFlyUpTime + 400)
                    {
                        mFlyUpPressed = false;
                        OnClickFlyUpButton();
                    }
                    else
                    {
                        // The indicators are hidden only while airborne. On the ground they keep
                        // whatever visibility they had.
                        if (!Leader.RoleAction.IsOnGround)
                        {
                            mFlyUpPressed = false;
                            TMImage_FlyUp.SetVisibility(false, false, false);
                            TMImage_BSFlyUp.SetVisibility(false, false, false);
                        }
                    }
                    // Recorded on every release, whichever branch ran, so it always measures from
                    // the latest release.
                    this.LastClickFlyUpTime = Time.milliseconds;
                }
            };

            mFlyDownBtn.OnClick = () => OnClickFlyDownButton();
            // Same hold/double-tap scheme as DButton_Up, but the press is gated on
            // mLogic.IsCanFly() instead of being airborne. A press also cancels an active sprint.
            mFlyUpBtn.OnPressed = (bool s) =>
            {
                if (FlyShowVO.FlyTaskGuideID > 0)
                    return;
                if (s)
                {
                    if (mLogic.IsCanFly())
                    {
                        mFlyUpPressed = true;
                        TMImage_FlyUp.SetVisibility(true, false, false);
                        TMImage_BSFlyUp.SetVisibility(true, false, false);
                        // Holding up during FlySprint drops the leader into AirSubState so the
                        // sprint stops before climbing.
                        if (Leader.RoleAction.ActiveState == GActions.FlySprint)
                            Leader.RoleAction.SetAction(GActions.AirSubState);
                        if (mFlyFlagState == FlyFlagShowState.FlyDown)
                        {
                            SetFlyFlagState(FlyFlagShowState.FlyUp);
                        }
                    }
                }
                else
                {
                    if (Time.milliseconds < this.LastClickFlyUpTime + 400)
                    {
                        mFlyUpPressed = false;
                        OnClickFlyUpButton();
                    }
                    else
                    {
                        // Unlike DButton_Up, a plain release here hides the up indicators
                        // regardless of whether the leader is on the ground.
                        mFlyUpPressed = false;
                        TMImage_FlyUp.SetVisibility(false, false, false);
                        TMImage_BSFlyUp.SetVisibility(false, false, false);
                    }
                    this.LastClickFlyUpTime = Time.milliseconds;
                }
            };

            // In Atlantis mode all four arrows use the swim arrow and FlyButton gets the swim
            // icon. The other branch sets only the arrows and leaves FlyButton's sprite untouched.
            if (ChangeMapModule.IsAtlantisActionType)
            {
                mFlyUpBtn.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Swim_Arrow_png", false, false);
                mFlyDownBtn.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Swim_Arrow_png", false, false);
                DButton_Down.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Swim_Arrow_png", false, false);
                DButton_Up.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Swim_Arrow_png", false, false);
                FlyButton.SetSprite("/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_swim_png", false, false);
            }
            else
            {
                mFlyUpBtn.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Fly_Arrow_png", false, false);
                mFlyDownBtn.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Fly_Arrow_png", false, false);
                DButton_Down.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Fly_Arrow_png", false, false);
                DButton_Up.SetSprite("/Game/UI/Atlas/Uncompress/Common/Frames/ZhuJieMian_Fly_Arrow_png", false, false);
            }
        }

        /// <summary>
        /// Re-syncs the skill panel after a flight toggle. SetFlyState calls it right after
        /// Leader.ToggleFlyState.
        /// </summary>
        public void OnSyncFlyState()
        {
            SkillPanelUpdate(true);

        }

        // 按下消灭怪的攻击按钮
        public void OnPressAttackIcon()
        {
            // When scene input is disabled the press is dropped before mAttackIconPressed is set,
            // so a later release only clears flags and effects.
            if (GameInstance.Game.GameScene.DisableInput)
                return;

            mAttackIconPressed = true;
            // For example, a press at Time.milliseconds 5000 stores 5150.
            mNextAttackTime = Time.milliseconds + 150;            // 连续普通攻击触发间隔

            // 手动释放技能
            GameInstance.Game.GameScene.ExternalSkillAttack(SkillJoystick.NormalSkillId, 3.0f, 3.0f, null, false);
            {
                // HitTestInvisible shows the click effect without letting it take touch input away
                // from the button underneath.
                ClickEffect.Visibility = UIVisibility.HitTestInvisible;
                ClickEffect.PlayUMGAnimationByName("ClickEffect_Anim", 0f, 0);
                SkillJoystickManager.instance.ShowNormalSkillEffect(true, SkillJoystick.NormalSkillId);

            }
            // The pressed event carries the normal skill id. The matching release event in
            // OnReleaseAttackIcon is sent only when isBtnTrigger is true.
            UIEventCenter.Instance.Execute(EventType.PressedNormalAttack, SkillJoystick.NormalSkillId);

        }

        //释放buff技能
        public void OnUseSkill(int skillID)
        {
            // Clears the cooldown mask (MaskAlpha = 0) of the icon that shows skillID in the skill
            // list, the buff slot and the transform skill list. A skill with a positive
            // MainStorageSkill is redirected to that id first. For example, skill 2005 with
            // MainStorageSkill 2001 clears the icon showing 2001. An unknown skill (null record)
            // keeps its own id.
            MagicInfoVO magic = MagicInfoVO.GetMagicInfoVO(skillID);


            if (magic != null && magic.MainStorageSkill > 0)
            {
                skillID = magic.MainStorageSkill;
            }

            // Null entries are skipped, and the break stops after the first match, so a duplicate
            // icon further down the list keeps its mask.
            for (int i = 0; i < SkillJoystick.SkillIconList.Count; i++)
            {
                SkillCoolDownUI ui = SkillJoystick.SkillIconList[i];
                if (ui == null || ui.SkillID != skillID)
                {
                    continue;
                }
                else
                {
                    ui.MaskAlpha = 0;
                    break;
                }
            }
            // The buff slot is checked only while the buff joystick is shown and has an icon.
            if (SkillJoystick.ShowBuffJoy && SkillJoystick.BuffSkillCoolDownUI != null && SkillJoystick.BuffSkillCoolDownUI.SkillID == skillID)
            {
                this.SkillJoystick.BuffSkillCoolDownUI.MaskAlpha = 0;
            }
            if (SkillJoystick.BS_SkillList.Count == 0)
                return;
            for (int i = 0; i < this.SkillJoystick.BS_SkillList.Count; i++)
            {
                SkillCoolDownUI ui = this.SkillJoystick.BS_SkillList[i];
                if (ui == null || ui.SkillID != skillID)
                {
                    continue;
                }
                else
                {
                    ui.MaskAlpha = 0f;
                    break;
                }
            }
        }

        /// <summary>
        /// Ends the normal-attack press: clears the flag, hides the click effect if the widget
        /// converts to true, and turns off the skill effect. With the default isBtnTrigger = false
        /// no ReleasedNormalAttack event is sent, so only callers passing true notify listeners.
        /// </summary>
        public void OnReleaseAttackIcon(bool isBtnTrigger=false)
        {
            mAttackIconPressed = false;
            if((bool)ClickEffect)
            ClickEffect.Visibility = UIVisibility.Hidden;
            SkillJoystickManager.instance.ShowNormalSkillEffect(false, 0);
            if (isBtnTrigger)
            {
                UIEventCenter.Instance.Execute(EventType.ReleasedNormalAttack);
            }
        }

        #region 飞行相关
        /// <summary>
        /// 监听事件,独立刷新飞杆状态
        /// </summary>
        public void UpdateLeaderFlyState(EventObject obj)
        {
            // Grounded leaders are left alone. This event only matters while in the air.
            if (Leader != null && Leader.RoleAction.IsOnGround)
                return;
            bool fromFlyDown = false;
            var eventobject = obj as DefaultEventObject;
            if (eventobject != null && eventobject.Param.Length > 0)
            {
                // A true first parameter marks the event as coming from a fly-down.
                fromFlyDown = (bool)eventobject.Param[0];
            }
            // Since && binds tighter than ||, this reads fromFlyDown || (no wing equipped && not
            // on a flying horse). For example, with MyWingData.equiped == 0 and OnFlyHorse false,
            // the flag becomes FlyDown even when fromFlyDown is false. With a wing equipped, only
            // fromFlyDown forces it.
            if (fromFlyDown || (Global.Data.roleData.MyWingData == null || Global.Data.roleData.MyWingData.equiped == 0) && !Leader.OnFlyHorse)
            {
                SetFlyFlagState(FlyFlagShowState.FlyDown);
            }
        }

        /// <summary>
        /// Event handler whose argument is unused. It clears both down-press flags and zeroes
        /// mLogic.FlyDir, but leaves mFlyFlagState and mFlyUpPressed untouched.
        /// </summary>
        public void ResetFlyPressState(EventObject obj)
        {
            mHorseFlyDownPressed = false;
            mFlyDownPressed = false;
            mLogic.FlyDir = 0;
        }

        public void OnClickFlySprintButton()
        {
            if (Leader == null)
                return;
            // The feedback animation plays before any checks, so it also plays when the sprint is
            // refused.
            mMainWindow.PlayUMGAnimationByName("FeiXingFanKui", 0f, 1);
            // 冲刺时间不够
            if (!Leader.RoleAction.IsCanNextSprint())
                return;

            // When the Wings system is open outside Atlantis, sprinting additionally needs
            // WingChongCi open. When Wings is not open, this gate is skipped.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.Wings) && !ChangeMapModule.IsAtlantisActionType)
            {
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.WingChongCi, true))
                {
                    return;
                }
            }

            // 在冲刺CD中
            if (!SkillManager.CanSprint(Leader.FlySprintState))
                return;

            // A leader who cannot fly may still sprint during a fly guide task, unless currently
            // in FlyFalling.
            if (!mLogic.IsCanFly() && (FlyShowVO.FlyTaskGuideID <= 0 || Leader.RoleAction.ActiveState == GActions.FlyFalling))
                return;

            // An active sprint is re-entered directly with SetAction. Otherwise FlySprint is
            // requested through SetTargetAction.
            if (Leader.RoleAction.ActiveState == GActions.FlySprint)
                Leader.RoleAction.SetAction(GActions.FlySprint);
            else
                Leader.RoleAction.SetTargetAction(GActions.FlySprint);
            // Starting a sprint resets the up/down flag to Init, which also clears mFlyUpPressed
            // and mHorseFlyDownPressed.
            SetFlyFlagState(FlyFlagShowState.Init);
            SprintEffect_Fly.PlayUMGAnimationByName("ClickEffect_Anim", 0f, 1);
            // The T_TiShi hint is hidden on every sprint. NextSwitchSprintEvent can show it again.
            PELLAREX.Widget child = SprintEffect_Fly.GetWidgetByName("T_TiShi");
            if (child)
                child.SetVisibility(false);
        }

        /// <summary>
        /// Updates the sprint cooldown overlay. CanSprint is edge-triggered, so the ready animation
        /// plays only on the transition from cooldown to ready, not on every call while ready.
        /// </summary>
        public void UpdateSprintTime()
        {
            if (Leader == null)
                return;
            if (SkillManager.CanSprint(Leader.FlySprintState))
            {
                if (!this.CanSprint)
                {
                    this.CanSprint = true;
                    Image_FlyCD.SetVisibility(false);
                    SprintEffect_Fly.PlayUMGAnimationByName("TiShiChongCi", 0f, 1);
                }
            }
            else
            {
                // While cooling down, the overlay's Alpha material parameter tracks
                // SkillManager.GetRemainPercent, and CanSprint is set false so the next ready
                // state replays the animation.
                Image_FlyCD.SetMaterialProperty("Alpha", SkillManager.GetRemainPercent(Leader.FlySprintState));
                Image_FlyCD.SetVisibility(true);
                this.CanSprint = false;
            }
        }

        public void NextSwitchSprintEvent(EventObject obj)
        {
            DefaultEventObject argObj = obj as DefaultEventObject;
            // A missing or empty parameter array leaves the hint unchanged.
            if (argObj == null || argObj.Param == null || argObj.Param.Length == 0)
                return;
            bool canSwitch = (bool)argObj.Param[0];
            PELLAREX.Widget child = SprintEffect_Fly.GetWidgetByName("T_TiShi");
            if (child)
                child.SetVisibility(canSwitch);
        }


        /// <summary>
        /// Shows exactly one of the four FlySprintImage entries, selected by the int in Param[0],
        /// and replays the sprint click effect. FlySprintImage must hold at least four entries.
        /// </summary>
        public void EnterSprintEvent(EventObject obj)
        {
            DefaultEventObject argObj = obj as DefaultEventObject;
            if (argObj == null || argObj.Param == null || argObj.Param.Length == 0)
                return;

            // 可以切换效果
            int showIndex = (int)argObj.Param[0];
            // Out-of-range indices fall back to the first image. For example, 5 or -1 both become
            // 0.
            if (showIndex < 0 || showIndex > 3)
                showIndex = 0;

            for (int i = 0; i < 4; ++i)
            {
                FlySprintImage[i].SetVisibility(showIndex == i);
            }
            SprintEffect_Fly.PlayUMGAnimationByName("ClickEffect_Anim", 0f, 1);
        }

        //刷新飞行界面bg
        public void UpdateFlyButtonState()
        {
            // A null Leader counts as outdoors.
            bool isInDoor = false;
            if (Leader != null)
                isInDoor = Leader.IsInDoor;
            // The button is enabled only outdoors on a map whose IfFly is positive. The icon
            // arrays are indexed 0 for normal and hovered, 1 for pressed and 2 for disabled, the
            // same layout used for the jump and glide icons below.
            SettingMapVO settingMap = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
            FlyButton.enabled = !isInDoor && settingMap.IfFly > 0;

            FlyButton.SetNormalSprite(FlyButtonIconPath[0]);
            FlyButton.SetHoveredSprite(FlyButtonIconPath[0]);
            FlyButton.SetDisabledSprite(FlyButtonIconPath[2]);
            FlyButton.SetPressedSprite(FlyButtonIconPath[1]);
        }

        //监听坐骑状态发生改变
        public void OnHorseChangeState(EventObject obj)
        {
            // Enablement is refreshed first. Then the jump sprites switch between the horse and
            // normal sets according to Leader.OnHorse, and the ride icons are refreshed.
            UpdateJumpButtonState(null);
            JumpButton.SetNormalSprite(Leader.OnHorse ? JumpButtonHorseIconPath[0] : JumpButtonIconPath[0]);
            JumpButton.SetHoveredSprite(Leader.OnHorse ? JumpButtonHorseIconPath[0] : JumpButtonIconPath[0]);
            JumpButton.SetDisabledSprite(Leader.OnHorse ? JumpButtonHorseIconPath[2] : JumpButtonIconPath[2]);
            JumpButton.SetPressedSprite(Leader.OnHorse ? JumpButtonHorseIconPath[1] : JumpButtonIconPath[1]);
            OnClickRideStateButtonState();
        }

        public void UpdateJumpButtonState(EventObject obj = null)
        {
            // IfJumpG is the map's gate for the jump button. On maps without it the button is
            // simply disabled.
            bool useGlide = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode).IfJumpG;

            if (!useGlide)
            {
                JumpButton.enabled = false;
                return;
            }
            else
            {
                //begin 此处处理滑翔期间更新技能图标
                if (Leader.RoleAction.IsJumpState || Leader.RoleAction.ActiveState == GActions.Glide)
                {
                    JumpButton.enabled = true;
                    return;
                }
                // For example, a grounded leader outside water and door regions and not
                // transformed gets an enabled button on a normal map. In Atlantis the same leader
                // also needs to be unmounted and inside a safe region.
                JumpButton.enabled = !Leader.IsInWaterRegion && !Leader.IsInDoorRegion &&
                !Leader.IsBianShen && Leader.RoleAction.IsOnGround && (!ChangeMapModule.IsAtlantisActionType || (!Leader.OnHorse && Leader.IsInSafeRegion));

                //end 此处处理滑翔期间更新技能图标
            }
        }

        //更新角色跳跃状态
        public void LeaderJumpState(EventObject obj)
        {
            DefaultEventObject argObj = obj as DefaultEventObject;
            if (argObj == null || argObj.Param == null || argObj.Param.Length == 0)
                return;
            // Param[0] is true when a jump starts and false when it ends.
            bool isJumpState = (bool)argObj.Param[0];
            if (isJumpState)
            {
                // With a positive JumpFlyCD, the fly button is disabled for the jump. For example,
                // a jump at 20000 with a CD of 500 stores 20500 as the end of the lock.
                if (FlyConst.JumpFlyCD > 0)
                {
                    FlyButtonDisableEndTime = ZalbeRia.Time.milliseconds + FlyConst.JumpFlyCD;
                    FlyButton.enabled = false;
                }
                // Glide sprites replace the jump sprites only when a glide is possible: unmounted,
                // with wings, outside Atlantis, the same conditions SetLeaderGlide checks.
                if (!Leader.OnHorse && Leader.HasWings && !ChangeMapModule.IsAtlantisActionType)
                {
                    JumpButton.SetNormalSprite(GlideButtonIconPath[0]);
                    JumpButton.SetHoveredSprite(GlideButtonIconPath[0]);
                    JumpButton.SetDisabledSprite(GlideButtonIconPath[2]);
                    JumpButton.SetPressedSprite(GlideButtonIconPath[1]);
                }
            }
            else
            {
                // On landing, the lock time is overwritten with 1, so it no longer holds the
                // future time set at jump start. The sprites revert to the horse or normal jump
                // set.
                FlyButtonDisableEndTime = 1;
                JumpButton.SetNormalSprite(Leader.OnHorse ? JumpButtonHorseIconPath[0] : JumpButtonIconPath[0]);
                JumpButton.SetHoveredSprite(Leader.OnHorse ? JumpButtonHorseIconPath[0] : JumpButtonIconPath[0]);
                JumpButton.SetDisabledSprite(Leader.OnHorse ? JumpButtonHorseIconPath[2] : JumpButtonIconPath[2]);
                JumpButton.SetPressedSprite(Leader.OnHorse ? JumpButtonHorseIconPath[1] : JumpButtonIconPath[1]);
            }
            // Enablement is recomputed after either branch, because it depends on the new jump
            // state.
            UpdateJumpButtonState(null);
        }

        //触发点击跳跃按钮事件
        public void OnClickJumpButton()
        {
            // Guards run in order: dead, below the configured level, transformed, input disabled,
            // mount still loading, Atlantis restrictions, map travel. Once past them, a second
            // press in the air toggles gliding, and a press on the ground starts a jump.
            if (Global.Data.roleData.LifeV <= 0)
                return;

            if (Global.Data.roleData.Level < UnifiedConfig.SpecialPara.GetIntData("Jump_OpenLevel"))
            {
                // The required level is formatted into the localized hint text.
                Super.HintMainText(string.Format(Global.GetLang("Jump_OpenLevel"), UnifiedConfig.SpecialPara.GetIntData("Jump_OpenLevel")));
                return;
            }
            if (Leader.IsBianShen)
            {
                Super.HintMainText("BianShenNoJump");
                return;
            }
            if (GameInstance.Game.GameScene.DisableInput)
                return;
            // OnHorse without IsRealOnHorse means the mount is not fully in place yet, so the
            // press is ignored.
            if (Leader.OnHorse && !Leader.HorseControl.IsRealOnHorse)
                return;
            if (ChangeMapModule.IsAtlantisActionType && (Leader.OnHorse || !Leader.IsInSafeRegion))//亚特兰斯副本不启用坐骑
                return;
            if (Leader.RoleAction.ActiveState == GActions.MapTravel)
                return;
            if ((Leader.RoleAction.IsJumpState || Leader.RoleAction.ActiveState == GActions.Glide) && !Leader.OnHorse && !ChangeMapModule.IsAtlantisActionType)
            {
                // In the air without wings the press does nothing, and no hint is shown here.
                if (Leader.HasWings)
                {
                    SetLeaderGlide();
                }
            }
            else if (Leader.RoleAction.IsOnGround && !Leader.IsInWaterRegion && !Leader.IsInDoorRegion && !Leader.IsGuarding && Leader.RoleAction.ActiveState != GActions.Stun)
            {
                // A ground jump also needs the leader out of water and door regions, not guarding
                // and not stunned.
                Leader.RoleAction.SetAction(GActions.Jump);
            }
        }

        /// <summary>
        /// 主角进入/退出滑翔
        /// </summary>
        public void SetLeaderGlide()
        {
            // Toggles gliding. Stopping an active glide zeroes horizontal velocity and clears
            // vertical falling. Stopping a pending glide only clears IsWaitingGlide. Starting from
            // the Jump action queues the glide through IsWaitingGlide; from any other jump state,
            // Glide is entered at once. JumpButton.Select mirrors the resulting state.
            if (Leader.IsBianShen)
            {
                Super.HintMainText("BianShenNoHuaXiang");
                return;
            }
            if (GameInstance.Game.GameScene.DisableInput)
                return;


            // Atlantis, mounted or in-water leaders cannot glide, and no hint is shown for these
            // cases.
            if (ChangeMapModule.IsAtlantisActionType || Leader.OnHorse || Leader.IsInWater) //亚特兰斯副本不开启滑翔
                return;

            if (!Leader.HasWings)
            {
                Super.HintMainText("GlideMustUseWings");
                return;
            }

            //滑翔状态或者正在等待着进入滑翔
            if (Leader.RoleAction.ActiveState == GActions.Glide || Leader.RoleAction.Vars.IsWaitingGlide)
            {
                if (Leader.RoleAction.ActiveState == GActions.Glide)
                {
                    Leader.Motor3D.SetHorizontalVelocity(0, 0);
                    Leader.Motor3D.SetSpriteVerticalFalling(false);
                }
                else
                {
                    Leader.RoleAction.Vars.IsWaitingGlide = false;
                }
                JumpButton.Select(false);
            }
            else
            {
                if (Leader.RoleAction.ActiveState == GActions.Jump)
                {
                    // Still in the Jump action, so the glide is only flagged as pending rather
                    // than started.
                    Leader.RoleAction.Vars.IsWaitingGlide = true;
                    JumpButton.Select(true);
                }
                else if (Leader.RoleAction.IsJumpState)
                {
                    Leader.RoleAction.SetAction(GActions.Glide);
                    JumpButton.Select(true);
                }
            }
        }

        //更新滑翔状态
        public void LeaderGlideState(EventObject obj)
        {
            DefaultEventObject argObj = obj as DefaultEventObject;
            if (argObj == null || argObj.Param == null || argObj.Param.Length == 0)
                return;
            // Param[0] is the new glide state, and the button selection mirrors it.
            bool isGlide = (bool)argObj.Param[0];
            JumpButton.Select(isGlide);
            if (!isGlide)
            {
                UpdateJumpButtonState(null);
                // When a glide ends while the leader is still in a jump state, the glide sprites
                // stay. The jump sprites return only once the leader is out of both jump and
                // glide.
                if (!Leader.RoleAction.IsJumpState && Leader.RoleAction.ActiveState != GActions.Glide)
                {
                    JumpButton.SetNormalSprite(Leader.OnHorse ? JumpButtonHorseIconPath[0] : JumpButtonIconPath[0]);
                    JumpButton.SetHoveredSprite(Leader.OnHorse ? JumpButtonHorseIconPath[0] : JumpButtonIconPath[0]);
                    JumpButton.SetDisabledSprite(Leader.OnHorse ? JumpButtonHorseIconPath[2] : JumpButtonIconPath[2]);
                    JumpButton.SetPressedSprite(Leader.OnHorse ? JumpButtonHorseIconPath[1] : JumpButtonIconPath[1]);
                }
            }
        }

        //监听点击飞行按钮事件
        public void OnClickFlyButton()
        {
            // Several guards stop the click: dead, fly guide active, mount loading, legion carry,
            // ride lock, and the magic-soul check. It then toggles flight through SetFlyState if
            // WingFly is open; otherwise a hint built from system-open record 20 is shown.
            if (Global.Data.roleData.LifeV <= 0)
                return;
            if (FlyShowVO.FlyTaskGuideID > 0)
                return;
            if (Leader.OnHorse && !Leader.HorseControl.IsRealOnHorse)
                return;
            if (Global.Data.roleData.LegionCarryState > 0)
            {
                Super.HintMainText("HorseCanNotFly");
                return;
            }

            // A positive RideMessageLockTime blocks clicks until that time. Once the time has
            // passed it is reset to 0, so later clicks skip the comparison.
            if (ZuoQiHotfixInterface.RideMessageLockTime > 0)
            {
                if (Time.milliseconds < ZuoQiHotfixInterface.RideMessageLockTime)
                {
                    return;
                }
                else
                {
                    ZuoQiHotfixInterface.RideMessageLockTime = 0;
                }
            }
            // The static method is invoked by name through the hotfix manager and its result is
            // cast to bool. A false result silently drops the click.
            if (!(bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.MagicSoulSkillModule", "IsMagicSoulHandle"))
                return;

            if (SystemOpen.IsGongNengOpend(SystemOpenID.WingFly))
            {
                this.SetFlyState();
                return;
            }
            var sysOpen = ConfigVO<SystemOpenVO>.Instance.GetData(20);
            if (sysOpen == null)
                return;
            // The first fixed-time parameter of that record is converted into the school name
            // shown in the hint.
            Super.HintMainText(string.Format(Global.GetLang("FlyLimit"), SchoolupVO.GetCurrentOccSchoolNameByZhuan(sysOpen.FixedTimeParameters(false)[0])));
        }

        /// <summary>
        /// Only acts when the reported flying state differs from mIsFlying. SetFlyState flips
        /// mIsFlying, so an event matching the current state must not toggle it again.
        /// </summary>
        public void SetFlyStateButton(EventObject obj)
        {
            DefaultEventObject argObj = obj as DefaultEventObject;
            if (argObj == null || argObj.Param == null || argObj.Param.Length == 0)
                return;
            bool isFlying = (bool)argObj.Param[0];
            if (mIsFlying == isFlying)
                return;

            if (SystemOpen.IsGongNengOpend(SystemOpenID.WingFly))
            {
                this.SetFlyState();
            }
        }

        /// <summary>
        /// 同步设置飞行状态
        /// </summary>
        public void SetFlyState()
        {
            // The button effect plays before any checks, so it also plays when the toggle is
            // refused.
            if (mFlyBtnEffect != null)
            {
                mFlyBtnEffect.SetVisibility(true);
                mFlyBtnEffect.PlayUMGAnimationByName("ClickAnim", 0f, 1);
            }
            // A jumping leader on a non-flying horse cannot take off.
            if (Leader.RoleAction.IsJumpState && Leader.OnHorse && !Leader.OnFlyHorse)
            {
                return;
            }

            // useHorseId stays 0 unless the horse in use is a flying horse.
            int useHorseId = 0;
            if (Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0)
            {
                if (RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId))
                {
                    useHorseId = Global.Data.roleData.rideData.useHorseId;
                }
            }

            // Riding that flying horse, or being transformed into a form that can fly, skips the
            // IsCanFly check. Only the remaining case needs it.
            if (useHorseId > 0 && Leader.OnHorse)
            {

            }
            else if (Leader.BianShenCanFly)
            {

            }
            else if (!Leader.IsCanFly())
            {
                Super.HintMainText(SystemOpen.HintSystemOpenCondition(SystemOpenID.WingFly));
                return;
            }

            if (!SettingMapVO.CanFly())
            {
                Super.HintMainText("NotFly");
                return;
            }

            if (useHorseId <= 0 && !SystemOpen.IsGongNengOpend(SystemOpenID.WingFly))
            {
                Super.HintMainText("DontWwingON");
                return;
            }
            // On maps without wing flight, only a flying horse works. If it is not ridden yet, the
            // leader is given that horse, the horse is loaded with SetFlyState as the completion
            // callback so the toggle retries once mounted, and Send_Ride(1) is sent. If it is
            // already ridden, execution continues.
            if (!SettingMapVO.CanWingFly())
            {
                if (useHorseId > 0)
                {
                    if (!Leader.OnHorse)
                    {
                        Leader.HorseID = useHorseId;
                        Leader.HorseControl.LoadHorse(true, delegate () { SetFlyState(); });
                        ZuoQiHotfixInterface.Send_Ride(1);
                        return;
                    }
                }
                else
                {
                    Super.HintMainText("ZuoQi_OnlyFlyRide");
                    return;
                }
            }
            if (Leader.IsInSafeRegion && !SettingMapVO.CanFlyAndRide())
            {
                Super.HintMainText("HandleLose");
                return;
            }

            // Toggles are refused during FlyLifting or landing so the state does not flip
            // mid-transition.
            if (Leader.RoleAction.ActiveState == GActions.FlyLifting || Leader.RoleAction.Vars.Landing)
                return;

            //非注Ride状态(坐骑/飞行坐骑/变身飞行)下 战斗状态不能飞行
            if (!mIsFlying && Leader.IsGuarding && !Leader.OnHorse && !Leader.BianShenCanFly)
            {
                Super.HintMainText(Global.GetLang("BattleState_Fly"));
                return;
            }

            // mIsFlying is flipped before being pushed to the leader, then the skill panel, the
            // flag (back to Init) and the ClickFlyBtn listeners follow in that order.
            mIsFlying = !mIsFlying;

            Leader.ToggleFlyState(mIsFlying);
            this.OnSyncFlyState();
            SetFlyFlagState(FlyFlagShowState.Init);
            UIEventCenter.Instance.Execute(EventType.ClickFlyBtn);
        }

        //点击飞行向上按钮
        public void OnClickFlyUpButton()
        {
            // Toggles between FlyUp and Init. A leader transformed into a flying form who is still
            // grounded starts flight through SetFlyState instead.
            if (FlyShowVO.FlyTaskGuideID > 0)
                return;

            if (!mLogic.IsCanFly())
                return;

            if (Leader.BianShenCanFly && Leader.RoleAction.IsOnGround)
            {
                SetFlyState();
                return;
            }

            FlyFlagShowState newState = mFlyFlagState == FlyFlagShowState.FlyUp ? FlyFlagShowState.Init : FlyFlagShowState.FlyUp;
            SetFlyFlagState(newState);
            UIEventCenter.Instance.Execute(EventType.ClickFlyUpBtn);
        }

        //点击飞行向下按钮
        public void OnClickFlyDownButton()
        {
            if (FlyShowVO.FlyTaskGuideID > 0)
                return;

            // Ignored when flying isn't possible or during FlyLifting.
            if (!mLogic.IsCanFly() || Leader.RoleAction.ActiveState == GActions.FlyLifting)
                return;

            // Flying horses and flying transformed forms use HorseFlyDown, toggling with Init.
            // Only the wing path toggles FlyDown and sends ClickFlyDownBtn.
            if (Leader.OnFlyHorse || Leader.BianShenCanFly)
            {
                FlyFlagShowState newState = mFlyFlagState == FlyFlagShowState.HorseFlyDown ? FlyFlagShowState.Init : FlyFlagShowState.HorseFlyDown;
                SetFlyFlagState(newState);
            }
            else
            {
                FlyFlagShowState newState = mFlyFlagState == FlyFlagShowState.FlyDown ? FlyFlagShowState.Init : FlyFlagShowState.FlyDown;
                SetFlyFlagState(newState);
                UIEventCenter.Instance.Execute(EventType.ClickFlyDownBtn);
            }
        }

        //通知飞行状态
        public void NotifyFlyFlagState(EventObject obj)
        {
            // Incoming flag states are ignored during a jump or glide. The argument is cast
            // directly, so the event must be a DefaultEventObject whose Param[0] holds a
            // FlyFlagShowState value.
            if (Leader.RoleAction.IsJumpState || Leader.RoleAction.ActiveState == GActions.Glide)
                return;
            FlyFlagShowState showState = (FlyFlagShowState)((DefaultEventObject)obj).Param[0];
            SetFlyFlagState(showState);
        }

        //设置飞行状态
        public void SetFlyFlagState(FlyFlagShowState state)
        {
            // Setting the current state again does nothing, so ToggleFlyState and the flag resets
            // run only on an actual change.
            if (mFlyFlagState == state)
                return;
            // Both down states show the down indicators, FlyUp shows the up indicators, and Init
            // hides all four.
            bool isDown = state == FlyFlagShowState.HorseFlyDown || state == FlyFlagShowState.FlyDown;
            TMImage_BSFlyDown.SetVisibility(isDown);
            TMImage_BSFlyUp.SetVisibility(state == FlyFlagShowState.FlyUp);
            TMImage_FlyDown.SetVisibility(isDown);
            TMImage_FlyUp.SetVisibility(state == FlyFlagShowState.FlyUp);
            mFlyFlagState = state;
            switch (mFlyFlagState)
            {
                case FlyFlagShowState.Init:
                    // Init keeps an airborne leader flying and clears both press flags. It also
                    // sets the landscape LOD bias to -2, which only this state does here.
                    if (!Leader.RoleAction.IsOnGround)
                        GameInstance.Game.GameScene.Leader.ToggleFlyState(true);
                    mFlyUpPressed = false;
                    mHorseFlyDownPressed = false;

                    EnvironmentMgr.SetLandscapeLODBias(-2);
                    break;

                case FlyFlagShowState.FlyUp:
                    GameInstance.Game.GameScene.Leader.ToggleFlyState(true);
                    mFlyUpPressed = true;

                    mHorseFlyDownPressed = false;
                    break;

                // Both down states turn flight off on the leader. They differ only in
                // mHorseFlyDownPressed, which is true just for HorseFlyDown.
                case FlyFlagShowState.FlyDown:
                    GameInstance.Game.GameScene.Leader.ToggleFlyState(false);
                    mFlyUpPressed = false;

                    mHorseFlyDownPressed = false;
                    break;

                case FlyFlagShowState.HorseFlyDown:
                    GameInstance.Game.GameScene.Leader.ToggleFlyState(false);
                    mFlyUpPressed = false;

                    mHorseFlyDownPressed = true;
                    break;
            }
        }
        #endregion 飞行相关

        #region 坐骑相关
        //刷新坐骑按钮状态
        public void UpdateRideButtonState()
        {
            // The map's IfRideG flag, stored here as isFly, gates the ride button, which is also
            // disabled indoors or in water. A null Leader counts as outdoors and dry.
            bool isFly = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode).IfRideG;
            bool isInDoor = false;
            bool isInWater = false;
            if (Leader != null)
            {
                isInDoor = Leader.IsInDoor;
                isInWater = Leader.IsInWater;
            }
            RideButton.enabled = isFly && !isInDoor && !isInWater;
        }

        //刷新坐骑上下状态按钮
        public void OnClickRideStateButtonState()
        {
            // The ride button is selected while mounted. In Atlantis the fly icons switch to swim
            // icons.
            RideButton.Select(Leader.OnHorse);

            string fly = ChangeMapModule.IsAtlantisActionType ? "/Game/UI/Atlas/MainUI/MainUI3/Frames/Swim_IconSM_png" : "/Game/UI/Atlas/MainUI/MainUI3/Frames/Fly_IconSM_png";
            string horseFly = ChangeMapModule.IsAtlantisActionType ? "/Game/UI/Atlas/MainUI/MainUI3/Frames/Swim_Icon_png" : "/Game/UI/Atlas/MainUI/MainUI3/Frames/Fly_Icon_png";
            if (FlyRideImage)
            {
                FlyRideImage.SetVisibility(true);
                // FlyRideImage shows the fly icon on a flying horse and the horse icon otherwise,
                // but is hidden on a flying horse when no wing is equipped.
                FlyRideImage.SetSprite(Leader.OnFlyHorse ? fly : "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuoQi_IconSM_png", true);
                if (Leader.OnFlyHorse && (Global.Data.roleData.MyWingData == null || Global.Data.roleData.MyWingData.equiped == 0))
                {
                    FlyRideImage.SetVisibility(false);
                }

            }
            if (FlySprintImage[0])
            {
                // FlySprintImage[0] gets the opposite pairing: the horse icon on a flying horse,
                // and the fly or swim icon otherwise.
                FlySprintImage[0].SetSprite(!Leader.OnFlyHorse ? horseFly : "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZuoQi_Icon_png", false);
            }
        }

        //触发点击坐骑上下状态按钮
        public void OnClickRideStateButton()
        {
            // Guards run before the mount request: dead, fly guide, mount in progress, gliding,
            // jumping, map travel, no horse, safe-region map limit, sprinting on a flying horse,
            // and maps that forbid riding.
            if (Global.Data.roleData.LifeV <= 0)
                return;
            if (FlyShowVO.FlyTaskGuideID > 0)
                return;

            if (Leader.HorseControl.IsRidingUp)
            {
                Super.HintMainText(Global.GetLang("STR_101335"));
                return;
            }
            if (Leader.RoleAction.ActiveState == GActions.Glide)
            {
                Super.HintMainText("ZuoQi_GlideNoRide");
                return;
            }
            if (Leader.RoleAction.IsJumpState)
            {
                Super.HintMainText("ZuoQi_JumpNoRide");
                return;
            }
            if (Leader.RoleAction.ActiveState == GActions.MapTravel)
            {
                return;
            }

            var isFlyHorse = Leader.OnFlyHorse;
            // A click needs either a current flying horse or a horse id in use greater than zero.
            if (!isFlyHorse && (Global.Data.roleData.rideData == null || !(Global.Data.roleData.rideData.useHorseId > 0)))
            {
                Super.HintMainText("ZuoQi_NoUsingZuoQi");
                return;
            }

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader.IsInSafeRegion && !SettingMapVO.CanFlyAndRide())
            {
                Super.HintMainText("HandleLose");
                return;
            }
            if (leader != null)
            {
                if (leader.RoleAction.ActiveState == GActions.FlySprint && isFlyHorse)
                {
                    Super.HintMainText("ZuoQi_ChongCiHint");
                    return;
                }
                // The map's ride limit applies only when mounting, so dismounting is always
                // allowed past this point.
                if (!leader.OnHorse && !SettingMapVO.CanRide())
                {
                    Super.HintMainText("GetRideLimitTips");
                    return;
                }
                // Requests are throttled to one per second. For example, a click at 8000 sets
                // NextClickRide to 9000, and clicks before 9000 are ignored.
                if (Time.milliseconds < NextClickRide)
                {
                    return;
                }
                NextClickRide = Time.milliseconds + 1000;
                // The request argument depends on whether the leader currently has a HorseID: 0 if
                // it does, 1 if not.
                ZuoQiHotfixInterface.Send_Ride(leader.HorseID > 0 ? 0 : 1);
                return;
            }
        }

        // 刷新飞行界面的左右翅膀图标
        public void UpdateFlyPanelHWSwitch()
        {
            // isHw is true only when the horse in use is a flying horse and a wing is equipped, so
            // both ways to fly are available. The FlyRide canvas is shown only then, and the ride
            // icons are refreshed afterwards.
            bool isHw = Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0 && RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId)
                          && Global.Data.roleData.MyWingData != null && Global.Data.roleData.MyWingData.equiped > 0;
            if (Canvas_FlyRide)
                Canvas_FlyRide.SetVisibility(isHw);

            OnClickRideStateButtonState();
        }
        #endregion 坐骑相关


    }


}
