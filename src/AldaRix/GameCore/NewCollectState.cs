/*
 * Drives a role through gathering in three phases. First, Enter plays an entry animation. Next,
 * Update starts a looping gather animation once that clip's length has passed. Finally, Update
 * plays an exit animation when the controller's FinishCollect flag is set and then returns the
 * role to GroundSubState. A shape-shifted role whose form's config forbids gathering is reverted
 * first, and Enter waits for the sprite's LoadRoleComplete callback. On ShuiJingHuanJing maps a
 * pickaxe is shown or loaded asynchronously, and a foot effect repeats once per gather-clip
 * length. OnExit undoes the weapon and tool changes and cancels any pending tool load.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using ZalbeRia;

    /// <summary>
    /// 采集
    /// </summary>
    public class NewCollectState : RoleBaseState
    {

        public int mTargetNpcId;
        /// <summary>
        /// Gather config looked up in Enter from TargetCollectExtensionID; when set, its Action1,
        /// Action2 and Action3 replace the default entry, loop and exit animation names, and its
        /// Effect and RoleTurn are applied on entry.
        /// </summary>
        public GameLogic.TaskGatherNPCVO mVO = null;

        /// <summary>
        /// Kept so LoadComplete instantiates the same prefab the async load was started for.
        /// </summary>
        public string mToolAssetPath;

        /// <summary>
        /// Handle of the pending pickaxe load; nonzero only while a load is in flight, and cleared
        /// by LoadComplete or by OnExit after cancelling.
        /// </summary>
        public long mLoadingHandler;

        /// <summary>
        /// 这个事件记录完成采集的时间
        /// </summary>
        public int mFinishTime = 0;
        /// <summary>
        /// Time in ms at which the entry clip ends and Update switches to the looping gather
        /// animation; zero once that switch has been made.
        /// </summary>
        public int mStartCollectTime = 0;

        /// <summary>
        /// False until Enter has run, so Update does nothing while entry is deferred for a
        /// shape-shift revert.
        /// </summary>
        public bool mIsEnter = false;

        /// <summary>
        /// 下一个特效时间
        /// </summary>
        public int NextEffectTime = -1;
        /// <summary>
        /// Gap in ms between foot effect repeats, equal to the gather clip length; NextEffectTime
        /// advances by this value on each repeat.
        /// </summary>
        public int InterTime = -1;
        /// <summary>
        /// Most recent foot effect started by PlayEffect; StopEffect acts on this one only.
        /// </summary>
        public ActEffectGroupPlayer actEffectGroupPlayer;

        public NewCollectState(RoleActionController controller)
            : base(controller, GActions.Collect)
        {
        }

        /// <summary>
        /// Dismounts first, then checks whether the current form may gather before calling Enter.
        /// </summary>
        public override void OnEnter(RoleBaseState prevState)
        {
            mIsEnter = false;
            if (mSprite.OnHorse)
            {
                mSprite.HorseControl.UnLoadHorse(true, true);
            }

            if (mSprite.IsBianShen)
            {
                // A form with no config entry is treated as allowed to gather.
                var bianShenVO = GameLogic.ConfigVO<GameLogic.BianShenVO>.Instance.GetData(mSprite.BianShenID);
                if (bianShenVO != null)
                {
                    if (!bianShenVO.CanCollect) //不能采集
                    {
                        // Fires after the sprite reloads without the form; the ActiveState check
                        // skips Enter if the role has already left Collect by then.
                        mSprite.LoadRoleComplete = (RoleSpriteBase sprite) =>
                        {
                            if (mController.ActiveState == GActions.Collect)
                                Enter();
                        };

                        // For the leader the form's buff is removed, using the scene leader's
                        // BianShenID, before the ID is zeroed on this sprite.
                        if (mSprite.SpriteType == GSpriteTypes.Leader)
                            GameInstance.Game.SpriteRemoveBuff(GameInstance.Game.GameScene.Leader.BianShenID);
                        mSprite.BianShenID = 0;
                        // Returns without Enter, so mIsEnter stays false and Update idles until
                        // the reload callback runs.
                        return;
                    }
                }
            }

            Enter();
        }

        public void Enter()
        {
            NextEffectTime = -1;
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                GameFramework.ModuleManager.Instance.GetUILogic<GameLogic.CaiJiModule>().ToCollect();
            }
            // Only a positive ID triggers a config lookup; OnExit sets the ID to -1.
            if (mSprite.TargetCollectExtensionID > 0)
            {
                this.mVO = GameLogic.ConfigVO<GameLogic.TaskGatherNPCVO>.Instance.GetData(mSprite.TargetCollectExtensionID);
            }
            mIsEnter = true;

            ActEffectManager.Instance.StopPlayerEffect(mSprite.RoleID, false);

            // Clears the flag Update watches for the end of gathering, so a flag left from an
            // earlier gather does not end this one at once.
            mController.Vars.FinishCollect = false;
            mFinishTime = 0;

            // 采集时蹲下
            var action = "Stand_Squat";
            // On ShuiJingHuanJing maps the squat becomes a dig and a pickaxe goes on the
            // Tool_Pickaxe socket.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
            {
                action = "IdleToDig";

                // 水晶幻境的地图里，取矿女装备镐子（带buffed）
                // 在安全区的时候不需要任务在安全区的时候,不需要任何行为，因为收到已经隐藏
                mSprite.mCuttingDownSocket = "Tool_Pickaxe";
                // An existing tool is reused only when its tag is 2103 or 2105, the two tags the
                // pre-cutting state gives its pickaxe; a missing or differently tagged tool starts
                // an async pickaxe load.
                if (mSprite.CuttingDownWeapon== null ||  (mSprite.CuttingDownWeapon != null && mSprite.CuttingDownWeapon.tag != 2103 && mSprite.CuttingDownWeapon.tag!= 2105))
                {
                    mToolAssetPath = "/Game/Prefabs/Tools/Tool_gaozi_01.Tool_gaozi_01_C";
                    // LoadComplete runs later and attaches the tool only if the role is still in
                    // Collect.
                    mLoadingHandler = ZalbeRia.AssetManager.LoadAssetAsync(mToolAssetPath, LoadComplete);
                }
                else
                {
                    mSprite.CuttingDownWeapon.SetActive(true);
                }

                // The held weapon is put away only outside safe regions.
                if (!mSprite.IsInSafeRegion)
                    mSprite.SetWeaponHoldState(false, false, false);
            }
            else
            {
                mSprite.WeaponActive(false, false);
            }

            if (mVO != null)
            {
                // Action1 replaces the default even when empty, and an empty value then falls
                // through to the looping stand animation below.
                action = mVO.Action1;

                // The effect ID is parsed from the config string, so a non-numeric value throws;
                // the effect plays on the scene's leader rather than on mSprite.
                if (!string.IsNullOrEmpty(mVO.Effect)) //这特效没用也没关系 一个转动方向 一个特效表现
                    ActEffectManager.Instance.PlayAct(int.Parse(mVO.Effect), 0, GameInstance.Game.GameScene.Leader, 0, Vector3.zero, Vector3.zero, Quaternion.identity, false, ActParticleLimitType.None, false);


                 // A non-negative RoleTurn becomes the Z Euler angle while X and Y are kept; a
                 // negative value turns the role to face the target NPC point instead.
                 if (mVO.RoleTurn >= 0)
                 {
                     mSprite.Rotation = Quaternion.Euler(mSprite.Rotation.eulerAngles.x, mSprite.Rotation.eulerAngles.y, mVO.RoleTurn);
                 }
                 else
                 {
                     mSprite.Rotation = Grid.MathUtils.GetRotationByTwoPoint(mSprite.Coordinate, mSprite.TargetCollectNPCPoint, mSprite.Rotation);
                 }
                
            }


            int duration = 0;
            var wrapMode = WrapMode.ClampForever;
            // With no entry clip the stand animation loops and duration stays 0, so the gather
            // loop starts on the first Update after the current time.
            if (string.IsNullOrEmpty(action))
            {
                // 默认动作
                action = NewStandState.GetStandAnimationName(mSprite);
                wrapMode = WrapMode.Loop;
                mSprite.AnimationPlay(action, wrapMode, false);
                duration = 0;
            }
            else
            {
                // The clip length is scaled by 1000 into ms; for example, a 1.2 s squat gives
                // duration 1200, so the loop starts 1200 ms from now.
                duration = (int)(mSprite.AnimationPlay(action, wrapMode, false) * 1000);
            }

            // Update starts the gather loop once Time.milliseconds passes this value.
            mStartCollectTime = Time.milliseconds + duration;
        }

        public override void OnExit(RoleBaseState nextState)
        {
            mIsEnter = false;
            NextEffectTime = -1;
            if (GameFramework.Global.Data.roleData != null)
            {
                if (mSprite.SpriteType == GSpriteTypes.Leader)
                {
                    GameFramework.ModuleManager.Instance.GetUILogic<GameLogic.CaiJiModule>().StopCaiJi();
                }
            }

            // -1 means no gather target, so a later Enter skips the config lookup.
            mSprite.TargetCollectExtensionID = -1;
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                // 发协议给服务器，表示取消任务NPC采集
                GameInstance.Game.SpriteAction(mSprite.Direction, (int)GActions.Stand, mSprite.Coordinate, mSprite.EnemyTarget, mSprite.YAngle);
            }

            // On ShuiJingHuanJing maps this hides the pickaxe and the foot effect and refreshes
            // the weapon state; elsewhere it re-shows the weapon that Enter hid.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
            {
                if (mSprite.CuttingDownWeapon) mSprite.CuttingDownWeapon.SetActive(false);
                StopEffect();
                mSprite.UpdateWeaponState(false);
            }
            else
            {
                mSprite.WeaponActive(true, false);
            }

            // Cancels an unfinished pickaxe load and clears the handle.
            if (mLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0;
            }
        }

        /// <summary>
        /// Each frame, in order: checks whether the exit clip has expired, handles a FinishCollect
        /// request, switches from entry to loop, then repeats the foot effect on ShuiJingHuanJing
        /// maps.
        /// </summary>
        public override void Update()
        {
            if (!mIsEnter) {
                return;
            }
            // The leader's cutting-down UI is hidden every frame while gathering.
            if (mSprite.SpriteType == GSpriteTypes.Leader)
                CuttingDownManager.Hide();

            // Once the exit clip is scheduled, the foot effect is stopped every frame, and the
            // state ends on the first frame after the exit clip's time.
            if (mFinishTime > 0)
            {
                StopEffect();
                if (Time.milliseconds > mFinishTime)
                {
                    mController.SetAction(GActions.GroundSubState);
                    return;
                }
            }

            // Clearing the flag first makes the exit animation start only once per request.
            if (mController.Vars.FinishCollect)
            { 
                // 结束采集的动作
                mController.Vars.FinishCollect = false;
                // 结束时站起来
                var action = "Squat_Stand";
                if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
                {
                    action = "DigToIdle";
                    StopEffect();
                }

                // Action3 replaces the default exit animation even when empty.
                if (mVO != null)
                {
                    action = mVO.Action3;
                }

                if (!string.IsNullOrEmpty(action))
                {
                    // For example, at 10000 ms with a 0.8 s exit clip, mFinishTime becomes 10800
                    // and the switch to GroundSubState happens on the first frame after that.
                    mFinishTime = Time.milliseconds + (int)(mSprite.AnimationPlay(action, WrapMode.ClampForever, false) * 1000);
                }
                else
                {
                    action = NewStandState.GetStandAnimationName(mSprite);
                    mSprite.AnimationPlay(action, WrapMode.Loop, false); // 采集特殊时需要设置为Loop
                    // With no exit clip the finish time is now, so the next frame ends the state.
                    mFinishTime = Time.milliseconds;
                }
            }

            // Runs once: mStartCollectTime is zeroed after the loop animation starts.
            if (mStartCollectTime > 0)
            {
                if (Time.milliseconds > mStartCollectTime)
                {
                    // 采集动作
                    var action = "Collect";
                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
                    {
                        action = "Dig";
                    }

                    if (mVO != null)
                    {
                        // Action2 replaces the default loop animation, even when empty.
                        action = mVO.Action2;
                    }

                    float duration = 0;
                    if (!string.IsNullOrEmpty(action))
                    {
                        // The returned clip length is used only to time the foot effect repeats.
                        duration = mSprite.AnimationPlay(action, WrapMode.Loop, false);
                    }
                    else
                    {
                        action = NewStandState.GetStandAnimationName(mSprite);
                        mSprite.AnimationPlay(action, WrapMode.Loop, false); // 采集特殊时需要设置为Loop
                    }
                    if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
                    {
                        StopEffect();
                        // Restarting the effect keeps one tracked instance from this state.
                        PlayEffect();

                        // 间隔时间就是反复所需时间->就是采集动作的长度
                        InterTime = (int)(duration * 1000);
                        // For example, a 1.5 s dig clip gives InterTime 1500 and a next effect at
                        // now plus 1500; a zero length leaves NextEffectTime at -1, so the effect
                        // never repeats.
                        NextEffectTime = InterTime > 0 ? Time.milliseconds + InterTime : -1;
                    }

                    // When StartOpenBell is set on the role's action vars, effect 13 plays at the
                    // scene leader's position.
                    if (mSprite.RoleAction.Vars.StartOpenBell)
                    {
                        ActEffectManager.Instance.PlayAct(13, 0, GameInstance.Game.GameScene.Leader, null,
                              GameInstance.Game.GameScene.Leader.RootTrans.position, Vector3.zero, Quaternion.identity, false, ActParticleLimitType.None, false);
                    }
                    mStartCollectTime = 0;
                }
            }
            ////开始采集动作后 循环播放
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
            {
                // Adding InterTime instead of resetting to now keeps a fixed cadence even when a
                // frame arrives late.
                if ((NextEffectTime > 0) && Time.milliseconds > NextEffectTime)
                {
                    PlayEffect();

                    NextEffectTime += InterTime;
                }
            }
        }

        /// <summary>
        /// Only Stun, Death and GroundSubState may interrupt gathering; GroundSubState is also
        /// where Update sends the role when done.
        /// </summary>
        public override bool CanChangeState(GActions targetAction)
        {
            switch (targetAction)
            {
                case GActions.Stun:
                case GActions.Death:
                case GActions.GroundSubState:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Clears the handle and, on ShuiJingHuanJing maps, either attaches the instantiated
        /// pickaxe if the role is still in Collect or hides the sprite's current tool if it has
        /// moved on.
        /// </summary>
        private void LoadComplete(bool success)
        {
            mLoadingHandler = 0;
            if (mSprite == null)
                return;

            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.ShuiJingHuanJing)
            {
                if (mSprite.RoleAction != null)
                {
                    GActions action = mSprite.RoleAction.ActiveState;
                    switch (action)
                    {
                        case GActions.Collect: // 采集中
                            if (success)
                            {
                                // 加载镐子成功
                                var tool = GameObject.InstantiatePrefab(this.mToolAssetPath);
                                mSprite.CuttingDownWeapon = tool;
                                mSprite.CuttingDownWeapon.SetActive(true);
                            }
                            break;

                        default: // 后处理
                            // 没地方调用OnExit，但后面切换的状态会自动去一次武器
                            mSprite.CuttingDownWeapon.SetActive(false);
                            break;
                    }
                }
                else
                {
                    ZalbeRia.Debug.LogError("devuser | mSprite.RoleAction == null | 水晶幻境报错 ");
                }
            }
        }

        /// <summary>
        /// Plays only when the root transform exists; the returned player replaces
        /// actEffectGroupPlayer, so an earlier instance is no longer tracked.
        /// </summary>
        private void PlayEffect()
        {
            if (mSprite.RootTrans)
            {
                // 序列ID=11 ，脚底的
                actEffectGroupPlayer = ActEffectManager.Instance.PlayAct(11, 0, mSprite, null,
                      mSprite.RootTrans.position, Vector3.zero, Quaternion.identity, false, ActParticleLimitType.None, false);
            }
        }

        /// <summary>
        /// Stops only the tracked effect; the field is not cleared afterwards.
        /// </summary>
        private void StopEffect()
        {
            ActEffectManager.Instance.StopEffect(actEffectGroupPlayer);
        }
    }
}
