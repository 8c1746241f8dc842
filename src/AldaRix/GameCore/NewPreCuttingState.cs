/*
 * Wraps the cutting state with a tool-drawing step before it and a put-away step after it.
 * NewPreCuttingState finds the target from the controller's CutMonsterID and records its type. It
 * then attaches or loads the matching tool, which is recognized by GameObject tag, plays the draw
 * animation and moves to CuttingDown when that animation ends. NewPostCuttingState plays the
 * matching put-away animation from the recorded type, returns to GroundSubState and, for the
 * leader after a kill, raises AutoTreeTask. Tool loads finish asynchronously, so LoadComplete
 * checks the role's current state before attaching or hiding the tool.
 */
namespace AldaRix.GameCore
{
    using AldaRix.GameFramework;
    using ZalbeRia;

    /// <summary>
    /// 砍伐前状态
    /// </summary>
    public class NewPreCuttingState : RoleBaseState
    {
        /// <summary>
        /// Time in ms when the draw animation ends; zero once the switch to CuttingDown has been
        /// made.
        /// </summary>
        private int mPreCuttingFinishTime;

        public string mToolAssetPath;

        /// <summary>
        /// Nonzero while a tool load is in flight; it is cancelled on exit only when the next state
        /// is outside the cutting sequence.
        /// </summary>
        private long mAsyncLoadingHandler = 0;
        /// <summary>
        /// Tag given to the loaded tool so a later entry can recognize it and skip loading.
        /// </summary>
        public int mToolType;

        public bool mIsEnter = false;

        /// <summary>
        /// Delays Enter by 0.5 s after dismounting; OnExit disposes it.
        /// </summary>
        private DispatcherTimer mDelayCullTimer = null;

        public NewPreCuttingState(RoleActionController controller)
            : base(controller, GActions.PreCutting)
        {
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            mIsEnter = false;
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                //砍伐
                CuttingDownManager.Hide();
            }

            // A mounted role dismounts and Enter waits 0.5 s; this path skips the shape-shift
            // check.
            if (mSprite.OnHorse)
            {
                mSprite.HorseControl.UnLoadHorse(true, true);
                mDelayCullTimer = GameLogic.UIHelper.DelayInvoke(0.5f, (a, e) =>
                {
                    if (mState == GActions.PreCutting)
                    {
                        Enter();
                    }
                });
            }
            else
            {
                if (mSprite.IsBianShen)
                {
                    var bianShenVO = GameLogic.ConfigVO<GameLogic.BianShenVO>.Instance.GetData(mSprite.BianShenID);
                    if (bianShenVO != null)
                    {
                        // Reverts the form and defers Enter, as the other states do, resuming only
                        // if the role is still in PreCutting.
                        if (!bianShenVO.CanCutting) //不能砍伐
                        {
                            mSprite.LoadRoleComplete = (RoleSpriteBase sprite) =>
                            {
                                if (mController.ActiveState == GActions.PreCutting)
                                {
                                    Enter();
                                }
                            };
                            if (mSprite.SpriteType == GSpriteTypes.Leader)
                                GameInstance.Game.SpriteRemoveBuff(GameInstance.Game.GameScene.Leader.BianShenID);
                            mSprite.BianShenID = 0;
                            return;
                        }
                    }
                }
                Enter();
            }
        }

