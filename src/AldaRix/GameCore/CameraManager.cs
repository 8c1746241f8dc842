/*
 * Runs a single CameraManager, created once by Init, that places the scene camera each frame from
 * whichever TargetCameraController is current. Update first lets UpdateSwitch pick or reconfigure
 * a controller from touch, auto-move, fight and mount state. It then runs the controller and
 * copies its pitch, yaw, distance, offsets, FOV and focus point into the mCur* fields. During a
 * controller switch those fields are blended from the mPrev* snapshot that SwitchController took.
 * Distance is pulled in to the ground-distance limit, the camera pose is written, and the
 * safe-region check and post-process blend run last. OnGameMapLoaded must rebind mCamera on every
 * map load, before Update moves it.
 */
using AldaRix.GameLogic;

using ZalbeRia;

using AldaRix.GameFramework;
using AldaRix.GameData;

using AldaRix.Network;

using System.Runtime.CompilerServices;
using AldaRix.Audio;


namespace AldaRix.GameCore
{
    public class CameraManager
	{
        /// <summary>
        /// Start and end points of the post-process blend run by UpdateProcessSettings.
        /// SetProcessSettings takes the start from mCurrentData at call time, so a new blend begun
        /// mid-blend continues from the partly blended value instead of jumping.
        /// </summary>
        public ProcessSettingsData mPreData;
        public ProcessSettingsData mTragetData;
        /// <summary>
        /// ResetProcessSettings assigns mDefaultData back into mCurrentData. mCurrentData is also
        /// the value each blend frame writes to the camera.
        /// </summary>
        public ProcessSettingsData mDefaultData = new ProcessSettingsData(true);
        public ProcessSettingsData mCurrentData = new ProcessSettingsData(true);
        /// <summary>
        /// True from SetProcessSettings until UpdateProcessSettings sees elapsed time pass
        /// TransformTime.
        /// </summary>
        public bool mIsInSwitch = false;
        /// <summary>
        /// Both values are in milliseconds, measured against Time.milliseconds.
        /// </summary>
        public int mStarttime;
        public int TransformTime;

        /// <summary>
        /// Rebound by OnGameMapLoaded on each map load. mUICamera is only non-null while the main
        /// camera is closed by CloseMainCamera.
        /// </summary>
        public Camera mCamera;
        public Camera mUICamera;
        public GestureDetector mGestureDetector;
        public PostEffect mPostEffect;
        /// <summary>
        /// mPrevController is whatever was current before the last non-null SwitchController. It is
        /// only read to decide whether a blend is possible and which target it started from.
        /// </summary>
        public TargetCameraController mCurrentController;
        public TargetCameraController mPrevController;
        /// <summary>
        /// Distance actually used to place the camera. It is less than mCurDistance while the
        /// ground limit in Update clamps it, and it eases back afterwards.
        /// </summary>
        public float mActualDistance;
        /// <summary>
        /// Snapshot of the mCur* values taken when a blended switch starts. Update blends from
        /// these toward the new controller's live values.
        /// </summary>
        public Transform mPrevTarget;
        public Vector3 mPrevFocusPosition;
        public float mPrevYOffset;
        public float mPrevDistance;
        public float mPrevYawAngle;
        public float mPrevPitchAngle;
        public float mPrevFOV;
        /// <summary>
        /// Per-frame copy of the current controller's values, overwritten by the switch blend while
        /// mIsSwitching is true.
        /// </summary>
        public Vector3 mCurFocusPosition;
        public float mCurYOffset;
        public float mCurDistance;
        public float mCurYawAngle;
        public float mCurPitchAngle;
        public float mCurFOV;
        /// <summary>
        /// Start stamp in milliseconds. mLerpDuration is in seconds, because Update scales elapsed
        /// milliseconds by 0.001 before comparing.
        /// </summary>
        public int mStartLerpMillisecs;
        public float mLerpDuration;

        public bool mIsInSafeRegionCamera = false;

        /// <summary>
        /// While auto-moving, UpdateSwitch switches to the auto-follow controller once
        /// Time.milliseconds passes mSwitchToAutoTime. mAutoMovingWithGesture records that a touch
        /// pulled the camera off auto-follow during that move.
        /// </summary>
        public bool mAutoMoving = false;
        public int mSwitchToAutoTime = 0;
        public bool mAutoMovingWithGesture = false;
        /// <summary>
        /// Touch state from the previous UpdateSwitch, used to detect a release so the fight-camera
        /// or auto-follow parameters are saved once per drag.
        /// </summary>
        public bool isTouchingDuringFightCamera = false;

        /// <summary>
        /// Set when UpdateSwitch has turned on the controller's auto-follow target for moving
        /// auto-fight or horse training. It stays set until UpdateSwitch turns that mode off again.
        /// </summary>
        public bool m_bFubenAutoFollowCamera = false;
        public bool isFightCamera = false;
        public bool IsFightCameraSwitchBack = true;
        public bool isTouchingLastFrame = false;
        /// <summary>
        /// Does nothing outside a blend. Otherwise it writes one interpolated settings frame to the
        /// camera each call, and Update calls it last.
        /// </summary>
        public void UpdateProcessSettings()//只是镜头播放相关
        {
            if (!mIsInSwitch)
                return;
            // Example: TransformTime 500 and 250 ms elapsed gives t = 0.5. A TransformTime of 0
            // uses t = 1 at once, which avoids dividing by zero.
            int fTime = Time.milliseconds - mStarttime;
            mCurrentData = ProcessSettingsData.Lerp(mPreData, mTragetData, TransformTime != 0 ? (1.0f * fTime) / TransformTime : 1.0f);
            mCamera.SetProcessSettings(mCurrentData);
            // The flag is cleared only after elapsed time has passed TransformTime, so the frame
            // that reaches the end still writes settings.
            if (fTime > TransformTime)
            {
                mIsInSwitch = false;
            }

        }

        /// <summary>
        /// A negative transferTime reads the duration from the "Photo_LensChange" config value.
        /// Zero gives an instant switch on the next UpdateProcessSettings.
        /// </summary>
        public void SetProcessSettings(ProcessSettingsData data, int transferTime = -1)
        {
            if (transferTime < 0)
                TransformTime = UnifiedConfig.SpecialPara.GetIntData("Photo_LensChange");
            else
                TransformTime = transferTime;
            mTragetData = data;
            mPreData = mCurrentData;
            mIsInSwitch = true;
            mStarttime = Time.milliseconds;
        }

        /// <summary>
        /// Stops any running blend and resets the camera's own settings when a camera exists.
        /// OnGameMapLoaded calls it after binding the new camera.
        /// </summary>
        public void ResetProcessSettings()
        {
            mIsInSwitch = false;
            if (mCamera)
                mCamera.ResetProcessSettings();
            mCurrentData = mDefaultData;
        }

        /// <summary>
        /// Devices with a negative DeviceRank never get the 3D camera. Otherwise the saved ViewType
        /// decides, and the getter falls back to true when no role settings are loaded yet.
        /// </summary>
        public bool Use3DCamera
        {
            get
            {
                if (QualityManager.DeviceRank < 0)
                    return false;
                if (Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null)
                    return Global.Data.roleData.sysSettingData.ViewType > 0;
                return true;
            }
            // Writes ViewType as 1 or 0 and sends the settings, but does nothing without role
            // settings. A low DeviceRank can still make the getter return false after true is set.
            set
            {
                if (Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null)
                {
                    Global.Data.roleData.sysSettingData.ViewType = value ? 1 : 0;
                    GameSettingHotfixGameInterface.SendSysSetting();
                }
            }
        }

