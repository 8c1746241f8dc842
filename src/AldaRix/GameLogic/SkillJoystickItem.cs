/*
 * Turns press, drag and release events on a bound drag image into a stick offset, a cancel check
 * and finally an attack callback that carries a direction, a target id and the hold time. On an
 * accepted press it checks the joystick setting, cooldown and cast state, then may pre-aim at a
 * nearby enemy. While the press is held, Update refreshes the auto-selected target on throttled
 * timers through UpdateSkillTarget. That method scans sprites with one of the shape tests in
 * ScanFunctions and keeps the one nearest the aim line. SkillCoolDownItem must be assigned,
 * directly or through InitDragSkill, before any input arrives, because SkillId reads through it.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using System.Collections.Generic;
using Server.Data;
using Framework.Hotfix;
using Framework;

namespace AldaRix.GameLogic
{
    //英雄技能的大摇杯管理类
    public class SkillJoystickItem
    {
        /// <summary>
        /// Largest distance in slot units the stick may move from its start; OnDrag clamps to it
        /// and divides by it to normalise position.
        /// </summary>
        public float mRadius = 86f;                   //大摇杯的评半径
        /// <summary>
        /// Seconds the fade-out in Update takes: each frame opacity drops by deltaTime /
        /// mFadeOutDelay, so from 1 it reaches 0 after about 0.2 seconds of frames.
        /// </summary>
        public float mFadeOutDelay = 0.2f;            //淡出时间
        /// <summary>
        /// Set on press from the pet or normal cooldown, or forced true for a cast skill with no
        /// XDCount left; while true, OnPressUp returns at once and OnDrag does nothing.
        /// </summary>
        public bool mIsSkillCDing = false;           //是否正在技能技能CD中
        /// <summary>
        /// Captured from the stick image in InitDragSkill; every stick move is relative to it, and
        /// release and ResetState put the stick back here.
        /// </summary>
        public Vector2 mInitStickPos = Vector2.zero;  //摇杆的初始位置

        /// <summary>
        /// A negative value means not yet computed; CheckIsOutCancelRadius fills it lazily with
        /// half the shorter side of the cancel button and then keeps it.
        /// </summary>
        public float CancelRadius = -1;    //取消技能点的显示范围
        /// <summary>
        /// Cached slot position of the cancel button, stored together with CancelRadius on the
        /// first check.
        /// </summary>
        Vector2 CancelPostion;            //取消技能点的位置

        /// <summary>
        /// Set by InitData for PointDirection or RoundSelection touch types; while pressed, every
        /// position change is then passed to DragAction.
        /// </summary>
        public bool mIsDragSkill = false;                           //是否为顶部下拉的技能
        /// <summary>
        /// True for touch type None; IsShowCancelEffect then skips the manager's cancel effect and
        /// leaves the target alone.
        /// </summary>
        public bool mIsNoJoystick = false;                           //是否没有摇杆的技能
        public bool IsPetSkill = false;                              //是否为宠物技能
        /// <summary>
        /// Called with true after a press is accepted and with false on a release while the
        /// joystick setting is on.
        /// </summary>
        public System.Action<SkillJoystickItem, bool> PressAction = null;  //技能点击事件
        public System.Action<Vector2> DragAction = null;                  //技能拖拽最下事件
        /// <summary>
        /// Receives the direction, the target role id from GetAttackTarget(int) or 0, and the
        /// milliseconds held since PressDownTime. It must be assigned before a release while the
        /// joystick setting is off or input is disabled, since that path invokes it without a
        /// check.
        /// </summary>
        public System.Action<Vector2, long, int> AttackAction = null;               //技能释放的回调
        /// <summary>
        /// Backing field; assign through AttackTarget so that the manager's skill effect follows
        /// the target.
        /// </summary>
        public GSprite mAttackTarget = null;

        /// <summary>
        /// When true, presses and drags are ignored, and a release returns early while the joystick
        /// setting is on.
        /// </summary>
        public bool IsNoJoystickTemp = false;
        public bool IsPress = false;
        public bool IsAutoSelect = false;//当前鼠标选中是否来自自动辅助
        public int ItemId = 0;
        /// <summary>
        /// Time.milliseconds at the accepted press; the hold time sent to AttackAction is release
        /// time minus this.
        /// </summary>
        public int PressDownTime = 0;

        public SkillRockerVO mRockerVO;

        public TMImage TMImage_Stick;
        public TMImage TMImage_StickBG;
        public TMImage TMImage_StickRedBG;
        public TMButton TMButton_Cancel;

        /// <summary>
        /// The setter moves the manager's skill effect: it removes the effect of the old target by
        /// SceneID, then adds one for the new target. Assigning the current value does nothing, so
        /// the repeated assignments from UpdateSkillTarget do not re-add effects.
        /// </summary>
        public GSprite AttackTarget
        {
            get
            {
                return mAttackTarget;
            }
            set
            {
                if (mAttackTarget == value)
                    return;

                if (mAttackTarget != null)
                    SkillJoystickManager.instance.RemoveSkillEffect(mAttackTarget.SceneID);
                if (value != null)
                     SkillJoystickManager.instance.AddSkillEffect(value);
                mAttackTarget = value;
            }
        }


        SkillCoolDownUI mSkillCoolDownItem = null;
        /// <summary>
        /// Reads through mSkillCoolDownItem, so using it before SkillCoolDownItem is assigned
        /// throws a NullReferenceException.
        /// </summary>
        public int SkillId => mSkillCoolDownItem.SkillID;

        public SkillCoolDownUI SkillCoolDownItem
        {
            get { return mSkillCoolDownItem; }
            // Also runs InitData with the new item's SkillID, so the touch-type flags follow the
            // assigned skill; the value must not be null.
            set
            {
                mSkillCoolDownItem = value;
                InitData(mSkillCoolDownItem.SkillID);
            }
        }

        bool mIsShowCancelEffect = false;
        /// <summary>
        /// Switches the normal background for the red one when the drag enters the cancel button,
        /// and back again when it leaves; it only acts on a change. For joystick skills it also
        /// tells the manager and drops the target. UpdateSkillTarget does nothing while this is
        /// true.
        /// </summary>
        public bool IsShowCancelEffect
        {
            get
            {
                return mIsShowCancelEffect;
            }
            set
            {
                if (value != mIsShowCancelEffect)
                {
                    mIsShowCancelEffect = value;
                    TMImage_StickBG.SetVisibility(!value);
                    TMImage_StickRedBG.SetVisibility(value);
                  
                    if (!mIsNoJoystick)   //处理有目标选择技能的逻辑
                    {
                        SkillJoystickManager.instance.ShowCancelEffect(SkillId, value);
                        AttackTarget = null;
                    }
                }
            }
        }


        /// <summary>
        /// Direction before the latest drag; OnPressUp sends it instead of position when
        /// CurrentFrameCount equals the current frame count.
        /// </summary>
        public Vector2 lastPositon = Vector2.zero;   //上一个坐标的
        Vector2 mPosition = Vector2.zero;
        /// <summary>
        /// The setter ignores equal values; while pressed it forwards the value to DragAction for
        /// drag skills and re-evaluates the cancel state. OnPressUp writes mPosition directly to
        /// bypass these side effects.
        /// </summary>
        public Vector2 position              //获取 摇杆的方向
        {
            get
            {
                return mPosition;
            }
            set
            {
                if (mPosition == value) return;
                mPosition = value;
                if (IsPress)
                {
                    if (mIsDragSkill && DragAction != null)
                        DragAction(value);

                    IsShowCancelEffect = CheckIsOutCancelRadius();
                }
            }
        }

        /// <summary>
        /// Set on release to start the fade in Update; cleared when the base background reaches
        /// zero opacity, or by ResetState.
        /// </summary>
        bool mAutoHide = false;

        public SkillJoystickItem(int id)
        {
            ItemId = id;
        }

        public Vector2 DragScreenPositon;
        /// <summary>
        /// Compared with Time.frameCount on release to choose between lastPositon and position.
        /// </summary>
        public long CurrentFrameCount=0;

        /// <summary>
        /// Looks up the rocker config for the skill; if none is found, both flags keep their
        /// previous values.
        /// </summary>
        public void InitData(int skillId)
        {
            mRockerVO = SkillRockerVO.GetSkillRockerVO(skillId);
            if (mRockerVO != null)
            {
                mIsDragSkill = mRockerVO.touchType == MagicTouchType.PointDirection || mRockerVO.touchType == MagicTouchType.RoundSelection;
                mIsNoJoystick = mRockerVO.touchType == MagicTouchType.None;
            }
        }

        //绑定顶部下拉的技能
        public void InitDragSkill(SkillCoolDownUI coolDown, TMImage image_Drag, TMImage image_Stick, TMImage image_StickBG, TMImage image_StickRedBG, TMButton button_Cancel)
        {
            // Assigning SkillCoolDownItem first also runs InitData, so the touch flags are ready
            // before the events are hooked up.
            SkillCoolDownItem = coolDown;
            TMButton_Cancel = button_Cancel;
            TMImage_Stick = image_Stick;
            TMImage_StickBG = image_StickBG;
            TMImage_StickRedBG = image_StickRedBG;
            TMImage_StickRedBG.SetVisibility(false);

            // All three stick images start fully transparent; OnPressDown raises them to 1 and
            // Update fades them back out.
            TMImage_Stick.renderOpacity = 0;
            TMImage_StickBG.renderOpacity = 0;
            TMImage_StickRedBG.renderOpacity = 0;

            //注册 Gui 事件
            image_Drag.OnPressDown = OnPressDown;
            // Only the drag image receives input; the stick images are display only.
            image_Drag.OnPressUp = OnPressUp;
            image_Drag.OnDrag = OnDrag;

            mInitStickPos = image_Stick.slotPosition;
        }

        /// <summary>
        /// Lets other code end a held press as if it were released; it does nothing unless a press
        /// is active.
        /// </summary>
        public void ManualRunOnPressUp()
        {
            if (!IsPress)
                return;
            // OnPressUp does not read the widget or vectors, so null and zero are enough here.
            OnPressUp(null, Vector2.zero, Vector2.zero);
        }


        public void OnPressDown(Vector2 curPos, Vector2 detal, Vector2 screenPos)
        {
            // Resets the throttle timers so Update refreshes at once, and clears any pending drag
            // refresh before the early returns below.
            NextCheckTime = 0;
            NextCheckDragTime = 0;
            NeedDragCheck = false;
            // Items with ids 2031 to 2040 inclusive need the hotfix module's IsNuQiEnough call to
            // return true; the cast assumes that call returns a bool.
            if (ItemId > 2030 && ItemId <= 2040)
            {
                if (!(bool)HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.UniqueSkillModule", "IsNuQiEnough", true))
                {
                    return;
                }
            }
            // With the joystick setting off or no skill, a press does nothing except start
            // IsXuLiSkill skills through ExternalSkillAttack; OnPressUp handles their release.
            if (!Global.Data.roleData.sysSettingData.SkillJoyStickOpen || SkillId <= 0)
            {
                if (SkillId > 0 && SkillCoolDownItem.CurMagicInfoVO != null && SkillCoolDownItem.CurMagicInfoVO.IsXuLiSkill)
                {
                    GameInstance.Game.GameScene.ExternalSkillAttack(SkillId, 3, 3);
                }
                return;
            }
            // The rest runs only when IsJiHuo is set, the temporary no-joystick flag is clear and
            // scene input is enabled.
            if (SkillCoolDownItem.IsJiHuo && !IsNoJoystickTemp && !GameInstance.Game.GameScene.DisableInput)
            {
                Vector2 pos;
                // 判断是否正在CD中  
                if (IsPetSkill)
                {
                    // A pet skill is blocked while its black cover image shows; its cooldown is
                    // its CD time compared with corrected local time, and CheckSafeArea must pass
                    // too.
                    if (SkillCoolDownItem.TMImage_Black != null && SkillCoolDownItem.TMImage_Black.isVisibility)
                    {
                        return;
                    }
                    var cd = SkillManager.GetPetSkillCD(SkillCoolDownItem.SkillID);
                    if (cd > Global.GetCorrectLocalTime())
                    {
                        mIsSkillCDing = true;
                    }
                    else
                    {
                        mIsSkillCDing = false;
                    }
                    if (!(CheckSafeArea()))
                        return;
                }
                else
                {
                    mIsSkillCDing = SkillManager.IsSkillInCD(SkillId);
                }
                if (mIsSkillCDing)
                    return;

                //处于施法状态不允许释放其他技能
                //施法状态中的技能如果已经到达持续时间，结束后进入下一次施法
                if (SkillCoolDownItem.IsCastSkill && SkillCoolDownItem.CurSkillData != null && SkillCoolDownItem.CurSkillData.XDCount <= 0)
                {
                    // A cast skill whose data shows XDCount at zero or below counts as cooling
                    // down, so this press, its drags and its release are all ignored.
                    mIsSkillCDing = true;
                }
                else
                {
                    // Accepted press: clear the target, stamp the time, and show the stick at full
                    // opacity back at its start position.
                    AttackTarget = null;
                    PressDownTime = Time.milliseconds;
                    DragScreenPositon = Vector2.zero;
                    IsPress = true;
                    IsAutoSelect = false;
                    TMImage_StickBG.SetVisibility(true);
                    TMImage_StickRedBG.SetVisibility(false);
                    TMImage_StickBG.renderOpacity = 1;
                    TMImage_StickRedBG.renderOpacity = 1;
                    TMImage_Stick.renderOpacity = 1;
                    TMImage_Stick.slotPosition = mInitStickPos;

                    if (PressAction != null) PressAction(this, true);
                    pos = Vector2.zero;
                    // If GetAutoSelectJoy finds an aim, position goes through the setter while
                    // IsPress is true, which runs DragAction and the cancel check. lastPositon
                    // matches it, so a release in the same frame uses the same aim.
                    IsAutoSelect = GetAutoSelectJoy(mRockerVO, null, ref pos);
                    if (IsAutoSelect)
                    {
                        position = pos;
                        lastPositon = pos;
                    }
                    else
                    {
                        lastPositon = Vector2.zero;
                    }
                    // Refreshes the target at once, which also schedules the next timed refresh
                    // one interval ahead.
                    UpdateSkillTarget();
                }
            }
        }

        /// <summary>
        /// Fills p with a joystick-space direction for PointDirection and RoundSelection skills and
        /// returns true. It runs only when nothing is manually selected, the move stick is held, or
        /// the skill is single-target. Targets are tried in order: the sprite argument, the scene
        /// default, the manual selection, then the auto target (skipped for single-target skills).
        /// With no target, it aims along the leader's facing.
        /// </summary>
        public static bool GetAutoSelectJoy(SkillRockerVO rockerVO, GSprite sprite, ref Vector2 p)
        {
            var scene = GameInstance.Game.GameScene;
            var vo = rockerVO != null ? MagicInfoVO.GetMagicInfoVO(rockerVO.ID) : null;
            var isSingleTarget = vo != null && vo.IsSingleTarget > 0;
            if (rockerVO != null && scene != null &&
                    ((scene.ManualSelectedSprite == null || Global.JoystickModule.ThumbDir != Vector2.zero) || isSingleTarget))
            {
                //手动选择搜索
                if ((rockerVO.touchType == MagicTouchType.RoundSelection
                    || rockerVO.touchType == MagicTouchType.PointDirection))
                {
                    var leader = scene.Leader;
                    if (sprite == null)
                        sprite = scene.GetDefaultTarget(rockerVO.ID);
                    if (sprite == null)
                        sprite = GetAttackTarget(rockerVO.ID, leader, scene.ManualSelectedSprite);   //有目标状态技能显示
                    if (sprite == null && !isSingleTarget)
                        sprite = GetAttackTarget(rockerVO.ID, leader, scene.AutoTargetSprite);   //有目标状态技能显示

                    if (sprite != null)
                    {
                        // The X difference is leader minus target while the Y difference is target
                        // minus leader; the manager turns this into a camera-adjusted stick
                        // position bounded by SkillRadius.
                        p = SkillJoystickManager.instance.
                                   GetCameraOffsetJoystickPosition(new Vector2(scene.Leader.Coordinate.X - sprite.Coordinate.X,
                                        sprite.Coordinate.Y - scene.Leader.Coordinate.Y), rockerVO.SkillRadius);
                        return true;
                    }
                    else
                    {
                        if (rockerVO.touchType == MagicTouchType.PointDirection)
                        {
                            p = SkillJoystickManager.instance.GetCameraOffsetJoystickPosition((scene.Leader.RootTrans.rotation * Vector3.forward) * 200, rockerVO.SkillRadius);
                            return true;
                        }
                        else if (rockerVO.touchType == MagicTouchType.RoundSelection)
                        {
                            // RoundSelection aims DefaultChooseDistance ahead, or 200 when that
                            // value is not positive; for example, 0 gives the same 200 as
                            // PointDirection.
                            p = SkillJoystickManager.instance.GetCameraOffsetJoystickPosition((scene.Leader.RootTrans.rotation * Vector3.forward) * (rockerVO.DefaultChooseDistance > 0 ? rockerVO.DefaultChooseDistance : 200), rockerVO.SkillRadius);
                            return true;
                        }
                    }
                }
            }
            // Other touch types, missing config or an unmet scene condition leave p unchanged.
            return false;
        }

        /// <summary>
        /// Returns the target only when it is hostile to the leader and the skill's TargetType is 3
        /// or 4; otherwise it returns null, including for a null target or missing config.
        /// </summary>
        public static GSprite GetAttackTarget(int skillId, RoleSpriteBase leader, GSprite target)
        {
            if (target != null && Global.IsOpposition(leader, target))
            {
                var vo = MagicInfoVO.GetMagicInfoVO(skillId);
                if (vo != null && (vo.TargetType == 3 || vo.TargetType == 4))
                    return target;
            }
            return null;
        }

        public bool CheckCDing()
        {
            return mIsSkillCDing;
        }
        /// <summary>
        /// Returns early with no skill, a dead role or cooldown; while the joystick setting is on,
        /// only a press this item accepted counts. A held IsXuLiSkill that the leader is casting is
        /// ended by switching to GroundSubState. If the joystick is off, not IsJiHuo, or input is
        /// disabled, it attacks directly and keeps the press state.
        /// </summary>
        public void OnPressUp(Widget image, Vector2 curPos, Vector2 detal)
        {
            if (SkillId <= 0 || Global.Data.roleData.LifeV <= 0 || CheckCDing())
                return;
            if ((IsNoJoystickTemp || !IsPress) && Global.Data.roleData.sysSettingData.SkillJoyStickOpen)
                return;
            //中断释放状态
            if (SkillCoolDownItem.CurMagicInfoVO != null && SkillCoolDownItem.CurMagicInfoVO.IsXuLiSkill)
            {
                var leader = GameInstance.Game.GameScene.Leader;
                if (leader.RoleAction.ActiveState == GActions.Magic && SkillId == leader.CurrentAttack.magicID)
                {
                    leader.RoleAction.SetTargetAction(GActions.GroundSubState, null);
                }
            }

            //是否关闭了技能摇杆
            if (!(Global.Data.roleData.sysSettingData.SkillJoyStickOpen && SkillCoolDownItem.IsJiHuo)
                || GameInstance.Game.GameScene.DisableInput)
            {

                // A release in the same frame as CurrentFrameCount sends the earlier direction
                // instead of the latest one.
                if (CurrentFrameCount == Time.frameCount)
                {
                    AttackAction(lastPositon, GetAttackTarget(SkillId), Time.milliseconds - PressDownTime);
                }
                else
                {
                    AttackAction(position, GetAttackTarget(SkillId), Time.milliseconds - PressDownTime);
                }
            }
            else
            {
                // Ends the press before the callbacks so that later position writes skip the
                // setter's side effects.
                IsPress = false;

                if (PressAction != null)
                    PressAction(this, false);

                // Starts the fade in Update and puts the stick back at its start.
                mAutoHide = true;
                TMImage_Stick.slotPosition = mInitStickPos;
                // The cancel check reads DragScreenPositon, so it must run before that value is
                // cleared below. Releasing on the cancel button sends no attack, and the skill
                // panel state is refreshed one second later.
                if (!CheckIsOutCancelRadius() && AttackAction != null)
                {
                    if (CurrentFrameCount == Time.frameCount)
                    {
                        AttackAction(lastPositon, GetAttackTarget(SkillId), Time.milliseconds - PressDownTime);
                    }
                    else
                    {
                        AttackAction(position, GetAttackTarget(SkillId), Time.milliseconds - PressDownTime);
                    }
                }
                else
                {
                    UIHelper.DelayInvoke(1.0f, (s, e) =>
                    {
                        Global.JoystickModule.UpdateSkillPanelState(true);
                    });
                }

                // Writes the backing field so that no drag callback or cancel check runs; clearing
                // AttackTarget removes the manager's effect.
                mPosition = Vector2.zero;
                lastPositon = Vector2.zero;
                DragScreenPositon = Vector2.zero;
                AttackTarget = null;
            }
        }

        //获取设置的目标ID
        public long GetAttackTarget(int skillId)
        {
            MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(skillId);
            if (vo == null || vo.IsSingleTarget <= 0)
                return 0;

            if (AttackTarget != null)
                return AttackTarget.RoleID;
            return 0;
        }

        /// <summary>
        /// Interval in milliseconds between timed target refreshes, shared by all items;
        /// UpdateSkillTarget schedules NextCheckTime this far ahead.
        /// </summary>
        public static int NextCheckTimeLength = 1000;
        public int NextCheckTime = 0;

        public void OnDrag(Widget image, Vector2 curPos, Vector2 detal, Vector2 screenPos)
        {
            // Ignores zero deltas and uses the same gate as a press, so no cooldown, no temporary
            // flag, a valid skill and enabled input are all needed.
            if (Global.Data.roleData.sysSettingData.SkillJoyStickOpen && SkillCoolDownItem.IsJiHuo && !mIsSkillCDing && !IsNoJoystickTemp
                && SkillId > 0 && detal != Vector2.zero && !GameInstance.Game.GameScene.DisableInput)
            {
                if (IsAutoSelect && DragScreenPositon != Vector2.zero && Vector2.Distance(DragScreenPositon, screenPos) < 10)
                {

                }
                else
                {
                    // The drag takes over the aim: the earlier direction is kept for a same-frame
                    // release, and auto-selection is dropped.
                    lastPositon = position;
                    IsAutoSelect = false;
                    DragScreenPositon = screenPos;
                    // Example: a screen point that maps 172 units right of the start, with mRadius
                    // 86, clamps to (86,0). The stick is drawn at start plus (86,0), and position
                    // becomes (1,0) scaled by the InverseLerp factor.
                    Vector2 local = TMImage_Stick.WidgetAbsoluteToLocalSlot(screenPos) - mInitStickPos;
                    local = Vector2.ClampMagnitude(local, mRadius);
                    TMImage_Stick.slotPosition = local + mInitStickPos;
                    position = local / mRadius * Mathf.InverseLerp(mRadius, 0, 1);
                    // Marks a refresh for Update's 150 ms drag throttle instead of scanning on
                    // every drag event.
                    NeedDragCheck = true;
                }
            }
        }
        public bool NeedDragCheck = false;
        public int NextCheckDragTime = 0;
        /// <summary>
        /// True only when the last drag point lies within the circle inscribed in the cancel
        /// button. It is false for IsXuLiSkill skills and before any drag in this press. Example: a
        /// 120 by 80 button gives radius 40, so a point mapped 30 units from the button position
        /// cancels.
        /// </summary>
        public bool CheckIsOutCancelRadius()
        {
            if (SkillCoolDownItem.CurMagicInfoVO != null && SkillCoolDownItem.CurMagicInfoVO.IsXuLiSkill)
                return false;

            if (DragScreenPositon == Vector2.zero)
            {
                return false;
            }

            if (CancelRadius < 0)
            {
                var tempSize = TMButton_Cancel.slotSize;
                CancelRadius = (tempSize.x < tempSize.y ? tempSize.x : tempSize.y) * 0.5f;
                CancelPostion = TMButton_Cancel.slotPosition;
            }
            var local = TMButton_Cancel.WidgetAbsoluteToLocalSlot(DragScreenPositon);
            if (Vector2.Distance(local, CancelPostion) < CancelRadius)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Hides the stick at once with no fade and no callbacks; IsPress is cleared first, so the
        /// position setter has no side effects. Target and cancel state are left as they are.
        /// </summary>
        public void ResetState()
        {
            IsPress = false;
            position = Vector2.zero;
            CurrentFrameCount = 0;
            lastPositon = Vector2.zero;
            mAutoHide = false;
            TMImage_Stick.renderOpacity = 0;
            TMImage_StickBG.renderOpacity = 0;
            TMImage_StickRedBG.renderOpacity = 0;
            TMImage_Stick.slotPosition = mInitStickPos;
            NextCheckTime = 0;
            NextCheckDragTime = 0;
            NeedDragCheck = false;
        }

        /// <summary>
        /// Must be called every frame for the fade and the target refreshes to work.
        /// </summary>
        public void Update()
        {
            if (mAutoHide)
            {
                // Example: a 0.05 s frame with a 0.2 s delay drops opacity by 0.25, so the fade
                // takes four frames. The stick and red background stop after their first
                // non-positive value.
                var opacity = Time.deltaTime / mFadeOutDelay;
                if (TMImage_Stick.renderOpacity > 0)
                    TMImage_Stick.renderOpacity -= opacity;
                if (TMImage_StickRedBG.renderOpacity > 0)
                    TMImage_StickRedBG.renderOpacity -= opacity;
                TMImage_StickBG.renderOpacity -= opacity;
                if (TMImage_StickBG.renderOpacity <= 0)
                    mAutoHide = false;
            }

            // The timed refresh runs once per NextCheckTimeLength only while no drag refresh is
            // pending; pending drag refreshes run below at most once every 150 ms.
            if (IsPress && Time.milliseconds > NextCheckTime && !NeedDragCheck)
            {
                UpdateSkillTarget();
            }

            //drag事件频率太高需要优化
            if (IsPress && Time.milliseconds > NextCheckDragTime)
            {
                NextCheckDragTime = Time.milliseconds + 150;
                if (NeedDragCheck)
                {
                    NeedDragCheck = false;
                    UpdateSkillTarget();
                }
            }
        }

        /// <summary>
        /// Loaded lazily from SpecialPara on first read; if the config returns null, each read
        /// looks it up again.
        /// </summary>
        public static int[] mPetSpSkill = null;
        public static int[] mPetSkillBuff = null;
        public static int[] PetSpSkill
        {
            get
            {
                if (mPetSpSkill == null)
                {
                    mPetSpSkill = UnifiedConfig.SpecialPara.GetIntArrData("PetSkillCanReleace");
                }
                return mPetSpSkill;
            }
        }
        public static int[] PetSkillBuff
        {
            get
            {
                if (mPetSkillBuff == null)
                {
                    mPetSkillBuff = UnifiedConfig.SpecialPara.GetIntArrData("PetSkillBuff");
                }
                return mPetSkillBuff;
            }
        }

        /// <summary>
        /// Blocks pet skills while the leader is flying, in a safe region or in water, showing the
        /// matching hint. Only the first failing check shows its hint.
        /// </summary>
        public bool CheckSafeArea()
        {
            if (GameInstance.Game.GameScene.Leader.RoleAction.IsFlying)
            {
                Super.HintMainText("Pet_NoAttackInFlying");
                return false;
            }
            if (GameInstance.Game.GameScene.Leader.IsInSafeRegion)
            {
                Super.HintMainText("Pet_NoAttackInSafeRegion");
                return false;
            }
            if (GameInstance.Game.GameScene.Leader.IsInWater)
            {
                Super.HintMainText("Pet_NoAttackIsInWaterRegion");
                return false;
            }
            return true;
        }
        //避免频繁调用，更新自动选择的目标
        public void UpdateSkillTarget()
        {
            // The next timed refresh is scheduled before any early return, so even a skipped
            // refresh waits a full interval.
            NextCheckTime = Time.milliseconds + NextCheckTimeLength;
            if (IsShowCancelEffect)
                return;

            var vo = MagicInfoVO.GetMagicInfoVO(SkillId);
            // The skill config is used without a null check, so the skill must have a MagicInfoVO.
            if (vo.IsSingleTarget <= 0)
                return;
            var Leader = GameInstance.Game.GameScene.Leader;
            if (Leader == null || Leader.RootTrans == null)
                return;

            var startPos = Leader.RootTrans.position;
            // Aim point: leader position plus the camera-adjusted stick direction scaled by
            // AttackDistance; startPos and forward also serve as centre and direction for the
            // shape tests.
            Vector3 forward = SkillJoystickManager.instance.GetCameraOffsetPositionForSkill(position) * vo.AttackDistance;
            var finalPos = startPos + forward;
            var scanType = vo.GetScanType;
            var scanPara = vo.ScanPara;

            //根据自动选怪和手动选怪类型判断
            if (scanType != ScanType.Error && scanPara != null && scanPara.Length > 0)
            {
                // A manual selection that passes IsCanSelect wins. Otherwise an invalid current
                // target is dropped, and every sprite is scanned for the valid one closest to the
                // segment from the leader to the aim point.
                var mSp = GameInstance.Game.GameScene.ManualSelectedSprite;

                if (mSp != null
                    && IsCanSelect(Leader, mSp, scanType, scanPara, startPos, forward))
                {
                    AttackTarget = mSp;
                }
                else
                {
                    //这里需要清空自动记录的值逻辑
                    if (AttackTarget != null
                        && !IsCanSelect(Leader, AttackTarget, scanType, scanPara, startPos, forward))
                    {
                        AttackTarget = null;
                    }

                    double dist = 0;
                    GSprite sp = null;
                    var enumerator = ObjectsManager.GetSpriteEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var target = enumerator.Current.Value;
                        if (IsCanSelect(Leader, target, scanType, scanPara, startPos, forward))
                        {
                            var tempDist = GetPoint2LineDis(target.RootTrans.position, Leader.RootTrans.position, finalPos);
                        
                            // A dist of 0 means no candidate yet, so the first valid sprite is
                            // always taken.
                            if (dist == 0 || tempDist < dist)
                            {
                                dist = tempDist;
                                sp = target;
                            }
                        }
                    }
                    // If no sprite passes, the current target stays as it is when still valid, or
                    // stays cleared.
                    if (sp != null)
                    {
                        if (mSp != null && mSp != sp)
                            mSp = null;
                        //看下距离人物还有多远？离哪条线最近？
                        AttackTarget = sp;

                    }
                }
            }
        }

        /// <summary>
        /// Checks the shape test first, then hostility and hidden state. Skills listed in
        /// PetSpSkill need the target to carry a buff from PetSkillBuff, for roles or monsters. For
        /// every other skill, monsters are rejected if they cannot be attacked or have ImmunityHit
        /// status.
        /// </summary>
        public bool IsCanSelect(LeaderSprite Leader, GSprite sp, ScanType scanType, int[] scanParams, Vector3 hitCenter, Vector3 startForward)
        {
            // The integer value of scanType indexes the nine-entry list, so values outside 0 to 8
            // throw ArgumentOutOfRangeException.
            if (!(ScanFunctions[(int)scanType](sp, scanParams, hitCenter, startForward)))
                return false;

            if (!Global.IsOpposition(Leader, sp))
                return false;

            if (sp.HideState)
                return false;


            if (PetSpSkill != null && Array.IndexOf(PetSpSkill, SkillId) >= 0 && PetSkillBuff != null)
            {
                var role = sp as RoleSpriteBase;
                if (role != null && role.CurRoleData.BuffDataList != null)
                {
                    for (int i = 0; i < role.CurRoleData.BuffDataList.Count; i++)
                    {
                        if (Array.IndexOf(PetSkillBuff, role.CurRoleData.BuffDataList[i].BuffID) >= 0)
                        {
                            return true;
                        }
                    }
                }
                var monter = sp as MonsterSprite;
                if (monter != null && monter.MData.BuffDataList != null)
                {
                    for (int i = 0; i < monter.MData.BuffDataList.Count; i++)
                    {
                        if (Array.IndexOf(PetSkillBuff, monter.MData.BuffDataList[i].BuffID) >= 0)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            else
            {
                var monter = sp as MonsterSprite;
                if (monter != null && (!monter.monsterVo.CanBeAttack(monter) || (BuffStatusMask.ImmunityHit & monter.MData.BuffStatus) != 0))
                {
                    return false;
                }
            }
            return true;
        }

        //从服务器读取的类型 扇形判断
        public static bool SkillSectorScan(GSprite target, int[] scanParams, Vector3 hitCenter, Vector3 startForward)
        {
            // scanParams[0] is the full cone angle in degrees and scanParams[1] the range; the
            // offset uses the negated target X but the plain target Y.
            var injureRadius = target.InjureRadius;

            var offset = new Vector2(-target.Coordinate.X - hitCenter.x, target.Coordinate.Y - hitCenter.y);
            // Targets within 100 units of the centre (squared 10000) always hit; targets beyond
            // the range plus their injure radius always miss.
            if (offset.sqrMagnitude <= 10000)
                return true;
            var radiusAll = scanParams[1] + injureRadius;
            if (offset.sqrMagnitude > radiusAll * radiusAll)
                return false;

            // Inside the cone when the cosine to forward is at least the cosine of the half angle;
            // for example, a 90 degree cone gives cos 45 ≈ 0.707, so a target 30 degrees off
            // forward hits.
            startForward = startForward.normalized;
            var cosDelta = Vector2.Dot(startForward, offset.normalized);
            var rad = scanParams[0] * 0.5f * Mathf.Deg2Rad;
            var cosAngle = Mathf.Cos(rad);
            if (cosDelta >= cosAngle)
                return true;

            if (injureRadius == 0)
                return false;

            // offsetInPolar = (x: 与右向量夹角的余弦值 * v.magnitude, y: 与上向量夹角余弦值 * v.magnitude)
            var offsetInPolar = new Vector2(Vector2.Dot(startForward, offset), Vector2.Dot(new Vector2(-startForward.y, startForward.x), offset));
            offsetInPolar.y = offsetInPolar.y > 0 ? offsetInPolar.y : -offsetInPolar.y;

            // Projects onto that edge, clamped between 0 and the range, and subtracts the nearest
            // edge point; it hits if the remainder lies within the injure radius.
            var shortestLine = new Vector2(cosAngle, Mathf.Sin(rad));
            var shortestCenterOffset = Vector2.Dot(offsetInPolar, shortestLine);
            if (shortestCenterOffset > scanParams[1])
                shortestCenterOffset = scanParams[1];
            if (shortestCenterOffset > 0)
                offsetInPolar -= shortestLine * shortestCenterOffset;

            return offsetInPolar.x * offsetInPolar.x + offsetInPolar.y * offsetInPolar.y <= injureRadius * injureRadius;
        }

        //从服务器读取的类型 圆
        public static bool SkillRoundScan(GSprite target, int[] scanParams, Vector3 hitCenter, Vector3 startForward)
        {
            // Circle test around hitCenter grown by the target's size: with scanParams[0] 300 and
            // injure radius 50, it hits when the offset length is at most 350.
            var injureRadius = target.InjureRadius;
            return new Vector2(-target.Coordinate.X - hitCenter.x, target.Coordinate.Y - hitCenter.y).sqrMagnitude <= ((injureRadius + scanParams[0]) * (injureRadius + scanParams[0]));
        }

        //从服务器读取的类型 方形判断
        public static bool SkillSquareScan(GSprite target, int[] scanParams, Vector3 hitCenter, Vector3 startForward)
        {
            // scanParams[0] is the rectangle length along forward and scanParams[1] its width; a
            // zero-radius target is tested as a point in the frame of startForward.
            var injureRadius = target.InjureRadius;//目标的范围
            if (injureRadius == 0)
            {
                var offset = new Vector2(-target.Coordinate.X - hitCenter.x, target.Coordinate.Y - hitCenter.y);
                var outerRadius = scanParams[1] * 0.5f;

                var offsetInPolar = new Vector2(startForward.x * offset.x + startForward.y * offset.y,
                                                 offset.x * startForward.y - offset.y * startForward.x);

                return offsetInPolar.x >= 0 && offsetInPolar.x <= scanParams[0] &&
                    offsetInPolar.y >= -outerRadius && offsetInPolar.y <= outerRadius;
            }


            //正常点要复杂些，需要计算两个圆+一个矩形是否相交
            var charWidth = scanParams[1] * 0.5f;
            // Centres the rectangle halfway along forward and folds the offset into one quadrant,
            // so the distance to the rectangle is the excess over the half extents, clamped at
            // zero. Example: half length 200, half width 50, local offset (230,80) gives (30,30);
            // 1800 ≤ 2500 for radius 50, so it hits.
            var halfIdleAttackRange = scanParams[0] * 0.5f;

            var rectCenter = new Vector2(hitCenter.x + startForward.x * halfIdleAttackRange,
                hitCenter.y + startForward.y * halfIdleAttackRange);

            var coord = target.Coordinate;
            var offset2 = new Vector2(-coord.X - rectCenter.x, coord.Y - rectCenter.y);

            var offsetInPolar2 = new Vector2(offset2.x * startForward.x + offset2.y * startForward.y,
               -offset2.x * startForward.y + offset2.y * startForward.x);
            offsetInPolar2.x = offsetInPolar2.x > 0 ? offsetInPolar2.x : -offsetInPolar2.x;
            offsetInPolar2.y = offsetInPolar2.y > 0 ? offsetInPolar2.y : -offsetInPolar2.y;
            var shortOffset = new Vector2(offsetInPolar2.x - halfIdleAttackRange, offsetInPolar2.y - charWidth);
            shortOffset.x = shortOffset.x < 0 ? 0 : shortOffset.x;
            shortOffset.y = shortOffset.y < 0 ? 0 : shortOffset.y;

            return shortOffset.x * shortOffset.x + shortOffset.y * shortOffset.y <= injureRadius * injureRadius;
        }

        //从服务器读取的类型 前置圆
        public static bool SkillFrontRoundScan(GSprite target, int[] scanParams, Vector3 hitCenter, Vector3 startForward)
        {
            // Circle of radius scanParams[1] centred scanParams[0] units ahead along startForward,
            // grown by the target's injure radius.
            var injureRadius = target.InjureRadius;
            var offset = new Vector2(hitCenter.x + startForward.x * scanParams[0], hitCenter.y + startForward.y * scanParams[0]);
            return new Vector2(-target.Coordinate.X - offset.x, target.Coordinate.Y - offset.y).sqrMagnitude <= ((injureRadius + scanParams[1]) * (injureRadius + scanParams[1]));
        }

        /// <summary>
        /// Indexed by the integer ScanType value; several types share the same test.
        /// </summary>
        public static readonly List<Func<GSprite, int[], Vector3, Vector3, bool>> ScanFunctions = new List<Func<GSprite, int[], Vector3, Vector3, bool>>()
        {
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillSquareScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillSquareScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillSectorScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillRoundScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillRoundScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillFrontRoundScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillSquareScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillRoundScan),
            new Func<GSprite, int[], Vector3, Vector3, bool>(SkillSectorScan),
        };

    /// <summary>
    /// Distance in the x-y plane from center to the segment lineFrom–lineTo, with z ignored. The
    /// projection factor is clamped between 0 and 1, and a zero-length segment gives the distance
    /// to lineFrom. Example: a segment from (0,0) to (10,0) and the point (15,3) give factor 1.5,
    /// clamped to 1, so the distance is √34 ≈ 5.83.
    /// </summary>
    public double GetPoint2LineDis(Vector3 center, Vector3 lineFrom, Vector3 lineTo)
        {
            double ab_x = lineTo.x - lineFrom.x;
            double ab_y = lineTo.y - lineFrom.y;
            double ac_x = center.x - lineFrom.x;
            double ac_y = center.y - lineFrom.y;

            double abLength = ab_x * ab_x + ab_y * ab_y;

            double middle = ab_x * ac_x + ab_y * ac_y;
            if (abLength > 0)
                middle /= abLength;

            if (middle < 0)
                middle = 0;
            else if (middle > 1)
                middle = 1;

            ac_x = lineFrom.x + middle * ab_x - center.x;
            ac_y = lineFrom.y + middle * ab_y - center.y;
            return Math.Sqrt(ac_x * ac_x + ac_y * ac_y);
        }
    }
}
