/*
 * Drives the joystick main UI's buff rows, assist alert countdown, interaction exit button,
 * auto-path distance panel and show/hide/close hooks. UpdateBuff rebuilds the leader and debuff
 * icon rows from the role's buff data on every call. The special buff row is instead updated by
 * comparing against the list kept from the previous call. OnUpdate is the frame hook: it calls
 * UpdateAssist, UpdateBuffShow, UpdateAutoFindRoadDistance and many other updaters, then runs
 * several timed checks keyed on ZalbeRia.Time.milliseconds. Event handlers read their values from
 * DefaultEventObject.Param, and OnClose releases what the view holds before calling the base close
 * last.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.FlyGame;
using Object = ZalbeRia.Object;
using Server;
using Server.Data;

namespace AldaRix.GameLogic
{
    public partial class JoystickUIView : UIView
    {
        /// <summary>
        /// Rebuilds the buff display from Global.Data.roleData.BuffDataList. Leader and debuff
        /// icons are released and recreated on every call. Special buff widgets are kept across
        /// calls and only added or removed by ItemID, so a special buff that persists keeps its
        /// widget and does not replay its entry animation.
        /// </summary>
        public void UpdateBuff()
        {
            List<BuffGroupData> leaderList;
            List<BuffGroupData> debuffList;
            // Every BuffIconItem issued by the last rebuild goes back through ReleaseItem before
            // the lists and boxes are emptied. Clearing the list first would lose the references
            // needed to release them.
            for (int i = 0; i < mBuffItemList.Count; ++i)
            {
                BuffIconItem.ReleaseItem(mBuffItemList[i]);
            }
            mBuffItemList.Clear();
            mBuffBox.ClearChildren();
            for (int i = 0; i < mDebuffItemList.Count; ++i)
            {
                BuffIconItem.ReleaseItem(mDebuffItemList[i]);
            }
            mDebuffItemList.Clear();
            mDebuffBox.ClearChildren();

            // mSpecialList is refilled below from the buffs of the visited groups. mOldSpecialList
            // still holds the previous call's result for the comparison further down.
            mSpecialList.Clear();
            // The shown buffs are filtered, grouped, sorted, then split into leader and debuff
            // group lists. The click handlers below pass the full grouped list bgDataList to
            // BuffXiangQingView, not just one side of the split.
            List<BuffData> bfList = UIBuffModule.GetShowBuffList(Global.Data.roleData.BuffDataList);
            List<BuffGroupData> bgDataList = UIBuffModule.GroupingBuff(bfList);
            UIBuffModule.SortBuff(bgDataList);
            UIBuffModule.GetLeaderBuffGroupList(bgDataList, out leaderList, out debuffList);
            var index = 0;
            var firstPos = 0;
            // On an IsKuaFuMap map a fixed extra icon is put first in the leader row. firstPos
            // records that one slot is taken, so leader groups are read from leaderList[index -
            // firstPos].
            if (Global.IsKuaFuMap())
            {
                var item = BuffIconItem.GetItem();
                mBuffBox.AddChild(item.MainWidget);
                mBuffItemList.Add(item);
                string pathName = UnifiedConfig.SpecialPara.GetStringData("ZQTalent_BUFF_ICON");
                // The extra icon is given a layer count of 1 and duration type AllTime, with 18913
                // passed as the end-time argument as it stands.
                item.Init(pathName, 1, 18913, BuffDurType.AllTime);
                item.OnClick = () =>
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ZQTalentBuffTips, true);
                };
                index++;
                firstPos++;
            }
            // LeaderBuffMaxCount also counts the extra icon: with a cap of 5 and firstPos 1, at
            // most 4 leader groups are visited. A group whose icon path comes back empty is not
            // displayed but still uses a slot.
            for (; index < UIBuffModule.LeaderBuffMaxCount && index - firstPos < leaderList.Count; index++)
            {
                string path;
                int layerCount;
                long endTime;
                BuffDurType durType;
                var bgData = leaderList[index - firstPos];
                UIBuffModule.GetIconPath(bgData, out path, out layerCount, out endTime, out durType);
                // Every buff in a visited group gets its end time refreshed. If its config has
                // ShowSpecial, it is added to mSpecialList once per ItemID, even when the group
                // itself has no icon path. Groups beyond the cap are never visited, so their buffs
                // cannot reach the special row.
                for (int i = 0; i < bgData.BuffList.Count; i++)
                {
                    var bf = bgData.BuffList[i];
                    UIBuffModule.UpdateBuffEndTime(bf);
                    BuffInfoVO bfInfo = ConfigBuffInfo.GetBuffInfo(bf);
                    if (bfInfo.ShowSpecial && !ContainSpecialBuff(mSpecialList, bf.ItemID))
                        mSpecialList.Add(bf);
                }
                if (!string.IsNullOrEmpty(path))
                {
                    var item = BuffIconItem.GetItem();
                    mBuffBox.AddChild(item.MainWidget);
                    mBuffItemList.Add(item);
                    item.Init(path, layerCount, endTime, durType);
                    // The lambda captures bgDataList from this call, so a click opens details for
                    // the data of the latest rebuild. The leader row passes BuffClickRegion.Right
                    // and the debuff row passes Left.
                    item.OnClick = () =>
                    {
                        BuffXiangQingView.Open(Global.Data.RoleID, bgDataList, BuffRegion.Leader, BuffClickRegion.Right);
                    };
                }

            }
            // Visibility is based on leaderList.Count plus the extra icon, not on how many icons
            // were actually added.
            mBuffBox.SetVisibility(leaderList.Count + firstPos > 0);
            index = 0;
            // Debuff groups are indexed from zero with the same LeaderBuffMaxCount cap, and no
            // slot is reserved here.
            for (; index < UIBuffModule.LeaderBuffMaxCount && index < debuffList.Count; index++)
            {
                string path;
                int layerCount;
                long endTime;
                BuffDurType durType;
                var bgData = debuffList[index];
                UIBuffModule.GetIconPath(bgData, out path, out layerCount, out endTime, out durType);
                for (int i = 0; i < bgData.BuffList.Count; i++)
                {
                    var bf = bgData.BuffList[i];
                    UIBuffModule.UpdateBuffEndTime(bf);
                    BuffInfoVO bfInfo = ConfigBuffInfo.GetBuffInfo(bf);
                    if (bfInfo.ShowSpecial && !ContainSpecialBuff(mSpecialList, bf.ItemID))
                        mSpecialList.Add(bf);
                }

                if (!string.IsNullOrEmpty(path))
                {
                    var item = BuffIconItem.GetItem();
                    mDebuffBox.AddChild(item.MainWidget);
                    mDebuffItemList.Add(item);
                    item.Init(path, layerCount, endTime, durType);
                    item.OnClick = () =>
                    {
                        BuffXiangQingView.Open(Global.Data.RoleID, bgDataList, BuffRegion.Leader, BuffClickRegion.Left);
                    };
                }
            }
            mDebuffBox.SetVisibility(debuffList.Count > 0);

            index = 0;
            // Walks backwards so RemoveAt does not shift entries not yet visited. Any special
            // widget whose ItemID is no longer in mSpecialList is detached from the box, released
            // and dropped from the list.
            for (int i = mSpecialBuffItemList.Count - 1; i >= 0; i--)
            {
                var Item = mSpecialBuffItemList[i];
                if (!ContainSpecialBuff(mSpecialList, Item.ItemID))
                {
                    mSpecialBox.RemoveChild(Item.MainWidget);
                    SpecialBuffItem.ReleaseItem(Item);
                    mSpecialBuffItemList.RemoveAt(i);
                }
            }

            index = 0;
            // A widget is created only for a buff whose ItemID was absent from the previous call's
            // list, and it plays the "JinChang" animation once. Buffs seen before keep their
            // existing widget without Init being called again. Example: old {A,B} and new {B,C}
            // mean A's widget was removed above, C's is created here and B's is untouched.
            for (; index < mSpecialList.Count; index++)
            {
                if (!ContainSpecialBuff(mOldSpecialList, mSpecialList[index].ItemID))
                {
                    var Item = SpecialBuffItem.GetItem();
                    mSpecialBuffItemList.Add(Item);
                    mSpecialBox.AddChild(Item.MainWidget);
                    Item.Init(mSpecialList[index]);
                    Item.MainWidget.PlayUMGAnimationByName("JinChang", 0, 1, 0, 1.0f, false);
                }
            }
            mSpecialBox.SetVisibility(mSpecialList.Count > 0);
            // The snapshot must be taken after the comparison above. Copying it earlier would make
            // every buff look old, and no new widgets would be created.
            mOldSpecialList.Clear();
            mOldSpecialList.AddRange(mSpecialList);
        }

        /// <summary>
        /// Called every frame from OnUpdate. It does nothing while mNextEndAssistTimer is 0, which
        /// is the state SetAssistEffectVisiblity(false) leaves.
        /// </summary>
        public void UpdateAssist()
        {
            if (mNextEndAssistTimer > 0)
            {
                // Remaining milliseconds become whole seconds by truncation. With 4500 ms left the
                // label shows "4s"; with 900 ms left the value is 0 and the alert is treated as
                // expired.
                var maxTimer = (int)((mNextEndAssistTimer - ZalbeRia.Time.milliseconds) * 0.001f);
                if (maxTimer > 0)
                {
                    mTMTextBlock_AssistTimer.text = $"{maxTimer}s";
                }
                else
                {
                    // Each expiry drops the stacked alert count by one. Passing false resets the
                    // count and the timer to zero, so the alert hides only when no newer alert is
                    // still counted; otherwise the timer is re-armed for another AssistTimer span.
                    mNewAssistCount--;
                    if (mNewAssistCount > 0)
                        mNextEndAssistTimer = ZalbeRia.Time.milliseconds + AssistTimer;
                    else
                        SetAssistEffectVisiblity(false);
                }
            }
        }

        /// <summary>
        /// Param[0] is cast to bool and passed on: true stacks another alert, false clears them
        /// all. Events that are not a DefaultEventObject or carry no parameters are ignored.
        /// </summary>
        public void HasNewAssistMsgEvent(EventObject obj)
        {
            var evt = obj as DefaultEventObject;
            if (evt != null && evt.Param != null && evt.Param.Length > 0)
            {
                SetAssistEffectVisiblity((bool)evt.Param[0]);
            }
        }

        /// <summary>
        /// Showing increments mNewAssistCount and restarts the full AssistTimer window, so a new
        /// alert during a running countdown extends it rather than starting a second timer. Hiding
        /// zeroes both the count and the timer, which stops UpdateAssist from counting down.
        /// </summary>
        public void SetAssistEffectVisiblity(bool show)
        {
            if (show)
            {
                mNewAssistCount++;
                mNextEndAssistTimer = ZalbeRia.Time.milliseconds + AssistTimer;
                mMainWindow.PlayUMGAnimationByName("QiPaoAnim", 0, 0, 0);
                mTMTextBlock_AssistTimer.SetVisibility(true);
                mTMTextBlock_AssistEffect.SetVisibility(true);
                CanvasPanel_NewAssisPanel.SetVisibility(true);
            }
            else
            {
                mNewAssistCount = 0;
                mNextEndAssistTimer = 0;
                mMainWindow.PrefabStopUMGAnimationByName("QiPaoAnim");
                CanvasPanel_NewAssisPanel.SetVisibility(false);
                mTMTextBlock_AssistTimer.SetVisibility(false);
                mTMTextBlock_AssistEffect.SetVisibility(false);
            }
        }

        /// <summary>
        /// The assist panel is shown only while Global.IsHavingBangHui() returns true; the event
        /// payload is not read.
        /// </summary>
        public void ZM_ZhanMengEvent(EventObject obj)
        {
            CanvasPanel_AssistPanel.SetVisibility(Global.IsHavingBangHui());
        }

        /// <summary>
        /// An event repeating the current state stored in CurShow_LuoLanShengYan is dropped. The
        /// panel texts are therefore fetched through GetLang only when the state flips to shown.
        /// </summary>
        public void LuoLanShengYanOpenEvent(EventObject obj)
        {
            var evt = obj as DefaultEventObject;
            if (evt != null && evt.Param != null && evt.Param.Length > 0)
            {
                var show = (bool)evt.Param[0];
                if (CurShow_LuoLanShengYan == show)
                    return;
                CurShow_LuoLanShengYan = show;
                if (show)
                {
                    mLuoLanShengYanPanel.SetVisibility(true);
                    mLLSY_Des.text = Global.GetLang("LLSY_Text5");
                    mLLSY_Name.text = Global.GetLang("LLSY_Text4");
                }
                else
                {
                    mLuoLanShengYanPanel.SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// Linear scan by ItemID that returns false for an empty list. UpdateBuff uses it both to
        /// keep mSpecialList free of duplicate ItemIDs and to compare against the old list.
        /// </summary>
        public bool ContainSpecialBuff(List<BuffData> buffList, int itemID)
        {
            for (int i = 0; i < buffList.Count; i++)
            {
                if (buffList[i].ItemID == itemID)
                    return true;
            }
            return false;
        }

        public void OnRefreshInterAction(EventObject obj)
        {
            // A null obj returns early. Otherwise Param[0] must be a bool, and an optional
            // Param[1] supplies the InterActVO.
            DefaultEventObject evt = (DefaultEventObject)obj;
            if (evt == null)
            {
                return;
            }
            bool showExit = (bool)evt.Param[0];
            InterActVO interActVO = null;
            if (evt.Param.Length > 1)
            {
                interActVO = (InterActVO)evt.Param[1];
            }
            // The exit effect follows showExit unless a VO is given with buttonEffectShow false.
            // In that case the effect stays hidden even while the exit button shows.
            if (mInterActionExit != null)
            {
                mInterActionExit.SetVisibility(showExit, false, true);
                if (interActVO == null)
                {
                    mInterActionExitEffect.SetVisibility(showExit, false, false);
                }
                else
                {
                    if (interActVO.buttonEffectShow)
                    {
                        mInterActionExitEffect.SetVisibility(showExit, false, false);
                    }
                    else
                    {
                        mInterActionExitEffect.SetVisibility(false, false, false);
                    }
                }
            }
            // Showing the exit button also closes the JiaoHu panel through CloseJiaoHuPanel.
            if (showExit)
            {
                CloseJiaoHuPanel();
            }
        }

        /// <summary>
        /// Leaves the interaction state. It removes the two NewsShow observers, turns scene input
        /// back on, raises MainUILeftButton with true, and hides the exit button and its effect.
        /// The event argument is not read.
        /// </summary>
        public void OnCloseInterAction(EventObject obj)
        {
            UIEventCenter.Instance.UnRegisterObserver((int)EventType.NewsShowHaveData, new Action<EventObject>(OnNewsShowHaveDataStateChange));
            UIEventCenter.Instance.UnRegisterObserver((int)EventType.NewsShowRewardRedDotUpdate, new Action<EventObject>(OnNewsShowRewardRedDotUpdate));
            GameInstance.Game.GameScene.DisableInput = false;
            UIEventCenter.Instance.Execute(EventType.MainUILeftButton, true);
            if (mInterActionExit != null)
            {
                mInterActionExit.SetVisibility(false, false, true);
                mInterActionExitEffect.SetVisibility(false, false, false);
            }
        }

        public void OnLeftBottomPanel(EventObject obj)
        {
            // Param[0] is read directly as the bool that sets the panel's visibility.
            bool showPanel = (bool)((DefaultEventObject)(object)obj).Param[0];
            mLeftBottomPanel.SetVisibility(showPanel, false, false);
        }

        /// <summary>
        /// All steps run inside one try block. An exception in any step is logged and skips the
        /// remaining steps for this frame only; the next frame starts again from the top.
        /// </summary>
        protected override void OnUpdate()
        {
            try
            {
                OnUpdateTween();
                UpdateAssist();
                UpdateDownloadUI();
                UpdateSprintTime();
                UpdateExpBar();
                SetBottomTime();
                SkillJoystick.Update();
                mNPCVoiceoverView.Update();
                UpdateChat();
                UpdateSmartMap();
                ShowEquipOutEffetTip();
                SkillJoystick.UpdateBianShenSkill();
                UpdateBuffShow();
                UpdateLeaderBuff();
                UpdateBatteryWifi();
                UpdateAutoFindRoadDistance();
                UpdateChuanDao();
                UpdateLegionCarry();

                PassiveSkillUpdate();
                UpdateLuoLanShengYan();
                TriggerHintUpdate();
                lianzhanUI?.Update();

                if (mHotfixSpellSword != null)
                    mHotfixSpellSword.Invoke("OnUpdate");
                if (mHotfixRuneMagician != null)
                    mHotfixRuneMagician.Invoke("OnUpdate");
                if (mHotfixRevive != null)
                    mHotfixRevive.Invoke("OnUpdate");
                if (mLieMoTiXing != null)
                    mLieMoTiXing.Invoke("OnUpdate");

                // The message icon widget is updated only on frames whose count is divisible by 3,
                // so one frame in three.
                if (ZalbeRia.Time.frameCount % 3 == 0)
                    messageIconWidget.Invoke("OnUpdate");

                // Timed red dot check. Once the corrected time passes NextDayRefreshServerTime,
                // the ServerDayLevelLimitIcon red dot is turned off. Zeroing
                // NextCheckRefreshServerTime then stops further checks.
                if (RedDotModule.NextCheckRefreshServerTime > 0 &&
                    ZalbeRia.Time.milliseconds > RedDotModule.NextCheckRefreshServerTime)
                {
                    var correctDateTime = TimeManager.GetCorrectDateTime();
                    if (correctDateTime > RedDotModule.NextDayRefreshServerTime)
                    {
                        RedDotModule.NextCheckRefreshServerTime = 0;
                        RedDotModule.Instance.SetRedDotActive(RedDotId.ServerDayLevelLimitIcon, false);
                    }
                    else
                    {
                        // Reschedules the check. With under 5000 ms to go, it polls again in 1000
                        // ms; otherwise it waits until 3000 ms before the target. Example: a 60000
                        // ms span sets the next check to now + 57000, after which the one-second
                        // polling takes over.
                        var span = RedDotModule.NextDayRefreshServerTime - correctDateTime;
                        if (span.TotalMilliseconds < 5000)
                            RedDotModule.NextCheckRefreshServerTime = Time.milliseconds + 1000;
                        else
                            RedDotModule.NextCheckRefreshServerTime = Time.milliseconds - 3000 + (int)span.TotalMilliseconds;
                    }
                }

                // One-shot re-enable once FlyButtonDisableEndTime has passed. With WingFly open,
                // only being indoors keeps the button disabled; without it, being in water does
                // too.
                if (FlyButtonDisableEndTime > 0 && ZalbeRia.Time.milliseconds > FlyButtonDisableEndTime)
                {
                    FlyButtonDisableEndTime = 0;
                    if (SystemOpen.IsGongNengOpend(SystemOpenID.WingFly))
                        FlyButton.enabled = !Leader.IsInDoor;
                    else
                        FlyButton.enabled = !Leader.IsInWater && !Leader.IsInDoor;
                }

                // While the attack icon is held, a skill fires repeatedly, throttled by
                // mNextAttackTime. In FlyGame mode it fires every 100 ms with
                // FlyGameSettings.CameraDistance as the first argument; otherwise it fires
                // NormalSkillId every 200 ms.
                if (mAttackIconPressed && ZalbeRia.Time.milliseconds > mNextAttackTime)
                {
                    if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                    {
                        GameInstance.Game.GameScene.ExternalSkillAttack(FlyGameSettings.CameraDistance, 3, 3);
                        mNextAttackTime = ZalbeRia.Time.milliseconds + 100;
                    }
                    else
                    {
                        GameInstance.Game.GameScene.ExternalSkillAttack(SkillJoystick.NormalSkillId, 3, 3);
                        mNextAttackTime = ZalbeRia.Time.milliseconds + 200;
                    }
                }

                // Vertical fly input is -1, 0 or +1. Up comes from the up button or key E, and
                // down from either down button or key Q; pressing both cancels out to 0.
                var flyDiff = 0.0f;
                if (mFlyUpPressed || Input.GetKey(KeyCode.E)) flyDiff++;
                if (mFlyDownPressed || mHorseFlyDownPressed || Input.GetKey(KeyCode.Q)) flyDiff--;
                mLogic.FlyDir = flyDiff;

                // Down-press flags are cleared once the leader is on the ground. This also hides
                // both down images, and FlyDir stops being negative from the next frame.
                if (mHorseFlyDownPressed || mFlyDownPressed)
                {
                    if (Leader != null && Leader.RoleAction.IsOnGround)
                    {
                        mHorseFlyDownPressed = false;
                        mFlyDownPressed = false;
                        TMImage_FlyDown.SetVisibility(false);
                        TMImage_BSFlyDown.SetVisibility(false);
                    }
                }

                // Tracks the item icon's cooldown display. SupportCD turns on when GoodsCoolDown
                // reports the item cooling. It turns off only when the percent has reached 1.0 and
                // cooling has ended, and at that moment "LengQue" plays on the "YaoJiJiHuo" child
                // if one is found. The id comes from GoodVO when set, else from GoodsId.
                if (icon != null)
                {
                    icon.Update();
                    int id = icon.GoodVO == null ? icon.GoodsId : icon.GoodVO.ID;
                    if (!icon.SupportCD && GoodsManager.GoodsCoolDown(id))
                    {
                        icon.SupportCD = true;
                    }
                    else if (icon.SupportCD)
                    {
                        if (GoodsManager.GetGoodsCoolDownPercent(id) >= 1.0f && !GoodsManager.GoodsCoolDown(id))
                        {
                            var w = icon.MainWidget.GetWidgetByName("YaoJiJiHuo") as PrefabWidget;
                            if (w != null)
                            {
                                w.PlayUMGAnimationByName("LengQue",0,1,0);
                            }
                            icon.SupportCD = false;
                        }
                    }
                }

                // One-shot deferred refresh: setting NextUpdatePanelTime yields a single
                // SkillPanelUpdate(true) after that time, then the field resets to 0.
                if (NextUpdatePanelTime > 0 && ZalbeRia.Time.milliseconds > NextUpdatePanelTime)
                {
                    NextUpdatePanelTime = 0;
                    SkillPanelUpdate(true);
                }
            }
            catch (Exception e)
            {
                ZalbeRia.Debug.LogException(e);
            }
        }

        /// <summary>
        /// Returns the leader's remaining path distance scaled by 0.01, so 12345 becomes 123.45. A
        /// moving 2D path is checked before a 3D fly path, and anything else returns 0.
        /// </summary>
        public double GetResidueDistance()
        {
            if (Leader.Motor2D.IsMoving && Leader.Motor2D.MoveType == EMoveType.Path2D)
            {
                return Leader.Motor2D.RemainPathDistance * 0.01;
            }
            else if (Leader.Motor3D.FlyType == EFlyType.Path)
            {
                return Leader.Motor3D.RemainPathDistance * 0.01;
            }

            return 0.0;
        }


        /// <summary>
        /// Hides the panel when the event is not a DefaultEventObject or has no parameters.
        /// Otherwise the panel is shown only for a non-empty Param[0] string, and the text is set
        /// either way.
        /// </summary>
        public void UpdateDistancePanelInfo(EventObject obj)
        {
            var evt = obj as DefaultEventObject;
            if (evt == null || evt.Param.Length < 1)
            {
                mFindPathDistancePanel.SetVisibility(false);
                return;
            }
            var distanceText = (string)evt.Param[0];
            mFindPathDistancePanel.SetVisibility(!string.IsNullOrEmpty(distanceText));
            mDistanceText.text = distanceText;
        }

        /// <summary>
        /// Runs every frame from OnUpdate and drives the distance panel while the leader
        /// auto-paths.
        /// </summary>
        public void UpdateAutoFindRoadDistance()
        {
            // When the followed team role changes, the panel is hidden, the new id is recorded,
            // and the rest of this frame is skipped.
            if (mLeaderFollowID != GameInstance.LocalData.FollowTeamRoleID)
            {
                mFindPathDistancePanel.SetVisibility(false);
                mLeaderFollowID = GameInstance.LocalData.FollowTeamRoleID;
                return;
            }
            // Continues only when no team role is followed, auto-fight is off, and the leader
            // either changed auto-path state or was auto-pathing last frame. Example: false last
            // frame and false now returns here, so the reset at the end runs just once, on the
            // frame auto-pathing ends.
            if (!((mLeaderAutoFindRoad != Leader.IsAutoFindRoad || mLeaderAutoFindRoad) && GameInstance.LocalData.FollowTeamRoleID <= 0) || GameInstance.LocalData.AutoFightData.Fighting)
                return;

            mLeaderAutoFindRoad = Leader.IsAutoFindRoad;
            if (Leader.IsAutoFindRoad)
            {
                mFindPathDistancePanel.SetVisibility(true);
                // The distance is truncated to int, so 123.45 becomes 123.
                int payAmount = (int)GetResidueDistance();

                int Distance = ZalbeRia.Mathf.Clamp(payAmount, 0, payAmount);

                // When OverrideUpdateMovingDistance returns true, none of the built-in branches
                // below update the panel this frame.
                if (ExtActionBehaviour.OverrideUpdateMovingDistance((int)GameInstance.LocalData.AutoRoadExtAction, Distance, payAmount))
                { 

                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_NONE)
                {
                    // mLastExtAction makes the sprite and the target-text visibility change only
                    // when the action type changes. The distance text is still rewritten every
                    // frame in every branch.
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(false);
                    }
                    // The NONE and NPCDLG branches format the raw integer; the other branches pass
                    // it through Global.ToString_Region first.
                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Distance);
                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_NPCDLG)
                {
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(true);
                    }
                    // If no NPC data is found, the target text keeps its previous value, whereas
                    // the monster branch clears it.
                    var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(GameInstance.LocalData.TargetExtensionID);
                    if (vo != null)
                    {
                        mTargetText.text = string.Format(Global.GetLang("AutoMoveText"), vo.SName_Language());
                    }

                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Distance);
                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_XUNBAO)
                {
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveTreasureImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(true);
                    }
                    mTargetText.text = Global.GetLang("AutoMoveText1");
                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Global.ToString_Region(Distance));
                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_KILLMONSTER)
                {
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(true);
                    }
                    var vo = FlatBufferVO<MonsterVO>.Instance.GetData(GameInstance.LocalData.TargetExtensionID);
                    if (vo != null)
                    {
                        mTargetText.text = string.Format(Global.GetLang("AutoMoveText"), vo.SName_Language());
                    }
                    else
                    {
                        mTargetText.text = string.Empty;
                    }

                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Global.ToString_Region(Distance));
                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_LEGIONCARRY_ATTACK)
                {
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(true);
                    }
                    mTargetText.text = Global.GetLang("GoEnemyArea");
                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Global.ToString_Region(Distance));
                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_LEGIONCARRY_DEFENCE)
                {
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(true);
                    }
                    mTargetText.text = Global.GetLang("BackMyArea");
                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Global.ToString_Region(Distance));
                }
                else if (GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_LEGIONCARRY_SUBMIT
                    || GameInstance.LocalData.AutoRoadExtAction == ExtActionTypes.EXTACTION_LEGIONCARRY_TRANSITION)
                {
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(true);
                    }
                    var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(GameInstance.LocalData.TargetExtensionID);
                    if (vo != null)
                    {
                        mTargetText.text = string.Format(Global.GetLang("AutoMoveText"), vo.SName_Language());
                    }
                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Global.ToString_Region(Distance));
                }
                else
                {
                    // Any other action type falls back to the normal image with the target text
                    // hidden.
                    if (mLastExtAction != GameInstance.LocalData.AutoRoadExtAction)
                    {
                        mTargetImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("AutoMoveNormalImage"), true);
                        mLastExtAction = GameInstance.LocalData.AutoRoadExtAction;
                        mTargetText.SetVisibility(false);
                    }
                    mDistanceText.text = string.Format(Global.GetLang("AutoMoveDistance"), Global.ToString_Region(Distance));
                }
            }
            else
            {
                // Reached on the frame auto-pathing stops, given the check above.
                ResetAutoFindRoadDistanceParms();
            }
        }

        /// <summary>
        /// Forces the skill joystick's press-up handling; nothing happens when SkillJoystick is
        /// null.
        /// </summary>
        public void OnLuoLanChengZhanGSSwitchEvent(EventObject obj)
        {
            if (SkillJoystick != null)
            {
                SkillJoystick.ManualRunOnPressUp();
            }
        }

        /// <summary>
        /// Leader and debuff icons of type TimeDur start flashing once their remaining seconds fall
        /// to ResFlashTime or below. Icons already playing (mPlaying) or of other duration types
        /// are skipped.
        /// </summary>
        public void UpdateBuffShow()
        {
            if (mBuffItemList.Count > 0)
            {
                for (int i = 0; i < mBuffItemList.Count; i++)
                {
                    if (mBuffItemList[i].mPlaying || mBuffItemList[i].DurType != BuffDurType.TimeDur)
                        continue;

                    // Remaining time in seconds: 2500 ms left gives 2.5.
                    float time = (mBuffItemList[i].EndTime - Time.milliseconds) * 0.001f;
                    if (time <= UIBuffModule.ResFlashTime)
                    {
                        mBuffItemList[i].PlayFlash(true);
                    }
                }
            }
            if (mDebuffItemList.Count > 0)
            {
                for (int i = 0; i < mDebuffItemList.Count; i++)
                {
                    if (mDebuffItemList[i].mPlaying || mDebuffItemList[i].DurType != BuffDurType.TimeDur)
                        continue;

                    float time = (mDebuffItemList[i].EndTime - Time.milliseconds) * 0.001f;
                    if (time <= UIBuffModule.ResFlashTime)
                    {
                        mDebuffItemList[i].PlayFlash(true);
                    }
                }
            }
            // Special items show a fill fraction and a countdown. Example: DurTime 10 with 2.5 s
            // left gives SetValue 0.25 and SetRemainTime 3, since CeilToInt rounds up. After
            // expiry the fraction is held at 0.
            if (mSpecialBuffItemList.Count > 0)
            {
                for (int i = 0; i < mSpecialBuffItemList.Count; i++)
                {
                    var item = mSpecialBuffItemList[i];
                    if (mSpecialBuffItemList[i].DurType == BuffDurType.TimeDur)
                    {
                        float time = (item.EndTime - Time.milliseconds) * 0.001f;
                        item.SetValue = time <= 0 ? 0 : time / item.DurTime;
                        if (time != item.SetRemainTime)
                            item.SetRemainTime = Mathf.CeilToInt(time);
                    }
                }
            }
        }

        public void UpdateSmartMap()
        {
            if (mSmartMap != null)
                mSmartMap.Update();
        }

        /// <summary>
        /// Paired with OnInvisible. It sets the Slate.EnableGlobalInvalidation console variable to
        /// 1, re-syncs the fly state, and switches the audio DSP bus state on. It also enables
        /// camera gestures and forwards OnVisible to the two hotfix objects when present.
        /// </summary>
        protected override void OnVisible()
        {
            base.OnVisible();
            Application.SetConsoleVariable("Slate.EnableGlobalInvalidation", 1);
            OnSyncFlyState();
            CriAtomStatics.ApplyAudioDSPBusState(true);
            CameraManager.Instance.GestureDetector.SetActive(true);
            mHotfixSpellSword?.Invoke("OnVisible");
            mHotfixRuneMagician?.Invoke("OnVisible");

        }

        /// <summary>
        /// Reverses OnVisible: the console variable is set back to 0, and OnReleaseAttackIcon is
        /// called as well. The hotfix objects receive OnInvisible.
        /// </summary>
        protected override void OnInvisible()
        {
            base.OnInvisible();
            Application.SetConsoleVariable("Slate.EnableGlobalInvalidation", 0);
            OnReleaseAttackIcon();
            CriAtomStatics.ApplyAudioDSPBusState(false);
            CameraManager.Instance.GestureDetector.SetActive(false);
            mHotfixSpellSword?.Invoke("OnInvisible");
            mHotfixRuneMagician?.Invoke("OnInvisible");

        }

        /// <summary>
        /// Clears the module's reference to this view first, then disposes timers and removes the
        /// OnUseSkill subscription and the mLogic callbacks. It destroys and nulls the helper
        /// widgets and releases buff items, then calls base.OnClose last.
        /// </summary>
        protected override void OnClose()
        {
            Global.JoystickModule.mJoystickUIView = null;
            if (mDispatcherTimer != null)
            {
                mDispatcherTimer.Dispose();
            }
            SkillManager.OnUseSkill -= OnUseSkill;
            mLogic.FlyStateChangeUIEvent = null;
            mLogic.ShowChangeMapName = null;
            if (messageIconWidget != null)
            {
                messageIconWidget.Invoke("Destroy");
                messageIconWidget = null;
            }
            if (serverFunctoinIconWidget != null)
            {
                serverFunctoinIconWidget.Invoke("Destroy");
                serverFunctoinIconWidget = null;
            }
            if (weatherUIWidget != null)
            {
                weatherUIWidget.Destroy();
                weatherUIWidget = null;
            }

            if (mOldSpecialList != null) mOldSpecialList.Clear();
            if (mSpecialDelList != null) mSpecialDelList.Clear();

            // Buff icons are released the same way UpdateBuff does at its start, and special items
            // through SpecialBuffItem.ReleaseItem, before their boxes are emptied.
            for (int i = 0; i < mBuffItemList.Count; ++i)
            {
                BuffIconItem.ReleaseItem(mBuffItemList[i]);
            }
            mBuffItemList.Clear();
            mBuffBox.ClearChildren();
            for (int i = 0; i < mDebuffItemList.Count; ++i)
            {
                BuffIconItem.ReleaseItem(mDebuffItemList[i]);
            }
            mDebuffItemList.Clear();
            mDebuffBox.ClearChildren();
            if (mSpecialList != null) mSpecialList.Clear();
            for (int i = 0; i < mSpecialBuffItemList.Count; ++i)
            {
                SpecialBuffItem.ReleaseItem(mSpecialBuffItemList[i]);
            }
            mSpecialBuffItemList.Clear();
            mSpecialBox.ClearChildren();

            if (mSmartMap != null)
            {
                mSmartMap.Close();
                mSmartMap = null;
            }
            if (mFunctionOpenView != null)
            {
                mFunctionOpenView.OnClose();
                mFunctionOpenView = null;
            }

            // Passing null clears the main UI icon registered with InterActionManager and
            // CuttingDownManager.
            InterActionManager.SetMainUIInterActionIcon(null);
            CuttingDownManager.SetMainUICuttingIcon(null);
            if (mLieMoTiXing != null)
            {
                mLieMoTiXing.Invoke("OnClose");
                mLieMoTiXing = null;
            }

            if (lianzhanUI != null)
            {
                lianzhanUI.Close();
                lianzhanUI = null;
            }

            mNPCVoiceoverView.Destroy();

            if (refreshTimer != null)
            {
                refreshTimer.Dispose();
                refreshTimer = null;
            }
            if (timerQieHuan != null)
            {
                timerQieHuan.Dispose();
                timerQieHuan = null;
            }

            mHotfixSpellSword?.Invoke("OnClose");
            mHotfixSpellSword = null;

            mHotfixRuneMagician?.Invoke("OnClose");
            mHotfixRuneMagician = null;


            base.OnClose();
        }

    }
}
