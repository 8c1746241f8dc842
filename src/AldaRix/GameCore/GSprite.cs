/*
 * Base scene sprite. Most virtual members here only log an error and return a default, so any
 * member a subclass does not override reports an error when used. It keeps the current attack, a
 * pooled root object, and decorative particle effects. Effect expiry times stay recorded
 * separately from the live players, so effects can be cleared and later restored. Effects on
 * sprites of type Other draw from the shared GameScene.VisibleOtherRoleEffectCount budget, capped
 * by QualityManager.MaxEffectCount. Destroy releases everything once: scene references, effects,
 * the pooled root and skill effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.Grid;

namespace AldaRix.GameCore
{
    using Server.Data;

    /// <summary>
    /// Pairs a root game object with its cached transform, so pooled roots can be reused without
    /// fetching the transform again.
    /// </summary>
    public class RoleRoot
    {
        public ZalbeRia.GameObject rootObj;
        public ZalbeRia.Transform transform;
    }

    public class GSprite : ISceneObject
    {
        //底图隐形
        public bool mHideState = false;

        public bool HideState
        {
            get { return mHideState; }
            set { mHideState = value; }
        }

        public virtual long SceneID
        {
            get { this.LogNotImplementedError(); return 0; }
            // This pattern (log the error, return a neutral default) repeats for each
            // unimplemented virtual member, so a missing override shows up in the log instead of
            // throwing.
            set { this.LogNotImplementedError(); }
        }

        public virtual string Name
        {
            get { this.LogNotImplementedError(); return null; }
            set { this.LogNotImplementedError(); }
        }

        public virtual long RoleID
        {
            get { this.LogNotImplementedError(); return 0; }
            set { this.LogNotImplementedError(); }
        }

        public virtual int ExtensionID
        {
            get { this.LogNotImplementedError(); return 0; }
            set { this.LogNotImplementedError(); }
        }

        public virtual GSpriteTypes SpriteType
        {
            get { this.LogNotImplementedError(); return GSpriteTypes.Leader; }
            set { this.LogNotImplementedError(); }
        }

        public virtual long LockedSpriteID
        {
            get { this.LogNotImplementedError(); return 0; }
            set { this.LogNotImplementedError(); }
        }

        public virtual bool IsDeath
        {
            get { this.LogNotImplementedError(); return false; }
            set { this.LogNotImplementedError(); }
        }

        public virtual bool Visible
        {
            get { this.LogNotImplementedError(); return true; }
            set { this.LogNotImplementedError(); }
        }

        public virtual string ZMName
        {
            get { this.LogNotImplementedError(); return null; }
            set { this.LogNotImplementedError(); }
        }

        /// <summary>
        /// 角色职业称号
        /// </summary>
        public virtual string ZMJobName
        {
            get { this.LogNotImplementedError(); return null; }
            set { this.LogNotImplementedError(); }
        }

        /// <summary>
        /// 称谓，排行榜xxx系列使用
        /// </summary>
        public virtual string VSName
        {
            get { this.LogNotImplementedError(); return null; }
            set { this.LogNotImplementedError(); }
        }
        public virtual double VLife
        {
            get { this.LogNotImplementedError(); return 0; }
        }
        public virtual double VLifeMax
        {
            get { this.LogNotImplementedError(); return 0; }
        }

        public virtual GPKModes PKMode
        {
            get { this.LogNotImplementedError(); return GPKModes.Normal; }
        }

        #region 变量、属性
        public Character _targetCharacter;
        public Character TargetCharacter
        {
            get { return _targetCharacter; }
        }

        public AttackParams mCurrentAttack = new AttackParams();
        public AttackParams CurrentAttack
        {
            get { return this.mCurrentAttack; }
        }

        //基类方法
        public void SetCurrentAttack(SpriteAttackData attackData)
        {
            // A null attack only resets magicID to -1; the previous target and positions are left
            // in place.
            if (attackData == null)
            {
                mCurrentAttack.magicID = -1;
            }
            else
            {
                mCurrentAttack.magicID = attackData.magicCode;
                mCurrentAttack.targetID = attackData.enemy;
                // The enemy's X coordinate is negated when the target position is built, while Y
                // and Z are copied as given.
                mCurrentAttack.targetPos = new ZalbeRia.Vector3(-attackData.enemyX, attackData.enemyY, attackData.enemyZ);
                // The start position and rotation are read from the sprite at the moment of the
                // call.
                mCurrentAttack.startPos = RootTrans.position;
                mCurrentAttack.startRotation = Rotation;
                mCurrentAttack.skillUITarget = attackData.skillUITarget;
            }
        }

        public RoleRoot mRoleRoot = null;
        /// <summary>
        /// Returns null until a RoleRoot has been assigned.
        /// </summary>
        public virtual Transform RootTrans
        {
            get
            {
                if (mRoleRoot != null)
                {
                    return mRoleRoot.transform;
                }

                return null;
            }
        }

        /// <summary>
        /// At most PoolSize (10) detached roots are kept; roots released beyond that are destroyed
        /// instead.
        /// </summary>
        static int PoolSize = 10;
        static List<RoleRoot> DisactiveRoleRoots = new List<RoleRoot>(PoolSize);
        public static RoleRoot GetRoleRoot()
        {
            // Roots are popped from the end of the list, and entries whose rootObj tests false are
            // discarded until a usable one is found or the pool is empty.
            while (DisactiveRoleRoots.Count > 0)
            {
                RoleRoot poolRoot = DisactiveRoleRoots[DisactiveRoleRoots.Count - 1];
                DisactiveRoleRoots.RemoveAt(DisactiveRoleRoots.Count - 1);
                if (poolRoot.rootObj)
                {
                    return poolRoot;
                }
            }
            RoleRoot newRoot = new RoleRoot();
            ZalbeRia.GameObject go = new ZalbeRia.GameObject(false);
            newRoot.rootObj = go;
            newRoot.transform = go.cachedTransform;
            return newRoot;
        }

        private static void ReleaseRoot(RoleRoot root)
        {
            // A root whose object already tests false is neither pooled nor destroyed.
            if (!root.rootObj)
                return;

            // The duplicate check stops a root from being pooled twice, which would hand it to two
            // sprites.
            if (DisactiveRoleRoots.Contains(root))
                return;
            else if (DisactiveRoleRoots.Count >= PoolSize)
            {
                root.rootObj.Destroy();
                return;
            }
            // The transform is detached before pooling so the root no longer follows its former
            // parent.
            root.transform.Detach();
            DisactiveRoleRoots.Add(root);
        }

        public static void Clear()
        {
            // Destroys every pooled root object and empties the pool. Roots currently in use by
            // sprites are not affected.
            for (int i = 0; i < DisactiveRoleRoots.Count; i++)
            {
                ZalbeRia.GameObject go = DisactiveRoleRoots[i].rootObj;
                if (go != null)
                    go.Destroy();
            }
            DisactiveRoleRoots.Clear();
        }

        public virtual ZalbeRia.Animation Animation
        {
            get { this.LogNotImplementedError(); return null; }
        }

        public virtual void ShowHeadInfo(bool show)
        {}

        public virtual Point Coordinate
        {
            get { this.LogNotImplementedError(); return Point.Empty; }
            set { this.LogNotImplementedError(); }
        }

        public virtual int InjureRadius
        {
            get { return 0; }
        }

        public virtual int Direction
        {
            get { this.LogNotImplementedError(); return 0; }
            set { this.LogNotImplementedError(); }
        }

        public virtual Quaternion Rotation
        {
            get { this.LogNotImplementedError(); return Quaternion.identity; }
            set { this.LogNotImplementedError(); }
        }

        public virtual int YAngle
        {
            get { this.LogNotImplementedError(); return 0; }
            set { this.LogNotImplementedError(); }
        }

        public virtual bool IsMoving
        {
            get { return false; }
        }

        public virtual double MoveSpeed
        {
            get { this.LogNotImplementedError(); return 0; }
            set { this.LogNotImplementedError(); }
        }

        public virtual float AttackSpeed
        {
            get { return 1.0f; }
            set { }
        }

        public double MagicMoveSpeed = 1.0;

        public byte mStandLayer = 0;
        public virtual byte StandLayer
        {
            get { return mStandLayer; }
            set { mStandLayer = value; }
        }

        public virtual void StartMove2D(Point point, float externalSpeed = 0.0f, EMoveType moveType = EMoveType.Straight, Action<GSprite> onMoveFinish = null)
        {}

        public virtual void StopMove2D()
        {}

        public virtual void StartMove2DPath(List<ANode> path, Action<GSprite> onMoveFinish, bool isCoordPath) { }

        /// <summary>
        /// Base implementation has no move target and returns Point.zero.
        /// </summary>
        public virtual Point GetMove2DTarget()
        {
            return Point.zero;
        }

        public virtual GActions Action
        {
            get { this.LogNotImplementedError(); return GActions.Stand; }
            set { this.LogNotImplementedError(); }
        }

        public virtual ZalbeRia.GameObject The3DGameObject
        {
            get { this.LogNotImplementedError(); return null; }
        }

        public virtual ZalbeRia.GameObject BodyObject
        {
            get { this.LogNotImplementedError(); return null; }
            set { this.LogNotImplementedError(); }
        }

        public Boolean mDestroyed = false;

        public virtual void Start()
        {
            this.LogNotImplementedError();
        }

        public virtual void ShowObject()
        {
            this.LogNotImplementedError();
        }

        public virtual void HideObject()
        {
            this.LogNotImplementedError();
        }

        /// <summary>
        ///资源回池
        /// </summary>
        public void Destroy()
        {
            // The flag makes Destroy idempotent: a second call returns immediately without
            // touching the scene or the pool again.
            if (mDestroyed)
                return;
            mDestroyed = true;
            // Scene references to this sprite are cleared first so the scene does not keep
            // pointing at a destroyed sprite.
            if (GameInstance.Game.GameScene.AutoTargetSpriteID == this.RoleID)
            {
                GameInstance.Game.GameScene.AutoTargetSprite = null;
            }
            if (GameInstance.Game.GameScene.SelectNpcSpriteID == this.RoleID)
            {
                GameInstance.Game.GameScene.SelectTargetNpcSprite = null;
                // The extension id is recorded when the selected NPC is cleared.
                GameInstance.Game.GameScene.LastSelectNpcExtenionID = this.ExtensionID;
            }
            if (GameInstance.Game.GameScene.ManualSelectedSprite == this)
                GameInstance.Game.GameScene.ManualSelectedSprite = null;

            // The OnDestroy hook runs before effects are cleared and the root is released, so
            // overrides still see the sprite's effects and root.
            OnDestroy();
            ClearAllEffect();

            if (mRoleRoot != null)
                ReleaseRoot(mRoleRoot);
            
            //删除技能特效
            GameLogic.SkillJoystickManager.instance.RemoveSkillEffect(this.SceneID);
        }

        public virtual void OnFrameRender()
        {
            this.LogNotImplementedError();
        }

        public float mBodyHeight = 200;
        public float BodyHeight
        {
            get { return mBodyHeight; }
            set { mBodyHeight = value; }
        }

        public Boolean IsDestroyed
        {
            get { return mDestroyed; }
        }

        public virtual void OnDestroy()
        {
        }

        public Boolean mIsInGhostState = false;
        public virtual Boolean IsInGhostState
        {
            get { return this.mIsInGhostState; }
            set
            {
                if (this.mIsInGhostState == value) return;
                this.mIsInGhostState = value;
            }
        }

        //此接口仅外观允许处理
        public virtual void InvokeBodyFlash(Boolean isAttackByLeader = false)
        {
            this.LogNotImplementedError();
        }

        public virtual void EndBodyFlash()
        {
            this.LogNotImplementedError();
        }

        public virtual void InvokeBodyEdgeEffect(EdgeEffectVO mEdgeEffectVO)
        {
            this.LogNotImplementedError();
        }

        public virtual int GetOverrideShaderID()
        {
            this.LogNotImplementedError();
            return 0;
        }

        //此接口仅外观允许处理
        public virtual void SetOverrideShaderID(int overrideShaderID)
        {
            this.LogNotImplementedError();
        }

        public virtual String GetOverrideMaterial()
        {
            this.LogNotImplementedError();
            return null;
        }

        //此接口仅外观允许处理
        public virtual void SetOverrideMaterial(String matPath)
        {
            this.LogNotImplementedError();
        }
        #endregion

        #region 粒子特效

        //特效播放器
        //过期时间
        public Dictionary<Int32, ParticlePlayer> mEffectPlayers = new Dictionary<int, ParticlePlayer>();
        /// <summary>
        /// Maps decoration id to its expiry time in ZalbeRia.Time milliseconds. This is kept even
        /// when no player is running, so effects can be restored.
        /// </summary>
        public Dictionary<int, int> mEffectDecoRecords = new Dictionary<int, int>();

        /// <summary>
        /// Static scratch list shared by all sprites; UpdateBuffEffects fills it and clears it
        /// after each use.
        /// </summary>
        public static List<int> TempIntKeyRemoveList = new List<int>();

        #region 跟随特效相关接口
        public ZalbeRia.GameObject mFollowEffectObject = null;

        public ZalbeRia.GameObject FollowEffectObject
        {
            get
            {
                // The object is created lazily at the root's current position, so RootTrans must
                // be non-null on first access. It is reactivated on every read.
                if (!mFollowEffectObject)
                {
                    mFollowEffectObject = new ZalbeRia.GameObject(false);
                    mFollowEffectObject.cachedTransform.position = this.RootTrans.position;
                    mFollowEffectObject.cachedTransform.localRotation = Quaternion.identity;
                }
                mFollowEffectObject.SetActive(true);
                return mFollowEffectObject;
            }
        }
        #endregion

        public void AddEffect(Int32 decoID)
        {
            GameLogic.DecorationVO vo = GameLogic.ConfigVO<GameLogic.DecorationVO>.Instance.GetData(decoID);
            if (vo == null)
                return;

            // The expiry is always recorded, even if nothing plays. For example, a Duration of 2.5
            // seconds gives now plus 2500 ms.
            mEffectDecoRecords[decoID] = ZalbeRia.Time.milliseconds + (Int32)(vo.EffectData.Duration * 1000.0f);
            // Invisible sprites only record the effect; RestoreEffects can start it later.
            if (this.Visible == false)
                return;

            ParticlePlayer player;
            if (mEffectPlayers.TryGetValue(decoID, out player))
            {
                // A still-active player for the same decoration has its end time extended instead
                // of a second player being started.
                if (ParticleEffectManager.IsPlayerActive(player.ID))
                {
                    GameLogic.DecorationVO tempVO = GameLogic.ConfigVO<GameLogic.DecorationVO>.Instance.GetData(decoID);
                    if (tempVO != null)
                        player.UpdateEndTime(tempVO.EffectData);
                    return;
                }
                // An inactive player is dropped and, for Other sprites, its budget slot is
                // returned before a replacement is considered.
                mEffectPlayers.Remove(decoID);
                if (this.SpriteType == GSpriteTypes.Other)
                    GameScene.VisibleOtherRoleEffectCount--;
                player = null;
            }

            //限制其他人显示特效数量
            if (this.SpriteType == GSpriteTypes.Other)
            {
                // When the shared budget is full, the new effect is not played but its expiry
                // record remains.
                if (GameScene.VisibleOtherRoleEffectCount >= QualityManager.MaxEffectCount)
                    return;
                else
                    GameScene.VisibleOtherRoleEffectCount++;
            }

            //播放新特效
            player = ParticleEffectManager.PlayParticleEffect(vo.EffectData, this, null, Rotation, ZalbeRia.Vector2.zero, false);
            mEffectPlayers.Add(decoID, player);
        }

        public void RemoveEffect(Int32 decoID)
        {
            // The record is removed even when no player exists, so RestoreEffects will not bring
            // the effect back.
            mEffectDecoRecords.Remove(decoID);

            ParticlePlayer player;
            if (!mEffectPlayers.TryGetValue(decoID, out player))
                return;

            //限制其他人显示特效数量
            if (this.SpriteType == GSpriteTypes.Other)
            {
                GameScene.VisibleOtherRoleEffectCount--;
                GameScene.NeedUpdateEffectVisibilities = true;
            }

            // Budget slots are returned only for effects that had a live player.
            ParticleEffectManager.StopParticleEffect(player.ID);
            mEffectPlayers.Remove(decoID);
        }

        /// <summary>
        /// 清除所有特效
        /// </summary>
        public void ClearAllEffect(Boolean isRemain = false)
        {
            // The whole count is subtracted from the budget at once for Other sprites. Expiry
            // records are left intact so RestoreEffects can replay them.
            Int32 count = mEffectPlayers.Count;
            if (count > 0)
            {
                //限制其他人显示特效数量
                if (this.SpriteType == GSpriteTypes.Other)
                {
                    GameScene.VisibleOtherRoleEffectCount -= count;
                    GameScene.NeedUpdateEffectVisibilities = true;
                }

                var etor = mEffectPlayers.GetEnumerator();
                while (etor.MoveNext())
                {
                    ParticleEffectManager.StopParticleEffect(etor.Current.Value.ID);
                }
                mEffectPlayers.Clear();
            }
        }

        /// <summary>
        /// 重新恢复曾经添加过的特效，比如玩家切换地图时记录，回来后再触发添加
        /// </summary>
        public void RestoreEffects()
        {
            var en = mEffectDecoRecords.GetEnumerator();
            // The budget is checked for every sprite type, but only Other sprites increment it.
            // Expired, already-playing and unconfigured decorations are skipped.
            while (en.MoveNext() && GameScene.VisibleOtherRoleEffectCount < QualityManager.MaxEffectCount)
            {
                //已经过期忽略
                if (ZalbeRia.Time.milliseconds > en.Current.Value)
                    continue;

                //已经包含的忽略
                if (mEffectPlayers.ContainsKey(en.Current.Key))
                    continue;

                GameLogic.DecorationVO vo = GameLogic.ConfigVO<GameLogic.DecorationVO>.Instance.GetData(en.Current.Key);
                if (vo == null)
                    continue;

                if (this.SpriteType == GSpriteTypes.Other)
                    GameScene.VisibleOtherRoleEffectCount++;

                ParticlePlayer player = ParticleEffectManager.PlayParticleEffect(vo.EffectData, this, null, Rotation, ZalbeRia.Vector2.zero, false);
                mEffectPlayers.Add(en.Current.Key, player);
            }
        }

        public void RestoreYaoShiEffects()
        {
            var en = mEffectDecoRecords.GetEnumerator();
            while (en.MoveNext() && GameScene.VisibleOtherRoleEffectCount < QualityManager.MaxEffectCount)
            {
                // Same restore logic as RestoreEffects, but only for decoration ids 82 and 83.
                if (en.Current.Key != 82 && en.Current.Key != 83)
                    continue;
                //已经过期忽略
                if (ZalbeRia.Time.milliseconds > en.Current.Value)
                    continue;

                //已经包含的忽略
                if (mEffectPlayers.ContainsKey(en.Current.Key))
                    continue;

                GameLogic.DecorationVO vo = GameLogic.ConfigVO<GameLogic.DecorationVO>.Instance.GetData(en.Current.Key);
                if (vo == null)
                    continue;

                if (this.SpriteType == GSpriteTypes.Other)
                    GameScene.VisibleOtherRoleEffectCount++;

                ParticlePlayer player = ParticleEffectManager.PlayParticleEffect(vo.EffectData, this, null, Rotation, ZalbeRia.Vector2.zero, false);
                mEffectPlayers.Add(en.Current.Key, player);
            }
        }

        public void UpdateBuffEffects()
        {
            // Expired ids are gathered first because RemoveEffect changes mEffectDecoRecords, and
            // changing a Dictionary while enumerating it throws. An expiry exactly equal to the
            // current time counts as expired.
            var en = mEffectDecoRecords.GetEnumerator();
            while (en.MoveNext())
            {
                if (en.Current.Value <= ZalbeRia.Time.milliseconds)
                {
                    TempIntKeyRemoveList.Add(en.Current.Key);
                }
            }
            if (TempIntKeyRemoveList.Count > 0)
            {
                for (Int32 i = 0; i < TempIntKeyRemoveList.Count; ++i)
                    RemoveEffect(TempIntKeyRemoveList[i]);
                TempIntKeyRemoveList.Clear();
            }
        }

        public void SetEffectShowState(bool bShow)
        {
            if(mEffectPlayers == null || mEffectPlayers.Count == 0)
                return;
            // Shows or hides every live player without stopping it or changing any budget count.
            var etor = mEffectPlayers.GetEnumerator();
            while(etor.MoveNext())
                etor.Current.Value.IsShowEffect(bShow);
        }
        #endregion


        #region 行为
        public virtual void ExternalDeath()
        {
            this.LogNotImplementedError();
        }

        public virtual void UpdateLifeBar()
        {
            this.LogNotImplementedError();
        }
        #endregion

        //////////////////////////////////////////////////////////////////////////
        #region 工具方法
        public void DestroyBody(ZalbeRia.GameObject mModelObj)
        {
            // The model is detached from its parent before it is destroyed.
            mModelObj.cachedTransform.Detach();
            mModelObj.Destroy();
        }

        public void LogNotImplementedError()
        {
            ZalbeRia.Debug.LogError(this.GetType().Name + " not implemented this method", false, true);
        }

        public static ZalbeRia.Quaternion GetQuaternionByDir(int dir)
        {
            ZalbeRia.Vector3 euler = ZalbeRia.Vector3.zero;
            // Maps the 8 directions to a Z rotation in 45-degree steps, with 0 at 90 degrees. Any
            // value outside 0-7 leaves the rotation at zero.
            if (0 == dir)
                euler.z = 90;
            else if (1 == dir)
                euler.z = 135;
            else if (2 == dir)
                euler.z = 180;
            else if (3 == dir)
                euler.z = -135;  //-135
            else if (4 == dir)
                euler.z = -90;  //-90
            else if (5 == dir)
                euler.z = -45; //-45
            else if (6 == dir)
                euler.z = 0;  //0
            else if (7 == dir)
                euler.z = 45;    //45
            return ZalbeRia.Quaternion.Euler(euler);
        }

        public static int Convert360Angle(int dir)
        {
            Int32 rotation = 0;
            // Uses the same table as GetQuaternionByDir but returns the angle itself. For example,
            // dir 3 gives -135, and out-of-range input gives 0.
            if (0 == dir)
                rotation = 90;
            else if (1 == dir)
                rotation = 135;
            else if (2 == dir)
                rotation = 180;
            else if (3 == dir)
                rotation = -135;  //-135
            else if (4 == dir)
                rotation = -90;  //-90
            else if (5 == dir)
                rotation = -45; //-45
            else if (6 == dir)
                rotation = 0;  //0
            else if (7 == dir)
                rotation = 45;    //45

            return rotation;
        }

        public static ZalbeRia.Quaternion GetQuaternionBy360Dir(int dir)
        {
            ZalbeRia.Vector3 euler = ZalbeRia.Vector3.zero;
            euler.z = dir;

            return ZalbeRia.Quaternion.Euler(euler);
        }

        public static int GetYAngle(ZalbeRia.Quaternion rotation)
        {
            // The Z angle is truncated to an int, and negative values are shifted into 0-359.
            int angle = (int)rotation.eulerAngles.z;
            if (angle < 0)
            {
                angle += 360;
            }
            return angle;
        }

        public static Quaternion GetRotaionByAngle(int angle)
        {
            // Angles above 180 are shifted to negative before building the rotation. For example,
            // 270 becomes -90; values up to 180 pass unchanged.
            if (angle > 180)
            {
                angle -= 360;
            }
            return ZalbeRia.Quaternion.Euler(new ZalbeRia.Vector3(0, 0, angle));
        }

        public string GetHitSound()
        {
            // Hit sounds are chosen from the local player's occupation, not from this sprite's.
            // Other, Mercenary and FakeRole sprites use the other-role sound, and all remaining
            // types use the monster sound.
            if (((SpriteType == GSpriteTypes.Other) || SpriteType == GSpriteTypes.Mercenary) || SpriteType == AldaRix.GameCore.GSpriteTypes.FakeRole)
            {
                var hitSoundPath = AldaRix.GameLogic.OccupationParamConfigVO.GetVoByOccEnum(AldaRix.GameFramework.Global.Data.roleData.Occupation).OtherRoleHitSounds;
                if (string.IsNullOrEmpty(hitSoundPath))
                {

                    // When the configured path is null or empty, the static array is indexed by
                    // the local player's occupation value.
                    hitSoundPath = HitSounds3P[AldaRix.GameFramework.Global.Data.roleData.Occupation];
                }
                return hitSoundPath;
            }
            else
            {
                var hitSoundPath = AldaRix.GameLogic.OccupationParamConfigVO.GetVoByOccEnum(AldaRix.GameFramework.Global.Data.roleData.Occupation).MonsterHitSounds;
                if (string.IsNullOrEmpty(hitSoundPath))
                {
                    hitSoundPath = HitSounds[AldaRix.GameFramework.Global.Data.roleData.Occupation];
                }
                return hitSoundPath;
            }
        }
        public static String[] HitSounds;
        public static String[] HitSounds3P;
        #endregion

    }
}
