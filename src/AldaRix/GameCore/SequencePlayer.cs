/*
 * Plays one configured cinematic sequence at a time, kept in static state, and hides and freezes
 * the game world around it until it ends. Play looks up the config, checks that its resource
 * package is downloaded, and then loads the sequence actor either at once or asynchronously.
 * OnLoadFinish installs the finish handler, opens the sequence UI and applies InitSettings. After
 * an optional transition delay, ActuallyStartPlay binds the leader and starts playback. A sequence
 * can end through the actor, NotifyFinish, OnForceFinish or the skip button; each path runs the
 * stored callback once through TriggerFinishEvent, then calls RecoverSettings, which undoes
 * InitSettings and ends in Clear. Named events raised by the sequence go to HandleSequenceEvent,
 * which tries handlers registered by prefix before the built-in names.
 */
using AldaRix.GameLogic;
using System.Collections.Generic;
using AldaRix.Audio;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.SDKManagement;

namespace AldaRix.GameCore
{
    public class SequencePlayer
    {
        /// <summary>
        /// Handle returned by the last asynchronous asset load started in Play.
        /// </summary>
        static long m_loadingHandler = 0;
        /// <summary>
        /// Config of the active sequence; null means nothing is playing, and most methods check it
        /// before doing anything.
        /// </summary>
        static StoryAnimationVO m_vo;
        /// <summary>
        /// Current sequence actor. Callbacks capture it and compare it later, so they can tell
        /// whether a newer Play or a teardown replaced it in the meantime.
        /// </summary>
        static LevelSequenceActor m_actor;
        /// <summary>
        /// Map code, position and rotation of the leader, saved in BindLeaderToSequence.
        /// RecoverSettings restores the position and rotation only if the map code still matches.
        /// </summary>
        static int m_map;
        static Vector3 m_position;
        /// <summary>
        /// Target set by MoveLeaderBeforeSequence. A zero vector here together with an identity
        /// rotation counts as unset.
        /// </summary>
        static Vector3 m_positionBefore = Vector3.zero;
        static Quaternion m_rotation;
        static Quaternion m_rotationBefore = Quaternion.identity;
        /// <summary>
        /// ViewDistanceScale value saved by InitSettings so it can be restored; -1 means nothing
        /// was saved.
        /// </summary>
        static float m_cullingDistance = -1;
        /// <summary>
        /// Completion callback passed to Play, cleared by TriggerFinishEvent or Clear.
        /// </summary>
        static System.Action m_action = null;
        /// <summary>
        /// Set by the skip button so OnFinish always recovers and reports the close.
        /// </summary>
        static bool m_isForceFinish = false;
        /// <summary>
        /// Delay timer for transition starts; Clear disposes it.
        /// </summary>
        static DispatcherTimer m_timer;
        /// <summary>
        /// Time.milliseconds when loading finished; used to compute the elapsed time reported on
        /// skip.
        /// </summary>
        static int mStartTimeStamp = 0;

        /// <summary>
        /// Event handlers keyed by the part of an event name before its first underscore; the
        /// dictionary is created on the first registration.
        /// </summary>
        static Dictionary<string, global::System.Action<string>> SequenceEventHandler = null;
        /// <summary>
        /// Movie started by a PlayMovie_ event; the sequence's OnFinish stops it.
        /// </summary>
        static string mPlayingMovieName = null;