        /// <summary>
        /// Reads and writes the role settings directly, so roleData and its sysSettingData must
        /// already exist.
        /// </summary>
        public bool UseFocusMonsterCamera
        {
            get
            {
                return Global.Data.roleData.sysSettingData.IsBossLockView;
            }
            set
            {
                Global.Data.roleData.sysSettingData.IsBossLockView = value;
                GameSettingHotfixGameInterface.SendSysSetting();
            }
        }
         
        /// <summary>
        /// Frame countdown set to 2 by InitCameraController. UpdateSwitch decrements it and clears
        /// mDisableFocusPointHightLerpExtern on reaching 0, so focus height snaps for the first
        /// updates after init.
        /// </summary>
        public int isIniting = 0;
        /// <summary>
        /// Lets InitCameraController choose the safe-region camera only on its first run. It
        /// becomes false at the end of that run, except after the change-line early return.
        /// </summary>
        public bool IsFirstInit = true;
        public static CameraManager instance;
        /// <summary>
        /// Null until Init has run, and every static access here goes through it.
        /// </summary>
        public static CameraManager Instance
        {
            get
            {
                return instance;
            }
        }
        /// <summary>
        /// When set, Update hands it mCachedPOV each frame before posing the camera, and the camera
        /// uses the POV as it is after the call. When null, the camera simply looks at the focus
        /// point.
        /// </summary>
        public System.Action<CameraParams> OnPostCameraAlter;
        //--------------只在程序启动的时候调用一次,永远不销毁！
        public static void Init()
        {
            if (instance == null)
            {
                instance = new CameraManager();
                instance.DefaultFreeRotateController = new FreeRotateCamController();
                instance.DefaultTopDownController = new FixedTopDownCamController();
                instance.DefaultAutoFollowController = new AutoFollowCameraController();
                instance.FocusMonsterController = new FocusMonsterCameraController();
                instance.mCurrentController = instance.DefaultFreeRotateController;
                instance.mCachedPOV.CopyFrom(instance.mCurrentController.POV);
                instance.mGestureDetector = new GestureDetector();
            }
        }
        /// <summary>
        /// Update reads this for the listener placement, so it follows whatever camera
        /// OnGameMapLoaded last bound.
        /// </summary>
        public SceneComponent CameraTransform { get { return mCamera; } }
        public GestureDetector GestureDetector { get { return mGestureDetector; } }
        public PostEffect CameraPostEffect { get { return mPostEffect; } }
        public TargetCameraController CurrentController { get { return mCurrentController; } }
        public TargetCameraController PrevController { get { return mPrevController; } }
        public FreeRotateCamController DefaultFreeRotateController { get; private set; }
        public FixedTopDownCamController DefaultTopDownController { get; private set; }
        public AutoFollowCameraController DefaultAutoFollowController { get; private set; }
        public FocusMonsterCameraController FocusMonsterController { get; private set; }
        /// <summary>
        /// AdditionYOffset is the requested extra focus height. mCurAddYOffset is the smoothed
        /// value Update actually adds.
        /// </summary>
        public float mAdditionYOffset = 0.0f;
        public float AdditionYOffset { get => mAdditionYOffset; set => mAdditionYOffset = value; }
        public float mCurAddYOffset = 0.0f;
        public float CurAddYOffset { get { return mCurAddYOffset; } set => mCurAddYOffset = value; }
        public bool bShakeFollow = false;

        public bool ShakeFollow { get => bShakeFollow; set => bShakeFollow = value; }

        /// <summary>
        /// When false, the next Update snaps mCurAddYOffset to the target instead of easing, then
        /// turns easing back on.
        /// </summary>
        public bool mLerpLeaderFocusAddYoffsetEnabel = true;
        public bool LerpAddYoffsetEnabel { set => mLerpLeaderFocusAddYoffsetEnabel = value; }

        /// <summary>
        /// External switch that forces the focus height to snap every frame. InitCameraController
        /// and flying mounts set it.
        /// </summary>
        public bool mDisableFocusPointHightLerpExtern = false;
        /// <summary>
        /// Set while distance is clamped by the ground limit, so Update eases back out afterwards.
        /// </summary>
        public bool mLerpRecoverFromBlocking = false;
        /// <summary>
        /// False makes the next Update snap the focus height and then set it. SwitchController and
        /// Reset clear it.
        /// </summary>
        public bool mEnableFocusPointHightLerp = false;
        public void Reset()
        {
            mLerpRecoverFromBlocking = false;
            mEnableFocusPointHightLerp = false;
        }

        public float CurYawAngle { get { return mCurYawAngle; } }
        public float CurPitchAngle { get { return mCurPitchAngle; } }
        public float CurDistance { get { return mCurDistance; } }
        public Vector3 CurFocusPosition { get { return mCurFocusPosition; } }
        public float CurFOV { get { return mCurFOV; } }
        public float CurYOffset { get { return mCurYOffset; } }
        public bool IsSwitching { get { return mIsSwitching; } }

        /// <summary>
        /// Update only moves the camera while this is true, together with mActive, a camera and a
        /// controller.
        /// </summary>
        public bool IsFollowLeader { get; set; }

        /// <summary>
        /// mLastCachedPOV is only used to tell when the FOV changed. mCachedPOV is the last pose
        /// handed to the camera and callbacks.
        /// </summary>
        public CameraParams mLastCachedPOV = new CameraParams();
        public CameraParams mCachedPOV = new CameraParams();

        /// <summary>
        /// True while Update blends from the mPrev* snapshot to the new controller.
        /// </summary>
        public bool mIsSwitching = false;
        /// <summary>
        /// TotalActive is only written, by SetTotalActive, in the code here.
        /// </summary>
        public bool mActive = true;
        public bool TotalActive = true;

