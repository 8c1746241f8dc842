/*
 * Holds a sprite hovering in the air when it does not come from the player's own input. OnEnter
 * reports the leader's flying state, starts the looped fly animation on the body or horse and the
 * wings, and schedules the first idle flourish. Each Update may play a random relax sequence. It
 * also tracks whether the sprite hovers near a water surface, showing a splash effect there, and
 * for a leader on a horse or in a flying transformation it either stops vertical motion over water
 * or forces a landing near a no-landing grid. The water state in the fields is reset on entry and
 * only updated inside Update.
 */
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using ZalbeRia;


namespace AldaRix.GameCore
{
    /// <summary>
    /// 飞行中悬浮状态(非玩家自己控制)
    /// </summary>
    public class NewFlyFlyingState : RoleBaseState
    {
        //构造函数
        public NewFlyFlyingState(RoleActionController controller)
            : base(controller, GActions.Flying)
        {
        }

        /// <summary>
        /// 上一次检测区域的位置
        /// </summary>
        private Vector3Int mLastCheckPos;
        /// <summary>
        /// Water surface height sampled when the sprite first moves over water. It is reused
        /// afterwards and only sampled again after the sprite has left the water region.
        /// </summary>
        private float mLastWaterHeight = 0;
        /// <summary>
        /// 进入状态
        /// </summary>
        /// <param name="prevState">之前的状态</param>
        public override void OnEnter(RoleBaseState prevState)
        {
            if (mSprite.SpriteType == GSpriteTypes.Leader)
            {
                //设置当前精灵的对应的飞行状态
                mSprite.CurRoleData.FlyState = 1;
                GameInstance.Game.SpriteSetFlyState(FlyState.Flying,
                    mSprite.Motor3D.WorldCoord, true);
                // The leader's fly speed is reset to the default on every entry.
                mSprite.FlySpeed = FlyConst.GetDefaultFlySpeed(mSprite);
            }

            // Clearing the water flags makes the first water cell after entry sample the surface
            // height again.
            mIsInWaterGrid = false;
            mIsNearWaterSurface = false;
            mLastWaterHeight = 0;

            string animName = "Fly";
            if (mSprite.HorseID > 0 && mSprite.HorseControl != null)
            {
                mSprite.HorseControl.PlayHorseAnim(animName, WrapMode.Loop, false);
            }
            else
            {
                string newName = animName;
                if (ChangeMapModule.IsAtlantisActionType)
                {
                    animName = "YTLDS_Swim_Free";
                    newName = animName;
                }
                else
                {
                    newName = mSprite.GetPrefixAnimName(animName);
                }

                mSprite.AnimationPlay(newName, WrapMode.Loop, false);
            }

            float flyingTime = 0;
            // When the wings are already looping this clip it is not restarted; its length is only
            // read for the footstep sound.
            if (mSprite.GetWingsPlayingAnim() == animName)
            {
                flyingTime = mSprite.GetWingsPlayingAnimLength(animName);
            }
            else
            {
                flyingTime = mSprite.PlayWingsAnimation(animName, WrapMode.Loop);
            }

            mSprite.UpdateRootHeightOffset();
            if (mSprite.SpriteType == GSpriteTypes.Leader && !ChangeMapModule.IsAtlantisActionType)
            {
                Audio.TMAudioManager.Instance.SetFootStepActive(flyingTime > 0, "SC_FlyRun", flyingTime);
            }

            // The first relax flourish comes after a random delay between the configured minimum
            // and maximum intervals.
            mNextFlyRelaxTime = Time.milliseconds + Random.Range(FlyConst.MinFlyRelaxInterval,
                                FlyConst.MaxFlyRelaxInterval);
        }

