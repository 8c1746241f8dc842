/*
 * Drives a damage entity sprite built from DamageEntityBodyData. The constructor places it on the
 * map, looks up its battle data, registers it for ticking and starts an asynchronous model load.
 * When the model arrives, OnMonsterLoadCompleted attaches the model, turns it toward the target
 * position and replays whatever Action was set before loading, including a pending magic flagged
 * by mIsPreMagic. Each frame, OnFrameRender advances the 2D motor, eases the rotation, ends
 * finished attacks, expires the warning decal and, once a death timer passes, fires the pending
 * magic and destroys the sprite. ExternalDeath and OnLeave are the removal paths, and OnDestroy
 * releases the motor, loader, body and effects.
 */
using AldaRix.GameLogic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using AldaRix.Grid;


namespace AldaRix.GameCore
{
    public class EntitySprite : GSprite
    {
        /// <summary>
        /// Non-null only while the model load is in flight; the completion callback clears it, and
        /// OnDestroy stops it if it is still pending.
        /// </summary>
        public MonsterNPCResLoader mBodyLoader = null;

        public Point mCoordinate = new Point();

        public int mSkillId = 0;
        /// <summary>
        /// Set when Magic is requested before the model has loaded; CheckMagic consumes it and
        /// clears it.
        /// </summary>
        public bool mIsPreMagic = false;

        public BattleEntityVO mBattleEntityVO = null;


        public DamageEntityBodyData mEntityData = null;

        public bool IsSkillUISprite = false;

        /// <summary>
        /// When true, assigning Magic while already in Magic still runs the setter, so the attack
        /// restarts instead of being ignored.
        /// </summary>
        public static bool EntityReEnterMagic = true;

        public double _MovingSpeed = 1;

        public Quaternion _Rotation = Quaternion.identity;

        public int _Direction = 0;

        public GameObject mBodyObject;
        public Animation mAnimation;

        public MonsterAttack mMonsterAttack;

        public GActions mAction = GActions.None;

        /// <summary>
        /// Zero means no pending death; otherwise an absolute time in milliseconds after which
        /// OnFrameRender fires the pending magic and destroys the sprite.
        /// </summary>
        public int CheckMagicTime = 0;

        public ActDecalPlayer mSkillActDecalPlayer = null;
        /// <summary>
        /// Absolute millisecond deadline for the skill-area decal, set 3000 ms after
        /// ShowActDecalPlayer starts it.
        /// </summary>
        public float EndSkillActDecalTime = 0;

        private NewMotor2D mMotor2D;
        public override GSpriteTypes SpriteType
        {
            get { return GSpriteTypes.Entity; }
        }


        public override GameObject The3DGameObject
        {
            get { return mBodyObject; }
        }

        public override ZalbeRia.Animation Animation
        {
            get { return mAnimation; }
        }


        public override Point Coordinate
        {
            get
            {
                return mCoordinate;
            }
            set
            {
                mCoordinate = value;
                // Every coordinate assignment immediately repositions the root transform on the
                // ground.
                ChangeCoordinateProperty();
            }
        }

        public int SkillId
        {
            get
            {
                return mSkillId;
            }
            set
            {
                mSkillId = value;
            }
        }

        public DamageEntityBodyData EntityData
        {
            get { return mEntityData; }
            set { mEntityData = value; }
        }

        /// <summary>
        /// RoleID and SceneID both read the entity ID, which ExternalDeath negates while a death
        /// animation plays.
        /// </summary>
        public override long RoleID
        {
            get { return mEntityData.ID; }
        }

        public override long SceneID
        {
            get { return mEntityData.ID; }
        }

        public override double VLife
        {
            get
            {
                return 1;
            }
        }

        public override string Name
        {
            get
            {
                return "";
            }
        }

        public override double MoveSpeed
        {
            get { return _MovingSpeed; }
            set { _MovingSpeed = value; }
        }

        public override Quaternion Rotation
        {
            get { return _Rotation; }
            set { _Rotation = value; }
        }

        public override int YAngle
        {
            get
            {
                return GetYAngle(Rotation);
            }
            set
            {
                // Negative angles are ignored, leaving the rotation unchanged.
                if (value < 0)
                    return;
                Rotation = GetRotaionByAngle(value);
            }
        }

        public override int Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                int oldDir = _Direction;
                _Direction = value;

                // The rotation is recomputed only when the direction actually changes.
                if (oldDir == _Direction)
                    return;

