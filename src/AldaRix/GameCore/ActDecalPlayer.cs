/*
 * Shows a ground warning decal for a skill's scan area and keeps it in place for the effect's
 * lifetime. OnStart reads the scan shape, offset, rotation and target mode from the skill action
 * row when ActionId is set, and from the skill row otherwise. It then starts an async load of the
 * decal prefab, plus a material for known shapes. The load callback creates the object, places and
 * aims it, and SetMaterial sizes it from the scan parameters. InternalUpdate follows the caster or
 * target, blends the colour and drives the Percent parameter until the group time passes mEndTime.
 * StartGM and UpdateGM run the same path without OnInit, using a given target position.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using AldaRix.UI;
using ZalbeRia;
namespace AldaRix.GameCore
{
    /// <summary>
    /// The decal object and mesh exist only after the load callback, so until then InternalUpdate
    /// returns at its null check.
    /// </summary>
    public class ActDecalPlayer : ActEffectPlayerBase
    {
        public GSprite mSprite;
        public int SkillId = 0;
        /// <summary>
        /// Extra rotation in hundredths of the configured angle, so 45.5 is stored as 4550 and
        /// turned back into 45.5 by SetMaterial.
        /// </summary>
        private int offsetRotate = 0;
        /// <summary>
        /// Where the decal sits and whether it follows. It is None until OnStart fills it from the
        /// action row, falling back to the skill row.
        /// </summary>
        private ETargetPos mETargetPos = ETargetPos.None;
        /// <summary>
        /// Stays Error until OnStart sets it. Shapes that GetMaterialPath does not handle get no
        /// override material and no sizing.
        /// </summary>
        private ScanType mScanType = ScanType.Error;
        /// <summary>
        /// Set only by StartGM. It switches placement to the given sprite and TargetPos and turns
        /// off the per-frame Percent update.
        /// </summary>
        private bool mIsGM = false;

        public int GMEndTime = 0;


        private float mStartTime;
        private float mEndTime;
        /// <summary>
        /// Starts true. The load callback clears it when a sprite exists and sets it again only for
        /// target modes that follow.
        /// </summary>
        private bool mIsMove = true;
        /// <summary>
        /// Copied from config. When true, InternalUpdate does not write Percent.
        /// </summary>
        private bool mIsTimer = false;
        private ZalbeRia.GameObject mGameObject;
        private StaticMeshComponent Mesh;

        private DecalEffectVO ConfigData;
        /// <summary>
        /// Time.milliseconds at which the colour blend from color to color2 ends.
        /// </summary>
        private float endColorLerpTime = 0;
        /// <summary>
        /// Time.milliseconds after which a LockTarget decal stops tracking its target. A value of 0
        /// means it follows for its whole life.
        /// </summary>
        private float stopFollowTime = 0;
        private Point offsetPos;
        private Vector3 TargetPos;

        private ZalbeRia.Color curColor;
        private long mLoadingHandler = 0; //异步加载接口句柄,0表示没有加载

        /// <summary>
        /// Fills the fields OnInit would take from the group player and calls OnStart directly, so
        /// the later GM steps use sprite and targetPos instead.
        /// </summary>
        public void StartGM(int skillId, GSprite sprite, Vector3 targetPos, DecalEffectVO data)
        {
            mIsGM = true;
            SkillId = skillId;
            mSprite = sprite;
            TargetPos = targetPos;
            ConfigData = data;
                OnStart();
        }

        /// <summary>
        /// Runs one frame of InternalUpdate. Its timeout check needs mGroupPlayer, so with none set
        /// the decal stays until Release is called.
        /// </summary>
        public void UpdateGM()
        {
            InternalUpdate();
        }


        /// <summary>
        /// Takes the skill id and caster from the group player. OnStart recomputes the start and
        /// end times from ConfigData.
        /// </summary>
        public override void OnInit()
        {
            ConfigData = mData as DecalEffectVO;
            SkillId = mGroupPlayer.mSkillID;
            mSprite = mGroupPlayer.mInvoker;
            StartTime = ConfigData.StartTime;
            mEndTime = ConfigData.StartTime + ConfigData.Duration;
        }

        protected override void OnStart()
        {
            // A non-positive skill id ends the effect before any load starts.
            if (SkillId <= 0)
            {
                mFinished = true;
                return;
            }
            mStartTime = ConfigData.StartTime;
            mEndTime = ConfigData.StartTime + ConfigData.Duration;
            mIsTimer = ConfigData.IsTimer;
            curColor = ConfigData.color;
            // The blend deadline counts from now in milliseconds. With a colorLerpTime of 0, no
            // blend runs.
            endColorLerpTime = Time.milliseconds +ConfigData.colorLerpTime;
            var Magic = MagicInfoVO.GetMagicInfoVO(SkillId);
            // A positive ActionId reads the scan setup from the action row, and a missing row ends
            // the effect.
            if (ConfigData.ActionId > 0)
            {
                var actionVO = SkillActionsVO.GetSkillActionByActionID(ConfigData.ActionId);
                if (actionVO == null)
                {
                    mFinished = true;
                    return;
                }
                // A positive lock time stops target tracking that many milliseconds from now.
                if (actionVO.LockTargetPosTime > 0)
                {
                    stopFollowTime = Time.milliseconds + actionVO.LockTargetPosTime;
                }
                else
                {
                    stopFollowTime = 0;
                }
                offsetPos = actionVO.ScanOffSet;
                // Scaled by 100 and truncated, so a ScanRot of 30.25 becomes 3025.
                offsetRotate = (int)(actionVO.ScanRot * 100);
                mETargetPos = (ETargetPos)actionVO.TargetPos;
                mScanType = actionVO.scanType;
                if (mETargetPos == ETargetPos.None) //技能action表targetpos没有配置，用技能表
                    mETargetPos = Magic.ETargetPos;
            }
            else
            {
                if (Magic == null)
                {
                    mFinished = true;
                    return;
                }
                offsetPos = Magic.GetScanOffSet;
                offsetRotate = Magic.ScanRot * 100;
                mETargetPos = Magic.ETargetPos;
                mScanType = Magic.GetScanType;
            }

            // The material path doubles as the check for a known shape. With one, both assets load
            // together and OnDecalAssetListLoaded is called. With null, only the prefab loads.
            string FillType = GetMaterialPath(mScanType,ConfigData.FillType);
            if(FillType != null)
                mLoadingHandler = AssetManager.LoadAssetListAsync(new string[] { ConfigData.AssetName, FillType }, OnDecalAssetListLoaded, 500);
            else
                mLoadingHandler = AssetManager.LoadAssetAsync(ConfigData.AssetName, OnDecalAssetLoaded, 500);

        }

        private void OnDecalAssetListLoaded(byte[] results)
        {
            // Only the first result, for the decal prefab, decides whether setup goes on.
            if (results[0] == 1)
            {
                OnDecalAssetLoaded(true);
            }
        }

        private void OnDecalAssetLoaded(bool success)
        {
            // On failure no object is created, so InternalUpdate returns early each frame until
            // the time runs out.
            if (!success)
                return;
            mGameObject = GameObject.InstantiatePrefab(ConfigData.AssetName, false);
            Mesh = mGameObject.GetComponent<StaticMeshComponent>();
            Mesh.SetMaterialColor("Color", ConfigData.color);

            var Magic = MagicInfoVO.GetMagicInfoVO(SkillId);
            // Scan parameters come from the same source OnStart used: the action row when ActionId
            // is set, else the skill row.
            int[] ScanPara = null;
            if (ConfigData.ActionId > 0)
            {
                var actionVO = SkillActionsVO.GetSkillActionByActionID(ConfigData.ActionId);
                ScanPara = actionVO.ScanPara;
            }
            else
            {
                ScanPara = Magic.ScanPara;
            }

            if (mSprite != null)
            {
                // With a caster, the decal is placed once here. mIsMove is set again below only
                // for modes that follow.
                mIsMove = false;
                if (mIsGM)
                {
                    mGameObject.cachedTransform.position = mSprite.RootTrans.position;
                }
                else
                {
                    // For skill target mode 7, the decal is dropped onto the ground under the
                    // group's target position on the caster's stand layer. Otherwise it starts at
                    // the caster's recorded position.
                    if (Magic.TargetPos == 7)//地面散布
                    {
                        Vector3 pos = mGroupPlayer.mTargetPos;
                        TM3DUtility.GetGroundPos(ref pos, mSprite.StandLayer);
                        mGameObject.cachedTransform.position = pos;
                    }
                    else
                    {
                        mGameObject.cachedTransform.position = mGroupPlayer.mSelfPos;
                    }
                }
                Vector3 dir = Vector3.zero;
                if (mIsGM)
                    dir = TargetPos - mSprite.RootTrans.position;
                else
                    dir = mGroupPlayer.mTargetPos - mGroupPlayer.mSelfPos;
                // Zeroing z drops the height difference, so the facing points along the ground.
                dir.z = 0;
                mGameObject.cachedTransform.rotation = Quaternion.LookRotation(dir);
            }

            if (mIsGM)
            {
                // GM decals start with Percent at 0 and are not advanced, since the per-frame
                // Percent update skips GM mode.
                Mesh.SetMaterialFloat("Percent", 0);
                Mesh.localPosition += new Vector3(0, 0, ConfigData.High);
                mIsMove = false;
                switch (mETargetPos)
                {
                    // Buble and Sphere modes follow the sprite each frame. Every other mode snaps
                    // once to the sprite, or to TargetPos when there is none.
                    case ETargetPos.Buble:
                    case ETargetPos.Sphere:
                        {
                            mIsMove = true;
                        }
                        break;
                    default:
                        if (mSprite != null && mSprite.RootTrans != null)
                        {
                            mGameObject.cachedTransform.position = mSprite.RootTrans.position;
                            mGameObject.cachedTransform.rotation = mSprite.RootTrans.rotation;
                        }
                        else
                        {
                            mGameObject.cachedTransform.position = TargetPos;
                        }

                        break;
                }
            }
            else
            {
                switch (mETargetPos)
                {
                    // SelfCurrentPos keeps the decal on the caster each frame.
                    case ETargetPos.SelfCurrentPos:
                        {
                            mIsMove = true;
                        }
                        break;

                    // LockTarget and Mouse both start on the current target, facing from the
                    // caster toward it, and only LockTarget keeps tracking it. With no target, the
                    // decal stays where it was placed above.
                    case ETargetPos.LockTarget:
                    case ETargetPos.Mouse:
                        if (mGroupPlayer.mTarget != null)
                        {
                            Vector3 targetPos = mGroupPlayer.mTarget.RootTrans.position;
                            mGameObject.cachedTransform.position = targetPos;
                            Vector3 dir2 = targetPos - mGroupPlayer.mInvoker.RootTrans.position;
                            dir2.z = 0;
                            mGameObject.cachedTransform.rotation = Quaternion.LookRotation(dir2);
                            if (mETargetPos == ETargetPos.LockTarget)
                                mIsMove = true;
                        }
                        break;
                }
            }
            // Sizing runs after placement. SetMaterial works only on the mesh's local transform,
            // so the object position set above is unaffected.
            SetMaterial(mScanType, ScanPara,ConfigData.FillType);
        }

        /// <summary>
        /// Applies the override material, then scales and positions the mesh from scanPara per
        /// shape. Radius-like sizes are divided by 50 and rectangle sides by 100. Too few
        /// parameters return early, which also skips invert, offset and rotation.
        /// </summary>
        public void SetMaterial(ScanType scanType,int[] scanPara, int FillType)
        {
            // Uses the configured height if positive, else keeps the mesh's current local height.
            float initialHeight = ConfigData.High > 0 ? ConfigData.High : Mesh.localPosition.z;
            string materialPathStr = GetMaterialPath(scanType, FillType);
            if (materialPathStr != null)
                Mesh.SetOverrideMaterial(materialPathStr);

            if (scanType == ScanType.FRONT_SECTOR|| scanType == ScanType.SCAN_SQUARE2)
            {
                if (scanPara.Length < 2)
                    return;
                // Sizes are divided as floats, so 120/50 scales to 2.4. The sector angle maps to
                // Range as degrees * pi/360, so 90 gives about 0.785.
                Mesh.SetMaterialFloat("Range", scanPara[0] * 3.14f / 360f);
                Mesh.localScale = new Vector3(scanPara[1] / 50f, scanPara[1] / 50f, 1);
                Mesh.localPosition = new Vector3(0, 0, initialHeight);
            } else if (scanType == ScanType.SCAN_SQUARE)
            {
                if (scanPara.Length < 2)
                    return;
                // Width comes from the second value and length from the first. For example, 300
                // and 100 give a scale of (1, 3) and a forward shift of 150.
                Mesh.localScale = new Vector3(scanPara[1] / 100f, scanPara[0] / 100f, 1);
                Mesh.localPosition = new Vector3(scanPara[0] / 2, 0, initialHeight);

            }
            else if (scanType == ScanType.ROUNDSCAN)
            {
                if (scanPara.Length < 1)
                    return;
                // A value of 150 gives a scale of 3 on both axes.
                Mesh.localScale = new Vector3(scanPara[0] / 50f, scanPara[0] / 50f, 1);
                Mesh.localPosition = new Vector3(0, 0, initialHeight);
            }
            else if (scanType == ScanType.FROUNT_ROUND)
            {
                if (scanPara.Length < 2)
                    return;
                // The second value sizes the circle and the first pushes it forward. For example,
                // 100 and 50 give a scale of 1 and an offset of 100.
                Mesh.localScale = new Vector3(scanPara[1] / 50f, scanPara[1] / 50f, 1);
                Mesh.localPosition = new Vector3(scanPara[0], 0, initialHeight);
            }
            else if (scanType == ScanType.SCAN_ANNULUS)
            {
                if (scanPara.Length < 2)
                    return;
                // The outer size comes from the first value, and Range is half the second over the
                // first. For example, 200 and 100 give a scale of 4 and a Range of 0.25.
                Mesh.localScale = new Vector3(scanPara[0] / 50f, scanPara[0] / 50f, 1);
                Mesh.SetMaterialFloat("Range", scanPara[1] *0.5f / scanPara[0]);
                Mesh.localPosition = new Vector3(0, 0, initialHeight);
            }

            // FillType 2 sets Invert, and other values leave the material's own setting.
            if (FillType == 2)
                Mesh.SetMaterialFloat("Invert", 1);

            // The scan offset is added on the ground plane after sizing.
            if (offsetPos.X != 0 || offsetPos.Y != 0)
            {
                Mesh.localPosition += new Vector3(offsetPos.X, offsetPos.Y, 0);
            }

            // Rotates the mesh's ground-plane position about the up axis by the offset angle and
            // restores the base height. It also adds the same angle to the mesh's own z rotation,
            // so shape and position turn together.
            if (offsetRotate != 0)
            {
                Quaternion rot = Quaternion.identity;
                Quaternion.AngleAxis(ref rot, offsetRotate / 100f, Vector3.up);
                Vector3 lahp = Mesh.localPosition;
                lahp.z = 0;
                Mesh.localPosition = rot * (Vector3.Distance(lahp, Vector2.zero) * lahp.normalized) + new Vector3(0, 0, initialHeight);
                Vector3 lea = Mesh.localEulerAngles;
                lea.z += offsetRotate / 100f;
                Mesh.localEulerAngles = lea;
            }

        }

        /// <summary>
        /// Picks the _f material set when there is no caster, the caster is the local leader, or
        /// the caster is not opposed to the leader, and the other set otherwise. fillType 1 selects
        /// the plain rectangle or ring, and any other value the Exp one. Returns null for shapes
        /// with no material here.
        /// </summary>
        public string GetMaterialPath(ScanType scanType, int fillType)
        {
            LeaderSprite localLeader = AldaRix.GameFramework.GameInstance.Game.GameScene.Leader;
            if (mSprite == null || mSprite.RoleID == localLeader.RoleID || !AldaRix.GameFramework.Global.IsOpposition(localLeader, mSprite, false))
            {
                switch (scanType)
                {
                    case ScanType.FRONT_SECTOR:
                    case ScanType.SCAN_SQUARE2:
                        return "/Game/Prefabs/BossWarning/MI_Warn_Arc_f.MI_Warn_Arc_f";
                    case ScanType.SCAN_SQUARE:
                        return fillType == 1 ? "/Game/Prefabs/BossWarning/MI_Warn_Rect_f.MI_Warn_Rect_f" : "/Game/Prefabs/BossWarning/MI_Warn_RectExp_f.MI_Warn_RectExp_f";
                    case ScanType.ROUNDSCAN:
                        return "/Game/Prefabs/BossWarning/MI_Warn_Circle_f.MI_Warn_Circle_f";
                    case ScanType.FROUNT_ROUND:
                        return "/Game/Prefabs/BossWarning/MI_Warn_Circle_f.MI_Warn_Circle_f";
                    case ScanType.SCAN_ANNULUS:
                        return fillType == 1 ? "/Game/Prefabs/BossWarning/MI_Warn_Ring_f.MI_Warn_Ring_f" : "/Game/Prefabs/BossWarning/MI_Warn_RingExp_f.MI_Warn_RingExp_f";
                }
            }
            else
            {
                switch (scanType)
                {
                    case ScanType.FRONT_SECTOR:
                    case ScanType.SCAN_SQUARE2:
                        return "/Game/Prefabs/BossWarning/MI_Warn_Arc.MI_Warn_Arc";
                    case ScanType.SCAN_SQUARE:
                        return fillType == 1 ? "/Game/Prefabs/BossWarning/MI_Warn_Rect.MI_Warn_Rect" : "/Game/Prefabs/BossWarning/MI_Warn_RectExp.MI_Warn_RectExp";
                    case ScanType.ROUNDSCAN:
                        return "/Game/Prefabs/BossWarning/MI_Warn_Circle.MI_Warn_Circle";
                    case ScanType.FROUNT_ROUND:
                        return "/Game/Prefabs/BossWarning/MI_Warn_Circle.MI_Warn_Circle";
                    case ScanType.SCAN_ANNULUS:
                        return fillType == 1 ? "/Game/Prefabs/BossWarning/MI_Warn_Ring.MI_Warn_Ring" : "/Game/Prefabs/BossWarning/MI_Warn_RingExp.MI_Warn_RingExp";
                }
            }
            return null;
        }

        /// <summary>
        /// Cancels a pending load and destroys any decal already created.
        /// </summary>
        public override void OnStop()
        {
            if (mLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0;
            }
            if (mGameObject != null)
            {
                mGameObject.Destroy();
            }
        }

        public override void InternalUpdate()
        {
            // The effect ends once the group time passes mEndTime, and Release removes the object
            // first.
            if (mGroupPlayer != null && mGroupPlayer.mTime >mEndTime)
            {
                Release();
                mFinished = true;
            }
            else
            {
                if (mGameObject == null)
                    return;
                // Any follow mode except LockTarget copies the caster's position, and GM also
                // copies its rotation.
                if (mSprite != null && mSprite.RootTrans != null && mIsMove && mETargetPos != ETargetPos.LockTarget)
                {
                    mGameObject.cachedTransform.position = mSprite.RootTrans.position;
                    if (mIsGM)
                        mGameObject.cachedTransform.rotation = mSprite.RootTrans.rotation;
                }
                
                //在规定时间内渐变，然后玩家看不出来
                if (Time.milliseconds <= endColorLerpTime && ConfigData.colorLerpTime >0)
                {
                    // With a 1000 ms blend, 250 ms in leaves 750 ms, so process is 1 - 0.75 =
                    // 0.25.
                    float process = 1-(endColorLerpTime - Time.milliseconds) / ConfigData.colorLerpTime;
                    curColor = ZalbeRia.Color.Lerp(ConfigData.color,ConfigData.color2, process);
                    Mesh.SetMaterialColor("Color", curColor);
                }
                // 表现跟随
                if (mIsMove)
                {
                    if (mETargetPos == ETargetPos.SelfCurrentPos)
                    {
                        mGameObject.cachedTransform.position = mSprite.RootTrans.position;
                    }
                    else if (mETargetPos == ETargetPos.LockTarget && mGroupPlayer.mTarget != null && (stopFollowTime == 0 || (stopFollowTime > 0 && stopFollowTime >= Time.milliseconds)))
                    {
                        Vector3 targetPos = mGroupPlayer.mTarget.RootTrans.position;
                        mGameObject.cachedTransform.position = targetPos;
                        Vector3 dir = targetPos - mGroupPlayer.mInvoker.RootTrans.position;
                        dir.z = 0;
                        mGameObject.cachedTransform.rotation = Quaternion.LookRotation(dir);
                    }
                }

                //不是GM模式
                if (!mIsGM && Mesh!=null)
                {
                    //材质参数
                    if (!mIsTimer)
                    {
                            // Percent is elapsed group time over Duration. For example, start 0.5,
                            // duration 2 and time 1.5 give 0.5.
                            Mesh.SetMaterialFloat("Percent", (mGroupPlayer.mTime-mStartTime)/mData.Duration );
                    }
                }
            }
        }
       
        
        /// <summary>
        /// Same cleanup as OnStop. It also clears the reference so later updates return early.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mLoadingHandler !=0)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0;
            }
            if (mGameObject != null)
            {
                mGameObject.Destroy();
                mGameObject = null;
            }
        }

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        public override void SetTime(float t)
        {
        }
    }
}