        /// <summary>
        /// Yaw stored for SwitchToNormalCamera. -1 means none, and only values above 0 are used. It
        /// is reset to -1 once consumed.
        /// </summary>
        public int SpecialYaw = -1;
        public Camera MainCamera { get => mCamera; }
        public bool IsMainCameraClose { get { return mIsMainCameraClose; } }
        /// <summary>
        /// Returns without change if there is no main camera or the UI camera is null. A different
        /// UI camera that was registered before is raised back to one above the main camera's
        /// depth, and the new one is placed one below. The call also blocks weather by ID and
        /// disables scene input.
        /// </summary>
        public void CloseMainCamera(Camera uiCamera, int weatherID = 100000)
        {
            if (mCamera == null)
                return;
            if (uiCamera == null)
            {
                Debug.LogError("CloseMainCamera : UICamera is NULL", false, false);
                return;
            }
            if (mUICamera != null && mUICamera != uiCamera)
            {
                mUICamera.depth = mCamera.depth + 1;
            }
            mUICamera = uiCamera;
            mUICamera.depth = mCamera.depth - 1;
            mIsMainCameraClose = true;
            EnvironmentMgr.BlockWeatherWithID(weatherID, 0);
            GameInstance.Game.GameScene.DisableInput = true;
        }
        /// <summary>
        /// show=true releases the UI camera but remembers it and the blocked weather ID. show=false
        /// restores exactly those. Unlike OpenMainCamera, neither path changes scene input.
        /// </summary>
        public void ShowMainCamera(bool show)
        {
            if (show)
            {
                if (mUICamera == null)
                    return;
                mIsMainCameraClose = false;
                mLastUICamera = mUICamera;
                mLastUIWeatherID = EnvironmentMgr.GetBlockWeatherID();
                mUICamera.depth = mCamera.depth + 1;
                mUICamera = null;
                EnvironmentMgr.RestoreWeatherBlock();
            }
            else
            {
                if (mLastUICamera == null)
                    return;
                mIsMainCameraClose = true;
                mUICamera = mLastUICamera;
                mUICamera.depth = mCamera.depth - 1;
                mLastUICamera = null;
                EnvironmentMgr.BlockWeatherWithID(mLastUIWeatherID, 0);
            }
        }
        /// <summary>
        /// Filled by ShowMainCamera(true) and cleared by ShowMainCamera(false), so each hide needs
        /// a prior show.
        /// </summary>
        public Camera mLastUICamera = null;
        public int mLastUIWeatherID = 100000;
        /// <summary>
        /// Undoes CloseMainCamera: raises the UI camera above the main camera, clears weather
        /// blocking and re-enables input.
        /// </summary>
        public void OpenMainCamera()
        {
            if (null != mUICamera)
            {
                mUICamera.depth = mCamera.depth + 1;
                mUICamera = null;
            }
            mIsMainCameraClose = false;
            EnvironmentMgr.RestoreWeatherBlock();
            GameInstance.Game.GameScene.DisableInput = false;
            //------解除屏蔽方向盘
        }
        public bool mIsMainCameraClose = false;
        /// <summary>
        /// Always leaves the main camera at depth 0. The -100 write happens first within the same
        /// call.
        /// </summary>
        public void RefreshMainCameraDepth()
        {
            if (MainCamera)
            {
                MainCamera.depth = -100;
                MainCamera.depth = 0;
            }
        }
        //-------------每次切换地图都会调用, 如果没有这么做,mCamera会成为野指针
        public GameObject objListener = null;
        /// <summary>
        /// Finds the "SceneCamera" object or creates one with a Camera. Each call also creates a
        /// new listener object and registers it. With isReset, the new camera takes the cached pose
        /// and FOV, so it starts where the last map left it.
        /// </summary>
        public void OnGameMapLoaded(bool isReset = true)
        {
            mCamera = null;
            GameObject tmpGameObject = GameObject.Find("SceneCamera", true);
            if (!tmpGameObject)
            {
                tmpGameObject = new GameObject("SceneCamera", false);
                //------创建相机
                mCamera = tmpGameObject.AddComponent<Camera>();
            }
            else
            {
                //----缓存起来
                mCamera = tmpGameObject.GetComponent<Camera>();
            }

            objListener = new GameObject("AudioListner", false);
            ZalbeRia.CriAtomComponent.SetListener(objListener);

            // Pass false to keep whatever pose the found or new camera already has.
            if (isReset)
            {
                mCamera.fieldOfView = mCachedPOV.fov;
                mCamera.SetPositionAndRotation(mCachedPOV.position, mCachedPOV.rotation);
            }

            if (mCamera != null)
            {
                //--------启用目标被遮挡
                mCamera.EnableTargetOcclusion(true);
            }
            // Post-process state belongs to the old camera, so it is reset and the new camera
            // object is handed to the environment manager.
            ResetProcessSettings();
            EnvironmentMgr.SetCachedSceneMainCamera(tmpGameObject);
        }

        //-----------切换控制器
        public void SwitchController(TargetCameraController controller, float lerpTime = 0, bool isForce=false,bool sprintFollow=false)
        {
            // The sprint flag is written before the same-controller early return, so it still
            // changes when nothing else does.
            if (controller!=null&&controller is AutoFollowCameraController)
                (controller as AutoFollowCameraController).SprintFollow = sprintFollow;
            if (mCurrentController == controller && !isForce)
                return;
            if (controller == null)
            {
                mPrevController = null;
                mCurrentController = null;
                return;
            }

            // Leaving or entering a safe-region controller toggles the flag and tells the UI to
            // hide or show its setting.
            if (mCurrentController != null && mCurrentController is SafeRegionInitCameraController)
            {
                mIsInSafeRegionCamera = false;
                UIEventCenter.Instance.Execute(EventType.SafeRegionCameraSettingShow,new object[]{false});//临时关闭转向设置
            }

            if (controller is SafeRegionInitCameraController)
            {
                mIsInSafeRegionCamera = true;
                UIEventCenter.Instance.Execute(EventType.SafeRegionCameraSettingShow,new object[]{true});
            }

            mPrevController = mCurrentController;
            mCurrentController = controller;
            // Joystick-avoid mode follows the new controller.
            mGestureDetector.AvoidJoyMode = mCurrentController.AvoidJoystick;
            if (lerpTime <= 0 || mPrevController == null)
            {
                mCurrentController = controller;
                mPrevTarget = null;
                mIsSwitching = false;
                // Immediate path: the cached POVs become the controller's pose, and the camera is
                // moved now when one exists.
                mCachedPOV.CopyFrom(controller.POV);
                mLastCachedPOV.CopyFrom(mCachedPOV);
                if (mCamera)
                {
                    mCamera.SetPositionAndRotation(mCachedPOV.position, mCachedPOV.rotation);
                    mCamera.fieldOfView = mCachedPOV.fov;
                }
                UIEventCenter.Instance.Execute(EventType.CameraOnSwitch, controller, 0);
            }
            else
            {
                // The previous distance is mActualDistance, the distance actually shown after
                // ground clamping, so the blend starts from what is on screen.
                mPrevTarget = mPrevController.Target;
                mPrevFocusPosition = mCurFocusPosition;
                mPrevYOffset = mCurYOffset;
                mPrevDistance = mActualDistance;
                mPrevPitchAngle = mCurPitchAngle;
                mPrevYawAngle = mCurYawAngle;
                mPrevFOV = mCurFOV;
                // Pitch is wrapped into -180..180.
                if (mPrevPitchAngle > 180)
                    mPrevPitchAngle -= 360;
                else if (mPrevPitchAngle < -180)
                    mPrevPitchAngle += 360;
                // Yaw is shifted so the blend takes the short way round. Example: previous 350 and
                // new 10 gives 10-350 = -340, so previous becomes -10 and the blend runs -10 to 10
                // instead of sweeping through 180.
                if (mCurrentController.YawAngle - mPrevYawAngle > 180)
                    mPrevYawAngle += 360;
                else if (mCurrentController.YawAngle - mPrevYawAngle < -180)
                    mPrevYawAngle -= 360;
                mIsSwitching = true;
                mStartLerpMillisecs = Time.milliseconds;
                mLerpDuration = lerpTime;

                UIEventCenter.Instance.Execute(EventType.CameraOnSwitch, controller, 1);
            }
            // Forces the next Update to snap focus height, so a height jump from the switch does
            // not ease in.
            mEnableFocusPointHightLerp = false;
        }

        /// <summary>
        /// Steps the gesture detector whose touch flags UpdateSwitch reads during Update.
        /// </summary>
        public void EarlyUpdate()
        {
            mGestureDetector.Update();
        }

