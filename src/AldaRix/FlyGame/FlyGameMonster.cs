/*
 * Drives one enemy, bullet or collectable crystal in the flying level, with behaviour chosen by
 * Sprite.MonsterType. Air enemies follow the scene track through TrackMotor, bullets move freely
 * through OffTrackMotor and test their distance to the leader, and crystals fly into the leader
 * once collected. Start must run after BaseData and Sprite are assigned and before Update. Destroy
 * clears mIsAlive, so Update, the sprite load callback and the delayed birth action all become
 * no-ops afterwards. Shared scene state, namely the leader, the other monsters and the track data,
 * is read through FlyGameScene.Instance.Contex.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using System;
using ZalbeRia;

namespace AldaRix.FlyGame
{
    /// <summary>
    /// 飞行射击关卡内 被瞄准敌人
    /// </summary>
    public class FlyGameMonster : FlyGameEntity
    {
        /// <summary>
        /// 当前所处的动作播放器 播放完通知会被释放
        /// </summary>
        private ActEffectGroupPlayer mCurrentActPlayer = null;

        /// <summary>
        /// 当前怪物的数据, 数据结构发生了变化....
        /// </summary>
        public MonsterData BaseData;
		/// <summary>
		/// 怪物配置信息
		/// </summary>
		public MonsterVO BaseConfig;
        /// <summary>
        /// 怪物的角色GLoad对象
        /// </summary>
        public MonsterSprite Sprite;
        /// <summary>
        /// 场景制导器
        /// </summary>
        public FlyGameEntityTrackMotor TrackMotor;
        /// <summary>
        /// 战场外的移动制导器
        /// </summary>
        public FlyGameEntity3DMotor OffTrackMotor;
        /// <summary>
        /// Set in Start from FlyGameSettings.MonsterBirthTime, converted from milliseconds to
        /// seconds; for example, 1500 becomes 1.5.
        /// </summary>
        private float mBirthTime = 0.0f;
        //已死亡逃跑中
        private int mDeadTime = 0;
        /// <summary>
        /// Set by ExternalDeath; once true, Update destroys the monster as soon as
        /// ZalbeRia.Time.milliseconds passes mDeadTime.
        /// </summary>
        private bool mIsDead = false;
        /// <summary>
        /// This and RootTrans read through Sprite, so they only work between Start and Destroy,
        /// which nulls Sprite.
        /// </summary>
        public ZalbeRia.GameObject The3DGameObject
        {
            get
            {
                return Sprite.The3DGameObject;
            }
        }

        public override ZalbeRia.Transform RootTrans
        {
            get
            {
                return Sprite.RootTrans;
            }
        }

        /// <summary>
        /// Read from BaseData rather than Sprite, so it stays readable after Destroy.
        /// </summary>
        public long RoleID
        {
            get 
			{
                return BaseData.RoleID;
            }
        }

        public float VLife
        {
            get
            {
                return (float)BaseData.LifeV;
            }
        }

        public float VLifeMax
        {
            get
            {
                return (float)BaseData.MaxLifeV;
            }
        }

        public float BodyHeight
        {
            get
            {
                return 100;
            }
        }

        public int ExtensionID
        {
            get
            {
                return BaseData.ExtensionID;
            }
        }

        public int ShowBlood
        {
            get
            {
                return 1;
            }
        }
		public string VSName
		{
			get
			{
				return BaseConfig.SName_Language();
			}
		}

		/// <summary>
		/// For air enemies and bullets, LeaderPlayer must already exist, because the sprite is
		/// turned to face it at the end.
		/// </summary>
		public void Start()
        {
			this.BaseConfig = FlatBufferVO<MonsterVO>.Instance.GetData(this.BaseData.ExtensionID);
            mIsAlive = true;
            mIsDead = false;
            mBirthTime = FlyGameSettings.MonsterBirthTime * 0.001f;

            if (Sprite.MonsterType == MonsterTypes.AirNormal || Sprite.MonsterType == MonsterTypes.AirElite || Sprite.MonsterType == MonsterTypes.AirBoss)
            {
                Sampler = new MoveTrackSampler(FlyGameScene.Instance.TrackData, false);

                TrackMotor = new FlyGameEntityTrackMotor(Sampler);
                TrackMotor.IsPlayer = false;

                TrackMotor.ResetPosition(new Vector2(BaseData.PosX, BaseData.PosY), new Vector2(BaseData.PosX, BaseData.PosY), BaseData.PosZ);
                // The plane coordinates (PosX, PosY) become the y and z axes of the camera
                // rotation, offset from the monster's point on the track. Update repeats this with
                // the motor's plane position.
                mWorldPosition = Sampler.ObjTrackPosition + Sampler.CamWorldRotation * new Vector3(0, BaseData.PosX, BaseData.PosY);
            }
            else if (Sprite.MonsterType == MonsterTypes.AirBullet)//子弹
            {
                OffTrackMotor = new FlyGameEntity3DMotor();

                #region 镜像子弹 需要反代
                // X is negated to mirror the server coordinates.
                Vector3 pos = new Vector3(-BaseData.PosX, BaseData.PosY, BaseData.PosZ);

				FlyGameMonster monster;
				if (FlyGameScene.Instance.Contex.Monsters.TryGetValue(this.BaseData.MasterRoleID, out monster))
				{
					// If the firing monster is within about 632 units (the square root of 400000),
					// the bullet spawns at that monster's position instead. Comparing sqrMagnitude
					// avoids a square root.
					if ((monster.WorldPosition - pos).sqrMagnitude < 400000f)
					{
						pos = monster.WorldPosition;
					}
				}
                #endregion


                OffTrackMotor.Init(pos);
				mWorldPosition = pos;
            }
            else if (Sprite.MonsterType == MonsterTypes.CollisionCaiJi)//经验石
            {
                // Crystals get no motor and stay at this mirrored point until
                // CollectedPrepareToFly starts their flight.
                Vector3 pos = new Vector3(-BaseData.PosX, BaseData.PosY, BaseData.PosZ);
                mWorldPosition = pos;
            }

            // The callback is attached before Sprite.Start so that load completion triggers the
            // birth animation.
            Sprite.OnMonsterCreate = new Action<MonsterSprite>(this.OnSpriteBodyLoadComplete);
            Sprite.Start();

			
			// Crystals are only placed; all other types are also turned toward the leader.
			if(this.Sprite.MonsterType == MonsterTypes.CollisionCaiJi)
            {
                RootTrans.position = mWorldPosition;
            }
			else
			{
				RootTrans.LookAtFromPos(mWorldPosition, FlyGameScene.Instance.Contex.LeaderPlayer.WorldPosition);
			}

        }

        /// <summary>
        /// Crystals release their bonus skill types from CachedPreCaiJiType, and bosses close the
        /// boss HP display. Every type then resets the flight and check timers, clears mIsAlive and
        /// removes its sprite by RoleID.
        /// </summary>
        public void Destroy()
        {
            if(this.Sprite.MonsterType == MonsterTypes.CollisionCaiJi)
            {
                CrystalMonster crystal = ConfigVO<CrystalMonster>.Instance.GetData(Sprite.ExtensionID);
                if (crystal != null && crystal.BonusSkillList != null && crystal.BonusSkillList.Count > 0)
                {
                    foreach (int SkillType in crystal.BonusSkillList)
                    {
                        FlyGameScene.Instance.CachedPreCaiJiType.Remove(SkillType);
                    }
                }
            }
			else if(this.Sprite.MonsterType == MonsterTypes.AirBoss)
            {
                WorldBossHotfixGameInterface.CloseBossHpInfo(this.RoleID, true);
            }


            bIsMoving = false;
            curTime = 0.0f;
            mIsAlive = false;
            ObjectsManager.RemoveSprite(RoleID);
            Sprite = null;
            mCurrentActPlayer = null;
        }

        /// <summary>
        /// Toggles the "BillBoardScene" marker on the body. Does nothing while the body is not
        /// loaded.
        /// </summary>
        public void ShowLockedState(bool bShow)
        {
            if (Sprite != null && Sprite.BodyObject != null)
            {
                ZalbeRia.SceneComponent sceneCompent = Sprite.BodyObject.GetComponentByName<ZalbeRia.SceneComponent>("BillBoardScene");
                if (sceneCompent != null)
                {
                    sceneCompent.SetVisible(bShow, true);
                }
            }
        }
        
        /// <summary>
        /// The death check comes first, so a dying monster stops moving and checking hits until it
        /// is destroyed.
        /// </summary>
        public void Update()
        {
            if (!mIsAlive)
                return;

            Sprite.UpdateEffect();
            
            if (mIsDead && ZalbeRia.Time.milliseconds > mDeadTime)
            {
                this.Destroy();
            }
			else if (Sprite.MonsterType == MonsterTypes.AirBullet)
			{
				OffTrackMotor.Update();

				mWorldPosition = OffTrackMotor.WorldPos;

				Sprite.RootTrans.position = mWorldPosition;

				// The hit test is throttled: curTime gathers deltaTime, and once it reaches
				// checkInternal (0.1 s) the distance to the leader is measured. A distance of 200
				// or less destroys the bullet and reports the hit.
				if (curTime >= checkInternal)
				{
					float dis = Vector3.Distance(this.RootTrans.position, FlyGameScene.Instance.Contex.LeaderPlayer.RootTrans.position);
					if (dis <= hitDistance)
					{
						this.Destroy();

						// Runs after Destroy; RoleID is still valid because it reads BaseData.
						FlyGameScene.Instance.Contex.LeaderPlayer.DoInjuredClient(RoleID);
					}

					curTime = 0;
				}
				else
				{
					curTime += ZalbeRia.Time.deltaTime;
				}
			}
			else if (Sprite.MonsterType == MonsterTypes.CollisionCaiJi)
            {
                if (bIsMoving)
                {
                    if (Sprite != null && Sprite.BodyObject != null && Sprite.BodyObject.cachedTransform != null)
                    {
                        // Each frame lerps from the current position with the factor CurFlyTime /
                        // 0.5, so the crystal closes faster than linearly. At 0.25 s it covers
                        // half of the remaining gap, and at 0.5 s the factor reaches 1 and it
                        // lands on the leader.
                        Vector3 EndScale = new Vector3(0.1f, 0.1f, 0.1f);
                        CurFlyTime += ZalbeRia.Time.deltaTime;
                        Sprite.RootTrans.position = Vector3.Lerp(Sprite.RootTrans.position, FlyGameScene.Instance.Contex.LeaderPlayer.RootTrans.position, CurFlyTime / TotalFlyTime);
                        Sprite.BodyObject.cachedTransform.localScale = Vector3.Lerp(Sprite.BodyObject.cachedTransform.localScale, EndScale, CurFlyTime / TotalFlyTime);
                    }

                    // The flight ends by reaching TotalFlyTime; CurFlyTime only advances while the
                    // body transform exists.
                    if (CurFlyTime >= TotalFlyTime)
                    {
                        Destroy();
                    }
                }
            }
			else if(this.Sprite.MonsterType == MonsterTypes.AirNormal || this.Sprite.MonsterType == MonsterTypes.AirElite || this.Sprite.MonsterType == MonsterTypes.AirBoss)
            {
                TrackMotor.Update();
                Vector2 vPos = TrackMotor.PlanePos;
                mWorldPosition = Sampler.ObjTrackPosition + Sampler.CamWorldRotation * new Vector3(0, vPos.x, vPos.y);

                FlyGamePlayer vPlayer = FlyGameScene.Instance.Contex.LeaderPlayer;
                // While the monster's sample position is no more than 500 ahead of the leader's,
                // only its position is set. Further ahead, it is also turned to face the leader.
                if (vPlayer.Sampler.SamplePos + 500 > Sampler.SamplePos)
                    Sprite.RootTrans.position = mWorldPosition;
                else
                    Sprite.RootTrans.LookAtFromPos(mWorldPosition, vPlayer.WorldPosition);

                // Once the attack effect started by DoAttack has finished and passed its animation
                // length, it is dropped and the looping Stand animation resumes.
                if (mCurrentActPlayer != null && mCurrentActPlayer.mFinished && mCurrentActPlayer.mTime >= mCurrentActPlayer.mAnimLength)
                {
                    mCurrentActPlayer = null;
                    //播放特效完毕,继续Stand;
                    if (Sprite.GetAnimation() != null)
                        Sprite.Play("Stand", WrapMode.Loop, false);
                }
				if(Sprite.MonsterType == MonsterTypes.AirBoss)
				{
                    //BOSS扣血
                    if (TimeManager.GetCorrectLocalTime() - CheckTime >= 300)//0.3S
                    {
                        CheckTime = TimeManager.GetCorrectLocalTime();
                        LeaderSprite vPlayerSprite = GameInstance.Game.GameScene.Leader;
                        if (vPlayerSprite != null)
                        {
                            if (!UIViewManager.Instance.IsWindowOpen(UIViewID.BossHealthBar) && BossDamage.m_Bossmd_HP == null)
                            {
                                BossDamage.OpenBossHpInfo(this.RoleID, 0, 0, true, 0, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays Die and schedules removal after its length; a 1.2 s clip gives mDeadTime = now +
        /// 1200 ms. With no animation the time is 0, so Update destroys the monster once the clock
        /// passes now.
        /// </summary>
        public void ExternalDeath()
        {
            ShowLockedState(false);

            mIsDead = true;
            float _animTime = 0;
            //先Play动作动画;
            if (Sprite.GetAnimation() != null)
                _animTime = Sprite.Play("Die", WrapMode.ClampForever, false);

            mDeadTime = ZalbeRia.Time.milliseconds + (int)(_animTime * 1000);
        }

        /// <summary>
        /// Plays Hit once, then loops Stand.
        /// </summary>
        public void OnHit()
        {
            if (Sprite.GetAnimation() != null)
                Sprite.PlaySequence("Hit", "Stand", WrapMode.Loop);
        }

        /// <summary>
        /// 发起魔法攻击
        /// </summary>
        /// <param name="magicID"></param>
        public void DoAttack(int magicID, long targetID, Vector3 targetPos)
        {
            // Unknown magic ids are ignored. The effect player is kept so that Update can restore
            // Stand when it ends.
            MagicInfoVO _magicVO = MagicInfoVO.GetMagicInfoVO(magicID);
            if (_magicVO == null)
                return;
            if (_magicVO.GetEffectGroupID > 0)
            {

                mCurrentActPlayer = ActEffectManager.Instance.PlayAct(_magicVO.GetEffectGroupID, _magicVO.ID,
                    Sprite, targetID, Sprite.RootTrans.position, Vector3.zero, Sprite.Rotation, false, ActParticleLimitType.None, false);
            }
        }

        /// <summary>
        /// Starts the crystal's flight toward the leader; Update then advances it each frame and
        /// destroys the crystal on arrival.
        /// </summary>
        public void CollectedPrepareToFly()
        {
            bIsMoving = true;
            CurFlyTime = 0;
        }

        public void ShowLifeBar()
        {
            FlyGameMonsterInfoManager.UpdateMonsterLife(this, true);
        }

        /// <summary>
        /// Only bullets have OffTrackMotor, which Start creates. The root is turned toward the
        /// destination.
        /// </summary>
        public void Move3D(Vector3 from, Vector3 to)
        {
            this.OffTrackMotor.MoveTo(from, to);
            this.RootTrans.LookAtFromPos(this.RootTrans.position, to);
        }

        /// <summary>
        /// Ignored if the monster was destroyed before its body loaded. The wait uses the config's
        /// RefreshAnimationTime when found, or else the settings value in seconds. Only AirNormal
        /// and AirElite then switch to Idle, and the Sprite null check covers a Destroy during the
        /// wait.
        /// </summary>
        public void OnSpriteBodyLoadComplete(MonsterSprite sprite)
        {
            if (!mIsAlive)
                return;

            Sprite.MonsterAction.SetSpriteState(ActionState.Birth);

            float birthAnimTime = FlyGameSettings.MonsterBirthTime * 0.001f;

            MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(this.ExtensionID);
            if (vo != null)
            {
                birthAnimTime = vo.RefreshAnimationTime;
            }

            UIHelper.DelayInvoke(birthAnimTime, (o, ee) =>
            {
                if (this.Sprite != null)
                {
                    if (this.Sprite.MonsterType == MonsterTypes.AirNormal || this.Sprite.MonsterType == MonsterTypes.AirElite)
                    {
                        this.Sprite.MonsterAction.SetSpriteState(ActionState.Idle);
                    }
                }
            }, false);
        }

        /// <summary>
        /// Set by CollectedPrepareToFly and cleared by Destroy; CurFlyTime counts seconds toward
        /// TotalFlyTime.
        /// </summary>
        public bool bIsMoving = false;
        public float CurFlyTime = 0;
        private float TotalFlyTime = 0.5f;

        /// <summary>
        /// checkInternal is in seconds and hitDistance is in world units; both are used by the
        /// bullet hit test.
        /// </summary>
        float checkInternal = 0.1f;
        float curTime = 0;
        float hitDistance = 200;

        /// <summary>
        /// Milliseconds of corrected local time at the last boss check.
        /// </summary>
        long CheckTime = 0;//伤害检测时间
    }
}