        /// <summary>
        /// Starts sequence id. The callback runs once when the sequence ends or fails to load. sex
        /// selects the resource variant. isSync, or the config's PlayNow, binds the sequence
        /// immediately instead of after an async load. The last three flags are passed on to
        /// OnLoadFinish.
        /// </summary>
        public static void Play(int id, System.Action callback = null,int sex=-1,bool isSync=true, bool showUI = true, bool showSkipForce = false, bool isCloseDownUI=true)
        {
            // Any current sequence is replaced: its state is torn down without
            // refreshing the camera before the new config is loaded.
            if (m_vo != null)
            {
                // 直接取消上一次播放，优先特殊情况下的剧情为重。
                RecoverSettings(false);
            }

            // If no config is found, the previous sequence has already been recovered and m_vo is
            // now null, so the player is left idle.
            m_vo = ConfigVO<StoryAnimationVO>.Instance.GetData(id);
            // 找不到配表
            if (m_vo == null)
            {
                Debug.LogError("Sequence2 NO CONFIG : " + id);
                return;
            }
            // 玩家不能变身放推荐序列
            var leader = GameInstance.Game.GameScene.Leader;
            // Only sequences that bind the leader remove the buff with the leader's BianShenID;
            // the ID is then zeroed.
            if (m_vo.IsPlayer > 0 && leader != null && leader.IsBianShen)
            {
                GameInstance.Game.SpriteRemoveBuff(GameInstance.Game.GameScene.Leader.BianShenID);
                leader.BianShenID = 0;
            }

            // 检查是否已经下载过，如果没有下载完成，不能播放该剧情动画
            bool bPackageReady = RemoteResourceManager.Instance.HasDownloaded(m_vo.PackageName);
            // Without the package, the sequence is abandoned. The message box's second button
            // moves the package to the top of the download queue. The callback is never run,
            // because m_action is not set yet and Clear empties it.
            if (!bPackageReady)
            {
                // Copied into a local so the button lambda still has the name after
                // RecoverSettings clears m_vo.
                string packageName = m_vo.PackageName;
                MessageBoxView.ShowMessageBox(Global.GetLang("STR_USM_DOWNLOAD_INFO"), Global.GetLang("STR_101243"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101244"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                    RemoteResourceManager.Instance.SetDownloadPriorityToTop(packageName);
                    UIViewManager.Instance.OpenWindow(UIViewID.UIDLWIMCIMCInfo);

                });
                RecoverSettings(false);
                return;
            }

            string real_path = AssetManager.GetValidAssetName(m_vo.GetSequenceRes(sex));
            // The actor exists before loading starts, so the async callback can capture it for the
            // identity check.
            m_actor = LevelSequenceActor.LoadLevelSequence("/Game/Cinematics/LevelSequenceActor");
            m_action = callback;
            if (isSync || m_vo.PlayNow)
            {
                m_actor.SetSequence(real_path);
                OnLoadFinish(showUI, showSkipForce, isCloseDownUI);
            }
            else
            {
                // If another Play or a teardown replaces m_actor before the load completes, this
                // completion does nothing.
                var actor = m_actor;
                m_loadingHandler = AssetManager.LoadAssetAsync(real_path, (success) =>
                {
                    if (!m_actor || m_actor != actor)
                        return;

                    if (success)
                    {
                        m_actor.SetSequence(real_path);
                        OnLoadFinish(showUI, showSkipForce, isCloseDownUI);
                    }
                    else
                    {
                        Debug.LogError("Failed to load sequence asset " + real_path);
                        // The callback runs first. Settings are recovered only if the callback did
                        // not start another sequence.
                        TriggerFinishEvent();
                        if (m_actor == actor)
                            RecoverSettings();
                    }
                });
            }
        }