        //------------------------更新控制器位置
        public void Update()
        {
            // The listener sits 90% of the way from the camera to the focus point. Example: camera
            // x 0 and focus x 1000 gives 900. It uses the camera pose from before this frame's
            // move.
            if (objListener != null && mCurrentController != null)
            {
                Vector3 listnerPos = Vector3.Lerp(CameraTransform.position, mCurrentController.FocusPoint, 0.9f);
                objListener.cachedTransform.SetPositionAndRotation(listnerPos, CameraTransform.rotation);
            }

            // Switching decisions run before the controller updates, so a controller chosen this
            // frame is updated in the same frame.
            UpdateSwitch();
            // 相机抖动追随
            if (mActive && IsFollowLeader && mCamera && mCurrentController != null)
            {
                // The extra offset eases 5% of the gap per frame and snaps within 1. Example: 0
                // toward 100 goes 5, then 9.75.
                if (mCurAddYOffset!=AdditionYOffset)
                {
                    if (!mLerpLeaderFocusAddYoffsetEnabel)
                    {
                        mCurAddYOffset = AdditionYOffset;
                        mLerpLeaderFocusAddYoffsetEnabel = true;
                    }
                    else
                    {
                        mCurAddYOffset = Mathf.Lerp(mCurAddYOffset, AdditionYOffset, 0.05f);
                        if (Mathf.Abs(mCurAddYOffset - AdditionYOffset) <1)
                            mCurAddYOffset = AdditionYOffset;
                    }
                }
                mCurrentController.Update();
            }
            // Repairs NaN or zero values on the controller before they are copied.
            CheckNaN();

            //-------------------------------------------记录当前的数据--------------------
            if (mActive && IsFollowLeader && mCamera && mCurrentController != null)
            {
                // These reads come from the controller after its own update. The blend below
                // replaces them while switching.
                mCurPitchAngle = mCurrentController.PitchAngle;
                mCurYawAngle = mCurrentController.YawAngle;
                mCurDistance = mCurrentController.Distance;
                mCurYOffset = mCurrentController.CurYOffset;
                mCurFOV = mCurrentController.CurFOV;
                Vector3 dstFocusPoint = mCurrentController.FocusPoint;
                // x and y follow the controller directly. z is the vertical axis here and may be
                // eased.
                mCurFocusPosition.x = dstFocusPoint.x;
                mCurFocusPosition.y = dstFocusPoint.y;
                //-------------主角高度的大幅读跳转应用时会重置插值，这样摄影机就不会晃地厉害啦-------------------
                if (!mEnableFocusPointHightLerp || mDisableFocusPointHightLerpExtern)
                {
                    mCurFocusPosition.z = dstFocusPoint.z;
                    mEnableFocusPointHightLerp = true;
                }
                else if (mCurFocusPosition.z != dstFocusPoint.z)
                {
                    float focusPosZDelta = (mCurFocusPosition.z - dstFocusPoint.z);
                    // Eases the height gap down to about 200 in one step, with at least 13% per
                    // frame. Example: a gap of 1000 gives (800/1000) = 0.8. A gap of 230 gives
                    // 0.13, which is the floor, and any gap of 200 or less also uses 0.13. A
                    // negative gap (target above) gives a value over 1, for example -1000 gives
                    // 1.2.
                    float focusPosZLerpPercent = (focusPosZDelta - 200) / focusPosZDelta;
                    //------------每次应用插值都传进去两个参数，然后会根据这两个参数的辅助来自动做一定限制-------------
                    mCurFocusPosition.z = Mathf.Lerp(mCurFocusPosition.z, dstFocusPoint.z, focusPosZLerpPercent < 0.13f ? 0.13f : focusPosZLerpPercent);

                    // Snap once within 1 unit so the easing ends exactly.
                    float focusPosDeltaZAbs = Mathf.Abs(mCurFocusPosition.z - dstFocusPoint.z);
                    if (focusPosDeltaZAbs < 1)
                        mCurFocusPosition.z = dstFocusPoint.z;
                }

                // Blends from the fixed snapshot toward this frame's controller value. Example:
                // mLerpDuration 0.5 with 250 ms elapsed gives t = 0.5.
                if (mIsSwitching)
                {
                    float fTime = (Time.milliseconds - mStartLerpMillisecs) * 0.001f;
                    if (fTime >= mLerpDuration)
                    {
                        mIsSwitching = false;
                        // At the end, a Lerp with 1 simply yields the controller's own values.
                        mCurPitchAngle = Mathf.Lerp(mPrevPitchAngle, mCurPitchAngle, 1);
                        mCurYawAngle = Mathf.Lerp(mPrevYawAngle, mCurYawAngle, 1);
                        mCurDistance = Mathf.Lerp(mPrevDistance, mCurDistance, 1);
                        mCurYOffset = Mathf.Lerp(mPrevYOffset, mCurYOffset, 1);
                        mCurFOV = Mathf.Lerp(mPrevFOV, mCurFOV, 1);
                        // When the target did not change, the focus already tracks the same
                        // object, so it is not blended.
                        if (mCurrentController.Target != mPrevTarget)
                            mCurFocusPosition = Vector3.Lerp(mPrevFocusPosition, mCurFocusPosition, 1);
                        // The controller's rotation is rebuilt from the final angles, with pitch
                        // on y and yaw on z.
                        mCurrentController.POV.rotation = Quaternion.Euler(0, mCurPitchAngle, mCurYawAngle);
                        UIEventCenter.Instance.Execute(EventType.CameraOnSwitch, mCurrentController, 2);
                    }
                    else
                    {
                        float t = fTime / mLerpDuration;
                        mCurPitchAngle = Mathf.Lerp(mPrevPitchAngle, mCurPitchAngle, t);
                        mCurYawAngle = Mathf.Lerp(mPrevYawAngle, mCurYawAngle, t);
                        mCurDistance = Mathf.Lerp(mPrevDistance, mCurDistance, t);
                        mCurYOffset = Mathf.Lerp(mPrevYOffset, mCurYOffset, t);
                        mCurFOV = Mathf.Lerp(mPrevFOV, mCurFOV, t);
                        if (mCurrentController.Target != mPrevTarget)
                            mCurFocusPosition = Vector3.Lerp(mPrevFocusPosition, mCurFocusPosition, t);
                        // Keeps the controller's POV rotation matching the blended angles, because
                        // lookDir below is read from it.
                        mCurrentController.POV.rotation = Quaternion.Euler(0, mCurPitchAngle, mCurYawAngle);

                        // While blending, an active skill-joystick drag gets a reset call with
                        // index -1 and a zero vector.
                        if (SkillJoystick.IsPressJoystick)
                        {
                            SkillJoystickManager.instance.DragSkillJoystickVector(-1, Vector2.zero);
                        }
                    }
                }
                //--------处理墙之类的不会挡主角不会被挡住
                Vector3 adjust_low = mCurFocusPosition + new Vector3(0, 0, mCurYOffset + mCurAddYOffset);
                //--------调整下位置,方便计算
                Vector3 lookDir = (mCurrentController.POV.rotation * Vector3.forward).normalized;

                // Ground distance measured backwards along the view ray. block_dis leaves a margin
                // of 10% or 50 units, whichever is smaller. Example: 1000 gives max(900, 950) =
                // 950, and 200 gives max(180, 150) = 180.
                float toGroundDis = TM3DUtility.GetToGroundDistance(adjust_low, -lookDir, CameraConst.CameraGroundDis);
                float block_dis = Mathf.Max(toGroundDis * 0.9f, toGroundDis - 50);
                // Too far: clamp at once. After a clamp, recover with 3.5% per frame. Example: 500
                // toward 1000 gives 517.5. Snap when within 1, or when more than 800 apart.
                if (mCurDistance > block_dis)
                {
                    mLerpRecoverFromBlocking = true;
                    mActualDistance = block_dis;
                }
                else if (mLerpRecoverFromBlocking)
                {
                    mActualDistance = mActualDistance * 0.965f + mCurDistance * 0.035f;
                    float mActualDistanceDelta = Mathf.Abs(mActualDistance - mCurDistance);
                    if (mActualDistanceDelta < 1 || mActualDistanceDelta > 800)
                    {
                        mActualDistance = mCurDistance;
                        mLerpRecoverFromBlocking = false;
                    }
                }
                else
                    mActualDistance = mCurDistance;
                //-----------计算相机位置矩阵情况
                mCurrentController.POV.position = adjust_low - lookDir * mActualDistance;
                mCachedPOV.CopyFrom(mCurrentController.POV);
                // FOV is written only when it changed since the last write.
                if (mLastCachedPOV.fov != mCurFOV)
                {
                    mCamera.fieldOfView = mCurFOV;
                    mLastCachedPOV.fov = mCurFOV;
                }
                // spriteType is cleared before each callback call. The callback may change
                // mCachedPOV, and the camera then uses its result.
                if (OnPostCameraAlter != null)
                {
                    mCachedPOV.spriteType = GSpriteTypes.None;
                    OnPostCameraAlter(mCachedPOV);

                    //相机是否抖震地面跟随
                    if (bShakeFollow)
                    {
                        // Shake-follow re-aims at the anchor from the callback's position instead
                        // of using its rotation.
                        mCamera.LookAtFromPos(mCachedPOV.position, adjust_low);
                    }
                    else
                    {
                        mCamera.SetPositionAndRotation(mCachedPOV.position, mCachedPOV.rotation);
                    }
                }
                else
                    mCamera.LookAtFromPos(mCachedPOV.position, adjust_low);
            }
            // Safe-region checks skip while blending, so they run after this frame's blend state
            // is set.
            UpdateSwitchForSafeRegionCamera();

            //-----------计算掉场景投掷特别指定的参数--------
            UpdateProcessSettings();
        }