                Rotation = GetQuaternionByDir(Direction);
            }
        }

        public override GActions Action
        {
            get { return mAction; }
            set
            {
                // Magic with EntityReEnterMagic bypasses the same-value early return; any other
                // value equal to the current action is a no-op.
                if (value == GActions.Magic && EntityReEnterMagic) { }
                else if (mAction == value)
                    return;

                // Animation stays null until the model loads; in that case Magic is only recorded
                // as pending with the current attack's skill id, and mAction is still stored so
                // the load callback can replay it.
                if (Animation != null)
                {
                    if (value == GActions.Stand)
                    {
                        Animation.Play("Stand", WrapMode.Loop);
                    }
                    else if (value == GActions.Run || value == GActions.Walk)
                    {
                        Animation.Play("Run", WrapMode.Loop);
                    }
                    else if (value == GActions.Magic)
                    {
                        mMonsterAttack.ReEnter();
                    }
                }
                else if (value == GActions.Magic)
                {
                    EntityData.SkillId = CurrentAttack.magicID;
                    mIsPreMagic = true;
                }
                mAction = value;
            }
        }


        public override bool IsDeath { get; set; }

        public override long LockedSpriteID { get; set; }

        public NewMotor2D Motor2D
        {
            get { return mMotor2D; }
        }

        public override bool IsMoving
        {
            get { return mMotor2D.IsMoving; }
        }

        public override void StartMove2D(Point point
            , float externalSpeed = 0
            , EMoveType moveType = EMoveType.Straight
            , System.Action<GSprite> onMoveFinish = null)
        {
            mMotor2D.StartMove(point, externalSpeed, onMoveFinish, moveType);
        }

        public override void StartMove2DPath(System.Collections.Generic.List<ANode> path, System.Action<GSprite> onMoveFinish, bool isCoordPath)
        {
            mMotor2D.StartMove(path, 0, onMoveFinish, !isCoordPath);
        }

        public override void StopMove2D()
        {
            mMotor2D.StopMove();
        }

        public override Point GetMove2DTarget()
        {
            return mMotor2D.TargetCoord;
        }

        public EntitySprite(DamageEntityBodyData entityData)
        {
            // If the root object could not be created, the error is logged and the rest of setup
            // is skipped, leaving the motor, entity data and battle data unset.
            mRoleRoot = GetRoleRoot();

            if (!mRoleRoot.rootObj)
            {
                Debug.LogError("创建EntiyRoot失败");
            }
            else
            {
                mMotor2D = NewMotor2D.GetMotor(this);

                // Set before EntityData; the Coordinate setter positions the root right away.
                Coordinate = new Point(entityData.PosX, entityData.PosY);

                SkillId = entityData.SkillId;

                EntityData = entityData;

                // Battle data keyed by VbTypeID supplies ResName for LoadModel and
                // DelayRemoveEffect for OnDestroy.
                mBattleEntityVO = FlatBufferVO<BattleEntityVO>.Instance.GetData(entityData.VbTypeID);

                // IsSkillUISprite still holds its initial false here, so every constructed entity
                // increments the count; OnDestroy decrements it only if the flag is still false
                // then.
                if (!IsSkillUISprite)
                {
                    ActEffectManager.Instance.TotalLimitedPlayerCount++;
                }

                LoadModel();

                // Registration makes OnFrameRender run each frame; OnDestroy removes it from the
                // tick list.
                ObjectsManager.AddToTickList(this);

                mMonsterAttack = new MonsterAttack(this, null);
            }
        }

        public void LoadModel()
        {
            // The root is placed on the ground at the coordinate before the model exists, so the
            // loaded body snaps to the right spot.
            RootTrans.position = TM3DUtility.GetGroundPos(Coordinate, mStandLayer);

            MonsterNPCLoaderData data = new MonsterNPCLoaderData();
            data.resName = mBattleEntityVO.ResName;
            data.spriteType = GSpriteTypes.Entity;
            data.parent = mRoleRoot.rootObj;

            mBodyLoader = new MonsterNPCResLoader(data, OnMonsterLoadCompleted);
        }

        public void OnMonsterLoadCompleted(GameObject go)
        {
            // Clearing the loader marks the load as finished, so OnDestroy will not try to stop
            // it.
            mBodyLoader = null;

            if (!go)
                return;

            // If the sprite was destroyed while loading, the new object is discarded instead of
            // attached.
            if (IsDestroyed)
            {
                go.Destroy();
            }
            else
            {
                mBodyObject = go;

                CapsuleComponent cc = The3DGameObject.GetComponent<CapsuleComponent>();

                if (cc)
                {
                    // Body height is the full capsule height, for example halfHeight 90 gives 180;
                    // UpdateYOffset is called only after this.
                    mBodyHeight = cc.halfHeight * 2;
                }

                MonsterInfoManager.UpdateYOffset(this);

                mAnimation = The3DGameObject.GetComponent<Animation>();

                The3DGameObject.cachedTransform.AttachTo(
                    RootTrans, EAttachMethod.SnapToTarget);
                // Both X values are negated because world X is the negated grid X, as in
                // ChangeCoordinateProperty. For example, position (100,200) and target (150,200)
                // give (-150,200,0) minus (-100,200,0), which is (-50,0,0), so the entity faces
                // negative world X.
                _Rotation = Quaternion.LookRotation(
                    new Vector3(-EntityData.TargetDirX, EntityData.TargetDirY, 0) -
                    new Vector3(-EntityData.PosX, EntityData.PosY, 0), Vector3.up);
                // Setting the root rotation directly leaves OnFrameRender's slerp nothing to
                // interpolate at first.
                RootTrans.rotation = _Rotation;

                // iPerLV becomes 1 only when the entity's master is neither the local role nor a
                // known system monster; then the body's particle systems drop to LOD level 1.
                int iPerLV = 0;
                if (EntityData.MasterRoleID != Global.Data.RoleID)
                {
                    iPerLV = 1;
                    MonsterData iMonsterData;
                    if (Global.Data.SystemMonsters.TryGetValue(EntityData.MasterRoleID, out iMonsterData))
                        iPerLV = 0;
                }

                if (iPerLV != 0)
                {
                    ParticleSystem[] particleSystemsList = mBodyObject.GetComponents<ParticleSystem>();
                    for (int i = 0; i < particleSystemsList.Length; i++)
                    {
                        particleSystemsList[i].SetLODLevel(1);
                    }
                }

                // Replays the pre-load action. None becomes Stand, and a pending magic goes
                // through CheckMagic with first set. Any other action is reset to None and back,
                // because the setter ignores unchanged values and the animation must start now
                // that Animation exists.
                if (Action == GActions.None)
                {
                    Action = GActions.Stand;
                }
                else if (mIsPreMagic)
                    CheckMagic(true);
                else
                {
                    GActions action = Action;
                    Action = GActions.None;
                    Action = action;
                }
            }
        }

        public void ChangeCoordinateProperty()
        {
            if (null == mRoleRoot.transform)
                return;

            GMapData mapData = GameFramework.GameInstance.Game.GameScene.CurrentMapData;

            // Grid X is negated into world X, grid Y is kept, and the root's current Z is
            // preserved.
            Vector3 groundPos = new Vector3(-mCoordinate.X, mCoordinate.Y, RootTrans.position.z);
            // Within 50 units of the last ground sample on both axes, the position is used without
            // a ground query; otherwise the ground is sampled and cached. For example, cached x
            // -100 and new x -130 differ by 30, so no query runs.
            if (Mathf.Abs(groundPos.x - tempX) < 50 && Mathf.Abs(groundPos.y - tempY) < 50)
            {
                mRoleRoot.transform.position = groundPos;
            }
            else
            {
                TM3DUtility.GetGroundPos(ref groundPos, mStandLayer);
                tempY = groundPos.y;
                tempX = groundPos.x;

                // On obstruction or water only the sampled X and Y are used and the current Z is
                // kept; elsewhere the full sampled position is applied.
                if (mapData != null && mapData.OnObstructionOrWater(mCoordinate, 0))
                {
                    RootTrans.position = new Vector3(tempX, tempY, mRoleRoot.transform.position.z);
                }
                else
                {
                    RootTrans.position = groundPos;
                }
            }
        }

        /// <summary>
        /// World X and Y of the last ground sample, used by ChangeCoordinateProperty to skip nearby
        /// queries; both start at 0.
        /// </summary>
        public float tempX;
        public float tempY;
        public override void OnFrameRender()
        {
            mMotor2D.Update();

            // Eases toward _Rotation by Time.deltaTime times 25 each frame; at 60 fps that covers
            // about 0.42 of the remaining angle per frame.
            if (RootTrans && _Rotation != RootTrans.rotation)
            {
                Quaternion currentRotation = RootTrans.rotation;
                RootTrans.rotation = Quaternion.Slerp(
                    ref currentRotation, ref _Rotation, Time.deltaTime * 25f);
            }

            // When the attack reports any end state other than None, the attack is exited and the
            // action falls back to Stand.
            if (Action == GActions.Magic && mMonsterAttack != null)
            {
                ActionState state = mMonsterAttack.StateEnd();
                if (state != ActionState.None)
                {
                    mMonsterAttack.ExitState();

                    Action = GActions.Stand;
                }
            }

            if (mSkillActDecalPlayer != null)
            {
                mSkillActDecalPlayer.UpdateGM();
                
                if (Time.milliseconds >= EndSkillActDecalTime)
                {
                    mSkillActDecalPlayer.Release();
                    mSkillActDecalPlayer = null;
                }
            }

            // Removes the sprite from ObjectsManager and clears the timer so it cannot fire again,
            // then fires the pending magic before destruction.
            if (CheckMagicTime > 0 && Time.milliseconds > CheckMagicTime)
            {
                ObjectsManager.Remove(this);
                CheckMagicTime = 0;
                CheckMagic();
                Destroy();
            }
        }

        public override void ExternalDeath()
        {
            StopMove2D();

            ObjectsManager.Remove(this);

            CheckMagicTime = 0;

            if (Animation != null && Animation.GetClipLength("Die") > 0)
            {
                // Play's return is scaled to milliseconds, and 1 is added so even a very short
                // clip gives a nonzero timer; for example, 1.5 gives 1501.
                CheckMagicTime = (int)(Animation.Play("Die")*1000) + 1;
            }

            // With no Die clip, the pending magic fires and the sprite is destroyed at once.
            if (CheckMagicTime == 0)
            {
                CheckMagic();
                Destroy();
            }
            else
            {
                // Turns the clip length into an absolute deadline.
                CheckMagicTime += Time.milliseconds;
                // The ID is negated before re-adding, so RoleID and SceneID report the negative
                // value during the death animation; if the add fails, the sprite is destroyed
                // immediately.
                mEntityData.ID = -mEntityData.ID;
                if (!ObjectsManager.Add(this))
                {
                    Destroy();
                }
            }
        }

        /// <summary>
        /// Does nothing unless a magic is pending. The first flag, passed only by the load
        /// callback, copies a positive entity SkillId into the current attack. If the action is
        /// already Magic it re-enters the attack, otherwise it sets Magic, and in both cases it
        /// clears the flag.
        /// </summary>
        public void CheckMagic(bool first = false)
        {
            if (mIsPreMagic)
            {
                if (first && EntityData.SkillId > 0)
                    CurrentAttack.magicID = EntityData.SkillId;
                if (Action == GActions.Magic)
                    mMonsterAttack.ReEnter();
                else
                    Action = GActions.Magic;

                mIsPreMagic = false;
            }
        }

        /// <summary>
        /// Removes the sprite at once, with no death animation and without firing a pending magic.
        /// </summary>
        public void OnLeave()
        {
            StopMove2D();

            ObjectsManager.Remove(this);

            Destroy();
        }

        public override void OnDestroy()
        {
            NewMotor2D.ReleaseMotor(mMotor2D);

            ObjectsManager.RemoveFromTickList(this);

            if (mBodyLoader != null)
            {
                mBodyLoader.Stop();
            }

            if (mBodyObject)
            {
                mBodyObject.Destroy();
                mBodyObject = null;
            }

            if (mSkillActDecalPlayer != null)
            {
                mSkillActDecalPlayer.Release();
                mSkillActDecalPlayer = null;
            }

            // Effects keyed by RoleID are stopped after the battle data's delay when it is
            // positive, otherwise immediately.
            if (mBattleEntityVO.DelayRemoveEffect > 0)
                ActEffectManager.Instance.DelayStopPlayerEffect(RoleID, mBattleEntityVO.DelayRemoveEffect);
            else
                ActEffectManager.Instance.StopPlayerEffect(RoleID);

            if (!IsSkillUISprite)
            {
                ActEffectManager.Instance.TotalLimitedPlayerCount--;
            }
        }

        public void ShowActDecalPlayer(int skillId, GSprite target, Vector3 targetPos)
        {
            // While skill areas are hidden globally, no decal is shown.
            if (!SkillManager.ShowPlayerSkillArea)
                return;

            // A decal for the same skill is kept with its original deadline; a different skill
            // replaces it.
            if (mSkillActDecalPlayer != null)
            {
                if (mSkillActDecalPlayer.SkillId == skillId)
                    return;

                mSkillActDecalPlayer.Release();
                mSkillActDecalPlayer = null;
            }

            var magicBase = MagicInfoVO.GetMagicInfoVO(skillId);

            if (magicBase == null)
                return;

            // For LockTarget or Mouse targeting the decal is anchored on the target sprite;
            // otherwise it is anchored on this entity.
            GSprite attacker = (magicBase.ETargetPos == ETargetPos.LockTarget
                || magicBase.ETargetPos == ETargetPos.Mouse) ? target : this;
            
            DecalEffectVO data = new DecalEffectVO();
            data.AssetName = "/Game/Prefabs/BossWarning/BossWarnDecal.BossWarnDecal_C";
            data.color = UIHelper.ParseStringToColor("FFEE00FF");

            EndSkillActDecalTime = Time.milliseconds + 3000;

            mSkillActDecalPlayer = new ActDecalPlayer();
            mSkillActDecalPlayer.StartGM(skillId, attacker, targetPos, data);
        }
    }
}
