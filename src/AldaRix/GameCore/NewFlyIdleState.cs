/*
 * Holds a player-controlled sprite hovering in the air. OnEnter reports the leader's idle flight
 * state and plays the looping FlyIdle clip on the horse or body and on the wings. It sets the idle
 * footstep sound, and when the sprite is inside a water region close enough to the ground height
 * it places a water effect at the surface. When the current main task has a fly show entry, Update
 * checks it every second and starts an automatic path flight through FlyTaskGuide and FlyByPath.
 * OnExit lets the water effect run out, and only Flying, FlyFalling or FlySprint may follow.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SceneNav3D;
using ZalbeRia;


namespace AldaRix.GameCore
{
    /// <summary>
    /// 飞行中悬浮状态(玩家自己控制)
    /// </summary>
    public class NewFlyIdleState : RoleBaseState
    {
        //构造函数
        public NewFlyIdleState(RoleActionController controller)
            : base(controller, GActions.FlyIdle)
        {
        }
        /// <summary>
        /// 水下位置
        /// </summary>
        public Vector3 mWaterPos;
        /// <summary>
        /// Set only by OnEnter near water, and released by OnExit.
        /// </summary>
        public ParticleContainer mWaterEffect = null;
        //进入状态
        public override void OnEnter(RoleBaseState prevState)
        {
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                //设置当前精灵的对应的飞行状态
                mSprite.CurRoleData.FlyState = 1;
                GameInstance.Game.SpriteSetFlyState(FlyState.Idle
                    , mSprite.Motor3D.WorldCoord, true);
            }

            string animName = "FlyIdle";
            string animNameReal = "FlyIdle";
            float time = 0;
            if (mSprite.OnHorse && mSprite.HorseControl != null)
            {
                time = mSprite.HorseControl.PlayHorseAnim(animName, WrapMode.Loop, false);
                if (mSprite.SpriteType == GSpriteTypes.Leader && time > 0)
                {
                    RideRegisterVO rideVO = ConfigVO<RideRegisterVO>.Instance.GetData(
                        mSprite.HorseID);
                    if (rideVO != null && !string.IsNullOrEmpty(rideVO.FlyidleSound))
                    {
                        Audio.TMAudioManager.Instance.SetFootStepActive(time > 0, rideVO.FlyidleSound, time);
                    }
                }
            }
            else
            {
                string newName = animName;
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animName = "YTLDS_Swim_Stand2";
                    animNameReal = animName;
                    newName = animName;
                }
                else
                {
                    newName = mSprite.GetPrefixAnimName(animName);
                }

                mSprite.AnimationPlay(newName, WrapMode.Loop, false);
            }
            float flyingTime = 0;
            if (mSprite.GetWingsPlayingAnim() == animNameReal)
            {
                flyingTime = mSprite.GetWingsPlayingAnimLength(animNameReal);
            }
            else
            {
                flyingTime = mSprite.PlayWingsAnimation(animNameReal, WrapMode.Loop);
            }
            // Without a horse clip length, the wing clip length drives the idle footstep sound.
            if (time == 0)
                time = flyingTime;
            mSprite.UpdateRootHeightOffset();

            if (mSprite.RootTrans != null)
            {
                // The yaw component is zeroed while pitch and roll are kept, as in the falling
                // state.
                Vector3 r = mSprite.RootTrans.eulerAngles;
                r.y = 0;
                mSprite.Rotation = Quaternion.Euler(r);
            }

            if (mSprite.SpriteType == GSpriteTypes.Leader && !ChangeMapModule.IsAtlantisActionType)
            {
                Audio.TMAudioManager.Instance.SetFootStepActive(time > 0, "SC_FlyStand", time);
            }

            Vector3Int ipos = mSprite.Motor3D.WorldCoord;
            GMapData curMapData = GameInstance.Game.GameScene.CurrentMapData;
            Grid.Point gridPos = new Grid.Point(ipos.x, ipos.y);
            if (curMapData.IsInWaterRegion(gridPos, mSprite.StandLayer))
            {
                int height = curMapData.AirSpaceMap.GetGroundHeight(gridPos);
                // The effect appears only while the sprite's height minus the map's ground height
                // stays below WaterEffectThreshold.
                if (ipos.z - height < FlyConst.WaterEffectThreshold)
                {
                    mWaterPos = mSprite.Motor3D.FWorldPos;

                    TM3DUtility.GetWaterSurfacePos(ref mWaterPos);

                    mWaterEffect = ParticleEffectManager.GetParticleContainer();
                    mWaterEffect.tranform.SetPositionAndRotation(mWaterPos, Quaternion.identity);
                    mWaterEffect.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFlyIdle_01",0, 0,1f);

                }
            }

            // Polling starts one second after entry, and only when the current main task has a fly
            // show entry; zero disables it.
            if (ConfigVO<FlyShowVO>.Instance.GetData(GameFramework.Global.Data.roleData.CurrentMainTaskID) != null)
            {
                NextCheckTime = Time.milliseconds + 1000;
            }
            else
            {
                NextCheckTime = 0;
            }
        }

        /// <summary>
        /// 魔法阵飞行任务，如果状态是飞行状态，单机上去会自动飞行到指定的位置
        /// </summary>
        public int NextCheckTime = 0;
        public override void Update()
        {
            // The entry is checked again on each poll, and a missing entry stops the polling for
            // the rest of this stay.
            if (NextCheckTime > 0 && Time.milliseconds > NextCheckTime)
            {
                if (ConfigVO<FlyShowVO>.Instance.GetData(GameFramework.Global.Data.roleData.CurrentMainTaskID) != null
                    )
                {
                    NextCheckTime = Time.milliseconds + 1000;
                    TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(GameFramework.Global.Data.roleData.CurrentMainTaskID);
                    if (taskVO != null)
                    {
                        FlyTaskGuide(taskVO);
                    }
                }
            }
        }
        /// <summary>
        /// 开始魔法阵引导
        /// </summary>
        /// <param name="taskVO"></param>
        public void FlyTaskGuide(TaskVO taskVO)
        {
            // The guide ID is set from the task being guided.
            FlyShowVO.FlyTaskGuideID = taskVO.ID;
            // The sprint counter and next sprint time restart before the flight task is sent to
            // the game and the path flight begins.
            FlyShowVO.SprintNum = 0;
            FlyShowVO.SetNextSprintTime();
            GameInstance.Game.SpriteFlyTask(taskVO.ID);
            FlyByPath(taskVO.ID);
        }
        public void FlyByPath(int taskId)
        {
            FlyShowVO flyData = ConfigVO<FlyShowVO>.Instance.GetData(taskId);
            if (flyData == null)
            {
                return;
            }
            AirPath path = new AirPath(0);
            int pointCount = 0;
            // Points are taken from the motor's last target index up to the first point shorter
            // than 1 unit, which ends the list.
            for (int i = Motor3D.LastTargetIndex; i < flyData.Path.Data.Length; ++i)
            {
                if (flyData.Path.Data[i].magnitude < 1f)
                {
                    break;
                }
                pointCount++;
                path.Add(flyData.Path.Data[i]);
            }

            // When none remain, the last valid point from the start is used: with data [A, B, C,
            // zero] and last index 3, the path holds only C.
            if (pointCount == 0)
            {
                Vector3 p = Vector3.zero;
                for (int i = 0; i < flyData.Path.Data.Length; ++i)
                {
                    if (flyData.Path.Data[i].magnitude < 1f)
                    {
                        break;
                    }
                    p = flyData.Path.Data[i];
                }
                // If the first point is already shorter than 1 unit, the zero vector is added as
                // the only target.
                path.Add(p);
            }
            GameFramework.GameInstance.Game.GameScene.
                StartAutoFlyToTarget(path, ExtActionTypes.EXTACTION_NONE);
        }

        //退出状态
        public override void OnExit(RoleBaseState nextState)
        {
            if (mWaterEffect != null)
            {
                // The water effect gets one more second before it ends, and the reference is
                // dropped so a later exit does not touch it again.
                mWaterEffect.endTime = Time.milliseconds + 1000;
                mWaterEffect = null;
            }
        }
        /// <summary>
        /// 状态迁移前执行
        /// </summary>
        /// <param name="targetAction">目标状态</param>
        /// <returns>true时才迁移</returns>
        public override bool CanChangeState(GActions targetAction)
        {
            // A hovering player may start flying, fall or sprint; every other request is refused.
            switch (targetAction)
            {
                case GActions.Flying:
                case GActions.FlyFalling:
                case GActions.FlySprint:
                    return true;
            }
            return false;
        }
    }
}