        /// <summary>
        /// Tests the x component for NaN. A bad target falls back to the leader's root, or to null
        /// without a leader. A bad focus point is only logged. A zero or NaN distance becomes 1000,
        /// and a NaN push distance on free-rotate or top-down controllers becomes 0.
        /// </summary>
        public void CheckNaN()
        {
            if (mCurrentController == null)
                return;
            //-----------设置目标
            Transform tmpTarget = mCurrentController.Target;
            if (tmpTarget)
            {
                Vector3 aPos = tmpTarget.position;
                if (float.IsNaN(aPos.x))
                {
                    Debug.LogError("Camera NaN detect cam ctrl target error " + aPos, true, false);
                    LeaderSprite tLeader = GameInstance.Game.GameScene.Leader;

                    if (tLeader != null)
                        Instance.CurrentController.Target = tLeader.RootTrans;
                    else
                        Instance.CurrentController.Target = null;
                }
            }
            Vector3 FocusPoint = mCurrentController.FocusPoint;
            if (float.IsNaN(FocusPoint.x))
            {
                Debug.LogError("Camera NaN detect cam focusPoint error " + FocusPoint, true, false);
            }

            float fDistance = mCurrentController.Distance;
            //----------设置离目标的距离
            if (fDistance == 0 || float.IsNaN(fDistance))
            {
                Debug.LogError("Camera NaN detect cam ctrl distance error " + fDistance, true, false);
                mCurrentController.Distance = 1000;
            }

            FreeRotateCamController tmpFRController = mCurrentController as FreeRotateCamController;
            if (tmpFRController != null)
            {
                float tFltMinPushDistance = tmpFRController.PushDistance;
                //--------------最是否最小推送距离
                if (float.IsNaN(tFltMinPushDistance))
                {
                    Debug.LogError("Camera NaN detect cam ctrl push dist error " + tFltMinPushDistance, true, false);
                    tmpFRController.PushDistance = 0;
                }
            }
            else
            {
                FixedTopDownCamController tmpFTController = mCurrentController as FixedTopDownCamController;
                if (tmpFTController != null)
                {
                    float tFltMinPushDistance = tmpFTController.PushDistance;
                    //-------------最是否最小推送距离
                    if (float.IsNaN(tFltMinPushDistance))
                    {
                        Debug.LogError("Camera NaN detect cam ctrl push dist error " + tFltMinPushDistance, true, false);
                        tmpFTController.PushDistance = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Only gates the camera-moving part of Update. Listener placement, switching and
        /// post-process still run.
        /// </summary>
        public void SetActive(bool active)
        {
            mActive = active;
        }
        public void SetTotalActive(bool active)
        {
            TotalActive = active;
        }

        /// <summary>
        /// Sets every override flag to 1 so all supplied values apply. It turns mobile Gaussian on
        /// with near blur size 3 and far blur size 32. Only the focus distance, focal region,
        /// transition regions and scale come from the caller.
        /// </summary>
        public static PostProcessDOFSettings BuildDOFSettings(float focalDistance, float focalRegion, float nearTransitionRegion, float farTransitionRegion, float dofScale)
        {
            PostProcessDOFSettings tmpValue = new PostProcessDOFSettings();
            tmpValue.overrideDistance = 1;
            tmpValue.distance = focalDistance;
            tmpValue.overrideFocalRegion = 1;
            tmpValue.focalRegion = focalRegion;
            tmpValue.overrideNearTransitionRegion = 1;
            tmpValue.nearTransitionRegion = nearTransitionRegion;
            tmpValue.overrideFarTransitionRegion = 1;
            tmpValue.farTransitionRegion = farTransitionRegion;
            tmpValue.overrideMobileGaussian = 1;
            tmpValue.useMobileGaussian = 1;
            tmpValue.overrideNearBlurSize = 1;
            tmpValue.nearBlurSize = 3f;
            tmpValue.overrideFarBlurSize = 1;
            tmpValue.farBlurSize = 32f;
            tmpValue.overrideDOFScale = 1;
            tmpValue.dofScale = dofScale;
            return tmpValue;
        }
        /// <summary>
        /// Does nothing during a change-line map change. Otherwise it needs a scene leader, forces
        /// focus-height snapping for two UpdateSwitch calls, and picks the first controller. The
        /// choice is safe-region on the first init if allowed, then fight view on instance maps in
        /// 3D, then first-camera values for main task 1000, and else the normal camera. isChangeMap
        /// is passed on as useSpecialParam.
        /// </summary>
        public void InitCameraController(bool force = false, bool isChangeMap = false)
        {
            ZalbeRia.Debug.LogError("camera2 InitCameraController : " + GameInstance.LocalData.MapChangeIsFromChangeLine.ToString());
            if (GameInstance.LocalData.MapChangeIsFromChangeLine)//跨服中不切镜头
                return;
            isIniting = 2;
            Instance.mDisableFocusPointHightLerpExtern = true;
            Transform leaderTransform = GameInstance.Game.GameScene.Leader.RootTrans;
            if (GameInstance.Game.GameScene.Leader.IsInSafeRegion && CanSwitchToSafeRegionCamera() && IsFirstInit)
            {
                SwitchToSafeRegionCamera(false);
            }
            else
            {
                mIsInSafeRegionCamera = false;
                if (Global.Data.roleData.sysSettingData.FightViewChangeOpen && SettingMapVO.IsFuBenMap() && Use3DCamera)
                {
                    if (Use3DCamera)
                    {
                        FreeRotateCamController tController;
                        tController = Instance.DefaultFreeRotateController;
                        tController.TargetFOV = CameraConst.FightCameraFOV;
                        // Yaw comes from the leader's z rotation, and focus height is body height
                        // scaled by the percentage for the fight pitch.
                        tController.Set(leaderTransform.rotation.eulerAngles.z, CameraConst.FightPitchAngle, CameraConst.FightDistance, GameInstance.Game.GameScene.Leader.RootTrans, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.CalcSpecialFocusPercent(CameraConst.FightPitchAngle));

                        Instance.SwitchController(tController, 0.0f, force);
                    }
                    else
                    {
                        FixedTopDownCamController tController;
                        tController = Instance.DefaultTopDownController;
                        tController.TargetFOV = CameraConst.FightCameraFOV;
                        tController.Set(leaderTransform.rotation.eulerAngles.z, CameraConst.DefaultFixedPitchAngle, CameraConst.FightDistance, GameInstance.Game.GameScene.Leader.RootTrans, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.DefaultFixedYOffset);
                        Instance.SwitchController(tController, 0.0f, force);
                    }
                }
                else
                {
                    if (Global.Data.roleData.CurrentMainTaskID == 1000)//序列任务
                    {
                        TargetCameraController tController;
                        if (!Use3DCamera)
                            tController = Instance.DefaultTopDownController;
                        else
                            tController = Instance.DefaultFreeRotateController;

                        // First-camera values are offset from the leader's facing. The y offset
                        // factor depends on whether the 3D or top-down controller is used.
                        tController.Set(leaderTransform.rotation.eulerAngles.z + CameraConst.FirstCameraYaw, CameraConst.FirstCameraPitch, CameraConst.FirstCameraDistance, leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * (Use3DCamera ? CameraConst.DefaultFreeYOffset : CameraConst.DefaultFixedYOffset));
                        Instance.SwitchController(tController, 0.0f, force);
                    }
                    else
                    {
                        SwitchToNormalCamera(force, false, isChangeMap);
                    }
                }
            }

            IsFirstInit = false;
        }
        /// <summary>
        /// Runs every Update before the controller. It handles the init countdown, saves parameters
        /// on touch release, turns auto-follow target mode on and off, swaps between auto-follow
        /// and default controllers for auto-move and gestures, and saves fight-camera parameters.
        /// </summary>
        public void UpdateSwitch()
        {
            if (isIniting>0)
            {
                isIniting--;
                if (isIniting == 0)
                {
                    Instance.mDisableFocusPointHightLerpExtern = false;
                }
            }
            // The countdown above still runs without a scene or leader. Everything below needs
            // both.
            if (GameInstance.Game.GameScene == null || GameInstance.Game.GameScene.Leader == null)
                return;

            if (!isFightCamera && Instance.CurrentController == Instance.DefaultFreeRotateController)
            {
                // A touch released while following the leader on the free-rotate camera, outside
                // fight view, saves the current values as auto-follow parameters.
                if (isTouchingLastFrame && !Instance.GestureDetector.IsTouching && Instance.IsFollowLeader)
                    CameraConst.SaveAutoFollowParams();
                isTouchingLastFrame = Instance.GestureDetector.IsTouching;
            }
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            // Target-follow turns on during moving, non-guarding auto-fight or horse training, if
            // the map allows it. It is only applied while a default controller is current.
            if ((!leader.IsGuarding && GameInstance.LocalData.AutoFightData.Fighting && leader.IsMoving||TrainHorseModule.InHorseTrain)  &&!m_bFubenAutoFollowCamera)
            {
                bool isFollow = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode).IsCameraFollowOnFight;
                if (isFollow)
                {
                    if (Instance.CurrentController == Instance.DefaultFreeRotateController || Instance.CurrentController == Instance.DefaultTopDownController)
                    {
                        Instance.CurrentController.SetAutoFollowTarget(true);
                        m_bFubenAutoFollowCamera = true;
                    }
                }
            }

            if (m_bFubenAutoFollowCamera)
            {
                // Turned off once those conditions end. If a non-default controller is current,
                // the flag stays set and the check repeats next frame.
                if ((leader.IsGuarding || !GameInstance.LocalData.AutoFightData.Fighting || !leader.IsMoving) && !TrainHorseModule.InHorseTrain)
                {
                    if (Instance.CurrentController == Instance.DefaultFreeRotateController || Instance.CurrentController == Instance.DefaultTopDownController)
                    {
                        Instance.CurrentController.SetAutoFollowTarget(false);
                        m_bFubenAutoFollowCamera = false;
                    }
                }
            }


            if (mAutoMoving)
            {
                // Any touch during auto-move returns early and skips the fight-camera save below.
                // A new touch on the auto-follow camera hands control back to a default controller
                // that keeps the current angles and distance.
                if (Instance.GestureDetector.IsTouching)
                {
                    //手势操作自动跟随镜头
                    if (Instance.GestureDetector.IsNewTouchBegin && Instance.CurrentController == Instance.DefaultAutoFollowController)
                    {
                        TargetCameraController tController;
                        if (!Use3DCamera)
                            tController = Instance.DefaultTopDownController;
                        else
                            tController = Instance.DefaultFreeRotateController;
                        tController.Set(Instance.CurYawAngle, Instance.CurPitchAngle, Instance.CurDistance, Instance.CurrentController.Target, leader.BodyHeight * (Use3DCamera ? CameraConst.CalcSpecialFocusPercent(Instance.CurPitchAngle) : CameraConst.DefaultFixedYOffset));
                        Instance.SwitchController(tController, 0.0f, false);

                        //特殊标志表示发生过手势操作
                        mAutoMovingWithGesture = true;
                    }
                    return;
                }
                else
                {
                    // With no touch, auto-follow resumes only after the delay deadline set by
                    // SetAutoMovingState.
                    if (Instance.CurrentController != Instance.DefaultAutoFollowController
            && Time.milliseconds > mSwitchToAutoTime)
                    {
                        SwitchToAutoFollowCamera(false);
                    }
                }
            }

            // Guarding in fight view on free-rotate: releasing a touch saves the fight pitch and
            // distance.
            if (leader.IsGuarding && isFightCamera && Instance.CurrentController == Instance.DefaultFreeRotateController)
            {
                if (isTouchingDuringFightCamera && !Instance.GestureDetector.IsTouching)
                    CameraConst.SaveFightCameraParams();
                isTouchingDuringFightCamera = Instance.GestureDetector.IsTouching;
            }
        }

        /// <summary>
        /// Same deadline check as auto-move. It switches with the sprint flag, which gives no blend
        /// and keeps current pitch and distance.
        /// </summary>
        public void SwitchSprintCamera()
        {
            if (Instance.CurrentController != Instance.DefaultAutoFollowController
            && Time.milliseconds > mSwitchToAutoTime)
            {
                SwitchToAutoFollowCamera(true);
            }
        }
        /// <summary>
        /// Leaves the safe-region camera when it is no longer allowed or the player has zoomed out
        /// to FaceCameraDistance. It enters it from a default controller when the leader stands in
        /// a safe region closer than that distance.
        /// </summary>
        public void UpdateSwitchForSafeRegionCamera()
        {
            if (GameInstance.Game.GameScene == null || GameInstance.Game.GameScene.Leader == null)
                return;

            if (!Instance.IsSwitching)//不能与一般转向着冲突
            {
                if (mIsInSafeRegionCamera)
                {
                    if (!CanSwitchToSafeRegionCamera()
                     || Instance.CurDistance >= CameraConst.FaceCameraDistance)
                    {
                        SwitchOffSafeRegionCamera();
                    }
                }

                if ((Instance.CurrentController == Instance.DefaultFreeRotateController || Instance.CurrentController == Instance.DefaultTopDownController)
                     && GameInstance.Game.GameScene.Leader.IsInSafeRegion && CanSwitchToSafeRegionCamera() && Instance.CurDistance < CameraConst.FaceCameraDistance)
                {
                    SwitchToSafeRegionCamera();
                }
            }
        }
        /// <summary>
        /// force switches even when already on the target controller and rebuilds yaw from the
        /// leader, or from SpecialYaw with useSpecialParam. forceSwitch also switches but keeps the
        /// current yaw. needLerpTime=false makes the final switch instant.
        /// </summary>
        public void SwitchToNormalCamera(bool force = false, bool needLerpTime = true, bool useSpecialParam = false,bool forceSwitch=false)
        {
            TargetCameraController tController;
            if (!Use3DCamera)
                tController = Instance.DefaultTopDownController;
            else
                tController = Instance.DefaultFreeRotateController;
            if (Instance.CurrentController == tController && !force && !forceSwitch)
                return;

            if (GameInstance.Game.GameScene.Leader == null)
                return;
            UIEventCenter.Instance.Execute(EventType.Camera3DSwitch);

            Transform leaderTransform = GameInstance.Game.GameScene.Leader.RootTrans;

            float yaw = Instance.CurYawAngle;
            if (force && leaderTransform != null && !forceSwitch)
            {
                //特殊保存的Yaw：跳跃
                if (useSpecialParam && SpecialYaw > 0)
                {
                    yaw = SpecialYaw;
                    SpecialYaw = -1;
                }
                else
                {
                    //跳转前的Yaw
                    yaw = leaderTransform.rotation.eulerAngles.z;
                }
            }

            // The new values depend on the controller being left. Default and safe-region
            // controllers reset to the default pitch and distance. Auto-follow keeps its distance.
            // Other controllers keep the current pitch in 3D.
            if ((Instance.CurrentController == Instance.DefaultTopDownController || Instance.CurrentController == Instance.DefaultFreeRotateController) || Instance.CurrentController is SafeRegionInitCameraController)
            {
                tController.Set(yaw, Use3DCamera ? CameraConst.DefaultFreePitchAngle : CameraConst.DefaultFixedPitchAngle,
                                Use3DCamera ? CameraConst.DefaultFreeDistance : CameraConst.DefaultFixedDistance,
                                leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * (Use3DCamera ? CameraConst.CalcSpecialFocusPercent(CameraConst.DefaultFreePitchAngle) : CameraConst.DefaultFixedYOffset));
            }
            else if (Instance.CurrentController == Instance.DefaultAutoFollowController)
            {
                // While auto-moving, this switches at once and restarts the auto-follow delay. The
                // final forced SwitchController below still runs afterwards.
                if (mAutoMoving)
                {
                    tController.Set(Instance.CurYawAngle, Use3DCamera ? CameraConst.DefaultFreePitchAngle : CameraConst.DefaultFixedPitchAngle, Instance.CurrentController.Distance, leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * (Use3DCamera ? CameraConst.CalcSpecialFocusPercent(CameraConst.DefaultFreePitchAngle) : CameraConst.DefaultFixedYOffset));
                    Instance.SwitchController(tController, 0.0f);
                    SetAutoMovingState(true);
                }
                else
                {
                    tController.Set(yaw, Instance.CurrentController.PitchAngle, Instance.CurrentController.Distance, leaderTransform, Instance.CurrentController.CurYOffset);
                }
            }
            else
            {
                tController.Set(yaw, Use3DCamera ? Instance.CurPitchAngle : CameraConst.DefaultFixedPitchAngle, Use3DCamera ? CameraConst.DefaultFreeDistance : CameraConst.DefaultFixedDistance, leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * (Use3DCamera ? CameraConst.CalcSpecialFocusPercent(Instance.CurPitchAngle) : CameraConst.DefaultFixedYOffset));
            }

            // The final switch is always forced, so the same controller can be re-targeted with a
            // blend.
            float fLerpTime = needLerpTime ? CameraConst.SwitchLerpTime : 0.0f;
            Instance.SwitchController(tController, fLerpTime, true);
        }
        /// <summary>
        /// A new controller is created each time. Yaw is the leader's facing plus
        /// SafeRegionCameraAngle minus 180. lerp only feeds isForce, where false forces the switch,
        /// and the blend time is SwitchLerpTime in both cases.
        /// </summary>
        public void SwitchToSafeRegionCamera(bool lerp=true)
        {
            mIsInSafeRegionCamera = true;
            Transform leaderTransform = GameInstance.Game.GameScene.Leader.RootTrans;
            SafeRegionInitCameraController tController = new SafeRegionInitCameraController();
            float addY = leaderTransform.rotation.eulerAngles.z + CameraConst.SafeRegionCameraAngle - 180;
            tController.Set(addY, CameraConst.SafeRegionCameraPitch, CameraConst.SafeRegionCameraDistance, leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.DefaultFreeYOffset);
            Instance.SwitchController(tController, CameraConst.SwitchLerpTime,!lerp);

            UIEventCenter.Instance.Execute(EventType.SafeRegionCameraSettingShow, true);
        }

        /// <summary>
        /// The normal-camera switch is not forced, so it does nothing if a default controller is
        /// already current.
        /// </summary>
        public void SwitchOffSafeRegionCamera()
        {
            mIsInSafeRegionCamera = false;
            //-------------最后确保必须回退摄影机为基础摄影机
            SwitchToNormalCamera(false);
            UIEventCenter.Instance.Execute(EventType.SafeRegionCameraSettingShow, false);
        }
        /// <summary>
        /// With a monster, the FOVs are copied first so the switch does not jump. Yaw is computed
        /// from the leader's and monster's x and y positions. With null, the method returns to the
        /// normal camera only if the focus camera is current.
        /// </summary>
        public void SwitchToFocusMonsterCamera(Transform monsterTrans)
        {
            if (monsterTrans != null)
            {
                Transform leaderTransform = GameInstance.Game.GameScene.Leader.RootTrans;
                Instance.FocusMonsterController.TargetFOV = Instance.CurrentController.TargetFOV;
                Instance.FocusMonsterController.CurFOV = Instance.CurFOV;
                Instance.FocusMonsterController.MonsterTrans = monsterTrans;
                Vector2 leaderPos = new Vector2(leaderTransform.position.x, leaderTransform.position.y);
                Vector2 monsterPos = new Vector2(monsterTrans.position.x, monsterTrans.position.y);
                float angle = Instance.FocusMonsterController.CalcYawAngle(leaderPos, monsterPos);
                Instance.FocusMonsterController.Set(angle, CameraConst.BossCameraFixPitchAngle, CameraConst.BossCameraDistance, leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.DefaultFreeYOffset);
                Instance.SwitchController(Instance.FocusMonsterController, CameraConst.SwitchLerpTime);
            }
            else
            {
                if (Instance.CurrentController == Instance.FocusMonsterController)
                {
                    SwitchToNormalCamera(true,true);
                }
            }
        }

        /// <summary>
        /// Needs the auto-follow feature to be open and a scene leader. Sprint, a gesture during
        /// this move, or an instance map keeps the current controller's pitch and distance.
        /// Otherwise the saved auto-follow parameters are used. Yaw always carries over, and after
        /// a gesture yaw updates stay off.
        /// </summary>
        public void SwitchToAutoFollowCamera(bool isSprint)
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.CameraAutoFollow, false))
                return;
            Transform leaderTransform = GameInstance.Game.GameScene.Leader.RootTrans;
            Instance.DefaultAutoFollowController.TargetFOV = Instance.CurrentController.TargetFOV;
            Instance.DefaultAutoFollowController.CurFOV = Instance.CurFOV;

            float targetPitch = 0;
            float targetDistance = 0;
            if (mIsInSafeRegionCamera)
            {
                mIsInSafeRegionCamera = false;
            }

            //逻辑上可能很奇怪，实际上：
            //冲刺或者非冲刺情况下，都使用手势后的参数，这样才一致
            if ((isSprint || mAutoMovingWithGesture) || SettingMapVO.IsFuBenMap())
            {
                targetPitch = Instance.CurrentController.PitchAngle;
                targetDistance = Instance.CurrentController.Distance;
            }
            else
            {
                CameraConst.GetAutoFollowParams(out targetPitch, out targetDistance);
            }
            Instance.DefaultAutoFollowController.Set(Instance.CurYawAngle, targetPitch,
                                                 targetDistance,
                                                 leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * (Use3DCamera ? CameraConst.CalcSpecialFocusPercent(targetPitch) : CameraConst.DefaultFixedYOffset));
            Instance.SwitchController(Instance.DefaultAutoFollowController, isSprint ? 0.0f : CameraConst.AutoFollowSwitchLerpTime,false,isSprint);
            if (mAutoMovingWithGesture)
                Instance.DefaultAutoFollowController.canYawUpdate = false;
        }

