/*
 * Manages a prefab, loaded asynchronously from Path, that holds a decal component named "Decal"
 * and a mesh component named "SM_PLANE_2X2". It attaches the prefab to MainSkillTouchObj. Every
 * setter caches its value and applies it directly only when mPrefabLoadingHandler is 0.
 * OnLoadCompleteDecalAndMesh replays all cached values once the prefab exists. The decal and the
 * mesh are shown alternately, chosen by GetCanUseDecal. A separate texture load follows the same
 * rule: the texture is applied by whichever callback finishes last.
 */
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using ProtoBuf;
using ProtoBuf.Meta;

namespace AldaRix.GameLogic
{
    public class DecalAndMesh
    {
        public SceneComponent mDecalComponent = null;
        public SceneComponent mMeshComponent = null;

        public string Path;

        public GameObject mPrefabObj = null;
        public GameObject MainSkillTouchObj;

        public bool mIsWater = false;
        /// <summary>
        /// Water forces the mesh instead of the decal; setting the same value again does nothing.
        /// </summary>
        public bool IsWater
        {
            set
            {
                if (mIsWater == value) return;
                mIsWater = value;
                // 预制加载未完成时 不检查
                if (mPrefabLoadingHandler == 0)
                {
                    bool CanUseDecal = GetCanUseDecal();
                    mDecalComponent.SetVisible(CanUseDecal, false);
                    mMeshComponent.SetVisible(!CanUseDecal, false);
                }
            }
        }

        public Vector3 mLocalEulerAngles = Vector3.zero;
        public Vector3 localEulerAngles
        {
            get { return mLocalEulerAngles; }
            set
            {
                mLocalEulerAngles = value;
                // 预制加载未完成时 先缓存数据 
                if (mPrefabLoadingHandler == 0)
                {
                    mPrefabObj.cachedTransform.localEulerAngles = mLocalEulerAngles;
                }
            }
        }

        public Vector3 mLocalPosition = Vector3.zero;
        public Vector3 localPosition
        {
            get { return mLocalPosition; }
            set
            {
                mLocalPosition = value;
                // 预制加载未完成时 先缓存数据 
                if (mPrefabLoadingHandler == 0)
                {
                    mPrefabObj.cachedTransform.localPosition = mLocalPosition;
                }
            }
        }

        public Vector3 mLocalScale = Vector3.one;
        public Vector3 localScale
        {
            set
            {
                mLocalScale = value;
                // 预制加载未完成时 先缓存数据 
                if (mPrefabLoadingHandler == 0)
                {
                    mPrefabObj.cachedTransform.localScale = mLocalScale;
                }                
            }
        }

        public Vector3 mComPosition = Vector3.zero;
        public Vector3 ComLocalPosition
        {
            get { return mComPosition; }
            set
            {
                mComPosition = value;
                // 预制加载未完成时 先缓存数据
                if (mPrefabLoadingHandler == 0)
                {
                    mDecalComponent.localPosition = mComPosition;
                    mMeshComponent.localPosition = mComPosition;
                }
            }
        }

        /// <summary>
        /// Axes are reordered per component: mesh gets (y, x, z) and decal gets (z, x, y). For
        /// example, (1, 2, 3) gives mesh (2, 1, 3) and decal (3, 1, 2).
        /// </summary>
        public Vector3 mComScale = Vector3.one;
        public Vector3 ComScale
        {
            set
            {
                mComScale = value;
                // 预制加载未完成时 先缓存数据
                if (mPrefabLoadingHandler == 0)
                {
                    mMeshComponent.localScale = new Vector3(value.y, value.x, value.z);
                    mDecalComponent.localScale = new Vector3(value.z, value.x, value.y);
                }
            }
        }

        /// <summary>
        /// Defaults to false, so the loaded prefab stays inactive until SetActive(true).
        /// </summary>
        public bool mPrefabActive = false;
        public bool IsActive
        {
            get { return mPrefabActive; }
        }

        public string mMainTexPath = null;
        public long mMainTexLoadingHandler = 0;

        /// <summary>
        /// Nonzero while the prefab load is pending; 0 after completion or Destory. All setters
        /// test it.
        /// </summary>
        public long mPrefabLoadingHandler = 0;

        public DecalAndMesh(string Path, int SkillRockerType, GameObject MainSkillTouchObj)
        {
            this.Path = Path;
            this.MainSkillTouchObj = MainSkillTouchObj;
            mPrefabLoadingHandler = AssetManager.LoadAssetAsync(Path, OnLoadCompleteDecalAndMesh, 500);
        }

