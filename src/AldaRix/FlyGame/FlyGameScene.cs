/*
 * Runs the flying mini-game on the client through one shared instance: StartGame loads the move
 * track and monster configs, wraps the leader and every other role sprite in track-driven players
 * and switches to a flying camera, and FinishGame undoes this and releases resources. Each call to
 * UpdateGameLogic while the stage is Playing turns joystick input into rate-limited move and stop
 * packets, then updates players, camera and monsters. Methods tagged with NetworkCallbackAttribute
 * receive raw server packets once InitNetworkCmdCallbacks binds them to a zone. The other OnServer
 * methods take decoded data and update life, attacks, spawns and departures in the Contex player
 * and monster dictionaries. The bonus-skill lists stop crystal collisions from granting a skill
 * that is already held or still pending.
 */
namespace AldaRix.FlyGame
{
    using AldaRix.Audio;
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using AldaRix.GameLogic;
    using AldaRix.Grid;
    using AldaRix.Network;
    using ProtoBuf.Serializers;
    using Server.Data;
    using Server.Tools;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using ZalbeRia;
    using EventType = AldaRix.GameLogic.EventType;

    public class FlyGameScene
    {
        /// <summary>
        /// Read only by CheckForFlyGameGuide: Init selects the fly guide, and KillMonster selects
        /// the box guide.
        /// </summary>
        public TeamFightState CurrentTeamFightState = TeamFightState.None;
        private FlyGameCameraController mCamController;
        /// <summary>
        /// Track data is reloaded for the scene on each StartGame, and every MoveTrackSampler
        /// created here reads from it. ReleaseGameResources clears its sample list.
        /// </summary>
        public MoveTrackData TrackData = new MoveTrackData();
        public FlyGameContex Contex = new FlyGameContex();
        public FlyGameServer GameServer = new FlyGameServer();
        /// <summary>
        /// ReleaseGameResources clears this map and sets it back to null, so code reading it must
        /// allow for null.
        /// </summary>
        public Dictionary<long, int> InitTraceOffset = null;
        /// <summary>
        /// Bonus skill IDs the player holds. CheckCanCollideCaiJi refuses a crystal whose bonus
        /// skills overlap this list. It is cleared on StartGame and FinishGame.
        /// </summary>
        public List<int> BonusSkillList = new List<int>();
        /// <summary>
        /// Sprites that have already triggered the skill-conflict hint. Each entry is dropped,
        /// oldest first, about 2 seconds after it is added.
        /// </summary>
        public List<GSprite> CachedCaiJiSprite = new List<GSprite>();
        /// <summary>
        /// Bonus skill IDs from collisions that were accepted but not yet confirmed. Each
        /// CMD_AIRFIGHT_SYNC_SKILL removes one matching entry, and a reconnect clears the whole
        /// list.
        /// </summary>
        public List<int> CachedPreCaiJiType = new List<int>();
        /// <summary>
        /// Created when the type is initialised, so Instance is never null.
        /// </summary>
        private static FlyGameScene mInstance = new FlyGameScene();
        /// <summary>
        /// Starts as Finished. StartGame sets Playing, and FinishGame and ReleaseGameResources set
        /// it back to Finished. Most per-frame and packet handlers do nothing unless it is Playing.
        /// </summary>
        public GameStage mGameState = GameStage.Finished;
        /// <summary>
        /// Holds the IDs of dead monsters during the monster loop in UpdateGameLogic. Entries are
        /// removed from the dictionary after the loop, because removing them while enumerating the
        /// dictionary would throw.
        /// </summary>
        private List<long> mRemoveList = new List<long>();
        /// <summary>
        /// Target of a move command held back by the send-rate gate in UpdateJoystick, and sent
        /// once the gate opens.
        /// </summary>
        private Vector2 mWaitToSyncTargetPos;
        /// <summary>
        /// Makes sure the skill-conflict hint is shown at most once per game. StartGame resets it.
        /// </summary>
        private bool bHasTip = false;

        /// <summary>
        /// Set by the CMD_NOTIFY_AIRFIGHT_SPEED handler. StartGame resets the speed to 0 and the
        /// end position to -1.
        /// </summary>
        public float FocusSprintSpeed = 0;
        public float FocusSprintEndPos = -1;

        /// <summary>
        /// These packet objects are reused by the Send methods. Each call overwrites their fields
        /// and serialises them at once.
        /// </summary>
        private FlyGameEntityMoveToData moveData = new FlyGameEntityMoveToData();
        private SCFlyGameSprMoveEnd stopData = new SCFlyGameSprMoveEnd();
        private SpriteAttackData attackData = new SpriteAttackData();
        private CSCaiJiDataReq collectData = new CSCaiJiDataReq();
        public static FlyGameScene Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// Returns false when there is no leader player or the leader is in a fly sprint. It shows
        /// a hint unless bShowHint is false.
        /// </summary>
        public bool LeaderCanSkill(bool bShowHint = true)
        {
            bool result = false;
            if (FlyGameScene.Instance != null && FlyGameScene.Instance.Contex != null)
            {
                if (FlyGameScene.Instance.Contex.LeaderPlayer != null)
                {
                    result = !FlyGameScene.Instance.Contex.LeaderPlayer.IsFlySprint;
                }
            }
            if (!result && bShowHint)
                Super.HintMainText(string.Format(Global.GetLang("STR_101343"), Global.GetLang("STR_111015")));
            return result;
        }

        /// <summary>
        /// Static teardown that works on the singleton. It empties the track samples, releases
        /// Contex resources and closes the game server. It also clears the monster info manager,
        /// sets the stage to Finished, drops InitTraceOffset, re-enables the camera manager and
        /// shows monster head info again.
        /// </summary>
        public static void ReleaseGameResources()
        {
            if (mInstance != null)
            {
                mInstance.TrackData.SampleList.Clear();
                mInstance.Contex.ReleaseResources();
                mInstance.GameServer.Close();
            }
            FlyGameMonsterInfoManager.Clear();
            FlyGameScene.Instance.mGameState = GameStage.Finished;

            if( FlyGameScene.Instance.InitTraceOffset != null)
            {
                FlyGameScene.Instance.InitTraceOffset.Clear();
                FlyGameScene.Instance.InitTraceOffset = null;
            }
            CameraManager.Instance.SetActive(true);
            MonsterInfoManager.ShowMonsterHeadInfoExceptPet(true);
        }
        public GameStage Stage
        {
            get
            {
                return mGameState;
            }
        }

        #region State