        public void Enter()
        {
            mIsEnter = true;
            // 砍伐动作：取出工具
            string action = null; 
            // Reset before the lookup so a missing target leaves the type as None for later
            // states.
            mController.Vars.CutMonsterType = MonsterTypes.None;
            MonsterSprite monsterSprite = ObjectsManager.FindSprite(mController.Vars.CutMonsterID) as MonsterSprite;
            if (monsterSprite == null)
            {
                // 怪物不存在
                mController.Vars.CutMonsterID = 0;
                // Without a target the role returns to ground state directly, skipping CuttingDown
                // and PostCutting.
                mController.SetAction(GActions.GroundSubState);
            }
            else
            {
                mController.Vars.CutMonsterType = monsterSprite.MonsterType;
                switch (monsterSprite.MonsterType)
                {
                    case MonsterTypes.Tree: // 砍柴
                        action = "IdleToCut";
                        mSprite.mCuttingDownSocket = "Tool_Axe";

                        // An existing tool is reused only if its tag matches this monster type's
                        // tool; for example, a tool tagged 2102 when cutting a tree starts a load
                        // tagged 2100.
                        if (mSprite.CuttingDownWeapon == null || (mSprite.CuttingDownWeapon != null && mSprite.CuttingDownWeapon.tag != 2100 ))//2100为斧子ID
                        {
                            mToolAssetPath = "/Game/Prefabs/Tools/Tool_fz_01.Tool_fz_01_C";
                            mToolType = 2100;
                            mAsyncLoadingHandler = ZalbeRia.AssetManager.LoadAssetAsync(mToolAssetPath, LoadComplete);
                            // 在这里加武器的时候 main手会被强制改为 false
                        }
                        else
                        {
                            mSprite.CuttingDownWeapon.SetActive(true);
                        }
                        break;

                    case MonsterTypes.Grass: // 割草
                        action = "IdleToMow";
                        mSprite.mCuttingDownSocket = "Tool_Sickle";
                        if (mSprite.CuttingDownWeapon == null || (mSprite.CuttingDownWeapon != null && mSprite.CuttingDownWeapon.tag != 2102))
                        {
                            // 加载镰刀
                            mToolAssetPath = "/Game/Prefabs/Tools/Tool_liandao_01.Tool_liandao_01_C";
                            mToolType = 2102;
                            mAsyncLoadingHandler = ZalbeRia.AssetManager.LoadAssetAsync(mToolAssetPath, LoadComplete);
                        }
                        else
                        {
                            mSprite.CuttingDownWeapon.SetActive(true);
                        }
                        break;

                    case MonsterTypes.Mineral: // 挖矿
                        action = "IdleToDig";
                        mSprite.mCuttingDownSocket = "Tool_Pickaxe";

                        if (mSprite.CuttingDownWeapon == null || ( mSprite.CuttingDownWeapon != null && mSprite.CuttingDownWeapon.tag!=2103)) //2103为镐子ID
                        {
                            mToolAssetPath = "/Game/Prefabs/Tools/Tool_gaozi_01.Tool_gaozi_01_C";
                            mToolType = 2103;
                            mAsyncLoadingHandler = ZalbeRia.AssetManager.LoadAssetAsync(mToolAssetPath, LoadComplete);
                        }
                        else
                        {
                            mSprite.CuttingDownWeapon.SetActive(true);
                        }
                        break;
                    case MonsterTypes.TaiLaShiLianMineral:
                        action = "IdleToDig";
                        mSprite.mCuttingDownSocket = "Tool_Pickaxe";

                        // Uses the same prefab as Mineral but tags it 2105, so moving between the
                        // two mineral types reloads the tool.
                        if (mSprite.CuttingDownWeapon==null || ( mSprite.CuttingDownWeapon!=null && mSprite.CuttingDownWeapon.tag != 2105)) //2105为镐子ID
                        {
                            mToolAssetPath = "/Game/Prefabs/Tools/Tool_gaozi_01.Tool_gaozi_01_C";
                            mToolType = 2105;
                            mAsyncLoadingHandler = ZalbeRia.AssetManager.LoadAssetAsync(mToolAssetPath, LoadComplete);
                        }
                        else
                        {
                            mSprite.CuttingDownWeapon.SetActive(true);
                        }
                        break;
                }

                // For example, a 0.9 s IdleToCut clip at 20000 ms sets the finish time to 20900;
                // monster types outside the switch get a flat 500 ms.
                if (!string.IsNullOrEmpty(action))
                    mPreCuttingFinishTime = Time.milliseconds + (int)(mSprite.AnimationPlay(action, WrapMode.Once) * 1000);
                else
                    mPreCuttingFinishTime = Time.milliseconds + 500;

                // LoadComplete makes the same call again after attaching a tool.
                mSprite.SetWeaponHoldState(false, false, false);
            }
        }

        /// <summary>
        /// Within the cutting sequence the tool, hold state and pending load are left alone because
        /// CuttingDown and PostCutting still use the tool; the dismount timer is disposed on every
        /// exit.
        /// </summary>
        public override void OnExit(RoleBaseState nextState)
        {
            mIsEnter = false;
            if (nextState.State != GActions.CuttingDown && nextState.State != GActions.PostCutting)
            {
                if (mSprite.CuttingDownWeapon) mSprite.CuttingDownWeapon.SetActive(false);
                mSprite.SetWeaponHoldState(true, false, false);
                if (mAsyncLoadingHandler != 0)
                {
                    AssetManager.StopLoadAsset(mAsyncLoadingHandler);
                    mAsyncLoadingHandler = 0;
                }
            }
            if (mDelayCullTimer != null)
            {
                mDelayCullTimer.Dispose();
                mDelayCullTimer = null;
            }
        }

