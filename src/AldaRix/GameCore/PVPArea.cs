/*
 * Shows a circular PVP zone marker in the scene. The constructor squares the area radius and the
 * effect distance from the area data. Start loads the effect prefab asynchronously and joins the
 * tick list, and the load callback creates the object, places it on the ground and scales it.
 * While ticking, the leader's squared distance to the effect is checked every 500 ms to show or
 * hide the effect, and the map module is asked for a PVP check whenever the leader's side of the
 * boundary disagrees with its flag.
 */
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    public class PVPArea : ISceneObject
    {
        public Point mCoordinate;
        public GameObject mGameObject;
        public string mName;
        public long mLoadingHandler = 0;
        public int AreaRadius;
        /// <summary>
        /// Squared values let distances be compared with sqrMagnitude without a square root, so a
        /// radius of 74 is stored as 5476.
        /// </summary>
        public int SQAreaRadius;
        public int SQEffectDistance;
        public string Path;
        public bool IsShow = false;
        public int EffectHight = 27;
        public int mNextCheckTime = 0;

        public MapModule module;
        public long SceneID
        {
            get { return 2135490559L; }
        }

        public Point Coordinate
        {
            get
            {
                return mCoordinate;
            }
            set
            {
                mCoordinate = value;
            }
        }
        public GameObject The3DGameObject
        {
            get { return mGameObject; }
        }

        public string Name
        {
            get
            {
                return mName;
            }

            set
            {
                mName = value;
            }
        }

        public PVPArea(PVPAreaVO data)
        {
            mCoordinate = data.AreaPosition;
            AreaRadius = data.AreaRadius;
            SQAreaRadius = AreaRadius * AreaRadius;
            SQEffectDistance = data.EffectDistance * data.EffectDistance;
            Path = "/Game/Prefabs/Effects/BossAreaEffect.BossAreaEffect_C";
            mName = "PVPArea " + data.ID;
        }

        public void Start()
        {
            // A radius of zero or less never loads the effect or ticks, so no PVP check ever runs
            // for that area.
            if (AreaRadius > 0)
            {
                mLoadingHandler = AssetManager.LoadAssetAsync(Path, OnLoadComplete, 0);
                ObjectsManager.AddToTickList(this);
            }
        }

        public void OnLoadComplete(bool success)
        {
            if (success)
            {
                mGameObject = GameObject.InstantiatePrefab(Path, false);
                mGameObject.tag = SceneID;
                mGameObject.cachedTransform.position = TM3DUtility.GetGroundPos(mCoordinate, 0);
                // Integer division here means a radius of 74 scales X and Y to 2, and any radius
                // under 37 gives 0.
                mGameObject.cachedTransform.localScale = new Vector3(AreaRadius / 37, AreaRadius / 37, EffectHight);
            }
            // The module is set even when loading fails, but CheckLeaderDistance needs
            // mGameObject, so after a failed load it returns without using the module.
            module = ModuleManager.Instance.GetUILogic<MapModule>();
            CheckLeaderDistance();
        }

        public void ShowObject()
        {
            if (The3DGameObject != null && (!The3DGameObject.activeSelf))
            {
                The3DGameObject.SetActive(true);
                IsShow = true;
            }
        }

        public void HideObject()
        {
            if (The3DGameObject != null && The3DGameObject.activeSelf)
            {
                IsShow = false;
                The3DGameObject.SetActive(false);
            }
        }

        public void Destroy()
        {
            if (mGameObject != null)
            {
                mGameObject.Destroy();
            }
            // Stops any load still held by its handle; leaving the tick list afterwards ends all
            // further checks.
            if (mLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0;
            }
            ObjectsManager.RemoveFromTickList(this);
        }

        public void OnFrameRender()
        {
            if (Time.milliseconds > mNextCheckTime)
            {
                // Pushes the next check 500 ms ahead, so per-frame calls run the distance check at
                // most twice a second.
                mNextCheckTime = Time.milliseconds + 500;
                CheckLeaderDistance();
            }
        }

        public void CheckLeaderDistance()
        {
            GSprite leader = GameInstance.Game.GameScene.Leader;
            // Distance is measured to the effect object, so nothing is checked until the prefab
            // exists.
            if (leader != null && mGameObject != null && leader.RootTrans != null && mGameObject.cachedTransform != null)
            {
                float tDistance = (leader.RootTrans.position - mGameObject.cachedTransform.position).sqrMagnitude;
                if (tDistance > SQEffectDistance)
                {
                    HideObject();
                }
                else
                {
                    ShowObject();
                }
                // A request is sent only when the measured side disagrees with the module's flag;
                // a distance exactly equal to SQAreaRadius matches neither case and sends nothing.
                if ((tDistance < SQAreaRadius && module.IsInPVPArea == false) ||
                    (tDistance > SQAreaRadius && module.IsInPVPArea == true))
                {
                    module.CMD_GS_PVP_CHECK_Request();
                }
            }
        }
    }
}