        /// <summary>
        /// Calling this while already Playing does nothing. Otherwise it resets sprint and collect
        /// state first, so nothing from an earlier game is carried over.
        /// </summary>
        public void StartGame(int sceneID)
        {
            if (mGameState == GameStage.Playing)
                return;

            FocusSprintSpeed = 0;
            FocusSprintEndPos = -1;
            bHasTip = false;
            mGameState = GameStage.Playing;
            CachedCaiJiSprite.Clear();
            CachedPreCaiJiType.Clear();
            BonusSkillList.Clear();
            // Settings must be loaded before the track and players are built, because edge checks
            // and movement use FlyGameSettings.MoveRange.
            FlyGameSettings.LoadSettings();
            TrackData.LoadData(sceneID);

            // Path to the per-scene monster table, under
            // streamingAssetsPath/GameRes_HK/MapConfigs/<sceneID>.
            StringBuilder sb = new StringBuilder(Application.streamingAssetsPath)
                .AppendFormat("/GameRes_HK/MapConfigs/{0}/FlyMonsters.xml", sceneID);
            Contex.MonsterConfigs =
                TableUtil.ParseXMLToVODict<FlyMonsterVO>(sb.ToString(), "Monsters");

            GameInstance.Game.GameScene.Leader.IsGuarding = false;

            // The leader gets its own sampler over the shared TrackData. Its sprite must be
            // assigned before Start is called.
            Contex.LeaderPlayer = new FlyGamePlayer()
            {
                Sampler = new MoveTrackSampler(TrackData, true)
            };
            Contex.LeaderPlayer.Sprite = GameInstance.Game.GameScene.Leader;
            Contex.LeaderPlayer.Start();

            // Registers every OtherRoleSprite already in the scene as a player, without resetting
            // its track position, and switches it to the looping fly and wing animations.
            // Mercenaries only have their head info hidden.
            var enumrator = ObjectsManager.GetSpriteEnumerator();
            while (enumrator.MoveNext())
            {
                OtherRoleSprite roleSprite;
                if ((roleSprite = (enumrator.Current.Value as OtherRoleSprite)) != null)
                {
                    AddPlayer(enumrator.Current.Key, false);
                    roleSprite.Animation.Play("KZ_Fly", WrapMode.Loop, false);
                    roleSprite.PlayWingsAnimation("Fly", WrapMode.Loop);
                    FlyGamePlayer.SetRoleSpriteWing(roleSprite);
                }
                if (enumrator.Current.Value.SpriteType == GSpriteTypes.Mercenary)
                {
                    enumrator.Current.Value.ShowHeadInfo(false);
                }
            }

            // The camera follows the leader's root transform and track sampler. Its yaw comes from
            // the root's current z euler angle, with the fight pitch and distance. The height
            // offset is the leader's body height scaled by DefaultFreeYOffset.
            mCamController = new FlyGameCameraController()
            {
                TargetPlayer = Contex.LeaderPlayer,
                TargetTrackSampler = Contex.LeaderPlayer.Sampler,
                Target = Contex.LeaderPlayer.RootTrans,
                TargetFOV = CameraConst.FightCameraFOV,
            };
            mCamController.Set(Contex.LeaderPlayer.RootTrans.rotation.eulerAngles.z, CameraConst.FightPitchAngle, CameraConst.FightDistance,
                Contex.LeaderPlayer.RootTrans, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.DefaultFreeYOffset);
            CameraManager.Instance.SwitchController(mCamController, 0, false, false);

            MonsterInfoManager.ShowMonsterHeadInfoExceptPet(false); //飞戟模式下，隐藏其他人头上的信息
            Contex.LeaderPlayer.Sprite.ShowHeadInfo(true);
            Contex.LeaderPlayer.Sprite.UpdateRootHeightOffset();

            UIEventCenter.Instance.Execute(EventType.UpdateFlyGameSkillPanel);
            TMAudioManager.Instance.SetFootStepActive(false, null);
            UIEventCenter.Instance.Execute(EventType.CameraPanelVisibility, false);
        }

        /// <summary>
        /// The stage is set to Finished first, so a second call returns at once. IsReportStage
        /// additionally notifies TeamHotfixGameInterface.
        /// </summary>
        public void FinishGame(bool IsReportStage)
        {
            if (mGameState == GameStage.Finished) return;
            mGameState = GameStage.Finished;

            // Sets the camera's maximum distance to 1.2 times the original value.
            CameraConst.AlterMaxDistance(CameraConst.OriginMaxDistance * 1.2f);
            if (IsReportStage)
            {
                TeamHotfixGameInterface.FlyFightFinishReportStage();
            }
            CameraManager.Instance.SetActive(true);
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader != null && leader.RootTrans != null)
            {
                leader.RootTrans.localScale = Vector3.one; //缩放在飞戟中改过，要在这里还原
                leader.Motor2D.IsMoving = false;
            }
            // The sprint is cancelled and scales are restored while the Contex still holds the
            // leader, before ReleaseGameResources runs.
            Contex.LeaderPlayer.CancelFlySprint();

            JoystickModule.Instance.ClearFlyGameSkillData();
            BonusSkillList.Clear();
            // Also restores the scale of every other role sprite.
            var enumrator = ObjectsManager.GetSpriteEnumerator();
            while (enumrator.MoveNext())
            {
                OtherRoleSprite roleSprite;
                if ((roleSprite = (enumrator.Current.Value as OtherRoleSprite)) != null)
                {
                    roleSprite.RootTrans.localScale = Vector3.one; //缩放在飞戟中改过，要在这里还原
                }
            }

            Contex.LeaderPlayer.Sprite.UpdateRootHeightOffset();
            ReleaseGameResources();

            ModuleManager.Instance.GetUILogic<JoystickModule>().UpdateSkillPanelState(true);
            UIEventCenter.Instance.Execute(EventType.CameraPanelVisibility, true);
        }