        /// <summary>
        /// Runs only without an NPC dialog, with fight view enabled, in 3D, off the focus-monster
        /// camera and outside instance maps. It re-targets the current controller in place and
        /// forces a switch to itself, so the blend runs from the current values to the saved fight
        /// parameters.
        /// </summary>
        public void SwitchToFightCamera()
        {
            if (!GameInstance.LocalData.IsOpenNpcDialog &&
                Global.Data.roleData.sysSettingData.FightViewChangeOpen &&
                Instance.Use3DCamera &&
                Instance.CurrentController != Instance.FocusMonsterController &&
                !SettingMapVO.IsFuBenMap())
            {
                isFightCamera = true;

                IsFightCameraSwitchBack = true;
                float fTargetPitch;
                float fTargetDistance;
                CameraConst.GetFightCameraParams(out fTargetPitch, out fTargetDistance);
                TargetCameraController tController = Instance.CurrentController;
                tController.TargetFOV = CameraConst.FightCameraFOV;
                tController.Set(tController.YawAngle, fTargetPitch, fTargetDistance, GameInstance.Game.GameScene.Leader.RootTrans, tController.YOffset);
                Instance.SwitchController(tController, CameraConst.FightSwitchLerpTime, true);
                TMAudioManager.Instance.UpdateBGM();
            }
        }

