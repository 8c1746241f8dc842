/*
 * Places a clickable marker in the scene for one location record and decides from the leader's
 * distance when the marker shows. The constructor copies the record and squares its distance
 * limits. `Start` must run before `ShowIcon` or `SetPaiZhaoState`, because it creates the game
 * object, widget and buttons those methods use. Type 2 markers join the `ObjectsManager` tick
 * list, so `OnFrameRender` calls `CheckHeadIconDistance` at most every 800 ms. That check shows or
 * hides the object and returns true only in the `mIsInPaiZhao` state when the leader is in range
 * and the marker is either Type 2 or inside the screen margins. `SetPaiZhaoState` moves Type 2
 * markers on and off the tick list and switches which buttons are visible.
 */
using System;
using AldaRix.Grid;
using ZalbeRia;

using AldaRix.GameLogic;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 观景点位置图标
    /// </summary>
    public class GuanJingDianSprite : ISceneObject
    {
        public long SceneID
        {
            get
            {
                // Derived by adding a fixed offset to `mID`, so each ID gives its own value; for
                // example, `mID` 5 gives 2135449605. `Start` uses it as the game object's tag.
                return 2135449600L + mID;
            }
        }

        /// <summary>
        /// Holds only the record's x and y; `mPosition` keeps all three axes for placing the game
        /// object.
        /// </summary>
        public AldaRix.Grid.Point mCoordinate;

        public AldaRix.Grid.Point Coordinate
        {
            get { return mCoordinate; }
            set { mCoordinate = value; }
        }

        /// <summary>
        /// Stays null until `Start` runs, so `ShowObject`, `HideObject` and `CheckHeadIconDistance`
        /// check for null before using it.
        /// </summary>
        public GameObject mGameObject;

        public GameObject The3DGameObject
        {
            get { return mGameObject; }
        }

        public string mName;

        public string Name
        {
            get { return mName; }

            set { mName = value; }
        }


        #region 
        /// <summary>
        /// 位置
        /// </summary>
        public ZalbeRia.Vector3Int mPosition;

        /// <summary>
        /// 类型 1.观景点  2.指定照片位置
        /// </summary>

        public int Type;

        /// <summary>
        /// 拍照时角色位置
        /// </summary>
        public ZalbeRia.Vector3Int PaiZhaoPoint;

        /// <summary>
        /// 拍照时角色朝向
        /// </summary>
        public ZalbeRia.Vector3 PaiZhaoRotation;

        /// <summary>
        /// 观景点Id
        /// </summary>
        public int mID;

        /// <summary>
        /// 偏移
        /// </summary>
        public int Offset;

        /// <summary>
        /// 该观景点对应的照片ID
        /// </summary>
        public int mPhotoID;

        /// <summary>
        /// 头像显示距离平方
        /// </summary>
        public int mWidgetShowSQDistance;

        /// <summary>
        /// 提示文本显示距离SQ
        /// </summary>
        public long TiSHiShowDisSQ;

        /// <summary>
        /// 横向安全距离
        /// </summary>
        public int Photo_HorizonDistance;
        
        /// <summary>
        /// Vertical screen margin, used against the viewport's y range the same way
        /// `Photo_HorizonDistance` is used against x.
        /// </summary>
        public int Photo_VerticalDistance;

        /// <summary>
        /// 头顶图标Component
        /// </summary>
        public ZalbeRia.TMWidgetComponent mWidgetComponent;

        /// <summary>
        /// 拍照完美
        /// </summary>
        public PELLAREX.TMButton JingTouWanMei;
        /// <summary>
        /// 拍照少偏
        /// </summary>
        public PELLAREX.TMButton JingTouShaopian;
        /// <summary>
        /// 拍照少远
        /// </summary>
        public PELLAREX.TMButton JingTouShaoyuan;

        /// <summary>
        /// 进入拍照按钮
        /// </summary>
        public PELLAREX.TMButton JingRuPaiZhao;

        /// <summary>
        /// 状态
        /// </summary>
        public bool mIsInPaiZhao = false;
        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GuanJingDianSprite(PhotoLocationVO data)
        {
            mCoordinate = new AldaRix.Grid.Point(data.x, data.y);
            mPosition = new Vector3Int(data.x, data.y, data.z);

            mID = data.ID;
            mName = "GuanJingDian " + data.ID;

            Type = data.Type;
            // The photo position and rotation are copied only for Type 2 and keep their default
            // values for every other type.
            if (Type == 2)
            {
                PaiZhaoPoint = data.PaiZhaoPoint;
                PaiZhaoRotation = data.PaiZhaoRotation;
            }

            Offset = data.Offset;
            // Squared so `CheckHeadIconDistance` can compare it with `sqrMagnitude` without a
            // square root; for example, a `ShowDis` of 10 stores 100.
            TiSHiShowDisSQ = data.ShowDis * data.ShowDis;
            mWidgetShowSQDistance = UnifiedConfig.SpecialPara.GetIntData("Photo_ScenicSpotsDis");
            // Squared in place after reading, so a config value of 30 becomes 900 for the
            // `sqrMagnitude` comparison.
            mWidgetShowSQDistance *= mWidgetShowSQDistance;
            Photo_HorizonDistance = UnifiedConfig.SpecialPara.GetIntData("Photo_HorizonDistance");
            Photo_VerticalDistance = UnifiedConfig.SpecialPara.GetIntData("Photo_VerticalDistance");
        }
        #endregion


        #region function
        /// <summary>创建并初始化客户端逻辑使用的对象
        /// </summary>
        public void Start()
        {
            mGameObject = new ZalbeRia.GameObject(false);
            mGameObject.tag = SceneID;
            mGameObject.cachedTransform.position = mPosition;
            mWidgetComponent = mGameObject.AddComponent<ZalbeRia.TMWidgetComponent>();
            mWidgetComponent.LoadTemplate("UI/PaiZhao/TouShangTiShi.TouShangTiShi");
            // Raises the widget above the object's position by `Offset` along z.
            mWidgetComponent.localPosition = new Vector3(0, 0, Offset);
            mWidgetComponent.SetFakeProjectionEnabled(true);

            // The lines below use these results without a null check, so the template must hold
            // widgets with these names that are `TMButton`s.
            JingTouWanMei = mWidgetComponent.FindWidgetByName("JingTou_WanMei") as PELLAREX.TMButton;
            JingTouShaoyuan = mWidgetComponent.FindWidgetByName("JingTou_shaoyuan") as PELLAREX.TMButton;
            JingTouShaopian = mWidgetComponent.FindWidgetByName("JingTou_shaopian") as PELLAREX.TMButton;
            JingRuPaiZhao = mWidgetComponent.FindWidgetByName("InPaiZhao") as PELLAREX.TMButton;

            JingRuPaiZhao.SetVisibility(false);

            // The three buttons in this group are hidden until `ShowIcon` picks one; clicking this
            // one sends the `PaiZhao` event.
            JingTouWanMei.OnClick =
                    delegate()
                    {
                        UIEventCenter.Instance.Execute(EventType.PaiZhao);
                    };

            JingTouShaoyuan.OnClick =
                    delegate()
                    {
                        // The other two buttons only show hint text by key and do not change any
                        // state here.
                        Super.HintMainText("Pohto_14", false);
                    };

            JingTouShaopian.OnClick =
                    delegate()
                    {
                        Super.HintMainText("Pohto_13", false);
                    };

            JingTouWanMei.SetVisibility(false);
            JingTouShaoyuan.SetVisibility(false);
            JingTouShaopian.SetVisibility(false);
           
            //观景点或者拍照状态触发，观景点一直存在
            if (Type == 2)
            {
                JingRuPaiZhao.SetVisibility(true);
                // Only Type 2 is added to the tick list at start, so `OnFrameRender` runs for no
                // other type unless something outside this class adds it.
                ObjectsManager.AddToTickList(this);
                
                JingRuPaiZhao.OnClick =
                     delegate()
                     {
                         // `PhotoID` is read when the button is clicked, not when `Start` runs, so
                         // a value set after `Start` is still passed.
                         UIEventCenter.Instance.Execute(EventType.OpenPaiZhaoWindow, 2, PaiZhaoPoint, PaiZhaoRotation, PhotoID, LocationID);
                     };
            }
        }
        /// <summary>从场景中销毁此对象
        /// </summary>
        public void Destroy()
        {
            // Removes from the tick list whatever the type, then destroys the object if `Start`
            // created one.
            ObjectsManager.RemoveFromTickList(this);
            if (mGameObject != null)
                mGameObject.Destroy();
        }

        public void ShowObject()
        {
            if (The3DGameObject == null)
                return;
            // Returns early when already active, which avoids repeating `SetActive` and the widget
            // visibility call; `HideObject` does the same.
            if (The3DGameObject.activeSelf) return;
            
            The3DGameObject.SetActive(true);
            if (mWidgetComponent)
                mWidgetComponent.SetVisible(true, false);
        }
        public void HideObject()
        {
            if (The3DGameObject == null)
                return;
            if (!The3DGameObject.activeSelf) return;
            
            The3DGameObject.SetActive(false);
            if (mWidgetComponent)
                mWidgetComponent.SetVisible(false, true);
        }

        public int mNextCheckTime = 0;
        public void OnFrameRender()
        {
            // Limits the distance check to at most one per 800 ms; for example, a check at 1000 ms
            // pushes the next one past 1800 ms.
            if (Time.milliseconds > mNextCheckTime)
            {
                mNextCheckTime = Time.milliseconds + 800;
                CheckHeadIconDistance();
            }
        }

        /// <summary>获取主角对象
        /// </summary>
        public LeaderSprite Leader
        {
            get { return GameInstance.Game.GameScene.Leader; }
        }

        /// <summary>获取观景点当前所在的位置ID
        /// </summary>
        public int LocationID
        {
            get { return mID; }
        }

        /// <summary>获取/设置该观景点对应的照片ID
        /// </summary>
        public int PhotoID
        {
            get { return mPhotoID; }
            set { mPhotoID = value; }
        }

        /// <summary>检查该头图标与主角的距离
        /// </summary>
        public bool CheckHeadIconDistance()
        {
            // Hides the marker and returns false while the leader or either transform is missing.
            if (Leader == null || mGameObject == null || Leader.RootTrans == null ||
                mGameObject.cachedTransform == null)
            {
                // 场景中的主角没有加载出来
                HideObject();
                return false;
            }

            Vector3 vec = Leader.RootTrans.position - mGameObject.cachedTransform.position;
            // Outside the `mIsInPaiZhao` state, the method only shows or hides the marker by the
            // squared widget distance and always returns false.
            if (!mIsInPaiZhao)
            {
                if (vec.sqrMagnitude > mWidgetShowSQDistance)
                {
                    HideObject();
                }
                else
                {
                    ShowObject();
                }
                return false;
            }
            else
            {
                // In the `mIsInPaiZhao` state, the squared `TiSHiShowDisSQ` limit is used instead
                // of the widget distance.
                if (vec.sqrMagnitude > TiSHiShowDisSQ)
                {
                    HideObject();                   
                    return false;
                }

                //观景点或者拍照状态触发，观景点一直存在
                if (Type == 2)
                    return true;

                // Only types other than 2 reach this point, so a Type 2 marker is never shown by
                // this branch.
                ShowObject();
                Vector3 v3;
                Vector3 viewportSize;
                TM3DUtility.GetInViewportPosition(mGameObject.cachedTransform.position, out v3, out viewportSize);

                // A viewport smaller than 1 in either direction makes the marker count as not in
                // frame.
                if (viewportSize.x < 1 || viewportSize.y < 1)
                    return false;

                //触碰到屏幕边框
                if (v3.x < Photo_HorizonDistance || v3.x > viewportSize.x - Photo_HorizonDistance ||   //左右边框
                    v3.y < Photo_VerticalDistance || v3.y > viewportSize.y - Photo_VerticalDistance)     //上下边框
                    return false;

                // Reached only when the screen position lies inside all four margins; for example,
                // with a width of 1280 and a margin of 100, x must be between 100 and 1180.
                return true;
            }
        }

        /// <summary>
        /// 显示头上图标
        /// </summary>
        public void ShowIcon(int  type)
        {
            // Codes 1, 2 and 3 each show exactly one of the three buttons and hide the other two;
            // any other value changes nothing.
            switch(type)
            {
                case 1:
                    JingTouWanMei.SetVisibility(true);
                    JingTouShaopian.SetVisibility(false);
                    JingTouShaoyuan.SetVisibility(false);
                    break;
                case 2:
                    JingTouWanMei.SetVisibility(false);
                    JingTouShaopian.SetVisibility(false);
                    JingTouShaoyuan.SetVisibility(true);
                    break;
                case 3:
                    JingTouWanMei.SetVisibility(false);
                    JingTouShaopian.SetVisibility(true);
                    JingTouShaoyuan.SetVisibility(false);
                    break;
            }
        }

        /// <summary>
        /// 设置拍照状态
        /// </summary>
        public void SetPaiZhaoState(bool  isInPaizhao)
        {                       
            if (isInPaizhao)
            {
                mIsInPaiZhao = true;
                //是指定拍照点.退出Update
                if (Type == 2)
                {
                    // A Type 2 marker entering the state leaves the tick list, so no distance
                    // checks run until it leaves the state again.
                    ObjectsManager.RemoveFromTickList(this);
                    JingRuPaiZhao.SetVisibility(false);
                    HideObject();
                }
            }
            else
            {
                mIsInPaiZhao = false;
                
                if (Type == 2)
                {
                    // A Type 2 marker leaving the state goes back on the tick list, clears all
                    // three buttons and shows the entry button again; any other type is just
                    // hidden.
                    ObjectsManager.AddToTickList(this);
                    JingTouWanMei.SetVisibility(false);
                    JingTouShaopian.SetVisibility(false);
                    JingTouShaoyuan.SetVisibility(false);
                    JingRuPaiZhao.SetVisibility(true);
                }
                else
                {
                    HideObject();
                }
            }

        }

        #endregion

    }
}