        /// <summary>
        /// Rebuilds the leader player, the other-role players and the flying camera for the current
        /// map without touching the stage, the sprint values or the collect lists. Unlike StartGame
        /// it does not call the camera controller's Set, set its FOV, or hide mercenary head info.
        /// </summary>
        public void ReSetLeaderCameraControl()
        {
            FlyGameSettings.LoadSettings();
            TrackData.LoadData(GameInstance.Game.GameScene.MapCode);
            StringBuilder sb = new StringBuilder(Application.streamingAssetsPath)
                .AppendFormat("/GameRes_HK/MapConfigs/{0}/FlyMonsters.xml", GameInstance.Game.GameScene.MapCode);
            Contex.MonsterConfigs =
                TableUtil.ParseXMLToVODict<FlyMonsterVO>(sb.ToString(), "Monsters");

            GameInstance.Game.GameScene.Leader.IsGuarding = false;


            Contex.LeaderPlayer = new FlyGamePlayer()
            {
                Sampler = new MoveTrackSampler(TrackData, true)
            };
            Contex.LeaderPlayer.Sprite = GameInstance.Game.GameScene.Leader;
            Contex.LeaderPlayer.Start();

            var enumrator = ObjectsManager.GetSpriteEnumerator();
            while (enumrator.MoveNext())
            {
                OtherRoleSprite roleSprite;
                if ((roleSprite = (enumrator.Current.Value as OtherRoleSprite)) != null)
                {
                    AddPlayer(enumrator.Current.Key, false);
                    roleSprite.Animation.Play("KZ_Fly", WrapMode.Loop, false);
                    roleSprite.PlayWingsAnimation("Fly", WrapMode.Loop);
                    FlyGamePlayer.SetRoleSpriteWing(roleSprite);
                }
            }

            mCamController = new FlyGameCameraController()
            {
                TargetPlayer = Contex.LeaderPlayer,
                TargetTrackSampler = Contex.LeaderPlayer.Sampler,
            };
            mCamController.Target = Contex.LeaderPlayer.RootTrans;
            CameraManager.Instance.SwitchController(mCamController, 0, false, false);

            UIEventCenter.Instance.Execute(EventType.UpdateFlyGameSkillPanel);

            MonsterInfoManager.ShowMonsterHeadInfoExceptPet(false);
            Contex.LeaderPlayer.Sprite.ShowHeadInfo(true);
            Contex.LeaderPlayer.Sprite.UpdateRootHeightOffset();
        }
        #endregion

        /// <summary>
        /// Does nothing unless Playing. Joystick input is handled before the leader update, so a
        /// MoveTo issued this frame is seen by the leader's Update in the same call.
        /// </summary>
        public void UpdateGameLogic()
        {
            if (mGameState != GameStage.Playing)
                return;

            FlyGameMonsterInfoManager.Update();
            UpdateJoystick();
            Contex.LeaderPlayer.Update();

            // Players marked not alive, such as those left behind by OnServerRoleLeave, stay in
            // the dictionary but are skipped here.
            var enumrator = Contex.Players.GetEnumerator();
            while (enumrator.MoveNext())
            {
                if (enumrator.Current.Value.IsAlive) enumrator.Current.Value.Update();
            }

            if (mCamController != null) mCamController.Update();

            // Monsters are updated even after they die. Dead ones are collected and removed only
            // after the loop.
            var enumrator2 = Contex.Monsters.GetEnumerator();
            while (enumrator2.MoveNext())
            {
                enumrator2.Current.Value.Update();
                if (!enumrator2.Current.Value.IsAlive)
                    mRemoveList.Add(enumrator2.Current.Key);
            }

            if (mRemoveList.Count > 0)
            {
                for (int i = 0; i < mRemoveList.Count; i++)
                    Contex.Monsters.Remove(mRemoveList[i]);
                mRemoveList.Clear();
            }
        }

        public void CreatePlayerMagicBall()
        {
        }

        /// <summary>
        /// Keeps the locked monster only if it is alive, has life above zero, and projects onto the
        /// aim segment from 200 to 50000 units along the leader's forward direction. Otherwise
        /// SelectFlyMonster(false) picks a new lock. Target ID 0 is sent when no monster ends up
        /// locked.
        /// </summary>
        public void OnInputSkillAttack(int skillID)
        {
            FlyGameMonster lockedMonster = null;
            lockedMonster = GameInstance.Game.GameScene.LockedFlyMonster;
            Vector3 projPos = Vector3.zero;
            Vector3 rayDir = Contex.LeaderPlayer.RootTrans.forward;

            FlyGamePlayer leaderPlayer = Contex.LeaderPlayer;
            if (lockedMonster != null && lockedMonster.IsAlive && lockedMonster.VLife > 0) //判断锁定目标是否还有效
            {
                if (!MathUtils.GetLineSegmentProjectionPos(
                    leaderPlayer.RootTrans.position + rayDir * 200f,
                    leaderPlayer.RootTrans.position + rayDir * 50000f,
                    lockedMonster.RootTrans.position, out projPos)) //判断锁定目标是否在瞄准方向附件
                {
                    GameInstance.Game.GameScene.SelectFlyMonster(false);
                    lockedMonster = GameInstance.Game.GameScene.LockedFlyMonster;
                }
            }
            else
            {
                GameInstance.Game.GameScene.SelectFlyMonster(false);
                lockedMonster = GameInstance.Game.GameScene.LockedFlyMonster;
            }
            Contex.LeaderPlayer.DoAttack(skillID, lockedMonster != null ? lockedMonster.RoleID : 0, true);
        }

        #region logic

        /// <summary>
        /// The last joystick direction that was acted on. Commands are only produced when the
        /// direction changes, so holding the stick steady sends nothing more.
        /// </summary>
        private Vector2 mLastInputMoveDir = Vector2.zero;
        /// <summary>
        /// Time.milliseconds threshold before which move and stop packets are held back. It starts
        /// at 0, and only an immediate stop raises it, by 100 ms.
        /// </summary>
        private int mNextSyncMoveTime = 0;
        private CmdWaitState mWaitCmdState = CmdWaitState.None;

        /// <summary>
        /// Which command is held back by the send-rate gate. None means nothing is pending.
        /// </summary>
        public enum CmdWaitState
        {
            None = 0, Stop = 1, Move = 2,
        }