        /// <summary>
        /// Uses the same conditions as SwitchToFightCamera. Only when IsFightCameraSwitchBack is
        /// set does it restore the default FOV and pitch, keeping yaw and distance. The BGM is
        /// updated either way.
        /// </summary>
        public void SwitchOffFightCamera()
        {
            if (!GameInstance.LocalData.IsOpenNpcDialog &&
                Instance.Use3DCamera &&
                Instance.CurrentController != Instance.FocusMonsterController &&
                Global.Data.roleData.sysSettingData.FightViewChangeOpen &&
                (!SettingMapVO.IsFuBenMap()))
            {
                isFightCamera = false;
                if (IsFightCameraSwitchBack)
                {
                    TargetCameraController tController = Instance.CurrentController;
                    tController.TargetFOV = CameraConst.DefaultFreeFOV;
                    tController.Set(Instance.CurYawAngle, CameraConst.DefaultFreePitchAngle, Instance.CurDistance, tController.Target, GameInstance.Game.GameScene.Leader.BodyHeight * CameraConst.CalcSpecialFocusPercent(CameraConst.DefaultFreePitchAngle));
                    Instance.SwitchController(tController, CameraConst.FightSwitchLerpTime, true);
                }
                TMAudioManager.Instance.UpdateBGM();
            }
        }