        public override void Update()
        {
            if (!mIsEnter) {
                return;
            }

            // Zeroing the time makes the switch happen once rather than on every later frame.
            if (mPreCuttingFinishTime > 0 && Time.milliseconds > mPreCuttingFinishTime)
            {
                mPreCuttingFinishTime = 0;
                mController.SetAction(GActions.CuttingDown);
                
            }
        }

        /// <summary>
        /// Attaches and tags the tool while the role is in any of the three cutting states, because
        /// the load can finish after CuttingDown has begun; in any other state it hides the
        /// sprite's tool.
        /// </summary>
        private void LoadComplete(bool success)
        {
            mAsyncLoadingHandler = 0;
            if (mSprite == null || mSprite.RoleAction == null)
                return;

            GActions action = mSprite.RoleAction.ActiveState;
            switch (action)
            {
                case GActions.PostCutting: // 砍伐后状态
                case GActions.CuttingDown: // 砍伐中
                case GActions.PreCutting: // 砍伐前
                    if (success)
                    {
                        // 加载工具成功
                        var tool = GameObject.InstantiatePrefab(mToolAssetPath);

                        // A failed instantiation returns before the final SetWeaponHoldState call.
                        if (tool == null)
                            return;
                        tool.tag = mToolType;
                        mSprite.CuttingDownWeapon = tool;
                    }
                    break;

                default:
                    if (mSprite.CuttingDownWeapon == null)
                        return;
                    mSprite.CuttingDownWeapon.SetActive(false);
                    break;
            }
            // Reached after attaching, after a failed load, and after hiding in the default
            // branch.
            mSprite.SetWeaponHoldState(false, false, false);
        }
    }

    /// <summary>
    /// 砍伐后状态
    /// </summary>
    public class NewPostCuttingState : RoleBaseState
    {
        /// <summary>
        /// Time in ms when the put-away animation ends; zero after the switch back to ground state.
        /// </summary>
        private int mPostCuttingFinishTime;

        public NewPostCuttingState(RoleActionController controller)
            : base(controller, GActions.PostCutting)
        {
        }

        public override void OnEnter(RoleBaseState prevState)
        {
            string action = null;
            // Only the target ID is cleared here; CutMonsterType and CutMonsterIsDie stay set for
            // this state to use.
            mController.Vars.CutMonsterID = 0;
            switch (mController.Vars.CutMonsterType)
            {
                case MonsterTypes.Tree: // 砍柴
                    action = "CutToIdle";
                    break;

                case MonsterTypes.Grass: // 割草
                    action = "MowToIdle";
                    break;

                case MonsterTypes.Mineral: // 挖矿
                case MonsterTypes.TaiLaShiLianMineral:
                    action = "DigToIdle";
                    break;
            }

            // A None or unlisted type has no animation, so the finish time is now and the next
            // frame returns to GroundSubState.
            if (!string.IsNullOrEmpty(action))
                mPostCuttingFinishTime = Time.milliseconds + (int)(mSprite.AnimationPlay(action, WrapMode.Once) * 1000);
            else
                mPostCuttingFinishTime = Time.milliseconds;
        }

        /// <summary>
        /// Acts only when a tool exists; on the normal path Update has already restored the hold
        /// state.
        /// </summary>
        public override void OnExit(RoleBaseState nextState)
        {

            if (mSprite.CuttingDownWeapon!=null)
            {
                mSprite.CuttingDownWeapon.SetActive(false);
                mSprite.SetWeaponHoldState(true, false, false);
            }

        }

        public override void Update()
        {
            if (mPostCuttingFinishTime > 0 && Time.milliseconds > mPostCuttingFinishTime)
            {
                mPostCuttingFinishTime = 0;
                mSprite.SetWeaponHoldState(true, false, false);
                // AutoTreeTask fires only for the leader and only when NewCuttingState flagged the
                // monster as dead, not when the target vanished.
                mController.SetAction(GActions.GroundSubState);

                // 砍伐结束，发挂机树木命令
                if (mSprite.SpriteType == GSpriteTypes.Leader && mController.Vars.CutMonsterIsDie)
                    GameLogic.UIEventCenter.Instance.Execute(GameLogic.EventType.AutoTreeTask); // AutoTreeTask是为了对应日志中的命令符
            }
        }
    }
}