        /// <summary>
        /// Prepares the finish handling and the UI, applies InitSettings, and starts playback
        /// either now or 0.75 s later when the config has a transition.
        /// </summary>
        public static void OnLoadFinish(bool showUI, bool showSkipForce,bool isCloseDownUI)
        {
            mStartTimeStamp = Time.milliseconds;
            // On finish: run the callback, stop any movie, and stop there if the callback replaced
            // the actor. Otherwise recover unless the config stays on its last frame or loops; a
            // skip always recovers. For example, a start at 10000 ms and a skip at 14500 ms
            // reports time "4500".
            m_actor.OnFinish = () =>
            {
                var actor = m_actor;
                TriggerFinishEvent();
                if (!string.IsNullOrEmpty(mPlayingMovieName))
                {
                    TMMoviePlayer.StopMovie(mPlayingMovieName);
                    mPlayingMovieName = null;
                }
                if (m_actor != actor)
                    return;
                // Parsed as (!IsStayAtLast && !IsLoop) || m_isForceFinish.
                if (!m_vo.IsStayAtLast && !m_vo.IsLoop|| m_isForceFinish)
                {
                    if (m_isForceFinish)
                    {
                        MSDKHub.ReportEvent("CloseSequence", new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("id", m_vo.ID.ToString()), new KeyValuePair<string, string>("time", (Time.milliseconds - mStartTimeStamp).ToString()) });
                    }
                    RecoverSettings();
                }
            };
            if (showUI)
            {
                // The full-screen window is used unless isCloseDownUI is false, in which case
                // OnlyShowSequence opens instead.
                var showSequenceWindowId = UIViewID.ShowSequenceFullScreen;
                if (!isCloseDownUI)
                {
                    showSequenceWindowId = UIViewID.OnlyShowSequence;
                }
                UIViewManager.Instance.CloseWindow(UIViewID.Store);
                UIViewManager.Instance.OpenWindow(showSequenceWindowId, true, m_vo.Transition);
            }
            InitSettings();
            // The timer is kept in m_timer so Clear can dispose of it if the sequence is torn down
            // during the delay.
            if (m_vo.Transition > 0)
            {
                m_timer = UIHelper.DelayInvoke(0.75f, (a, b) =>
                {
                    ActuallyStartPlay(showSkipForce);
                }, false);
            }
            else
            {
                ActuallyStartPlay(showSkipForce);
            }