        /// <summary>
        /// Does nothing when the joystick is missing or closed. Works in the leader's track plane,
        /// which is bounded by ±MoveRange on each axis.
        /// </summary>
        private void UpdateJoystick()
        {

            JoystickModule joystickModule = GameInstance.Game.GameUI.joyStickLogic;
            if (joystickModule == null || !joystickModule.IsOpened)
                return;

            Vector2 thumbDir = joystickModule.ThumbDir;
            Vector2 lastPos = Contex.LeaderPlayer.TrackMotor.PlanePos;


            // Within 15 units of an edge, a stick component pointing outward is zeroed and the
            // rest is renormalised. For example, with MoveRange.x = 100, lastPos.x = 90 and
            // thumbDir (0.6, 0.8), x is dropped and the direction becomes (0, 1). If both axes are
            // zeroed, the direction stays zero and is treated as a stop.
            if (thumbDir != Vector2.zero )
            {
                bool edgeX = false, edgeY = false;
                if( thumbDir.x > 0 && lastPos.x > FlyGameSettings.MoveRange.x - 15)
                {
                    edgeX = true;
                }
                else if ( thumbDir.x < 0 && lastPos.x < -FlyGameSettings.MoveRange.x + 15)
                {
                    edgeX = true;
                }

                if( thumbDir.y > 0 && lastPos.y > FlyGameSettings.MoveRange.y - 15)
                {
                    edgeY = true;
                }
                else if(thumbDir.y < 0 && lastPos.y < -FlyGameSettings.MoveRange.y + 15)
                {
                    edgeY = true;
                }

                if ( edgeX || edgeY)
                {
                    if ( edgeX)
                        thumbDir.x = 0;
                    if (edgeY)
                        thumbDir.y = 0;
                    thumbDir.Normalize();
                }
            }



            if (thumbDir != mLastInputMoveDir)
            {
                mLastInputMoveDir = thumbDir;
                if (thumbDir == Vector2.zero)  //停止
                {
                    // If the gate is still closed, the stop is recorded and sent later by the
                    // pending check at the end of this method.
                    if (Time.milliseconds < mNextSyncMoveTime)
                    {
                        mWaitCmdState = CmdWaitState.Stop;
                    }
                    else
                    {
                        mWaitCmdState = CmdWaitState.None;
                        mNextSyncMoveTime += 100;
                        //计算出当前位置
                        Contex.LeaderPlayer.TrackMotor.StopMove();
                        SendMoveEndCmd();
                    }
                }
                else
                {
                    //目标位置 = 当前位置 + 方向 * 范围
                    Vector2 rayPosOff = thumbDir * FlyGameSettings.MoveRange * 2;
                    Vector2 targetPos = lastPos + rayPosOff;
                    if (targetPos.x > FlyGameSettings.MoveRange.x)
                    {
                        rayPosOff *= (FlyGameSettings.MoveRange.x - lastPos.x) / rayPosOff.x;
                        targetPos = lastPos + rayPosOff;
                    }
                    else if (targetPos.x < -FlyGameSettings.MoveRange.x)
                    {
                        rayPosOff *= (FlyGameSettings.MoveRange.x + lastPos.x) / -rayPosOff.x;
                        targetPos = lastPos + rayPosOff;
                    }

                    if (targetPos.y > FlyGameSettings.MoveRange.y)
                    {
                        rayPosOff *= (FlyGameSettings.MoveRange.y - lastPos.y) / rayPosOff.y;
                        targetPos = lastPos + rayPosOff;
                    }
                    else if (targetPos.y < -FlyGameSettings.MoveRange.y)
                    {
                        rayPosOff *= (FlyGameSettings.MoveRange.y + lastPos.y) / -rayPosOff.y;
                        targetPos = lastPos + rayPosOff;
                    }
                    // The local motor moves at once. Only the network packet is subject to the
                    // gate.
                    Contex.LeaderPlayer.TrackMotor.MoveTo(targetPos);


                    // While the gate is closed, only the latest target is kept. A later change
                    // overwrites both the pending state and the target.
                    if (Time.milliseconds < mNextSyncMoveTime)
                    {
                        mWaitCmdState = CmdWaitState.Move;
                        mWaitToSyncTargetPos = targetPos;
                    }
                    else
                    {
                        mWaitCmdState = CmdWaitState.None;
                        SendMoveCmd(targetPos);
                    }
                }
            }

            // Sends whichever command was held back once the gate opens, then clears the pending
            // state so it is sent only once.
            if (mWaitCmdState != CmdWaitState.None && Time.milliseconds >= mNextSyncMoveTime)
            {
                if (mWaitCmdState == CmdWaitState.Stop)
                {
                    SendMoveEndCmd();
                }
                else
                {
                    SendMoveCmd(mWaitToSyncTargetPos);
                }
                mWaitCmdState = CmdWaitState.None;
            }
        }

        /// <summary>
        /// Opens the guide window only when the matching first-time flag is set and the team fight
        /// is in the matching state. The third-stage flag is cleared only after the window opens as
        /// a BingGuGuideView.
        /// </summary>
        public void CheckForFlyGameGuide()
        {
            if (GameInstance.LocalData.IsFirstEnterFlyGame)
            {
                if (CurrentTeamFightState == TeamFightState.Init)
                {
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.BingGuGuide, args =>
                    {
                        var win = (args as BingGuGuideView);
                        if (win != null)
                        {
                            win.PlayFlyGuide();
                        }
                    }, true);
                }
            }