        /// <summary>
        /// The auto target is preferred. If it exists but is not a monster, the manual selection is
        /// not tried. The monster's data must have IsGotoLock above 0.
        /// </summary>
        public void SetFocusMonsterCamera(bool focus)
        {
            if (!focus)
            {
                Instance.SwitchToFocusMonsterCamera(null);
                return;
            }

            MonsterSprite monster = null;
            if (GameInstance.Game.GameScene.AutoTargetSprite != null)
            {
                monster = GameInstance.Game.GameScene.AutoTargetSprite as MonsterSprite;
            }
            else if (GameInstance.Game.GameScene.ManualSelectedSprite != null)
            {
                monster = GameInstance.Game.GameScene.ManualSelectedSprite as MonsterSprite;
            }

            if (monster != null)
            {

                MonsterVO mVO = FlatBufferVO<MonsterVO>.Instance.GetData(monster.ExtensionID);
                if (mVO != null && mVO.IsGotoLock > 0)
                {
                    Instance.SwitchToFocusMonsterCamera(monster.RootTrans);
                }
            }

        }
        /// <summary>
        /// true starts the delay before auto-follow, clears the gesture flag and re-enables yaw
        /// updates. false returns to the normal camera instantly, but only when auto-follow is
        /// current.
        /// </summary>
        public void SetAutoMovingState(bool isAutoMoving)
        {
            mAutoMoving = isAutoMoving;
            if (isAutoMoving)
            {
                mSwitchToAutoTime = Time.milliseconds + CameraConst.CameraFollowDelay;
                mAutoMovingWithGesture = false;
                Instance.DefaultAutoFollowController.canYawUpdate = true;
            }
            else
            {
                if (Instance.CurrentController == Instance.DefaultAutoFollowController)
                {
                    SwitchToNormalCamera(false, false);
                }
            }
        }

        /// <summary>
        /// The leader must exist, be on the ground, be standing and not auto-pathing, be allowed by
        /// the game mode, be unmounted, and not be on main task 1000.
        /// </summary>
        public bool CanSwitchToSafeRegionCamera()
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader == null)
                return false;

            if (!leader.RoleAction.IsOnGround)
                return false;

            if (leader.RoleAction.ActiveChildState != GActions.Stand || leader.IsAutoFindRoad)
                return false;

            if (!GameModeBehaviour.CanSwitchToSafeRegionCamera())
                return false;

            if (GameInstance.Game.GameScene.Leader.HorseID > 0)
                return false;

            if (Global.Data.roleData.CurrentMainTaskID == 1000)//序列任务
                return false;

            return true;
        }
        /// <summary>
        /// Re-sets the default controller with its own stored yaw, pitch and distance, recomputing
        /// the focus height from the leader's body height, then blends to it. This runs only when a
        /// default or auto-follow controller is current.
        /// </summary>
        public void HorseStateChange(bool geton = true)
        {
            if (Instance.CurrentController == Instance.DefaultFreeRotateController
                 || Instance.CurrentController == Instance.DefaultTopDownController
                 || Instance.CurrentController == Instance.DefaultAutoFollowController)
            {
                Transform leaderTransform = GameInstance.Game.GameScene.Leader.RootTrans;
                TargetCameraController tController;
                if (!Use3DCamera)
                    tController = Instance.DefaultTopDownController;
                else
                    tController = Instance.DefaultFreeRotateController;
                tController.Set(tController.YawAngle, tController.PitchAngle, tController.Distance, leaderTransform, GameInstance.Game.GameScene.Leader.BodyHeight * (Use3DCamera ? CameraConst.CalcSpecialFocusPercent(tController.PitchAngle) : CameraConst.DefaultFixedYOffset));
                Instance.SwitchController(tController, CameraConst.SwitchLerpTime);
            }


            // Flying mounts force the focus height to snap every frame. Any other mount, or none,
            // turns that back off.
            if (Global.Data.roleData.rideData != null && RideRegisterVO.IsFlyHorse(Global.Data.roleData.rideData.useHorseId))
            {
                Instance.mDisableFocusPointHightLerpExtern = true;
            }
            else
            {
                Instance.mDisableFocusPointHightLerpExtern = false;
            }

        }
    }
}
