/*
 * Swaps the leader's normal skill and attaches a companion model to a role sprite for the buff's
 * duration. Begin tells the UI which skill ID to use (Para1) and starts an async load of the model
 * named Para2 plus "_C"; LoadModelComplete places the instance on the ground or water surface and
 * hands it to the role sprite as SkillMonsterObj. End restores the skill, cancels any pending
 * load, and either plays a Disappear clip whose end UpdateSpecialAct waits for before destroying
 * the model, or destroys it at once.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using Server.Data;
    using ZalbeRia;

    public class ReplaceNormalSkillAct : SpecialBuffActBase
    {
        public SpecialBuffActVO buffSpecialActVO;
        public GameObject Obj_Model;
        public ZalbeRia.Animation mAnimator;
        public RoleSpriteBase roleSprite = null;
        /// <summary>
        /// Time in ms after which the model is destroyed; 0 means no Disappear clip is running.
        /// </summary>
        public int EndTime = 0;
        /// <summary>
        /// Handle of the pending async load; non-zero only between LoadModel and LoadModelComplete.
        /// </summary>
        public long mLoadModelID = 0L;

        public ReplaceNormalSkillAct(BuffDataUpdate buff) : base(buff)
        {
            this.buffSpecialActVO = ConfigVO<SpecialBuffActVO>.Instance.GetData(buff.BuffData.BuffID);
        }

        public override void BeginSpecialAct()
        {
            if (this.sprite == null)
            {
                // With no sprite the act is marked done so the module drops it on its next update.
                this.EndAct = true;
                this.FinishAct = true;
            }
            else
            {
                this.EndTime = 0;
                this.FinishAct = false;
                this.EndAct = false;
                if (this.sprite.SpriteType == GSpriteTypes.Leader)
                {
                    // Only the player's leader gets the UI event; other sprites only get the
                    // model.
                    UIEventCenter.Instance.Execute(EventType.UpdateNormalSkill, new object[] { this.buffSpecialActVO.Para1.SafeConvertToInt32() });
                }
                // The model is only loaded for role sprites; for other sprite types roleSprite
                // stays null.
                this.roleSprite = this.sprite as RoleSpriteBase;
                if (this.roleSprite != null)
                {
                    this.LoadModel();
                }
            }
        }

        public override void EndSpecialAct(bool isForceRemove)
        {
            if (this.sprite != null)
            {
                if (this.sprite.SpriteType == GSpriteTypes.Leader)
                {
                    UIEventCenter.Instance.Execute(EventType.UpdateNormalSkill, null);
                }
                if (this.mLoadModelID > 0L)
                {
                    AssetManager.StopLoadAsset(this.mLoadModelID);
                }
                // A normal removal with an animator lets the model play Disappear; e.g. a 1.5 s
                // clip started at 20000 ms gives EndTime 21500, and UpdateSpecialAct destroys the
                // model after that. A forced removal, or no animator, destroys it right away.
                if (!isForceRemove && (this.mAnimator != null))
                {
                    this.EndTime = Time.milliseconds + ((int) (this.mAnimator.Play("Disappear", WrapMode.Once, false) * 1000f));
                }
                else if (this.Obj_Model != null)
                {
                    if (this.roleSprite != null)
                    {
                        this.roleSprite.SkillMonsterObj = null;
                        this.roleSprite.SkillMonsterAnimation = null;
                    }
                    this.Obj_Model.Destroy();
                    this.Obj_Model = null;
                    this.mAnimator = null;
                }
            }
        }

        public override void RefreshSpecialAct()
        {
        }

        public void LoadModel()
        {
            // The last argument is 10 for the leader and 5 for other roles.
            this.mLoadModelID = AssetManager.LoadAssetAsync(this.buffSpecialActVO.Para2 + "_C", new AsyncLoadCompleteEvent(this.LoadModelComplete), (this.roleSprite.SpriteType == GSpriteTypes.Leader) ? 10 : 5);
        }

        public void LoadModelComplete(bool success)
        {
            // Cleared first so EndSpecialAct no longer tries to cancel a load that has finished.
            this.mLoadModelID = 0L;
            if (success)
            {
                this.Obj_Model = GameObject.InstantiatePrefab(this.buffSpecialActVO.Para2 + "_C", false);
                if (this.Obj_Model != null)
                {
                    // Any model already attached to the role is destroyed so the role holds one
                    // companion model at a time.
                    if (this.roleSprite.SkillMonsterObj != null)
                    {
                        this.roleSprite.SkillMonsterObj.Destroy();
                        this.roleSprite.SkillMonsterObj = null;
                        this.roleSprite.SkillMonsterAnimation = null;
                    }
                    this.roleSprite.SkillMonsterObj = this.Obj_Model;
                    // Starts from the role's coordinate with X negated, then snaps the height to
                    // the water surface or to the ground of the role's stand layer.
                    Vector3 waterSurfacePos = new Vector3(-this.roleSprite.Coordinate.X, this.roleSprite.Coordinate.Y, 0f);
                    if (this.roleSprite.IsInWaterRegion)
                    {
                        TM3DUtility.GetWaterSurfacePos(ref waterSurfacePos);
                    }
                    else
                    {
                        TM3DUtility.GetGroundPos(ref waterSurfacePos, this.roleSprite.StandLayer);
                    }
                    this.Obj_Model.cachedTransform.position = waterSurfacePos;
                    this.Obj_Model.cachedTransform.rotation = this.roleSprite.Rotation;
                    this.mAnimator = this.Obj_Model.GetComponent<ZalbeRia.Animation>();
                    this.roleSprite.SkillMonsterAnimation = this.mAnimator;
                    if (this.mAnimator)
                    {
                        // Matches the model's clip to the role: Run while moving or about to move,
                        // otherwise Birth followed by a looping Stand.
                        if (this.roleSprite.IsMoving || this.roleSprite.RoleAction.Vars.TryMove)
                        {
                            this.mAnimator.Play("Run", WrapMode.Loop, false);
                        }
                        else
                        {
                            this.mAnimator.PlaySequence("Birth", "Stand", WrapMode.Loop);
                        }
                    }
                    // The model is shown only while the role is guarding.
                    this.Obj_Model.SetActive(this.roleSprite.IsGuarding);
                }
            }
        }

        public override bool UpdateSpecialAct()
        {
            // Once the Disappear clip's end time has passed, the model is detached from the role
            // and destroyed, and the act is marked finished.
            if ((this.EndTime > 0) && (Time.milliseconds > this.EndTime))
            {
                if (this.roleSprite != null)
                {
                    this.roleSprite.SkillMonsterObj = null;
                    this.roleSprite.SkillMonsterAnimation = null;
                }
                if (this.Obj_Model)
                {
                    this.Obj_Model.Destroy();
                    this.Obj_Model = null;
                    this.mAnimator = null;
                }
                this.FinishAct = true;
                this.EndAct = true;
            }
            if (this.sprite == null)
            {
                return true;
            }
            return this.EndAct;
        }
    }
}
