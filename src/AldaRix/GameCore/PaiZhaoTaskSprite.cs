/*
 * Places a clickable marker at a task's target cell on the current map and shows it only while the
 * scene leader is close enough. The constructor reads the coordinate and the distance limits from
 * the task and from config. Start loads the resource asynchronously and registers for ticks.
 * OnLoadComplete builds the object and its widget. OnFrameRender re-checks the leader distance
 * every 800 ms. SetHideByPhoto overrides the result of that check.
 */
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class PaiZhaoTaskSprite : ISceneObject
    {

        public string mName;

        /// <summary>
        /// Fixed ID that OnLoadComplete writes into the game object's tag.
        /// </summary>
        public long SceneID
        {
            get
            {
                return 133468158L;
            }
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
        /// <summary>
        /// Handle returned by LoadAssetAsync. Nonzero means a load is still pending. OnLoadComplete
        /// and Destroy both reset it to zero, so StopLoadAsset runs only for an unfinished load.
        /// </summary>
        public long mLoadingHandler;
        public GameObject mGameObject;

        public GameObject The3DGameObject
        {
            get
            {
                return mGameObject;
            }
        }

        public Grid.Point mCoordinate;

        public Grid.Point Coordinate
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
        /// <summary>
        /// Both limits are stored squared so they can be compared with sqrMagnitude without a
        /// square root. A config value of 20 is stored as 400.
        /// </summary>
        public int mObjectShowSQDistance;
        public int mWidgetShowSQDistance;
        public string mResPath;

        /// <summary>
        /// With an empty path, OnLoadComplete runs at once and builds a bare object. The object
        /// joins the tick list in either case.
        /// </summary>
        public void Start()
        {
            if (string.IsNullOrEmpty(mResPath))
            {
                OnLoadComplete(false);
            }
            else
            {
                mLoadingHandler = AssetManager.LoadAssetAsync(mResPath, OnLoadComplete, 0);
            }

            ObjectsManager.AddToTickList(this);
        }

        /// <summary>
        /// Reverses Start: leaves the tick list, destroys the object and cancels any pending load.
        /// </summary>
        public void Destroy()
        {
            ObjectsManager.RemoveFromTickList(this);

            if (mGameObject != null)
                mGameObject.Destroy();

            if (mLoadingHandler != 0)
            {
                AssetManager.StopLoadAsset(mLoadingHandler);
                mLoadingHandler = 0;
            }
        }

        public void HideObject()
        {
            if (The3DGameObject == null || The3DGameObject.activeSelf == false)
                return;

            The3DGameObject.SetActive(false);
        }


        public int mNextCheckTime = 0;

        /// <summary>
        /// Throttles the distance check. A tick at 5000 ms sets the next check to 5800 ms.
        /// </summary>
        public void OnFrameRender()
        {
            if (ZalbeRia.Time.milliseconds > mNextCheckTime)
            {
                mNextCheckTime = ZalbeRia.Time.milliseconds + 800;
                CheckShowDistance();
            }
        }

        public void ShowObject()
        {

            // The photo flag blocks showing even when the leader is in range.
            if (The3DGameObject == null || The3DGameObject.activeSelf || mIsHideByPhoto)
                return;

            The3DGameObject.SetActive(true);
        }

        /// <summary>
        /// Default only. The constructor replaces it from config, and it becomes the widget's local
        /// z offset.
        /// </summary>
        public int Offset = 100;

        public bool mIsHideByPhoto = false;

        /// <summary>
        /// Fields are filled only when the first target type is 94 and the target map is the
        /// current map. Otherwise the resource path stays null and both distances stay zero.
        /// </summary>
        public PaiZhaoTaskSprite(AldaRix.GameLogic.TaskVO taskVo)
        {
            if (taskVo.TargetType1 == 94 && taskVo.TargetMapCode1 == AldaRix.GameFramework.GameInstance.Game.GameScene.MapCode)
            {
                mCoordinate = taskVo.TargetCoord1;

                mName = "TakePhotoTask " + taskVo.ID;

                Offset = UnifiedConfig.SpecialPara.GetIntData("StarActivity4_ButtonPos");

                mObjectShowSQDistance = UnifiedConfig.SpecialPara.GetIntData("NPC_NameMaxDis");
                mObjectShowSQDistance = mObjectShowSQDistance * mObjectShowSQDistance;

                mWidgetShowSQDistance = UnifiedConfig.SpecialPara.GetIntData("Photo_ScenicSpotsDis");
                mWidgetShowSQDistance = mWidgetShowSQDistance * mWidgetShowSQDistance;

                mResPath = UnifiedConfig.SpecialPara.GetStringData("StarActivity4_PhotoPoint");

            }
        }


        public TMWidgetComponent mWidgetComponent;
        public void OnLoadComplete(bool success)
        {
            // Cleared first so a later Destroy does not try to stop a load that has already
            // finished.
            mLoadingHandler = 0;

            if (!string.IsNullOrEmpty(mResPath) && success)
            {
                mGameObject = GameObject.InstantiatePrefab(mResPath, false);
            }
            else
            {
                // A failed or skipped load still yields an object, so the code below never sees
                // null.
                mGameObject = new GameObject(false);
            }
            mGameObject.tag = SceneID;

            mGameObject.cachedTransform.position = TM3DUtility.GetGroundPos(mCoordinate, 0);
            // Respects SetHideByPhoto calls made before the load finished.
            mGameObject.SetActive(!mIsHideByPhoto);


            mWidgetComponent = mGameObject.AddComponent<TMWidgetComponent>();
            // Starts hidden, which matches mIsShowWidget being false. SetWidgetShow changes it
            // afterwards.
            mWidgetComponent.SetVisible(false, false);
            mWidgetComponent.LoadTemplate("UI/PaiZhao/TouShangTiShi.TouShangTiShi");

            mWidgetComponent.localPosition = new Vector3(0, 0, Offset);
            mWidgetComponent.SetFakeProjectionEnabled(true);

            // Hides three child widgets and shows only the InPaiZhao button. A click raises
            // OpenPaiZhaoWindow with argument 5.
            mWidgetComponent.FindWidgetByName("JingTou_WanMei").SetVisibility(false, false, false);
            mWidgetComponent.FindWidgetByName("JingTou_shaoyuan").SetVisibility(false, false, false);
            mWidgetComponent.FindWidgetByName("JingTou_shaopian").SetVisibility(false, false, false);
            JingRuPaiZhao = mWidgetComponent.FindWidgetByName("InPaiZhao") as TMButton;
            JingRuPaiZhao.SetVisibility(true, false, true);
            JingRuPaiZhao.OnClick = () =>
            {
               UIEventCenter.Instance.Execute(EventType.OpenPaiZhaoWindow,5);
            };
          
            // Sets visibility right away instead of waiting up to 800 ms for the next tick.
            CheckShowDistance();
        }

        public TMButton JingRuPaiZhao;
        public void CheckShowDistance()
        {
            GSprite leader = AldaRix.GameFramework.GameInstance.Game.GameScene.Leader;

            if (leader == null
                || mGameObject == null || leader.RootTrans == null || mGameObject.cachedTransform == null
                || mIsHideByPhoto)
            {
                HideObject();
                return;
            }

            Vector3 vec = leader.RootTrans.position - mGameObject.cachedTransform.position;

            float dis = vec.sqrMagnitude;

            // Example with limits 400 and 100: a distance of 500 hides the object, 225 shows the
            // object without the widget, and 64 shows both.
            if (dis > mObjectShowSQDistance)
            {
                HideObject();
                return;
            }

            ShowObject();

            SetWidgetShow((mWidgetShowSQDistance > dis));

        }

        public bool mIsShowWidget = false;
        /// <summary>
        /// Skips repeated SetVisible calls. It is reached only after CheckShowDistance has found
        /// mGameObject, and therefore the widget, already created.
        /// </summary>
        public void SetWidgetShow(bool isShow)
        {
            if (mIsShowWidget == isShow)
                return;

            mIsShowWidget = isShow;

            mWidgetComponent.SetVisible(isShow, false);
        }

        /// <summary>
        /// Applies the new flag immediately, so hiding or restoring does not wait for the throttled
        /// tick.
        /// </summary>
        public void SetHideByPhoto(bool isHide)
        {
            mIsHideByPhoto = isHide;
            CheckShowDistance();
        }
    }
}