        public void OnLoadCompleteDecalAndMesh(bool success)
        {
            // Cleared before anything else so setters called after this point apply directly
            // instead of only caching.
            mPrefabLoadingHandler = 0;
            // On failure mPrefabObj stays null, nothing below runs, and both components stay null.
            mPrefabObj = success ? GameObject.InstantiatePrefab(Path) : null;

            if(mPrefabObj)
            {
                mPrefabObj.cachedTransform.AttachTo(MainSkillTouchObj.cachedTransform, EAttachMethod.SnapToTarget, null);
                mPrefabObj.cachedTransform.localEulerAngles = mLocalEulerAngles;
                mPrefabObj.cachedTransform.localPosition = mLocalPosition;
                mPrefabObj.cachedTransform.localScale = mLocalScale;
                mPrefabObj.SetActive(mPrefabActive);            
                mMeshComponent = mPrefabObj.GetComponentByName<ZalbeRia.MeshComponent>("SM_PLANE_2X2");
                mDecalComponent = mPrefabObj.GetComponentByName<ZalbeRia.DecalComponent>("Decal");
                mMeshComponent.localPosition = mComPosition;
                mDecalComponent.localPosition = mComPosition;
                mMeshComponent.localScale = new Vector3(mComScale.y, mComScale.x, mComScale.z);
                mDecalComponent.localScale = new Vector3(mComScale.z, mComScale.x, mComScale.y);
                bool CanUseDecal = GetCanUseDecal();
                mDecalComponent.SetVisible(CanUseDecal, false);
                mMeshComponent.SetVisible(!CanUseDecal, false);
                // The texture is applied here only if its own load has already finished. If it is
                // still loading, its callback applies it, because the prefab handle is now 0.
                if (mMainTexPath != null && mMainTexLoadingHandler == 0)
                {
                    mDecalComponent.SetMaterialTexture("Param", mMainTexPath);
                    mMeshComponent.SetMaterialTexture("Param", mMainTexPath);
                }
            }
        }

        public void SetActive(bool active)
        {
            if (mPrefabActive == active) return;
            mPrefabActive = active;
            if (mPrefabLoadingHandler == 0 && mPrefabObj)
                mPrefabObj.SetActive(mPrefabActive);
        }

        public void SetMaterialTexture(string path)
        {
            // A repeated path is ignored. A pending texture load is stopped before a new one
            // starts, and mMainTexPath always holds the latest request.
            if (mMainTexPath == path) return;
            if (mMainTexLoadingHandler != 0) { AssetManager.StopLoadAsset(mMainTexLoadingHandler); }
            mMainTexPath = path;
            mMainTexLoadingHandler = AssetManager.LoadAssetAsync(path, success =>
             {
                 mMainTexLoadingHandler = 0;
                 // Failure clears the path, so OnLoadCompleteDecalAndMesh skips it and a later
                 // call with the same path loads again.
                 if (!success) mMainTexPath = null;
                 // The texture is applied here when the prefab has already loaded; if it finishes
                 // first, the texture is applied once the prefab loads.
                 if (mPrefabLoadingHandler == 0 & success)
                 {
                     mDecalComponent.SetMaterialTexture("Param", path);
                     mMeshComponent.SetMaterialTexture("Param", path);
                 }
             }, 500);
        }

        /// <summary>
        /// Pending loads are stopped first so no callback touches the components after they are
        /// destroyed; then the components, then the prefab.
        /// </summary>
        public void Destory()
        {
            if (mPrefabLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mPrefabLoadingHandler);
                mPrefabLoadingHandler = 0;
            }

            if (mMainTexLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mMainTexLoadingHandler);
                mMainTexLoadingHandler = 0;
            }

            if(mDecalComponent != null)
            {
                mDecalComponent.Destroy();
                mDecalComponent = null;
            }

            if(mMeshComponent != null)
            {
                mMeshComponent.Destroy();
                mMeshComponent = null;
            }

            if(mPrefabObj)
            {
                mPrefabObj.Destroy();
                mPrefabObj = null;
            }
        }

        /// <summary>
        /// The decal is used only when the flag is off, the device is not a mobile simulator, and
        /// Internal_IsLow reports false; otherwise the mesh is used.
        /// </summary>
        public bool GetCanUseDecal()
        {
            return !mIsWater && !SDKInterface.Instance.IsMobileSimulator && !ZalbeRia.Application.Internal_IsLow();
        }
    }
}