            // The danmu window opens only when Chat has entries; RecoverSettings closes it.
            if (m_vo != null && m_vo.Chat != null && m_vo.Chat.Length > 0)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ShowSequenceDanmu, true, m_vo.ID);
            }
        }

        /// <summary>
        /// Shows the skip button, binds or hides the leader, and starts the actor: -1 is passed for
        /// looping configs and 0 otherwise. The configured BGM plays if one is set.
        /// </summary>
        public static void ActuallyStartPlay(bool showSkipForce)
        {
            SetSkipButton(showSkipForce);
            BindLeaderToSequence();
            m_actor.Play(m_vo.IsLoop ? -1 : 0, true);
            if (!string.IsNullOrEmpty( m_vo.BGM))TMAudioManager.Instance.PlayBackgroundSound(m_vo.BGM);
        }

        /// <summary>
        /// For configs with IsPlayer &gt; 0 and a leader root, stops the leader's animation, saves
        /// the map, position and rotation for RecoverSettings, places the leader, and binds its
        /// body to the sequence under the occupation's binding name. For IsPlayer &lt;= 0 the
        /// leader is hidden instead.
        /// </summary>
        public static void BindLeaderToSequence()
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null && leader.RootTrans != null && m_vo != null&& m_vo.IsPlayer>0)
            {
                if (leader.Animation != null)
                {
                    leader.Animation.StopWithoutBlend();
                    leader.PlayWingsAnimation("Idle", ZalbeRia.WrapMode.Once);
                }
                else if (leader.BodyObject != null)
                {
                    Animation animation = leader.BodyObject.GetComponent<Animation>();
                    if (animation)
                        animation.Stop();
                }
                m_map = (Global.Data != null && Global.Data.roleData != null) ? Global.Data.roleData.MapCode : 0;
                m_rotation = leader.RootTrans.rotation;
                m_position = leader.RootTrans.position;
                // IsPlayer 1 puts the leader at the origin plus OffsetSize with zero rotation.
                // Other positive values use the MoveLeaderBeforeSequence target if one is set, and
                // otherwise leave the leader where it stands.
                if (m_vo.IsPlayer == 1)
                {
                    leader.IsSmoothRotation = false;
                    leader.RootTrans.eulerAngles = Vector3.zero;
                    leader.RootTrans.position = Vector3.zero + leader.OffsetSize;
                }
                else
                {
                    if ((m_rotationBefore != Quaternion.identity) || (m_positionBefore != Vector3.zero))
                    {
                        leader.IsSmoothRotation = false;
                        leader.RootTrans.eulerAngles = m_rotationBefore.eulerAngles;
                        leader.RootTrans.position = m_positionBefore + leader.OffsetSize;
                        Debug.LogError("m_rotationBefore.eulerAngles " + m_rotationBefore.eulerAngles);
                    }
                }
                m_actor.SetGameObjectBinding(leader.BodyObject, GetBindingName(leader.Occupation, leader.RoleSex));
            }
            else if (leader != null && m_vo != null && m_vo.IsPlayer <= 0)
            {
                leader.HideObject();
            }
        }

        /// <summary>
        /// The name comes from the occupation config when it is non-empty, and otherwise from the
        /// fixed names below. For Magician, sex 1 selects the other name. Any occupation not listed
        /// returns an empty string.
        /// </summary>
        public static string GetBindingName(int occupation, int sex)
        {
            string name = string.Empty;
            Occupation occ = (Occupation)occupation;
            string bindName = OccupationParamConfigVO.GetVoByOccEnum(occupation).GetSequenceBindName(sex);
            if (!string.IsNullOrEmpty(bindName))
            {
                name = bindName;
            }
           else if (occ == Occupation.Warrior)
            {
                name = "Leader_ZS";
            }
            else if (occ == Occupation.Magician)
            {
                if (sex == 1)
                {
                    name = "Leader_NFS";
                }
                else
                {
                    name = "Leader_FS";
                }
            }
            else if (occ == Occupation.Archer)
            {
                name = "Leader_GS";
            }
            else if (occ == Occupation.SpellSword)
            {
                name = "Leader_MJ";
            }
            return name;
        }

        /// <summary>
        /// 设置主角站着等待剧情播放。
        /// </summary>
        public static void SetLeaderIdleState()
        {
            // Dereferences the leader without a null check, so callers must make sure a leader
            // exists.
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            leader.IsInSafeRegion = GameInstance.Game.GameScene.InSafeRegion(leader);
            // A flying leader gets the fly idle loop, or the swim stand loop in the Atlantis
            // action type, and AirSubState. A leader on the ground gets the stand loop and
            // GroundSubState.
            if (leader.RoleAction.IsFlying)
            {
                string fly_idle_animation = ChangeMapModule.IsAtlantisActionType ? "YTLDS_Swim_Stand2" : leader.GetPrefixAnimName("FlyIdle");
                leader.AnimationPlay(fly_idle_animation, ZalbeRia.WrapMode.Loop);
                leader.RoleAction.SetAction(GActions.AirSubState);
            }
            else
            {
                leader.AnimationPlay(NewStandState.GetStandAnimationName(leader, false), WrapMode.Loop);
                leader.RoleAction.SetAction(GActions.GroundSubState);
            }
        }

        /// <summary>
        /// Stores where a later sequence with IsPlayer other than 1 places the leader. X is
        /// negated: Point(120, 45) becomes (-120, 45, 0) before GetGroundPos adjusts it to the
        /// leader's StandLayer. The value stays until Clear.
        /// </summary>
        public static void MoveLeaderBeforeSequence(Point point, Quaternion quaternion)
        {
            Vector3 WorldPosition = new Vector3(-point.X, point.Y, 0);
            TM3DUtility.GetGroundPos(ref WorldPosition, GameInstance.Game.GameScene.Leader.StandLayer);
            m_positionBefore = WorldPosition;
            m_rotationBefore = quaternion;
        }

        /// <summary>
        /// Replaces the position restored when the sequence ends. BindLeaderToSequence overwrites
        /// m_position, so this only takes effect when called after the leader is bound.
        /// </summary>
        public static void MoveLeaderDuringSequence(Point point, Quaternion quaternion)
        {
            Vector3 WorldPosition = new Vector3(-point.X, point.Y, 0);
            TM3DUtility.GetGroundPos(ref WorldPosition, GameInstance.Game.GameScene.Leader.StandLayer);
            m_position = WorldPosition;
            m_rotation = quaternion;
        }

        /// <summary>
        /// Returns the actor only while sequence id is the active one; otherwise returns null.
        /// </summary>
        public static LevelSequenceActor GetCurrentSequence(int id)
        {
            if (m_vo != null && id == m_vo.ID)
            {
                return m_actor;
            }
            return null;
        }

        public static StoryAnimationVO GetCurrentVO()
        {
            return m_vo;
        }
        
        public static void JumpToFrame(int position)
        {
            m_actor?.JumpToFrame(position);
        }

        /// <summary>
        /// Returns 0 when no actor is loaded.
        /// </summary>
        public static float GetTotalSeconds()
        {
            return m_actor != null ? m_actor.GetLength() : 0;
        }

        public static void Pause()
        {
            m_actor?.Pause();
        }

        public static int GetCurrentFrame()
        {
            return m_actor.GetCurrentFrame();
        }

        /// <summary>
        /// Ignores ids other than the active one. With isTriggerEvent false, the stored callback is
        /// dropped without running, because RecoverSettings ends in Clear.
        /// </summary>
        public static void NotifyFinish(int id, bool isTriggerEvent=true)
        {
            if (m_vo != null && id == m_vo.ID)
            {
                var actor = m_actor;
                if (isTriggerEvent)                    
                    TriggerFinishEvent();
                // Recovers only if the callback did not replace the actor by starting another
                // sequence.
                if (m_actor == actor)
                    RecoverSettings();
            }
        }

        /// <summary>
        /// Same as NotifyFinish for whichever sequence is active; a failed PlayMovie_ event uses
        /// it.
        /// </summary>
        public static void OnForceFinish()
        {
            if (m_vo != null)
            {
                var actor = m_actor;
                TriggerFinishEvent();
                if (m_actor == actor)
                    RecoverSettings();
            }
        }

        public static void TriggerFinishEvent()
        {
            if (m_action != null)
            {
                // Cleared before the call so the callback fires at most once per Play.
                var action = m_action;
                m_action = null;
                action();
            }
        }

        /// <summary>
        /// Resets the per-sequence state, including the MoveLeaderBeforeSequence target, without
        /// restoring any game-world settings. RecoverSettings calls it as its last state step.
        /// </summary>
        public static void Clear()
        {
            DestroyActor();
            m_vo = null;
            m_map = 0;
            m_position = Vector3.zero;
            m_rotation = Quaternion.identity;
            m_positionBefore = Vector3.zero;
            m_rotationBefore = Quaternion.identity;
            m_cullingDistance = -1;
            m_action = null;
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
        }


        public static void DestroyActor()
        {
            if (m_actor != null)
            {
                m_actor.Stop();
                m_actor.Destroy();
                m_actor.OnFinish = null;
                m_actor = null;
            }
        }

        /// <summary>
        /// The click handler sets the force flag and calls the actor's OnFinish directly, so a skip
        /// takes the same path as a natural end. The button shows when forced by the caller or when
        /// IsShowSkipBtn is 1.
        /// </summary>
        public static void SetSkipButton(bool showSkipForce)
        {
            if (showSkipForce ||m_vo.IsShowSkipBtn == 1)
            {
                System.Action OnClick = () =>
                {
                    m_isForceFinish = true;
                    m_actor.OnFinish();
                };
                AnimationSkipUIModule.OpenAnimationSkipUI(OnClick);
            }
            // Reset on every start, so a skip from an earlier sequence cannot carry over.
            m_isForceFinish = false;
        }

        /// <summary>
        /// Requires m_vo and does nothing outside the InGame stage. Every change made here is
        /// undone in RecoverSettings.
        /// </summary>
        public static void InitSettings()
        {
            if (GameConnectionManager.Stage != GameStage.InGame)
                return;

            // The current view distance is saved before the config's CullingDis overrides it;
            // RecoverSettings writes the saved value back.
            if (m_vo.CullingDis >= 0)
            {
                m_cullingDistance = Application.GetConsoleVariable("r.ViewDistanceScale");
                Application.SetConsoleVariable("r.ViewDistanceScale", m_vo.CullingDis);
            }

            // Force close lod on sequence
            Application.SetConsoleVariable("r.SkeletalMeshLODBias", 0);

            // Revert use dynamic csm
            EnvironmentMgr.SetUseDynamicCSM(false);
        
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null)
            {
                if (leader.OnHorse)
                {
                    leader.HorseControl.UnLoadHorse(false, true);
                }
                leader.SetEffectShowState(false);
                leader.SetIsShowHunQi(false);
                // ShowWeapon 0 shows the weapon but not held, 1 shows it held, and any other value
                // hides it.
                if (m_vo.ShowWeapon == 0)
                {
                    leader.WeaponActive(true,false);
                    leader.SetWeaponHoldState(false,false,false);
                }
                else if (m_vo.ShowWeapon == 1)
                {
                    leader.WeaponActive(true, false);
                    leader.SetWeaponHoldState(true, false,false);
                }
                else
                {
                    leader.WeaponActive(false, false);
                }
            }
            if(m_vo.IsPlayer>0)
                GameInstance.LocalData.IsLeaderBindToSequence = true;
            if (leader!=null && leader.Pet != null)
                leader.Pet.SetHideFlag(MonsterHideFlags.HideBySequence, true);

            // NPC, monster and pet visibility follow ShowNpc, while names and other roles are
            // always hidden.
            GameInstance.Game.GameScene.IsNPCSpriteVisible = m_vo.ShowNpc;
            GameInstance.Game.GameScene.IsMonsterSpriteVisible = m_vo.ShowNpc;
            GameInstance.Game.GameScene.IsPetSpriteVisible = m_vo.ShowNpc;
            GameInstance.Game.GameScene.IsAllNameVisible = false;
            GameInstance.Game.GameScene.IsOtherRoleVisible = false;
            GameInstance.LocalData.IsPlayingSequence = true;
            GameInstance.LocalData.IsLeaderPlayingSequenceWithWing =  m_vo.IsPlayer > 0 && m_vo.ShowWing;
            CameraManager.Instance.IsFollowLeader = false;
            GameInstance.Game.GameScene.DisableInput = true;
            Global.IsDisplayJoyStick(false);
            Global.Interrupt();
            DamageInfoManager.SetActive(false);
            QueueInfoManager.SetActive(false);
            SpriteBubbleManager.ShowAllBubble(false);
            InterActionManager.SetCanShow(false);

            if (leader!=null)
            {
                GameInstance.Game.GameScene.CancelAutoFight(null);
                GameInstance.Game.GameScene.PauseAutoFindRoad(false);
                // The leader is frozen in idle only when it has an Animation; RecoverSettings
                // unfreezes it under the same condition.
                if (leader.Animation != null)
                {
                    SetLeaderIdleState();
                    leader.RoleAction.Freeze = true;
                }
                leader.UpdateWingsVisibility(false);
            }
            UIEventCenter.Instance.Execute(EventType.SequencePlayStart, m_vo.ID);
            TMAudioManager.PlayCue2D("npc_voice_blank", 1.0f);
        }

        /// <summary>
        /// Ends the active sequence and restores the world. refreshCamera is false when Play
        /// replaces a sequence. The actor is destroyed first. Outside InGame only Clear runs, and
        /// with no active config nothing else is done.
        /// </summary>
        public static void RecoverSettings(bool refreshCamera=true)
        {
            DestroyActor();

            if (GameConnectionManager.Stage != GameStage.InGame)
            {
                Clear();
                return;
            }

            if (m_vo == null)
                return;

            UIEventCenter.Instance.Execute(EventType.SequenceTransitionOut, m_vo.TransitionOut);

            if (m_vo.CullingDis >= 0)
            {                
               Application.SetConsoleVariable("r.ViewDistanceScale", m_cullingDistance);
            }

            QualityManager.RVarSkeletalLODBias.ResetValue();
            EnvironmentMgr.SetUseDynamicCSM(true);

            GameInstance.LocalData.IsPlayingSequence = false;
           
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null && leader.RootTrans != null)
            {
                if (m_vo.IsPlayer > 0)
                {
                    leader.BindingToRoot();
                    // Position and rotation are restored only if the map code is unchanged. For
                    // example, saved 1001 and current 1001 restores them; if the map changed
                    // during the sequence, the leader stays where the new map put it.
                    if (m_map == ((Global.Data != null && Global.Data.roleData != null) ? Global.Data.roleData.MapCode : 0))
                    {
                        leader.Rotation = m_rotation;
                        leader.RootTrans.position = m_position;
                        leader.UpdateBodyLocalPosition();
                        leader.BodyObject.cachedTransform.localRotation = Quaternion.identity;
                        leader.IsSmoothRotation = true;
                    }
                }
                if (leader.Animation != null)
                {
                    leader.Animation.Stop();
                }
                if (leader.RoleAction != null && leader.Animation != null)
                {
                    leader.RoleAction.Freeze = false;
                    SetLeaderIdleState();
                }
                leader.UpdateWingsVisibility(false);
                leader.UpdateWeaponState(false,true);
                leader.WeaponActive(true, true);
                if (m_vo.IsPlayer > 0)
                {
                    if (leader.OnHorse)
                    {
                        // The horse reloads 0.2 s later, and not at all if an NPC dialog is open
                        // by then.
                        UIHelper.DelayInvoke(0.2f, (s, e) =>
                        {
                            if (!GameInstance.LocalData.IsOpenNpcDialog)
                                leader.HorseControl.LoadHorse(false);
                        }, false);
                    }
                    leader.SetEffectShowState(true);
                    leader.SetIsShowHunQi(true);
                }
                leader.ShowObject();
            }

            if (leader != null && leader.Pet != null)
                leader.Pet.SetHideFlag(MonsterHideFlags.HideBySequence, false);
            GameInstance.Game.GameScene.IsAllNameVisible = true;
            GameInstance.Game.GameScene.IsOtherRoleVisible = true;
            CameraManager.Instance.IsFollowLeader = true;
            DamageInfoManager.SetActive(true);
            QueueInfoManager.SetActive(true);
            SpriteBubbleManager.ShowAllBubble(true);
            InterActionManager.SetCanShow(true);
            GameInstance.Game.GameScene.IsNPCSpriteVisible = true;
            GameInstance.Game.GameScene.IsMonsterSpriteVisible = true;
            GameInstance.Game.GameScene.IsPetSpriteVisible = true;

            AnimationSkipUIModule.CloseAnimationSkipUI();
            
            if (leader != null)
                GameInstance.Game.GameScene.ContinueAutoMoving(false);
            
            Global.IsDisplayJoyStick(true);
            GameInstance.Game.GameScene.DisableInput = false;
            // SequencePlayFinish is raised while m_vo is still set; Clear must come after it,
            // because it nulls m_vo.
            UIEventCenter.Instance.Execute(EventType.SequencePlayFinish, m_vo.ID);
            Clear();

            if (refreshCamera)
            {
                CameraManager.Instance.RefreshMainCameraDepth();
            }

            UIViewManager.Instance.CloseWindow(UIViewID.ShowSequenceDanmu);
            TMAudioManager.Instance.UpdateBGM();
        }



        /// <summary>
        /// A handler registered for the text before the first underscore takes precedence, even
        /// over the built-in names below. For example, "OpenUI_Bag" looks up key "OpenUI". Names
        /// with no underscore, or with one at index 0, skip the lookup.
        /// </summary>
        public static void HandleSequenceEvent(string name)
        {
            Debug.Log("sequenceplayer CallCppEventByNameMethod : " + name);
            int index = name.IndexOf('_');
            if (index > 0)
            {
                var key = name.Substring(0, index);
                global::System.Action<string> handler;
                if (SequenceEventHandler!= null && SequenceEventHandler.TryGetValue(key, out handler))
                {
                    handler(name);
                    return;
                }
            }
            if (name == "Destroy_LS")
            {
                TransferCareerModuleHotfixGameInterface.destroyLeaderSprite();
            }
            else if (name == "NewWing")
            {
                TransferCareerModuleHotfixGameInterface.ShowTransfWing();
            }
            else if (name == "DrawingKnife")
            {
                TransferCareerModuleHotfixGameInterface.SwitchWeaponPosition();
            }
            else if (name.StartsWith("OpenUI_"))
            {
                name = name.Replace("OpenUI_", "");
                ShowSequenceTriggerUIView.Open(name);
            }
            else if (name.StartsWith("CloseUI_"))
            {
                name = name.Replace("CloseUI_", "");
                ShowSequenceTriggerUIView.Close(name);
            }
            else if(name.StartsWith("PlayMovie_"))
            {
                // Strips the prefix and "_Texture". For example, "PlayMovie_Intro_Texture" plays
                // "Intro". A failed start force-finishes the sequence.
                name = name.Replace("PlayMovie_", "");
                name = name.Replace("_Texture", "");
                MSDKHub.Instance.DisableBugly();
                mPlayingMovieName = name;
                TMMoviePlayer.Play(mPlayingMovieName, success =>
                {
                    if (!success)
                    {
                        OnForceFinish();
                    }
                });
            }
            else if (name.StartsWith("LoopForWait_"))
            {
                // The rest of the name must be an integer, or int.Parse throws. For example,
                // "LoopForWait_240" sends frame 240.
                int frameWait = int.Parse(name.Replace("LoopForWait_", ""));
                UIEventCenter.Instance.Execute(EventType.SequenceJumpToFrame, frameWait);
            }
            else if (name.StartsWith("ShowTalkLine_"))
            {
                // The name needs exactly four parts. For example, "ShowTalkLine_30_2_5005" gives
                // frame 30, style 2 and dialog 5005; any other part count is ignored.
                string[] splits = name.Split('_');
                if (splits.Length == 4)
                {
                    int showLineFrame = int.Parse(splits[1]);
                    int styleId = int.Parse(splits[2]);
                    int dialogId = int.Parse(splits[3]);
                    UIEventCenter.Instance.Execute(EventType.SequenceTriggerTalkLine, showLineFrame, styleId, dialogId);
                }
            }
            else if (name.StartsWith("ShowBossInfo_"))
            {
                // The name needs exactly two parts; the second is parsed as the sentence ID.
                string[] splits = name.Split('_');
                if (splits.Length == 2)
                {
                    int sentenceID = int.Parse(splits[1]);
                    UIEventCenter.Instance.Execute(EventType.SequenceBossShow, sentenceID);
                }
            }
            else if (name.StartsWith("CloseBossInfo_"))
            {
                string[] splits = name.Split('_');
                if (splits.Length == 2)
                {
                    int dialogId = int.Parse(splits[1]);
                    UIEventCenter.Instance.Execute(EventType.SequenceBossClose, dialogId);
                }
            }
            else if (name.StartsWith("PlayerAnim_"))
            {
                // The name needs exactly two parts; the second is parsed as the animation ID and
                // raised as SequencePlayRoleAnim.
                string[] splits = name.Split('_');
                if (splits.Length == 2)
                {
                    int animId = int.Parse(splits[1]);
                    UIEventCenter.Instance.Execute(EventType.SequencePlayRoleAnim, animId);
                }

            }
        }

        /// <summary>
        /// A later registration with the same eventName replaces the earlier handler. To match,
        /// eventName must be the prefix before the first underscore.
        /// </summary>
        public static void RegisterSequenceEventHandler(string eventName, global::System.Action<string> handler)
        {
            if (SequenceEventHandler == null)
                SequenceEventHandler = new Dictionary<string, global::System.Action<string>>();
            SequenceEventHandler[eventName] = handler;
        }
    }
}
