/*
 * Places a teleport point in the scene from its config record, loads its visual asynchronously and
 * shows or hides it by the leader's distance. Start begins the asset load, or completes at once
 * when there is no resource, then records the scene mode and joins the tick list. OnLoadComplete
 * builds the object, may attach a name widget, squares the configured show distance and runs a
 * first check. OnFrameRender repeats that check at most every 800 ms, and the check calls
 * HideObject or ShowObject, which toggle the object, its particles, the widget and, in some scene
 * modes, the minimap marker.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.Grid;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class GTeleport : ISceneObject
    {
        //------------------------------------ <<< Member variables implementing ISceneObject
        public String mName = null;
        public GameObject mGameObject = null;
        public Point mCoordinate;
        public TeleportVO mData = null;

        /// <summary>
        /// A fixed offset plus the config Key, so Key 7 gives 2135425031; the same value tags the
        /// object and identifies the minimap marker.
        /// </summary>
        public long SceneID
        {
            get
            {
                return (2135425024L + mData.Key);
            }
        }
        public String Name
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
        public ZalbeRia.GameObject The3DGameObject
        {
            get
            {
                return mGameObject;
            }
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
        //------------------------------------ >>> Member variables implementing ISceneObject

        public TeleportVO ConfigData
        {
            get
            {
                return mData;
            }
        }

        public bool IsRealShow
        {
            get
            {
                return mIsRealShow;
            }
        }
        /// <summary>
        /// Copied from the config's Show flag; when false the object is hidden after loading and
        /// the distance check never shows it again.
        /// </summary>
        public bool IsVOShow = true;

        /// <summary>
        /// Records the outcome of the last ShowObject or HideObject call.
        /// </summary>
        public bool mIsRealShow = true;

        TMWidgetComponent mWidgetComponent = null;
        /// <summary>
        /// Stays zero until OnLoadComplete reads the config.
        /// </summary>
        int mWidgetShowSQDistance = 0;//根据全局配置的平方值
        int mNextCheckTime = 0;
        /// <summary>
        /// Nonzero only while an asynchronous load is pending.
        /// </summary>
        long mLoadingHandler = 0;
        MapGameMode mSceneClass;

        public GTeleport(TeleportVO data)
        {
            mData = data;

            IsVOShow = mData.Show;
            mCoordinate = new Point(data.X, data.Y);

            mName = "Teleport " + mData.Key;
        }

        public void Start()
        {
            if (mData != null && !String.IsNullOrEmpty(mData.Res))
            {
                mLoadingHandler = ZalbeRia.AssetManager.LoadAssetAsync(mData.Res, OnLoadComplete);
            }
            else
            {
                OnLoadComplete(true);
            }

            // Set after the load call, so a completion that runs synchronously from the branch
            // above sees mSceneClass still at its default during that first show or hide.
            mSceneClass = MapGameModeUtil.GetMapSceneUIClass();
            ObjectsManager.AddToTickList(this);
        }

        public void Destroy()
        {
            // A pending load is stopped and its handle cleared before the object is destroyed.
            if (mLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0;
            }
            if (mGameObject != null)
                mGameObject.Destroy();

            ObjectsManager.RemoveFromTickList(this);
        }

        public void ShowObject()
        {
            // Returns early when nothing is loaded yet or the object is already active, so
            // repeated calls are harmless.
            if (The3DGameObject == null || The3DGameObject.activeSelf)
                return;

            The3DGameObject.SetActive(true);
            var particles = The3DGameObject.GetComponentsInChildren<ParticleSystem>();
            if (particles != null)
            {
                for (int i = 0; i < particles.Length; ++i)
                {
                    if (particles[i] != null)
                    {
                        particles[i].Active(true);
                    }
                }
            }
            mIsRealShow = true;
            if (mWidgetComponent) mWidgetComponent.SetVisible(true);

            // The minimap marker is only updated for modes in the KFLanRenZhiDi to KFUnkown range
            // or LuoLanChengZhan, a test that depends on the enum's declared order.
            if (mSceneClass >= MapGameMode.KFLanRenZhiDi && mSceneClass <= MapGameMode.KFUnkown 
                || mSceneClass == MapGameMode.LuoLanChengZhan)
            {
                if (SmartMap.Instance != null)
                    SmartMap.Instance.SetTeleportVisible(SceneID, true);
            }
        }

        public void HideObject()
        {
            if (The3DGameObject == null || !The3DGameObject.activeSelf)
                return;

            mIsRealShow = false;
            The3DGameObject.SetActive(false);
            var particles = The3DGameObject.GetComponentsInChildren<ParticleSystem>();
            if (particles != null)
            {
                for (int i = 0; i < particles.Length; ++i)
                {
                    if (particles[i] != null)
                    {
                        particles[i].Active(false);
                    }
                }
            }

            if (mWidgetComponent) mWidgetComponent.SetVisible(false);

            if (mSceneClass >= MapGameMode.KFLanRenZhiDi && mSceneClass <= MapGameMode.KFUnkown 
                || mSceneClass == MapGameMode.LuoLanChengZhan)
            {
                if (SmartMap.Instance != null)
                    SmartMap.Instance.SetTeleportVisible(SceneID, false);
            }
        }
        public void OnFrameRender()
        {
            // Throttles the distance check, e.g. a check at 10000 ms schedules the next one after
            // 10800 ms.
            if (Time.milliseconds > mNextCheckTime)
            {
                mNextCheckTime = Time.milliseconds + 800;
                CheckHeadInfoShowDistance();
            }
        }

        public void OnLoadComplete(bool success)
        {
            // The load has finished, so Destroy must no longer try to stop it.
            mLoadingHandler = 0;
            if (mData == null)
                return;

            // The prefab is used only when a resource is named and loading succeeded; otherwise an
            // empty object is made, so mGameObject is never null after this.
            if (!String.IsNullOrEmpty(mData.Res) & success)
            {
                mGameObject = GameObject.InstantiatePrefab(mData.Res, false);
            }
            else
            {
                mGameObject = new GameObject(false);
            }
            mGameObject.tag = SceneID;

            mGameObject.cachedTransform.position = TM3DUtility.GetGroundPos(mCoordinate);

            if (mData.NameIsNeedShow)
            {
                mWidgetComponent = mGameObject.AddComponent<TMWidgetComponent>();
                mWidgetComponent.LoadTemplate("UI/CommonUI/NPCInfoWidget.NPCInfoWidget");
                MapGameMode sceneType = MapGameModeUtil.GetMapSceneUIClass();
                // The name widget sits 10 units high in these maps and 300 units high elsewhere.
                if (sceneType == MapGameMode.LuoLanChengZhan || Global.IsKuaFuNormalMap())
                {
                    mWidgetComponent.AddLocalOffset(0, 0, 10);
                }
                else
                {
                    mWidgetComponent.AddLocalOffset(0, 0, 300);
                }
                mWidgetComponent.SetTMText("Name", mData.Tip);
                mWidgetComponent.SetTMText("Function", " ");
                mWidgetComponent.SetFakeProjectionEnabled(true);

                TMImage vipNode = mWidgetComponent.FindWidgetByName("BianShen") as TMImage;
                vipNode.SetVisibility(false);
            }

            // The config holds a plain distance that is squared for comparison with squared
            // distances, e.g. 20 becomes 400.
            int validMaxSQDis = UnifiedConfig.SpecialPara.GetIntData("NPC_NameMaxDis");
            mWidgetShowSQDistance = validMaxSQDis * validMaxSQDis;
            // Runs once right away, so an out-of-range teleport is hidden without waiting for the
            // first tick.
            CheckHeadInfoShowDistance();

            // if the game scene has marked the object invisible, hide it
            if (!GameInstance.Game.GameScene.IsGTeleportVisible || !IsVOShow)
            {
                HideObject();
            }
        }

        public void ShowHeadInfo(bool isShow)
        {
            // The widget only changes while it exists and the object is active, so a hidden
            // teleport keeps its widget hidden.
            if (!mData.NameIsNeedShow)
                return;
            if (mWidgetComponent != null && The3DGameObject != null && The3DGameObject.activeSelf)
                mWidgetComponent.SetVisible(isShow);
        }

        public void CheckHeadInfoShowDistance()
        {
            GSprite leader = GameInstance.Game.GameScene.Leader;
            // Without a leader or transforms there is nothing to measure, so the teleport is
            // hidden.
            if (leader == null || mGameObject == null || leader.RootTrans == null || mGameObject.cachedTransform == null)
            {
                HideObject();
                return;
            }

            // Objects hidden by config are left as they are once the null checks pass.
            if (!IsVOShow)
                return;

            // The cast to Vector2 keeps only the first two components, e.g. an offset of (3, 4, z)
            // gives 25, which is compared with the squared limit.
            if (((Vector2)(leader.RootTrans.position - mGameObject.cachedTransform.position)).sqrMagnitude > mWidgetShowSQDistance)
            {
                HideObject();
            }
            else
            {
                // In range, the object is shown only if the scene allows teleports; otherwise its
                // state is left unchanged.
                if (GameInstance.Game.GameScene.IsGTeleportVisible)
                {
                    ShowObject();
                }
            }
        }
    }
}
