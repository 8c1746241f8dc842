/*
 * Drives footstep decals, particles and sounds for role sprites. A singleton manager gives each
 * role ID one FootStepDecalPlayer, reusing idle players from a pool. It ticks all its players each
 * frame and returns a player to the pool when its role is deactivated. Each player samples a foot
 * bone or horse socket on a timer and raycasts down to find the surface type. It then spawns a
 * cached FootDecalObj showing either a fashion effect or a decal, particle and sound chosen by
 * surface, and that object expires after a set time. Two extra players serve previews: one follows
 * a preview model's animation, and one takes over the leader's footsteps during a photo preview.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameData;

namespace AldaRix.GameCore
{
    public class LeaderFootManager
    {
        /// <summary>
        /// Caps how many players may be active for non-leader sprites. The cap used is the smaller
        /// of this and QualityManager.MaxVisiblePlayer: MaxVisiblePlayer 3 gives 3, and
        /// MaxVisiblePlayer 8 gives 5.
        /// </summary>
        int MAX_FOOT_DECAL_PLAYER = 5;

        /// <summary>
        /// Idle players, reused from the front before a new one is constructed. They are still
        /// ticked in Update, so decals spawned before they were returned can expire.
        /// </summary>
        List<FootStepDecalPlayer> mFootStepDecalPlayerPool = new List<FootStepDecalPlayer>();
        /// <summary>
        /// Players in use, keyed by role ID, with at most one entry per role; the leader's entry
        /// counts toward the cap too.
        /// </summary>
        Dictionary<long, FootStepDecalPlayer> mActiveFootStepDecalPlayers = new Dictionary<long, FootStepDecalPlayer>();
        /// <summary>
        /// Drives the fashion preview model; it is ticked through PreviewUpdate instead of Update.
        /// </summary>
        FootStepDecalPlayer mPreviewPlayer = new FootStepDecalPlayer();
        /// <summary>
        /// Non-null only between PreviewFootDecalForPhoto and ExitPreviewFootDecalForPhoto. While
        /// it is set, the leader's activate and deactivate calls go to it instead of the
        /// dictionary.
        /// </summary>
        FootStepDecalPlayer mPreviewForPhoto = null;

        public static LeaderFootManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Created once at type initialization; Instance returns this same field.
        /// </summary>
        public static LeaderFootManager instance = new LeaderFootManager();

        /// <summary>
        /// Active players spawn new steps and expire old ones, while deactivated pooled players
        /// only expire leftovers, because their own Update returns once mActive is false. Expiry
        /// happens only here, so without regular calls decals stay visible.
        /// </summary>
        public void Update()
        {
            var itor = mActiveFootStepDecalPlayers.GetEnumerator();
            while (itor.MoveNext())
            {
                if (itor.Current.Value != null)
                {
                    itor.Current.Value.Update();
                }
            }
            for (int i = 0; i < mFootStepDecalPlayerPool.Count; i++)
            {
                mFootStepDecalPlayerPool[i].Update();
            }
            if (mPreviewPlayer != null)
            {
                mPreviewPlayer.PreviewUpdate();
            }

            if (mPreviewForPhoto != null)
            {
                mPreviewForPhoto.Update();
            }
        }

        /// <summary>
        /// interval is in seconds and is passed on in milliseconds, so 0.5 becomes 500. Nothing
        /// happens at all when detail mode is below 1.
        /// </summary>
        public void SetFootStepDecalActive(RoleSpriteBase sprite, bool active, float interval = 0, bool IsOnHorse = false, bool Sound = true)
        {
            if (QualityManager.RVarDetailMode.Value < 1) return;

            //只有玩家本身需要上个踩坑的时装特效
            if (sprite.SpriteType != GSpriteTypes.Leader && ((active && mActiveFootStepDecalPlayers.Count >= (QualityManager.MaxVisiblePlayer > MAX_FOOT_DECAL_PLAYER ? MAX_FOOT_DECAL_PLAYER : QualityManager.MaxVisiblePlayer)) || LeaderDataHelper.GetFootEffectFashionVO(sprite.CurRoleData) == null))
            {
                // Non-leader sprites stop here when no fashion foot effect is found for them, or
                // when activating while the dictionary already holds the capped number of players.
                return;
            }
            // During the photo preview the leader's player is driven directly, always with sound
            // on, and the dictionary is not touched.
            if (sprite.SpriteType == GSpriteTypes.Leader && mPreviewForPhoto != null)
            {
                if (active)
                    mPreviewForPhoto.ActiveFootStep(sprite, (int)(interval * 1000f), IsOnHorse, true);
                else
                    mPreviewForPhoto.Deactive();
                return;
            }
            //骑乘类型判断
            if (IsOnHorse)
            {
                var horseVO = ConfigVO<RideRegisterVO>.Instance.GetData(sprite.HorseID);
                // Mounted footsteps apply only to rides whose config Type is 1; a missing ride
                // config also returns here, for activation and deactivation alike.
                if (horseVO == null || horseVO.Type != 1)
                {
                    return;
                }
            }
            if (active)
            {
                // A repeat activation for a role keeps its existing player and just re-initializes
                // it below.
                if (!mActiveFootStepDecalPlayers.ContainsKey(sprite.RoleID))
                {
                    if (mFootStepDecalPlayerPool.Count > 0)
                    {
                        mActiveFootStepDecalPlayers.Add(sprite.RoleID, mFootStepDecalPlayerPool[0]);
                        mFootStepDecalPlayerPool.RemoveAt(0);
                    }
                    else
                    {
                        mActiveFootStepDecalPlayers.Add(sprite.RoleID, new FootStepDecalPlayer());
                    }
                }
                mActiveFootStepDecalPlayers[sprite.RoleID].ActiveFootStep(sprite, (int)(interval * 1000f), IsOnHorse, Sound);
            }
            else
            {
                if (mActiveFootStepDecalPlayers.ContainsKey(sprite.RoleID))
                {
                    // The player goes back to the pool still holding its spawned decals; they fade
                    // out through the pooled Update loop.
                    mFootStepDecalPlayerPool.Add(mActiveFootStepDecalPlayers[sprite.RoleID]);

                    mActiveFootStepDecalPlayers[sprite.RoleID].Deactive();

                    mActiveFootStepDecalPlayers.Remove(sprite.RoleID);
                }
            }
        }

        /// <summary>
        /// Every active player is deactivated and pooled first, so the pool loop below reaches all
        /// of them. Each player's decal objects are then destroyed, while the players themselves
        /// are kept for reuse.
        /// </summary>
        public void ClearObj()
        {
            var itor = mActiveFootStepDecalPlayers.GetEnumerator();
            while (itor.MoveNext())
            {
                if (itor.Current.Value != null)
                {
                    itor.Current.Value.Deactive();
                    mFootStepDecalPlayerPool.Add(itor.Current.Value);
                }
            }
            mActiveFootStepDecalPlayers.Clear();
            for (int i = 0; i < mFootStepDecalPlayerPool.Count; i++)
            {
                mFootStepDecalPlayerPool[i].ClearObj();
            }
            if (mPreviewPlayer != null)
                mPreviewPlayer.ClearObj();
            if (mPreviewForPhoto != null)
                mPreviewForPhoto.ClearObj();
        }

        public void PreviewFashionFootDecal(GameObject previewSprite, Fashion3DVO VO, bool bShow, SceneCapture2D SceneCapture2DComponent = null)
        {
            // bShow toggles spawning, and a null VO resets the preview animation speed; the player
            // is ticked by PreviewUpdate.
            mPreviewPlayer.PreviewFashionFootStep(previewSprite, VO, bShow, SceneCapture2DComponent);
        }

        public void PreviewFootDecalForPhoto(Fashion3DVO VO)
        {
            // Requires a leader in the current game scene.
            var userid = GameInstance.Game.GameScene.Leader.RoleID;
            if (mActiveFootStepDecalPlayers.ContainsKey(userid))
            {
                // The leader's player leaves the dictionary and is deactivated. It spawns again
                // only when SetFootStepDecalActive is next called for the leader, which routes to
                // it through the check above.
                mActiveFootStepDecalPlayers[userid].Deactive();
                mPreviewForPhoto = mActiveFootStepDecalPlayers[userid];
                mActiveFootStepDecalPlayers.Remove(userid);
            }
            else if (mFootStepDecalPlayerPool.Count > 0)
            {
                mPreviewForPhoto = mFootStepDecalPlayerPool[0];
                mFootStepDecalPlayerPool.RemoveAt(0);
            }
            else
                mPreviewForPhoto = new FootStepDecalPlayer();
            
            // From here on the player reads this VO instead of the leader's own fashion data when
            // it is next activated.
            mPreviewForPhoto.PreviewForPhoto(VO);
        }

        public void ExitPreviewFootDecalForPhoto()
        {
            // Does nothing unless a photo preview is running.
            if (mPreviewForPhoto == null) return;
            mPreviewForPhoto.ExitPreview();
            // Once returned to the pool, the leader's next activation draws a player through the
            // normal dictionary path.
            mFootStepDecalPlayerPool.Add(mPreviewForPhoto);
            mPreviewForPhoto.Deactive();
            mPreviewForPhoto = null;
        }
    }

    /// <summary>
    /// Wraps one instantiated footprint prefab together with its expiry time.
    /// </summary>
    public class FootDecalObj
    {
        public GameObject obj;
        /// <summary>
        /// Absolute Time.milliseconds after which the owner's Update hides this object and moves it
        /// back to its cache.
        /// </summary>
        public int endMillisecs;
        static int infoCount = 0;
        public static string BPPath = "/Game/Prefabs/Foot/foot.foot_C";

        public FootDecalObj()
        {
        }

        /// <summary>
        /// A null obj makes this a no-op. When showing, the decal's Y and Z scale are set to Scale
        /// while X is kept. The decal is visible only with a material name and the particle only
        /// with a particle name; a null or empty name hides that part. Both components are expected
        /// on the prefab.
        /// </summary>
        public void SetActive(bool activ2, string DecalMaterial = "", string Partical = "", float Scale = 1f)
        {
            if(obj == null) return;
            obj.SetActive(activ2);
            if (activ2)
            {
                DecalComponent dc = obj.GetComponent<DecalComponent>();
                dc.localScale = new Vector3(dc.localScale.x, Scale, Scale);

                if (!string.IsNullOrEmpty(DecalMaterial))
                {
                    dc.SetVisible(true);
                    dc.SetMaterial(DecalMaterial);
                }
                else
                {
                    dc.SetVisible(false);
                }

                ParticleSystem ps = obj.GetComponent<ParticleSystem>();
                if (!string.IsNullOrEmpty(Partical))
                {
                    ps.SetVisible(true);
                    ps.Play(Partical);
                }
                else
                {
                    ps.SetVisible(false);
                }
            }
        }

        public static FootDecalObj GetNew()
        {
            var n = new FootDecalObj();
            // Instantiation is synchronous; GetObj calls this only after the player's asynchronous
            // load of the same path has reported back.
            n.obj = GameObject.InstantiatePrefab(BPPath);
            infoCount++;
            return n;
        }
    }

    /// <summary>
    /// Timer for one horse socket, parsed from the ride's config; all values are in milliseconds.
    /// </summary>
    public class HorseInfo
    {
        public string SocketName;
        public int FirstInternalTime;
        public int InternalTime;
        /// <summary>
        /// Absolute Time.milliseconds of the next footprint at this socket.
        /// </summary>
        public int NextCheckTime;
    }

    /// <summary>
    /// Produces footsteps for one sprite or preview model. It keeps its own decal objects: expired
    /// ones move from ActiveFootObj to CachedFootObj and are handed out again by GetObj.
    /// </summary>
    public class FootStepDecalPlayer
    {
        RoleSpriteBase sprite;
        GameObject PreviewSprite;
        Animation PreviewAnim;
        List<FootDecalObj> CachedFootObj = new List<FootDecalObj>();
        List<FootDecalObj> ActiveFootObj = new List<FootDecalObj>();
        List<HorseInfo> HorseInfos = new List<HorseInfo>();
        List<CriAtomComponent> SoundComponents = new List<CriAtomComponent>();
        int mInterval;
        int mNextPlayTime;
        /// <summary>
        /// Nonzero while the asynchronous prefab load started in the constructor is pending; GetObj
        /// creates no new objects until it returns to 0.
        /// </summary>
        public long mRequestID = 0;
        bool mIsOnHorse;
        bool mSound;
        bool mActive = false;
        /// <summary>
        /// Set by PreviewForPhoto; it makes SetFashionFocusFootStep use Preview instead of the
        /// role's data.
        /// </summary>
        bool isPreviewForPhoto = false;

        Fashion3DVO Preview = null;
        MoveFootEffectVO moveFootEffectVO;
        FashionFootEffectVO FashionFocusVO;
        SceneCapture2D mSceneCapture2DComponent = null;


        public FootStepDecalPlayer()
        {
            mRequestID = AssetManager.LoadAssetAsync(FootDecalObj.BPPath, OnFootDecalBPLoadComplete);
        }

        public void OnFootDecalBPLoadComplete(bool success)
        {
            // Reset whether or not the load succeeded, so a failed load still lets GetObj
            // instantiate.
            mRequestID = 0;
        }

        /// <summary>
		/// 查找并设置时装脚印特效配置
		/// </summary>
        public bool SetFashionFocusFootStep()
        {
            // Returns true when a fashion effect VO is found and fashion display is on or a photo
            // preview runs, and also for Other sprites without one. It returns false otherwise,
            // including for a null sprite. FashionFocusVO can still be null on true if the config
            // lookup misses.
            FashionFocusVO = null;
            if (sprite != null)
            {
                Fashion3DVO LeaderFashionFootVO;
                if (isPreviewForPhoto)
                    LeaderFashionFootVO = Preview;
                else
                    LeaderFashionFootVO = LeaderDataHelper.GetFootEffectFashionVO(sprite.CurRoleData);
                if (LeaderFashionFootVO != null)
                {
                    FashionFocusVO = ConfigVO<FashionFootEffectVO>.Instance.GetData(LeaderFashionFootVO.ID);
                    return sprite.CurRoleData.isShowShiZhuang || isPreviewForPhoto;
                }
                else if (sprite.SpriteType == GSpriteTypes.Other)
                {
                    return true;
                }
            }
            return false;
        }

        public void PreviewFashionFootStep(GameObject previewSprite, Fashion3DVO vo, bool bShow, SceneCapture2D SceneCapture2DComponent = null)
        {
            // mActive here only gates spawning in PreviewUpdate; expiry of shown decals continues
            // either way.
            mActive = bShow;
            FashionFocusVO = null;
            PreviewSprite = null;
            mSceneCapture2DComponent = SceneCapture2DComponent;
            if (vo != null)
            {
                FashionFocusVO = ConfigVO<FashionFootEffectVO>.Instance.GetData(vo.ID);
                if (FashionFocusVO != null)
                {
                    mNextPlayTime = 0;
                    mInterval = FashionFocusVO.Interval;
                    PreviewSprite = previewSprite;
                    PreviewAnim = previewSprite.GetComponent<Animation>();
                    if (PreviewAnim != null)
                    {
                        PreviewAnim.speed = FashionFocusVO.PreviewSpeed;
                        // The interval follows the occupation's clip length, so a 1.2 s clip gives
                        // 1200 ms between steps. A length of 0 falls back to 1000. Without an
                        // Animation component, the config Interval set above is kept.
                        mInterval = (int)(PreviewAnim.GetClipLength(vo.GetAction(Global.OccId)) * 1000f);
                        mInterval = mInterval == 0 ? 1000 : mInterval;
                    }
                    mIsOnHorse = false;
                }
                else
                {
                    // The preview model is left null, so PreviewUpdate returns before spawning
                    // anything.
                    Debug.LogError("FashionFootEffectVO id = " + vo.ID + " 不存在，策划检查配置!");
                }
            }
            else
            {
                if (previewSprite != null)
                {
                    Animation Animation = previewSprite.GetComponent<Animation>();
                    if (Animation != null)
                    {
                        // A null VO only restores normal playback speed and leaves FashionFocusVO
                        // null, so nothing spawns.
                        Animation.speed = 1f;
                    }
                }
            }
        }

        public void PreviewForPhoto(Fashion3DVO vo)
        {
            isPreviewForPhoto = true;
            Preview = vo;
        }

        public void ExitPreview()
        {
            isPreviewForPhoto = false;
            Preview = null;
        }

        /// <summary>
        /// Resets per-activation state; the FashionFocusVO set by SetFashionFocusFootStep is kept
        /// only when it returns true.
        /// </summary>
        public void ActiveFootStep(RoleSpriteBase sprite, int interval, bool IsOnHorse = false, bool Sound = true)
        {
            this.sprite = sprite;
            mNextPlayTime = 0;
            mInterval = interval;
            mActive = true;
            mIsOnHorse = IsOnHorse;
            HorseInfos.Clear();
            // Config 0 is used for walking; when mounted it is replaced by the ride's own config
            // below.
            moveFootEffectVO = ConfigVO<MoveFootEffectVO>.Instance.GetData(0);
            mSound = Sound;
            bool FashionEffectFocus = SetFashionFocusFootStep();
            // Dropping the fashion effect makes ShowDecalInPos fall back to surface-based effects.
            if (!FashionEffectFocus) FashionFocusVO = null;

            if (mIsOnHorse)
            {
                moveFootEffectVO = ConfigVO<MoveFootEffectVO>.Instance.GetData(sprite.HorseID);
                if (moveFootEffectVO != null)
                {
                    // Entries are separated by '|', and each holds a socket name, a first delay
                    // and a repeat delay, separated by ','. For example, "S,200,600" puts a
                    // footprint at socket S 200 ms after activation and every 600 ms after that.
                    // An entry with fewer than three fields, or a non-numeric delay, throws here.
                    string[] configArr = moveFootEffectVO.Interval.Split('|');
                    for (int i = 0; i < configArr.Length; i++)
                    {
                        string[] paraArr = configArr[i].Split(',');
                        HorseInfo hi = new HorseInfo();
                        hi.SocketName = paraArr[0];
                        hi.FirstInternalTime = int.Parse(paraArr[1]);
                        hi.InternalTime = int.Parse(paraArr[2]);
                        hi.NextCheckTime = Time.milliseconds + hi.FirstInternalTime;
                        HorseInfos.Add(hi);
                    }
                }
            }
        }

        public void Deactive()
        {
            // Only stops new spawns; decals already shown still expire through Update.
            mActive = false;
        }

        public void PreviewUpdate()
        {
            // Expiry runs before the mActive check, so hidden previews still clear their decals.
            // Each expired decal is also removed from the scene capture.
            for (int i = ActiveFootObj.Count - 1; i >= 0; i--)
            {
                if (ActiveFootObj[i].endMillisecs < Time.milliseconds)
                {
                    ActiveFootObj[i].SetActive(false);
                    CachedFootObj.Add(ActiveFootObj[i]);
                    if (mSceneCapture2DComponent != null)
                    {
                        mSceneCapture2DComponent.RemoveShowActor(ActiveFootObj[i].obj.cachedTransform);
                    }
                    ActiveFootObj.RemoveAt(i);
                }
			}
            if(!mActive) return;

            if (Time.milliseconds >= mNextPlayTime)
            {
                if (PreviewSprite == null || PreviewAnim == null)
                {
                    return;
                }
                Vector3 FLeftPos = PreviewAnim.GetBonePositionByName("Bip001-L-Foot");
                Vector3 FRightPos = PreviewAnim.GetBonePositionByName("Bip001-R-Foot");
                // Z is vertical here (raycasts elsewhere point along -Z), so the lower foot is
                // taken and the spot is pushed 20 units further down. No raycast or sound is used
                // for previews.
                Vector3 FootPos = FLeftPos.z > FRightPos.z ? FRightPos : FLeftPos;
                FootPos.z = FootPos.z - 20;

                if (FashionFocusVO != null)
                {
                    FootDecalObj fdecal = GetObj();
                    if (fdecal != null)
                    {
                        fdecal.SetActive(true, null, FashionFocusVO.Particle, FashionFocusVO.Scale);
                        fdecal.obj.cachedTransform.position = FootPos;
                        fdecal.obj.cachedTransform.rotation = PreviewSprite.cachedTransform.rotation;
                        fdecal.endMillisecs = Time.milliseconds + FashionFocusVO.Interval;
                        ActiveFootObj.Add(fdecal);
                        if (mSceneCapture2DComponent != null)
                        {
                            mSceneCapture2DComponent.AddShowActor(fdecal.obj.cachedTransform);
                        }
                    }
                }

                // Rescheduled even when no fashion VO exists, so the timing stays regular.
                mNextPlayTime = Time.milliseconds + mInterval;
            }
        }

        /// <summary>
        /// Expires finished decals, then, if active, spawns either per horse socket on its own
        /// timer or on the single walking timer.
        /// </summary>
        public void Update()
        {
            for (int i = ActiveFootObj.Count - 1; i >= 0; i--)
            {
                if (ActiveFootObj[i].endMillisecs < Time.milliseconds)
                {
                    ActiveFootObj[i].SetActive(false);
                    CachedFootObj.Add(ActiveFootObj[i]);
                    ActiveFootObj.RemoveAt(i);
                }
            }
            if (!mActive) return;
            if (mIsOnHorse)
            {
                for (int i = 0; i < HorseInfos.Count; i++)
                {
                    if (Time.milliseconds >= HorseInfos[i].NextCheckTime)
                    {
                        ShowHorseDecalOnPosition(HorseInfos[i].SocketName);
                        // Rescheduled from the current time, so a late frame shifts later steps
                        // instead of catching up.
                        HorseInfos[i].NextCheckTime = Time.milliseconds + HorseInfos[i].InternalTime;
                    }
                }
            }
            else
            {
                if (Time.milliseconds >= mNextPlayTime)
                {
                    ShowDecalOnPosition();
                    mNextPlayTime = Time.milliseconds + mInterval;
                }
            }
        }

        public void ShowDecalOnPosition()
        {
            Vector3 DecalPos = Vector3.zero;
            PhySurfaceType phySurfaceType = PhySurfaceType.Default;
            if (sprite == null || sprite.Animation == null)
            {
                return;
            }
            Vector3 FLeftPos = sprite.Animation.GetBonePositionByName("Bip001-L-Foot");
            Vector3 FRightPos = sprite.Animation.GetBonePositionByName("Bip001-R-Foot");
            Vector3 FootPos = FLeftPos.z > FRightPos.z ? FRightPos : FLeftPos;
            RayCastHit rhit;
            // The ray starts 30 units above the lower foot and reaches down 200 units.
            phySurfaceType = (PhySurfaceType)Physics.GetPhySurface(out rhit, FootPos + new Vector3(0, 0, 30), new Vector3(0, 0, -1), 200);
            // With a default surface and no fashion effect, DecalPos stays zero and ShowDecalInPos
            // returns without spawning.
            if (phySurfaceType > PhySurfaceType.Default || FashionFocusVO != null)
            {
                DecalPos = rhit.point;
            }
            ShowDecalInPos(DecalPos, phySurfaceType);
        }

        public void ShowHorseDecalOnPosition(string SocketName)
        {
            Vector3 DecalPos = Vector3.zero;
            PhySurfaceType phySurfaceType = PhySurfaceType.Default;
            if (mIsOnHorse && sprite != null)
            {
                RayCastHit rhit;
                Vector3 FootSocketPosition = sprite.HorseControl.GetHorseSocketPosition(SocketName);
                phySurfaceType = (PhySurfaceType)Physics.GetPhySurface(out rhit, FootSocketPosition + new Vector3(0, 0, 30), new Vector3(0, 0, -1), 200);

                // Mounted steps need a non-default surface even when a fashion effect is active.
                if (phySurfaceType > PhySurfaceType.Default)
                {
                    DecalPos = rhit.point;
                    ShowDecalInPos(DecalPos, phySurfaceType);
                }

            }
        }

        public void ShowDecalInPos(Vector3 DecalPos, PhySurfaceType phySurfaceType) 
        {
            // The zero vector means "no hit", so a hit exactly at the origin is also dropped.
            if (DecalPos == Vector3.zero) return;
            //如果有特装特效，显示特装特效
            if (FashionFocusVO != null && MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.FogSites)
            {
                // The fashion effect is a particle only, with no decal material, and lives for the
                // config Interval. It is skipped in FogSites mode, where the surface path below
                // applies instead.
                FootDecalObj fdecal = GetObj();
                if (fdecal != null)
                {
                    fdecal.SetActive(true, null, FashionFocusVO.Particle, FashionFocusVO.Scale);
                    fdecal.obj.cachedTransform.position = DecalPos;
                    fdecal.obj.cachedTransform.rotation = sprite.RootTrans.rotation;
                    fdecal.endMillisecs = Time.milliseconds + FashionFocusVO.Interval;
                    ActiveFootObj.Add(fdecal);
                }
            }
            //没有，走正常路径
            else if (moveFootEffectVO != null)
            {
                // The default sound is the audio manager's current footstep sound. Surfaces
                // missing from the switch, and Default, keep that sound with no decal or particle.
                // Only Ice sets a decal material and scale.
                FootDecalObj fdecal = GetObj();
                if (fdecal != null)
                {
                    string Sound = TMAudioManager.Instance.CurrentFootStepSound;
                    string DecalMaterial = null;
                    string Partical = null;
                    float Scale = 1;
                    switch (phySurfaceType)
                    {
                        case PhySurfaceType.Default:
                            DecalMaterial = null;
                            Partical = null;
                            break;
                        case PhySurfaceType.Ice:
                            DecalMaterial = moveFootEffectVO.Material_XueDi;
                            Partical = moveFootEffectVO.Particle_XueDi;
                            Scale = moveFootEffectVO.Scale;
                            Sound = moveFootEffectVO.Sound_Ice;
                            break;
                        case PhySurfaceType.Soil:
                            DecalMaterial = null;
                            Partical = moveFootEffectVO.Particle_TuDi;
                            Sound = moveFootEffectVO.Sound_Soil;
                            break;
                        case PhySurfaceType.Desert:
                            DecalMaterial = null;
                            Partical = moveFootEffectVO.Particle_ShaMo;
                            Sound = moveFootEffectVO.Sound_Desert;
                            break;
                        case PhySurfaceType.KLMWater:
                            Sound = moveFootEffectVO.Sound_KLMWater;
                            break;
                        case PhySurfaceType.Water:
                            Sound = moveFootEffectVO.Sound_Water;
                            break;
                        case PhySurfaceType.Grass:
                            Sound = moveFootEffectVO.Sound_Grass;
                            break;
                        case PhySurfaceType.Road:
                            Sound = moveFootEffectVO.Sound_Road;
                            break;
                        case PhySurfaceType.Stone:
                            Sound = moveFootEffectVO.Sound_Stone;
                            break;
                        case PhySurfaceType.IcePlane:
                            Sound = moveFootEffectVO.Sound_IcePlane;
                            break;
						case PhySurfaceType.SoilOne:
							DecalMaterial = null;
							Partical = moveFootEffectVO.Particle_TuDi_BFG;
                            Sound = moveFootEffectVO.Sound_Soil;
							break;
						case PhySurfaceType.SoilTwo:
							DecalMaterial = null;
							Partical = moveFootEffectVO.Particle_TuDi_XZL;
                            Sound = moveFootEffectVO.Sound_Soil;
							break;
                    }
                    fdecal.SetActive(true, DecalMaterial, Partical, Scale);
                    fdecal.obj.cachedTransform.position = DecalPos;
                    fdecal.obj.cachedTransform.rotation = sprite.RootTrans.rotation;
                    // Surface footprints always last 1500 ms.
                    fdecal.endMillisecs = Time.milliseconds + 1500;
                    ActiveFootObj.Add(fdecal);

                    if (mSound)
                    {
                        CriAtomStatics.PlayCue3DAsync(Sound, DecalPos, Vector3.zero);
                    }

                }
            }
        }

        /// <summary>
        /// Pops from the end of the cache, skipping entries whose object has been destroyed. A new
        /// object is created only after the prefab load finishes; callers skip the step when this
        /// returns null.
        /// </summary>
        public FootDecalObj GetObj()
        {
            FootDecalObj fobj = null;
            while (CachedFootObj.Count > 0)
            {
                fobj = CachedFootObj[CachedFootObj.Count - 1];
                CachedFootObj.RemoveAt(CachedFootObj.Count - 1);
                if (fobj.obj)
                {
                    break;
                }
                fobj = null;
            }
            if (fobj == null && mRequestID==0)
                fobj = FootDecalObj.GetNew();
            return fobj;
        }

        /// <summary>
        /// Destroys the objects in both lists and empties them; the player stays usable and GetObj
        /// instantiates again on demand.
        /// </summary>
        public void ClearObj()
        {
            for (int i = 0; i < CachedFootObj.Count; i++)
            {
                if (CachedFootObj[i].obj != null)
                {
                    CachedFootObj[i].obj.Destroy();
                    CachedFootObj[i].obj = null;
                }
            }

            for (int i = 0; i < ActiveFootObj.Count; i++)
            {
                if (ActiveFootObj[i].obj != null)
                {
                    ActiveFootObj[i].obj.Destroy();
                    ActiveFootObj[i].obj = null;
                }
            }
            CachedFootObj.Clear();
            ActiveFootObj.Clear();
        }
    }
}