        private int mNextFlyRelaxTime = 0;
        public override void Update()
        {
            //播放放松悬浮的动作

            if (!ChangeMapModule.IsAtlantisActionType && Time.milliseconds >= mNextFlyRelaxTime)
            {
                // The next flourish is scheduled before the name list is checked, so an empty list
                // still keeps the timer moving.
                mNextFlyRelaxTime = Time.milliseconds + Random.Range(FlyConst.MinFlyRelaxInterval,
                                   FlyConst.MaxFlyRelaxInterval);

                if (FlyConst.FlyRelaxNames != null && FlyConst.FlyRelaxNames.Length > 0)
                {
                    string srcAnimName = FlyConst.FlyRelaxNames[Random.Range(0, FlyConst.FlyRelaxNames.Length)];
                    string srcAnimName2 = srcAnimName;
                    if (mSprite.Animation != null)
                    {
                        if (mSprite.HorseID > 0)
                        {
                            // The relax clip plays once and then returns to the Fly loop; the
                            // body, horse and wings each use their own prefixed names.
                            mSprite.HorseControl.PlayHorseSequence(srcAnimName, "Fly", WrapMode.Loop);
                        }
                        else
                        {
                            string animName = "Fly";

                            animName = mSprite.GetPrefixAnimName(animName);
                            srcAnimName = mSprite.GetPrefixAnimName(srcAnimName);
                            mSprite.AnimationPlaySequence(srcAnimName, animName, WrapMode.Loop);
                        }
                    }
                    srcAnimName2 = mSprite.GetWingPrefixAnimName(srcAnimName2);
                    mSprite.PlayWingsAnimSequence(srcAnimName2, "Fly", WrapMode.Loop);
                    if (mSprite.SpriteType == GSpriteTypes.Leader)
                        CriAtomStatics.PlayCue3DAsync("FlyRelax", mSprite.RootTrans.position, mSprite.RootTrans.eulerAngles);
                }
            }
            // Saved so that a new arrival near the water shows a splash at once, without waiting
            // for the effect timer.
            bool lastNearFlag = mIsNearWaterSurface;

            //检测是否在水面之上
            Vector3Int lastPos = mSprite.Motor3D.WorldCoord;
            Grid.Point lastGrid = new Grid.Point(lastPos.x, lastPos.y);
            int lastHeight = lastPos.z;
            // Integer division puts the position in 100-unit cells: (250, 1030, 420) becomes (2,
            // 10, 4), so the checks below only run when the cell changes.
            lastPos.x /= 100;
            lastPos.y /= 100;
            lastPos.z /= 100;
            // A height-only change is only checked while near the surface, since that is the only
            // time it can change the near-surface flag.
            if ((lastPos.x != mLastCheckPos.x || lastPos.y != mLastCheckPos.y) || (lastPos.z != mLastCheckPos.z && mIsNearWaterSurface))
            {
                mLastCheckPos = lastPos;
                GMapData curMapData = GameInstance.Game.GameScene.CurrentMapData;
                bool isInWaterGrid = curMapData.IsInWaterRegion(lastGrid, mSprite.StandLayer);
  
                /// 如果在水里面，并且没有进入过水，每次Pos如果已经发生改变，就要重新取样水底高度
                if (!mIsNearWaterSurface&&isInWaterGrid&&!mIsInWaterGrid)
                {
                    // 取一次冰川平面高度, 以后冰川平面高度是直线，不会修改
                    Vector3 lastPos2 = mSprite.Motor3D.FWorldPos;
                    lastPos2.z = 0;
                    TM3DUtility.GetWaterSurfacePos(ref lastPos2);
                    mLastWaterHeight = lastPos2.z;     
                }
                mIsInWaterGrid = isInWaterGrid;

                // Near means inside a water region and less than WaterEffectThreshold above the
                // sampled surface.
                mIsNearWaterSurface = mIsInWaterGrid && lastHeight - mLastWaterHeight < FlyConst.WaterEffectThreshold;               
            }

            // Near the surface a splash is shown at most every 550 ms. Each effect lives 2500 ms,
            // sits at water height under the sprite and turns only by the root's z angle.
            if (mIsNearWaterSurface && (!lastNearFlag || Time.milliseconds > mNextShowEffectTime))
            {
                mNextShowEffectTime = Time.milliseconds + 550;
                ParticleContainer particle = ParticleEffectManager.GetParticleContainer();
                particle.particle.Play("ArtResources/Effect/Particle/Skill/P_WaterFly_01", 0.55f,0,1f);
                particle.endTime = Time.milliseconds + 2500;

                Vector3 lastPos2 = mSprite.Motor3D.FWorldPos;
                lastPos2.z = mLastWaterHeight;
                Vector3 lastRot = mSprite.RootTrans.eulerAngles;
                particle.tranform.SetPositionAndRotation(lastPos2, Quaternion.Euler(0, 0, lastRot.z));
            }
            //如果是玩家自己并且在天马上

            if (mSprite.SpriteType == GSpriteTypes.Leader && (mSprite.OnHorse || mSprite.BianShenCanFly))
            {
                // Only the leader riding a horse or transformed into a flying form gets the ground
                // checks below.
                mSprite.Motor3D.UpdateFallingGroundHeight();
                GMapData curMapData = GameInstance.Game.GameScene.CurrentMapData;
                // 如果飞到水面上则自动下Y方向的速度设置为0
                if (!mSprite.BianShenCanInWater && curMapData.IsInWaterRegion(new Grid.Point((int)(-mSprite.Motor3D.FWorldPos.x), (int)mSprite.Motor3D.FWorldPos.y), mSprite.StandLayer))
                {
                    // Over water, without a form that may enter water, vertical speed is set to
                    // zero within 30 units of ground, so the sprite cannot sink. The joystick's
                    // fly press is reset.
                    if (mSprite.Motor3D.IsNearGround(30))
                    {
                        Vector3 velocity = mSprite.Motor3D.Velocity;
                        velocity.z = 0;
                        
                        mSprite.Motor3D.SetVelocity(velocity);
                        UIEventCenter.Instance.Execute(GameLogic.EventType.ResetJoyFlyPressState);
                    }
                }
                else if (//当接近地面的时候，表示已经要落下了
                    mSprite.Motor3D.IsNearGround(15) &&
                    //并且非飞行的路径飞行状态中
                   mSprite.Motor3D.FlyType != EFlyType.Path &&
                    curMapData.IsNoLandingGrid(new Grid.Point((int)(-mSprite.Motor3D.FWorldPos.x), (int)mSprite.Motor3D.FWorldPos.y), mSprite.StandLayer)
                   )
                {
                    // Within 15 units of a no-landing grid, outside path flight, the sprite enters
                    // FlyFalling with Landing already set, so landing starts at once there.
                    mController.Vars.Landing = true;
                    mController.SetAction(GActions.FlyFalling);
                    UIEventCenter.Instance.Execute(GameLogic.EventType.ResetJoyFlyPressState);
                }
            }
        }

        //退出状态
        public override void OnExit(RoleBaseState nextState)
        {
        }
        /// <summary>
        /// 是否在水域
        /// </summary>
        private bool mIsNearWaterSurface = false;

        private bool mIsInWaterGrid = false;

        private int mNextShowEffectTime = 0;
    }
}
