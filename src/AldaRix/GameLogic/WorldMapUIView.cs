/*
 * Drives a 3D world-map view from open to close. OnOpen binds the layout's widgets, loads and
 * positions the map model and blocks weather. The first OnUpdate then runs OnStart, and every
 * later update advances any camera glide until it lands. ShowWorldMap builds the pins from
 * WorldMapModule data, and OnClose releases them and undoes the weather block. Subclasses reuse
 * this flow by overriding the path, environment, click and focus-finished hooks.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The 3D world map: the map model (GetMapModePath) is placed at WORLD_BASE_POINT under its
    /// weather (ENVIRONMENT_ID), the pins are widget components on it at their positions relative to
    /// that point, dragging scrolls the blueprint camera sideways, and a clicked pin is focused by
    /// gliding the camera over it, after which OnFocusingMapItemFinishedEvent acts on it.
    /// Parameters: [0] pin to start on, [1] unused here, [2] the recommended training map code.
    /// </summary>
    public class WorldMapUIView : UIView
    {
        /// <summary>
        /// Static and shared by all instances. Pin world points are this value plus each pin's
        /// position, so both the model placement and the focus rays depend on it.
        /// </summary>
        public static Vector3 WORLD_BASE_POINT = new Vector3(0f, 0f, 2000000f);
        /// <summary>
        /// Glide rate per second: each frame the camera covers Time.deltaTime * 5 of the remaining
        /// distance, capped at all of it. At 60 frames a second that is about 0.083 of the gap per
        /// frame.
        /// </summary>
        public const float FOCUS_SPEED = 5f;

        public GameObject mModelGameObject;
        public Transform mBlueprintCamera;
        public SceneComponent mPointLight;
        public List<WorldMapPinView> mPinList = new List<WorldMapPinView>();
        public WorldMapPinData mWorldMapPinData;
        /// <summary>
        /// Map code passed in as the third open parameter and handed to every pin; it is 0 when
        /// absent.
        /// </summary>
        public int tuiJianGuaJiMapCode = 0;
        public int firstOpenDay;
        public long nextFramTick;

        public bool mIsFocusing = false;
        public bool mCanZoom = true;
        public bool mShowCameraStartAnim = true;
        public float mCurrentScrollSpeedRatio = 1f;
        /// <summary>
        /// Camera local position the current glide heads for; it is meaningful only while
        /// mIsFocusing is true.
        /// </summary>
        private Vector3 mFocusTarget;
        /// <summary>
        /// False until the first update after opening, and reset on close so a reopened view runs
        /// OnStart again.
        /// </summary>
        private bool mStarted = false;

        public TMButton mReturnButton;
        public TMButton mSwitchWorldMapButton;
        public TMTextBlock mTMTextBlock;
        public TMImage mDragImage;
        public CanvasPanel mTitleCanvasPanel;
        public TMTextBlock mTitleText;
        public TMTextBlock mServerLevelText;
        public CanvasPanel mEraTimePanel;
        public TMTextBlock mEraTimeText;
        public CanvasPanel m_CanvasPanel_ShaLou;
        public CanvasPanel m_CanvasPanel_JingYan;
        public CanvasPanel m_panelActPointAwd;
        public CanvasPanel CanvasPanel_JiangLi;
        public TMTextBlock m_TMTextBlockTodayExp;
        public TMImage m_ExpBarTodayExp;
        public ProgressBar ExpBar_1;

        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            // The code is taken only when a third parameter exists and is a boxed int. Otherwise
            // the previous value stays, which is 0 after a close.
            if (parameters != null && parameters.Length > 2 && parameters[2] is int)
            {
                tuiJianGuaJiMapCode = (int)parameters[2];
            }

            // Any widget lookup may return null when the layout lacks that name, so each use below
            // is null-checked.
            mMainWindow = LoadUI(GetUIPath());
            mReturnButton = mMainWindow.GetWidgetByName("TMButton_Return") as TMButton;
            mSwitchWorldMapButton = mMainWindow.GetWidgetByName("TMButton_SwitchWorldMap") as TMButton;
            mTMTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_SwitchWorldMap") as TMTextBlock;
            mDragImage = mMainWindow.GetWidgetByName("TMImage_Drag") as TMImage;
            mTitleCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Title") as CanvasPanel;
            mTitleText = mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;
            mServerLevelText = mMainWindow.GetWidgetByName("TMTextBlock_ServerLevel") as TMTextBlock;
            mEraTimePanel = mMainWindow.GetWidgetByName("CanvasPanel_EraTime") as CanvasPanel;
            mEraTimeText = mMainWindow.GetWidgetByName("TMTextBlock_EraTime") as TMTextBlock;
            m_CanvasPanel_ShaLou = mMainWindow.GetWidgetByName("CanvasPanel_ShaLou") as CanvasPanel;
            m_CanvasPanel_JingYan = mMainWindow.GetWidgetByName("CanvasPanel_JingYan") as CanvasPanel;
            m_panelActPointAwd = mMainWindow.GetWidgetByName("CanvasPanel_ActPointAwd") as CanvasPanel;
            CanvasPanel_JiangLi = mMainWindow.GetWidgetByName("CanvasPanel_JiangLi") as CanvasPanel;
            m_TMTextBlockTodayExp = mMainWindow.GetWidgetByName("TMTextBlock_TodayExp") as TMTextBlock;
            m_ExpBarTodayExp = mMainWindow.GetWidgetByName("TMImage_ExpBar") as TMImage;
            ExpBar_1 = mMainWindow.GetWidgetByName("ExpBar_1") as ProgressBar;

            if (mReturnButton != null)
            {
                mReturnButton.OnClick = () => CloseWindow();
            }
            if (mSwitchWorldMapButton != null)
            {
                mSwitchWorldMapButton.OnClick = OnClickSwitchWorldMapButton;
                mSwitchWorldMapButton.SetVisibility(false);
            }
            if (mDragImage != null)
            {
                mDragImage.OnDrag = OnDragMap;
            }
            AddToViewport();

            // Loaded synchronously (async false) so the model, its camera and its light exist
            // before the next lines place them and look them up.
            mModelGameObject = LoadModel(GetMapModePath(), false);
            mModelGameObject.cachedTransform.position = WORLD_BASE_POINT;
            mBlueprintCamera = mModelGameObject.GetComponentByName<Transform>("UnityTransform");
            mPointLight = mModelGameObject.GetComponentByName<SceneComponent>("PointLight");
            // Weather is blocked with the view's environment ID. OnClose undoes this with
            // RestoreWeatherBlock, so the two calls must stay paired.
            EnvironmentMgr.BlockWeatherWithID(ENVIRONMENT_ID());

            RegisterUIEvent((int)EventType.EraSetOpenTimeUpdateUI, OnEraSetOpenTimeUpdateUIEvent);

            // Only the plain world map builds its pins here. A subclass gets no pins from OnOpen
            // and has to call ShowWorldMap itself.
            if (GetType() == typeof(WorldMapUIView))
            {
                ShowWorldMap(false);
            }
        }

        protected override void OnClose()
        {
            // The null check skips empty slots in the list.
            for (int i = 0; i < mPinList.Count; i++)
            {
                if (mPinList[i] != null)
                {
                    mPinList[i].Release();
                }
            }
            mPinList.Clear();
            mWorldMapPinData = null;
            // Clearing the focus state means a reopened view starts with no pending glide.
            mIsFocusing = false;
            mStarted = false;
            mBlueprintCamera = null;
            mPointLight = null;
            mModelGameObject = null;
            tuiJianGuaJiMapCode = 0;
            EnvironmentMgr.RestoreWeatherBlock();
            base.OnClose();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // OnStart runs on the first update rather than in OnOpen, so the pins built by OnOpen
            // or a subclass already exist.
            if (!mStarted)
            {
                mStarted = true;
                OnStart();
            }
            if (mIsFocusing && mBlueprintCamera != null)
            {
                // The camera lerps toward the target by a capped fraction and snaps exactly onto
                // it once within 1 unit, since the lerp alone only approaches it. Example: from
                // 100 units away at dt 0.02 it moves 10 units, leaving 90.
                Vector3 pos = Vector3.Lerp(mBlueprintCamera.localPosition, mFocusTarget, Mathf.Min(1f, Time.deltaTime * FOCUS_SPEED));
                if (Vector3.Distance(pos, mFocusTarget) < 1f)
                {
                    pos = mFocusTarget;
                }
                mBlueprintCamera.localPosition = pos;
                // Exact equality holds only after the snap, so the finish event fires once, and
                // only after mIsFocusing is cleared.
                if (pos == mFocusTarget)
                {
                    mIsFocusing = false;
                    OnFocusingMapItemFinishedEvent();
                }
            }
        }

        /// <summary>
        /// Runs on the first frame after the view opened. With mShowCameraStartAnim the camera
        /// glides to the pin of the map the role is on.
        /// </summary>
        protected virtual void OnStart()
        {
            if (!mShowCameraStartAnim)
            {
                return;
            }
            for (int i = 0; i < mPinList.Count; i++)
            {
                // Only the first pin matching the role's map code is used, and pins that are not
                // WorldMapItemView are skipped.
                WorldMapItemView itemView = mPinList[i] as WorldMapItemView;
                if (itemView != null && itemView.MapCode == Global.Data.roleData.MapCode)
                {
                    // Clearing the pin data turns the finish event of this start glide into a
                    // no-op, so no area map opens by itself.
                    mWorldMapPinData = null;
                    // If no focus position can be computed, mIsFocusing stays false and the camera
                    // does not move.
                    mIsFocusing = GetFocusPosition(itemView.GetData(), out mFocusTarget);
                    return;
                }
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/WorldMap/WorldMap";
        }

        public virtual string GetMapModePath()
        {
            return "/Game/Prefabs/Model/WorldMap.WorldMap_C";
        }

        /// <summary>
        /// The default environment ID is 0; subclasses return their own to choose the blocked
        /// weather.
        /// </summary>
        public virtual int ENVIRONMENT_ID()
        {
            return 0;
        }

        /// <summary>
        /// Builds the pins of the world map, or of the cross-server maps, from WorldMapModule's data.
        /// </summary>
        public void ShowWorldMap(bool isKuaFu)
        {
            // Existing pins are released first, so an open view can rebuild the map, for example
            // to switch between the two pin sets.
            for (int i = 0; i < mPinList.Count; i++)
            {
                mPinList[i].Release();
            }
            mPinList.Clear();

            WorldMapData data = ModuleManager.Instance.GetUILogic<WorldMapModule>().GetData();
            List<WorldMapItemData> itemDataList;
            if (isKuaFu)
            {
                data.CollectKuaFuWorldMapItemData();
                itemDataList = data.kuaFuWorldMapItemDataList;
            }
            else
            {
                data.CollectWorldMapItemData();
                itemDataList = data.worldMapItemDataList;
            }
            for (int i = 0; i < itemDataList.Count; i++)
            {
                WorldMapItemView itemView = isKuaFu
                    ? new KuaFuWorldMapItemView(mModelGameObject, itemDataList[i])
                    : new WorldMapItemView(mModelGameObject, itemDataList[i]);
                // The recommended map code is set before UpdateUI, so the pin's first draw can use
                // it.
                itemView.tuiJianGuaJiMapCode = tuiJianGuaJiMapCode;
                itemView.OnClickEvent = OnClickWorldMapItem;
                itemView.UpdateUI();
                mPinList.Add(itemView);
            }

            if (data.showTitleCanvasPanel)
            {
                SetTitleCanvasPanelVisibility(UIVisibility.SelfHitTestInvisible);
                SetTitleText(data.title);
                SetServerLevel(data.serverLevel);
            }
            else
            {
                SetTitleCanvasPanelVisibility(UIVisibility.Hidden);
            }
            // The era panel is refreshed once here with no event object. After that it updates
            // only on EraSetOpenTimeUpdateUI events.
            OnEraSetOpenTimeUpdateUIEvent(null);
        }

        public virtual void OnClickSwitchWorldMapButton()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.KuaFuWorldMap, true);
        }

        public virtual void OnClickWorldMapItem(WorldMapItemData itemData)
        {
            // Clicks during a glide are ignored, so only one pin is handled at a time.
            if (!mIsFocusing)
            {
                StartFocusingMapPin(itemData);
            }
        }

        /// <summary>
        /// Opens the area map of the focused pin's map.
        /// </summary>
        public virtual void OnFocusingMapItemFinishedEvent()
        {
            // Only WorldMapItemData pins open an area map. Other pin data, or null after the start
            // glide, does nothing here.
            WorldMapItemData itemData = mWorldMapPinData as WorldMapItemData;
            if (itemData != null)
            {
                // The area map receives the pin's map code, the recommended map code,
                // MapListType.Monster and false, in that order.
                UIViewManager.Instance.OpenWindow(UIViewID.AreaMap, true,
                    new object[] { itemData.code, tuiJianGuaJiMapCode, MapListType.Monster, false });
            }
        }

        public virtual void OnEraSetOpenTimeUpdateUIEvent(EventObject obj)
        {
            int eraRemainTime = EraHotfixGameInterface.GetEraOpenShengYuTime();
            // Zero or negative remaining time hides the panel.
            if (eraRemainTime > 0)
            {
                SetEraTime_PanelVisibility(UIVisibility.SelfHitTestInvisible);
                SetTMText_EraTimeText(eraRemainTime);
            }
            else
            {
                SetEraTime_PanelVisibility(UIVisibility.Hidden);
            }
        }

        /// <summary>
        /// Glides the camera over the pin; OnFocusingMapItemFinishedEvent follows when it is there.
        /// </summary>
        public void StartFocusingMapPin(WorldMapPinData pinData)
        {
            mWorldMapPinData = pinData;
            // When no focus position exists, the pin is acted on at once without moving the
            // camera.
            if (GetFocusPosition(pinData, out mFocusTarget))
            {
                mIsFocusing = true;
            }
            else
            {
                OnFocusingMapItemFinishedEvent();
            }
        }

        /// <summary>
        /// Puts the camera over the pin at once, without acting on it.
        /// </summary>
        public void FocusCurrentLieBoMapItem(WorldMapItemData itemData)
        {
            Vector3 pos;
            if (GetFocusPosition(itemData, out pos))
            {
                // Setting the position directly also cancels any glide in progress;
                // mWorldMapPinData is left unchanged.
                mIsFocusing = false;
                mBlueprintCamera.localPosition = pos;
            }
        }

        /// <summary>
        /// The camera position from which the pin is seen: the camera keeps its height, takes the
        /// pin's y, and its x where the line of sight through the pin meets the camera's plane.
        /// </summary>
        private bool GetFocusPosition(WorldMapPinData pinData, out Vector3 pos)
        {
            // pos is zeroed first so it is assigned on every return path, as out requires.
            pos = Vector3.zero;
            if (pinData == null || mBlueprintCamera == null)
            {
                return false;
            }
            pos = mBlueprintCamera.localPosition;
            // Example: a pin at (300, 40, z) gives a target whose y is 40 and whose x is the hit's
            // x, with the camera's local z kept.
            pos.y = pinData.worldPosition.y;
            Vector3 hit;
            // The ray starts at the pin's world point and points against the camera's forward. It
            // is intersected with the plane through the camera's world position that has normal
            // Vector3.up, and only the hit's x is used.
            if (MathUtils.CalculateRayPlaneIntersection(WORLD_BASE_POINT + pinData.worldPosition, -mBlueprintCamera.forward,
                mBlueprintCamera.position, Vector3.up, out hit))
            {
                pos.x = hit.x;
                return true;
            }
            return false;
        }

        private void OnDragMap(Widget widget, Vector2 localPosition, Vector2 delta, Vector2 screenPosition)
        {
            // Drags are ignored during a glide, so they cannot fight the lerp.
            if (mBlueprintCamera == null || mIsFocusing)
            {
                return;
            }
            Vector3 pos = mBlueprintCamera.localPosition;
            // Example: a 10-unit rightward drag at ratio 1 moves the camera 10 units toward
            // negative x.
            pos.x -= delta.x * mCurrentScrollSpeedRatio;
            if (mCanZoom)
            {
                // While mCanZoom is true, vertical drags move the camera along its forward axis,
                // scaled the same way.
                pos += mBlueprintCamera.forward * (delta.y * mCurrentScrollSpeedRatio);
            }
            mBlueprintCamera.localPosition = pos;
        }

        /// <summary>
        /// These setters do nothing when the widget was not found in the layout.
        /// </summary>
        public void SetTitleCanvasPanelVisibility(UIVisibility visibility)
        {
            if (mTitleCanvasPanel != null)
            {
                mTitleCanvasPanel.Visibility = visibility;
            }
        }

        public void SetTitleText(string title)
        {
            if (mTitleText != null)
            {
                mTitleText.text = title;
            }
        }

        public void SetServerLevel(string serverLevel)
        {
            if (mServerLevelText != null)
            {
                mServerLevelText.text = serverLevel;
            }
        }

        public void SetEraTime_PanelVisibility(UIVisibility visibility)
        {
            if (mEraTimePanel != null)
            {
                mEraTimePanel.Visibility = visibility;
            }
        }

        public void SetTMText_EraTimeText(int shengYuTime)
        {
            if (mEraTimeText != null)
            {
                mEraTimeText.text = UIHelper.FormatSecs4(shengYuTime, "-");
            }
        }
    }
}