            if (GameInstance.LocalData.IsFirstEnterThridStage)
            {
                if (CurrentTeamFightState == TeamFightState.KillMonster)
                {
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.BingGuGuide, args =>
                    {
                        var win = (args as BingGuGuideView);
                        if (win != null)
                        {
                            win.PlayBoxGuide();
                            GameInstance.LocalData.IsFirstEnterThridStage = false;
                        }
                    }, true);
                }
            }
        }

        /// <summary>
        /// Queues the end-of-flight voiceover line on the joystick view's NPC voiceover panel for 5
        /// seconds. It expects the Joystick view to be open.
        /// </summary>
        public void ShowFlyEndNVO()
        {
            string voice = Global.GetLang("STR_101325");
            JoystickUIView view = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
            NPCVoiceoverView vv = view.mNPCVoiceoverView;
            vv.AddItem(2101, voice, 5f, "", false, false);
        }
        #endregion
        #region Collide logic
        /// <summary>
        /// Returns false without a hint when every bonus skill of the crystal is already pending.
        /// Example: the crystal grants [5, 7] with 5 pending, so it is not fully pending; if 7 is
        /// already in BonusSkillList, the result is false because of a conflict. Monsters with no
        /// CrystalMonster row can always collide.
        /// </summary>
        public bool CheckCanCollideCaiJi(GSprite monster)
        {
            bool canCollide = true;
            CrystalMonster data = ConfigVO<CrystalMonster>.Instance.GetData(monster.ExtensionID);
            if (data != null)
            {
                if (data.BonusSkillList.Count > 0)
                {
                    int pendingCount = 0;
                    foreach (int skillId in data.BonusSkillList)
                    {
                        if (CachedPreCaiJiType.Contains(skillId))
                        {
                            ++pendingCount;
                        }
                    }
                    if (pendingCount == data.BonusSkillList.Count)
                        return false;
                }
                if (data.BonusSkillList.Count > 0 && BonusSkillList.Count > 0)
                {
                    foreach (int skillId in data.BonusSkillList)
                    {
                        if (BonusSkillList.Contains(skillId))
                        {
                            canCollide = false;
                            break;
                        }
                    }
                }
            }
            // The conflict hint appears once per game. The sprite is cached so that later calls
            // for it skip this branch until the delayed removal drops the oldest cached entry.
            if(!canCollide && !CachedCaiJiSprite.Contains(monster) && !bHasTip)
            {
                bHasTip = true;
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("KZ_SkillConflict"));
                CachedCaiJiSprite.Add(monster);
                UIHelper.DelayInvoke(2f, (e, w) =>
                {
                    if (CachedCaiJiSprite.Count > 0)
                    {
                        CachedCaiJiSprite.RemoveAt(0);
                    }
                });
            }
            // An accepted collision marks every bonus skill of the crystal as pending, so an
            // immediate second collision with a similar crystal is refused. Duplicate IDs may
            // build up; each sync packet removes one.
            if( canCollide && data != null && data.BonusSkillList.Count > 0)
            {
                foreach( var skillId in data.BonusSkillList )
                {
                    CachedPreCaiJiType.Add(skillId);
                }
            }
            return canCollide;
        }
        #endregion

        #region Network
        /// <summary>
        /// Binds every public or non-public instance method carrying NetworkCallbackAttribute as an
        /// Action&lt;SocketConnectEventArgs&gt;. The callbacks below are public, so GetMethods
        /// lists both public and non-public methods.
        /// </summary>
        public void InitNetworkCmdCallbacks(GamePlayZone zone)
        {
            // A bound method must return void and take exactly one SocketConnectEventArgs, or
            // CreateDelegate throws. Methods without the attribute, such as the OnServer handlers
            // that take decoded data, are not registered here.
            var tp = this.GetType();
            var methods = tp.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);

            var attType = typeof(NetworkCallbackAttribute);
            var actionType = typeof(Action<SocketConnectEventArgs>);
            for (int i = 0; i < methods.Length; i++)
            {
                var att = Attribute.GetCustomAttribute(methods[i], attType) as NetworkCallbackAttribute;
                if (att != null)
                {
                    zone.RegisterGameCommandCallback(att.CmdID, Delegate.CreateDelegate(actionType, this, methods[i]) as Action<SocketConnectEventArgs>);
                }
            }
        }

        #region RecvCallback
        /// <summary>
        /// 玩家移动点
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_3D_MOVE)]
        public void OnServerMoveTo(SocketConnectEventArgs e)
        {
            // Movement packets for roles not in Players or Monsters are ignored. Players use the
            // packet coordinates as they are, while monster X values are negated, the same flip
            // SendAttackCmd applies to outgoing x.
            if (mGameState != GameStage.Playing)
                return;

            FlyGameEntityMoveToData rsp = DataHelperEx.BytesToObject<FlyGameEntityMoveToData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError(" FlyGameEntityMoveToData is Null");
                return;
            }

            FlyGamePlayer player = null;
            if (Contex.Players.TryGetValue(rsp.roldID, out player))
            {
                player.TrackMotor.ServerMoveTo(new Vector3(rsp.X, rsp.Y, rsp.Z), new Vector3(rsp.ToX, rsp.ToY, rsp.ToZ));
            }
            else
            {
                FlyGameMonster monster = null;
                if (Contex.Monsters.TryGetValue(rsp.roldID, out monster))
                {
                    // MoveType 0 moves the monster along its track motor. Any other type uses
                    // Move3D, which also negates the target Y.
                    if (rsp.MoveType == 0)
                        monster.TrackMotor.ServerMoveTo(new Vector3(-rsp.X, rsp.Y, rsp.Z), new Vector3(-rsp.ToX, rsp.ToY, rsp.ToZ));
                    else
                        monster.Move3D(new Vector3(-rsp.X, rsp.Y, rsp.Z), new Vector3(-rsp.ToX, -rsp.ToY, rsp.ToZ));
                }
            }
        }

        /// <summary>
        /// 玩家停止移动
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_3D_MOVEEND)]
        public void OnServerMoveEnd(SocketConnectEventArgs e)
        {
            // Stop positions are applied without flipping X, both for players and for monsters.
            if (mGameState != GameStage.Playing)
                return;

            SCFlyGameSprMoveEnd rsp = DataHelperEx.BytesToObject<SCFlyGameSprMoveEnd>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError(" FlyGameEntityMoveToData is Null");
                return;
            }

            FlyGamePlayer player = null;
            if (Contex.Players.TryGetValue(rsp.RoleID, out player))
            {
                player.TrackMotor.ServerStopMove(new Vector3(rsp.X, rsp.Y, rsp.Z));
            }
            else
            {
                FlyGameMonster monster = null;
                if (Contex.Monsters.TryGetValue(rsp.RoleID, out monster))
                {
                    monster.TrackMotor.ServerStopMove(new Vector3(rsp.X, rsp.Y, rsp.Z));
                }
            }
        }

        #region skill
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_AIRFIGHT_REALIVE)]
        public void OnServerFlyReAlive(SocketConnectEventArgs e)
        {
            if (mGameState != GameStage.Playing)
                return;

            SCFlyGameRealiveData rsp = DataHelperEx.BytesToObject<SCFlyGameRealiveData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError(" SCFlyGameRealiveData is Null");
                return;
            }

            long roleID = rsp.roleID;
            int startTrackDistance = rsp.StartTrackDistance;
            int targetTrackDistance = rsp.TargetTrackDistance;
            int duration = rsp.Duration;

            if (roleID == Global.Data.roleData.RoleID)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.ReLifeView);
                Contex.LeaderPlayer.FlyGamePlayerReAlive();
                Contex.LeaderPlayer.Sampler.SetTrackPosition(targetTrackDistance);
            }
            else
            {
                if (Contex.Players.ContainsKey(roleID))
                {
                    Contex.Players[roleID].FlyGamePlayerReAlive();
                    Contex.Players[roleID].Sampler.SetTrackPosition(targetTrackDistance);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_NOTIFY_AIRFIGHT_PRO)]
        public void OnReEnterFlyGame(SocketConnectEventArgs e)
        {
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                SCTrackDistance rsp = DataHelperEx.BytesToObject<SCTrackDistance>(e.bytesData, 0, e.bytesData.Length);
                if (rsp == null)
                {
                    Debug.LogError(" SCTrackDistance is Null");
                    return;
                }

                int trackDis = rsp.TrackDistance;
                Contex.LeaderPlayer.ReConnecnt(trackDis);
                CachedPreCaiJiType.Clear();
                if (rsp.FlySkillList != null)
                {
                    Debug.LogError("rsp.FlySkillList != null | rsp.FlySkillList.Count : " + rsp.FlySkillList.Count);
                    if (rsp.FlySkillList.Count > 0)
                    {
                        foreach (SCAirFightSkillData skillData in rsp.FlySkillList)
                        {
                            Global.JoystickModule.UpdateFlyGameSkillData(skillData.SkillID, skillData.RemainNum);
                        }
                    }
                }
                else
                {
                    Debug.LogError("rsp.FlySkillList == null");
                }
            }
        }
        #endregion
        /// <summary>
        /// 公共进度差
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_NOTIFY_ALL_AIRFIGHT_DISTANCE)]
        public void OnServerSyncDistance(SocketConnectEventArgs e)
        {
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                SCALLTrackDistance rsp = DataHelperEx.BytesToObject<SCALLTrackDistance>(e.bytesData, 0, e.bytesData.Length);
                if (rsp == null || rsp.PlaysTrackDistanceDic == null || rsp.PlaysTrackDistanceDic.Count == 0 )
                {
                    Debug.LogError(" SCALLTrackDistance is Null" + " || rsp.PlaysTrackDistanceDic == null || rsp.PlaysTrackDistanceDic.Count == 0");
                    return;
                }

                foreach (var p in rsp.PlaysTrackDistanceDic)
                {
                    if (p.Key == Contex.LeaderPlayer.RoleID)
                    {
                        Contex.LeaderPlayer.TrackMotor.SyncTrackDist(p.Value);
                    }
                    else if (Contex.Players.ContainsKey(p.Key))
                    {
                        Contex.Players[p.Key].TrackMotor.SyncTrackDist(p.Value);
                    }
                }
            }
        }
        #region 快结束的提示
        [NetworkCallback(TCPGameServerCmds.CMD_AIRFIGHT_END_NOTIFY)]
        public void OnServerNotifyAlmostEnd(SocketConnectEventArgs e)
        {
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                ShowFlyEndNVO();
                TMAudioManager.PlayCue2D("Monster_035_hml_Die", 1);
                S2CMonsterBattleTipsData msgBoxData = new S2CMonsterBattleTipsData();
                msgBoxData.msgID = (int)(EAntiAddictionMsg.AIRFIGHT_END);
                UIViewManager.Instance.OpenWindow(UIViewID.AIHintView, true, msgBoxData);
            }
        }
        #endregion
        #region 强制同步技能
        [NetworkCallback(TCPGameServerCmds.CMD_AIRFIGHT_SYNC_SKILL)]
        public void OnServerAirFightSyncSkill(SocketConnectEventArgs e)
        {
            if( GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame )
            {
                SCAirFightSkillData rsp = DataHelperEx.BytesToObject<SCAirFightSkillData>(e.bytesData, 0, e.bytesData.Length);
                if( rsp != null )
                {
                    Global.JoystickModule.UpdateFlyGameSkillData(rsp.SkillID, rsp.RemainNum);
                    CachedPreCaiJiType.Remove(rsp.SkillID);
                }
            }
        }
        #endregion

        #region 加速改变
        [NetworkCallback(TCPGameServerCmds.CMD_NOTIFY_AIRFIGHT_SPEED)]
        public void OnServerAirFightSyncSprint(SocketConnectEventArgs e)
        {
            if (GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
            {
                SCAirFightSpeedNotify rsp = DataHelperEx.BytesToObject<SCAirFightSpeedNotify>(e.bytesData, 0, e.bytesData.Length);
                if (rsp != null)
                {
                    FocusSprintSpeed = rsp.TrackSpeed;
                    FocusSprintEndPos = rsp.TrackEndPos;
                }
                else
                {
                    Debug.LogError("CMD_NOTIFY_AIRFIGHT_SPEED rsp != null");
                }
            }
        }
        #endregion
        public void OnServerSyncPos(ChangePosData posData)
        {
        }

        /// <summary>
        /// 其他玩家攻击动作
        /// </summary>
        public void OnServerActAttack(SpriteAttackData attackData)
        {
            FlyGamePlayer player = null;
            if (Contex.Players.TryGetValue(attackData.roleID, out player))
            {
                player.DoAttack(attackData.magicCode, attackData.enemy, false);
            }
        }

        /// <summary>
        /// 怪物攻击
        /// </summary>
        public void OnServerMagicCode(SpriteMagicCodeData magicData)
        {
            FlyGameMonster monster = null;
            if (Contex.Monsters.TryGetValue(magicData.roleID, out monster))
            {
                monster.DoAttack(magicData.magicCode, magicData.attackRoleID, Vector3.zero);
            }
        }

        /// <summary>
        /// 有单位已被击中。
        /// </summary>
        public void OnServerInjured(SpriteInjuredData injuredData)
        {
            RoleData roleData = null;
            FlyGamePlayer player = null;
            MonsterData monsterData = null;
            FlyGameMonster monster = null;

            if (injuredData.injuredRoleID == Global.Data.RoleID)
            {
                roleData = Global.Data.roleData;
                roleData.LifeV = injuredData.injuredRoleLife;
                player = this.Contex.LeaderPlayer;
            }
            else if (Global.Data.OtherRoles.TryGetValue(injuredData.injuredRoleID, out roleData))
            {
                roleData.LifeV = injuredData.injuredRoleLife;
                Contex.Players.TryGetValue(roleData.RoleID, out player);
            }
            else if (Global.Data.SystemMonsters.TryGetValue(injuredData.injuredRoleID, out monsterData))
            {
                monsterData.LifeV = injuredData.injuredRoleLife;
                this.Contex.Monsters.TryGetValue(monsterData.RoleID, out monster);
            }

            if (player != null)
            {
                player.Sprite.InvokeBodyFlash(false);
                if (player.Sprite.VLife <= 0)
                    player.ExternalDeath();
                else if (injuredData.injure > 0)
                    player.DoInjured();
            }

            else if (monster != null)
            {
                // The body flash is highlighted only when the leader dealt the hit. The boss bar
                // is refreshed when this monster is the tracked boss.
                monster.Sprite.InvokeBodyFlash(injuredData.attackerRoleID == Global.Data.RoleID);
                if (monster.VLife <= 0) monster.ExternalDeath();
                else if (injuredData.injure > 0) monster.OnHit();
                if (BossDamage.m_Bossmd_HP != null && monster.Sprite.RoleID == BossDamage.m_Bossmd_HP.RoleID)
                {
                    UIEventCenter.Instance.Execute(EventType.BossHealthBarHPRefresh, (float)monster.Sprite.VLife);
                }
            }

            // The hit effect is played only for skills that have a MagicInfoVO entry.
            MagicInfoVO magicInfo = MagicInfoVO.GetMagicInfoVO(injuredData.skillID);
            if (magicInfo != null)
            {
                GameInstance.Game.GameScene.PlayHitEffect(ObjectsManager.FindSprite(injuredData.attackerRoleID),
                    ObjectsManager.FindSprite(injuredData.injuredRoleID), injuredData.skillID);
            }

            // Leader only: refreshes the UI and shows the attacking monster's life bar, then
            // checks the auto-medicine thresholds. For example, LifeV 300 of MaxLifeV 1000 gives a
            // ratio of 0.3, which triggers auto use when AutoBloodValue is 0.5 or more. The
            // manual-medicine check uses its own threshold and needs AutoUseManual.
            if (injuredData.injuredRoleID == Global.Data.roleData.RoleID)
            {
                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, 1);
                if (player != null) player.Sprite.UpdateLifeBar();
                FlyGameMonster attackMonster;
                if (Contex.Monsters.TryGetValue(injuredData.attackerRoleID, out attackMonster))
                    attackMonster.Sprite.ShowLifeBar(true);

                double roleLifeV = Global.Data.roleData.LifeV;
                double roleMagicV = Global.Data.roleData.MagicV;
                double roleMaxLifeV = Global.Data.roleData.MaxLifeV;
                double roleMaxMagicV = Global.Data.roleData.MaxMagicV;

                double curLifeRatio = roleLifeV / roleMaxLifeV;
                double curMagicRatio = roleMagicV / roleMaxMagicV;
                MedicineData medicine = Global.Data.roleData.sysSettingData.medicineData;

                if (roleLifeV / roleMaxLifeV <= medicine.AutoBloodValue
                    || curMagicRatio <= medicine.AutoMagicValue)
                {
                    AutoUseGoodManager.SetupAutoUse();
                }
                if (medicine.AutoUseManual && roleLifeV / roleMaxLifeV <= medicine.Manual_AutoBloodValue)
                {
                    AutoUseGoodManager.SetupAutoUseManualMedicine();
                }
            }
            else if (monster != null && injuredData.attackerRoleID == Global.Data.RoleID)
            {
                monster.Sprite.UpdateLifeBar();
            }
        }

        /// <summary>
        /// 角色血量更新
        /// </summary>
        public void OnServerUpdateRoleLifeManaData(SpriteLifeManaChangeData updateRoleData)
        {
            // Roles that are neither the leader, another role nor a system monster are ignored. In
            // the monster case roleData stays null, so the else branch writes to monsterData.
            RoleData roleData = null;
            MonsterData monsterData = null;
            FlyGamePlayer player = null;
            FlyGameMonster monster = null;

            if (updateRoleData.roleID == Global.Data.RoleID)
            {
                roleData = Global.Data.roleData;
                player = Contex.LeaderPlayer;
            }
            else if (Global.Data.OtherRoles.TryGetValue(updateRoleData.roleID, out roleData))
            {
                Contex.Players.TryGetValue(updateRoleData.roleID, out player);
            }
            else if (Global.Data.SystemMonsters.TryGetValue(updateRoleData.roleID, out monsterData))
            {
                Contex.Monsters.TryGetValue(updateRoleData.roleID, out monster);
            }
            else return;

            if (roleData != null)
            {
                // The packet's lifeV and magicV go into the maximum fields, and currentLifeV and
                // currentMagicV go into the current fields.
                roleData.MaxLifeV = updateRoleData.lifeV;
                roleData.MaxMagicV = updateRoleData.magicV;
                roleData.LifeV = updateRoleData.currentLifeV;
                roleData.MagicV = updateRoleData.currentMagicV;
            }
            else
            {
                monsterData.MaxLifeV = updateRoleData.lifeV;
                monsterData.MaxMagicV = updateRoleData.magicV;
                monsterData.LifeV = updateRoleData.currentLifeV;
                monsterData.MagicV = updateRoleData.currentMagicV;
            }

            if (player != null)
            {
                player.Sprite.UpdateLifeBar();
                if (player.Sprite.SpriteType == GSpriteTypes.Leader)
                    UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, 0);
                else
                    UIEventCenter.Instance.Execute(EventType.UpdateOtherLife);
            }
            else if (monster != null)
            {
                // A monster's death here is decided by the packet's lifeV field, the same value
                // written to MaxLifeV.
                MonsterInfoManager.UpdateMonsterLife(monster.Sprite, false, 2);
                if (updateRoleData.lifeV <= 0)
                    monster.ExternalDeath();
            }
        }
        #endregion
        #endregion

        #region Sprite
        /// <summary>
        /// Reuses an existing player entry or creates one with its own sampler. The role must exist
        /// in Global.Data.OtherRoles, or the indexer throws. A sprite is created and registered
        /// only when none is found for the ID.
        /// </summary>
        public void AddPlayer(long roleID, bool resetTrackPos)
        {
            FlyGamePlayer player = null;
            if (!Contex.Players.TryGetValue(roleID, out player))
            {
                player = new FlyGamePlayer()
                {
                    Sampler = new MoveTrackSampler(TrackData, true)
                };
                Contex.Players.Add(roleID, player);
            }

            RoleData roleData = Global.Data.OtherRoles[roleID];
            OtherRoleSprite roleSprite = ObjectsManager.FindSprite(roleID) as OtherRoleSprite;
            if (roleSprite == null)
            {
                roleSprite = new OtherRoleSprite(roleData, false);
                roleSprite.Name = "Role_" + roleData.RoleID;
                roleSprite.VSName = roleData.RoleName;
                roleSprite.ZMName = Global.GetZhanMengName(roleData);
                roleSprite.ZMJobName = Global.GetZhanMengZhiWuName(roleData);
                ObjectsManager.Add(roleSprite);
            }

            player.Sprite = roleSprite;
            player.Start();

            // Puts the player on its stored PosX and PosY as both start and target, with PosZ as
            // the third value.
            if (resetTrackPos)
            {
                player.TrackMotor.ResetPosition(new Vector2(roleData.PosX, roleData.PosY), new Vector2(roleData.PosX, roleData.PosY), roleData.PosZ);
            }
        }

        /// <summary>
        /// Skips roles with no monster data or with life at zero or below. Otherwise any existing
        /// monster and sprite with the same ID are destroyed and removed first, so a repeated spawn
        /// replaces the old entry instead of adding a second one.
        /// </summary>
        public void OnServerSpawnMonster(long roleID)
        {
            MonsterData monsterData;
            if (!Global.Data.SystemMonsters.TryGetValue(roleID, out monsterData))
                return;

            //删除重复的怪物
            if (0d >= monsterData.LifeV) return; //死亡不删除
            FlyGameMonster oldMonster;
            if (this.Contex.Monsters.TryGetValue(roleID, out oldMonster))
            {
                oldMonster.Destroy();
                oldMonster = null;
                this.Contex.Monsters.Remove(roleID);
            }

            ObjectsManager.RemoveSprite(roleID);

            //创建怪物Sprite
            MonsterSprite monsterSprite = new MonsterSprite(monsterData);
            monsterSprite.Name = "Role_" + monsterData.RoleID;

            MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterSprite.ExtensionID);
            if (vo != null)
                monsterSprite.PlaySoundURL = vo.PlaySound;

            ObjectsManager.Add(monsterSprite);

            oldMonster = new FlyGameMonster();
            oldMonster.BaseData = monsterData;
            oldMonster.Sprite = monsterSprite;
            oldMonster.Start();
            this.Contex.Monsters.Add(roleID, oldMonster);
        }

        /// <summary>
        /// Monsters are destroyed and removed. Players stay in the dictionary but are marked not
        /// alive with no sprite, so UpdateGameLogic skips them and AddPlayer can reuse the entry.
        /// </summary>
        public void OnServerRoleLeave(long roleID)
        {
            FlyGameMonster monsterData;
            if (Contex.Monsters.TryGetValue(roleID, out monsterData))
            {
                monsterData.Destroy();
                Contex.Monsters.Remove(roleID);
            }
            else
            {
                FlyGamePlayer roleData;
                if (Contex.Players.TryGetValue(roleID, out roleData))
                {
                    roleData.IsAlive = false;
                    roleData.Sprite = null;
                }
            }
        }

        public void OnMonsterHited(long roleID)
        {
            FlyGameMonster monster;
            if (Contex.Monsters.TryGetValue(roleID, out monster))
                monster.OnHit();

        }

        /// <summary>
        /// Only collision-type collect monsters react, by starting their fly-away.
        /// </summary>
        public void OnServerCollectTreasure(long boxID, long roleID)
        {
            FlyGameMonster monster;
            if (Contex.Monsters.TryGetValue(boxID, out monster))
            {
                if (monster.Sprite.MonsterType == MonsterTypes.CollisionCaiJi)
                {
                    monster.CollectedPrepareToFly();
                }
            }
        }

        #endregion

        #region SendCommand
        /// <summary>
        /// Sends the leader's plane position and target, truncated to int. Z is not set here, so it
        /// keeps whatever the shared object last held.
        /// </summary>
        private void SendMoveCmd(Vector2 to)
        {
            Vector2 nowPos = Contex.LeaderPlayer.TrackMotor.PlanePos;
            moveData.X = (int)nowPos.x;
            moveData.Y = (int)nowPos.y;
            moveData.ToX = (int)to.x;
            moveData.ToY = (int)to.y;
            moveData.MoveType = 0;
            moveData.roldID = Contex.LeaderPlayer.RoleID;
            byte[] p = DataHelper.ObjectToBytes<FlyGameEntityMoveToData>(moveData);

            var cmd = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, p, 0, p.Length,
                (int)(TCPGameServerCmds.CMD_SPR_3D_MOVE));
            GameInstance.Game.GameClient.SendData(cmd);
        }

        /// <summary>
        /// Z carries the sampler's position along the track rather than a height.
        /// </summary>
        private void SendMoveEndCmd()
        {
            Vector2 nowPos = Contex.LeaderPlayer.TrackMotor.PlanePos;
            stopData.X = (int)nowPos.x;
            stopData.Y = (int)nowPos.y;
            stopData.Z = (int)Contex.LeaderPlayer.Sampler.mSamplePos;
            stopData.MoveType = 0;
            stopData.RoleID = Contex.LeaderPlayer.RoleID;
            byte[] p = DataHelper.ObjectToBytes<SCFlyGameSprMoveEnd>(stopData);

            var cmd = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, p, 0, p.Length,
                (int)(TCPGameServerCmds.CMD_SPR_3D_MOVEEND));
            GameInstance.Game.GameClient.SendData(cmd);
        }

        /// <summary>
        /// X coordinates are negated when sent, for both the role and the enemy, and the forward
        /// values are always zero. The enemy Z is sent, but the role Z is not set here.
        /// </summary>
        public void SendAttackCmd(int magicCode, long enemyID, Vector3 enemyPos)
        {
            Vector3 pos = this.Contex.LeaderPlayer.WorldPosition;
            attackData.roleID = Global.Data.RoleID;
            attackData.mapCode = Global.Data.roleData.MapCode;
            attackData.roleX = -(int)pos.x;
            attackData.roleY = (int)pos.y;
            attackData.enemy = enemyID;
            attackData.enemyX = -(int)enemyPos.x;
            attackData.enemyY = (int)enemyPos.y;
            attackData.enemyZ = (int)enemyPos.z;
            attackData.forwardX = 0;
            attackData.forwardY = 0;
            attackData.magicCode = magicCode;
            attackData.clientTicks = TimeManager.GetCorrectLocalTime();

            byte[] cmdData = attackData.toBytes();
            TCPOutPacket cmd = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, cmdData, 0, cmdData.Length, (int)TCPGameServerCmds.CMD_SPR_ATTACK);
            GameInstance.Game.GameClient.SendData(cmd);
        }

        private void SendCollectCmd(long monsterID)
        {
            collectData.roleID = Global.Data.RoleID;
            collectData.caiJiRoleID = monsterID;
            byte[] p = DataHelper.ObjectToBytes<CSCaiJiDataReq>(collectData);
            var cmd = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, p, 0, p.Length,
                (int)TCPGameServerCmds.CMD_SPR_CAIJI);
            GameInstance.Game.GameClient.SendData(cmd);
        }

        /// <summary>
        /// A new request is built on each call, unlike the reused packet objects above.
        /// </summary>
        public void SendInjuredFromClientCmd(long roleID, long monsterID)
        {
            CSAirFightCollide req = new CSAirFightCollide();
            req.RoleID = roleID;
            req.MonsterRoleID = monsterID;
            byte[] p = DataHelper.ObjectToBytes<CSAirFightCollide>(req);
            var cmd = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, p, 0, p.Length,
                (int)TCPGameServerCmds.CMD_COPY_AIR_FIGHT_COLLIDE);
            GameInstance.Game.GameClient.SendData(cmd);
        }
        #endregion
    }
}
