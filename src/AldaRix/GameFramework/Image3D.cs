/*
 * Renders 3D models into a UI image. A capture actor with a scene-capture component is spawned,
 * and its render target is bound to the material of a TMImage. Shown models are parented under a
 * root object that drag input rotates. Every setup path goes through InternalInitBase, which first
 * calls ClearData, so each setup call replaces the previous scene. A model can come from a ready
 * object, from a prefab path loaded asynchronously, from an equipment actor, or from a
 * ShowRoleManager that loads the body, weapons, wing, hunqi and suit effects through callbacks.
 * Each result is registered with the capture through AddShowGameObject. Fashion previews then swap
 * pieces on the loaded role, and PreviewFashionUpdate plays the begin and end animations.
 * ClearShowGameObject and ClearData stop pending loads and release objects.
 */
using System;
using System.Collections.Generic;
namespace AldaRix.GameFramework
{

    /// <summary>
    /// One instance owns one capture setup at a time. The public callback fields (LoadCompleted,
    /// LoadWeaponCompleted, OnLoadWingCompleted, OnObjectLoadFinish) are one-shot: each is set to
    /// null right after it fires.
    /// </summary>
    public class Image3D
    {
        /// <summary>
        /// Global switch. Even when it is true, the LDR materials are used only if the init params
        /// ask for LDR and QualityManager.DeviceRank is above 0.
        /// </summary>
        public static bool EnableLDRAlphaMode = false;
        /// <summary>
        /// Prefab instantiated for every setup. It must contain a SceneCapture2D component and a
        /// transform named "UnityTransform", which InternalInitBase looks up.
        /// </summary>
        public static string CAPTURECOMMON_ACTOR = "/Game/Prefabs/CaptureCommon/CaptureCommonActor.CaptureCommonActor_C";
        /// <summary>
        /// Default image material, paired with the SceneColorHDR capture mode.
        /// </summary>
        public static string MATERIALPATH = "/Game/Prefabs/CaptureCommon/MI_Capture_SceneColor.MI_Capture_SceneColor";
        /// <summary>
        /// LDR material used on Android devices that are not flagged low by
        /// Application.Internal_IsLow; the non-flip variant is used everywhere else.
        /// </summary>
        public static string MATERIALPATH_LDR_FLIP = "/Game/Prefabs/CaptureCommon/MI_Capture_FinalColor_Flip.MI_Capture_FinalColor_Flip";
        public static string MATERIALPATH_LDR = "/Game/Prefabs/CaptureCommon/MI_Capture_FinalColor.MI_Capture_FinalColor";
        public static string COLOR_ADJUST_MATERIALPATH = "/Game/Prefabs/CaptureCommon/MI_CaptureColorAdjust.MI_CaptureColorAdjust";
        /// <summary>
        /// Name of the material parameter on the target image that receives the capture's render
        /// target.
        /// </summary>
        public static string PARANAME_RENDERTARGET = "RenderTarget";

        /// <summary>
        /// Parent of all shown models. It is snapped to mTargetTransform, and its z euler angle is
        /// what dragging changes when not in equip mode.
        /// </summary>
        public ZalbeRia.GameObject mRootObject;

        public ZalbeRia.GameObject mCaptureObject;

        /// <summary>
        /// Model anchor inside the capture prefab. Its local position and rotation come from the
        /// init params' model values.
        /// </summary>
        public ZalbeRia.Transform mTargetTransform;

        public ZalbeRia.SceneCapture2D mSceneCaptureComponent;

        /// <summary>
        /// Path that LoadComplete instantiates. It is overwritten by every AddShowGameObjectSyn
        /// call, so only the latest request's path is used.
        /// </summary>
        public string LoadObjPath;

        /// <summary>
        /// Invoked once with the created object, then cleared.
        /// </summary>
        public System.Action<ZalbeRia.GameObject> OnObjectLoadFinish;

        public AldaRix.GameCore.PointLightActor light = null;

        /// <summary>
        /// Only set by AddShowGameObjectEquip. In equip mode, drag input is forwarded to this actor
        /// instead of rotating mRootObject.
        /// </summary>
        public AldaRix.GameLogic.EquipUIShowActor EquipUIShowActor = null;

        /// <summary>
        /// Objects this class instantiated itself. Only these are destroyed by ClearShowGameObject
        /// and ClearData; objects handed in by callers are only unregistered from the capture.
        /// </summary>
        public List<ZalbeRia.GameObject> LoadInternal = new List<ZalbeRia.GameObject>();

        /// <summary>
        /// Asynchronous load handle. The value 0 means no load is pending; each new request or
        /// clear stops any nonzero handle first.
        /// </summary>
        public long mLoadingHandle = 0;
        private AldaRix.GameCore.ShowRoleManager roleManager = null;
        public System.Action LoadCompleted = null;
        public System.Action LoadWeaponCompleted = null;
        public System.Action OnLoadWingCompleted = null;
        public string mBeginAnim = "";
        public string mEndAnim = "";
        /// <summary>
        /// Parallel to AwakeResLest: entry i of AwakeResLest is the awake resource passed with
        /// FashionVOS[i]. Fashions without a matching entry get none.
        /// </summary>
        public List<AldaRix.GameLogic.Fashion3DVO> FashionVOS = new List<AldaRix.GameLogic.Fashion3DVO>();
        public List<string> AwakeResLest = new List<string>();
        /// <summary>
        /// The five preview fields hold the fashion currently chosen per slot. ShowFashion seeds
        /// them from the equipped fashions, and PreviewFashion replaces them.
        /// </summary>
        public AldaRix.GameLogic.Fashion3DVO previewWeapon0;
        public AldaRix.GameLogic.Fashion3DVO previewWeapon1;
        public AldaRix.GameLogic.Fashion3DVO previewShangShen;
        public AldaRix.GameLogic.Fashion3DVO previewXiaShen;
        public AldaRix.GameLogic.Fashion3DVO previewHead;
        /// <summary>
        /// When true, the next PreviewFashionUpdate call starts mBeginAnim instead of checking the
        /// stand timer.
        /// </summary>
        public bool IsFirst = true;
        public ZalbeRia.Animation mAnimation = null;
        /// <summary>
        /// Time in Time.milliseconds at which mEndAnim should start. The value 0 means no switch is
        /// scheduled.
        /// </summary>
        public int NextStandTime = 0;

        public ZalbeRia.SceneCapture2D SceneCaptureComponent
        {
            get
            {
                return mSceneCaptureComponent;
            }
        }

        public AldaRix.GameLogic.EquipUIShowActor mquipUIShowActor
        {
            get
            {
                return EquipUIShowActor;
            }
        }

        /// <summary>
        /// Core setup. It tears down any previous scene through ClearData, then spawns the capture
        /// actor, sizes its render target, places the camera and model anchor, creates the drag
        /// root, picks the material and capture mode, and optionally adds a point light.
        /// </summary>
        public void InternalInitBase(Image3DInitParams initParams)
        {
            // Must run first: it destroys the old capture object, root, light and loaded models,
            // so this method can be called again on the same instance.
            ClearData();
            mCaptureObject = ZalbeRia.GameObject.InstantiatePrefab(CAPTURECOMMON_ACTOR, false);
            mCaptureObject.cachedTransform.position = (initParams.rootPos);
            mCaptureObject.cachedTransform.eulerAngles = (initParams.rootEuler);

            mSceneCaptureComponent = mCaptureObject.GetComponent<ZalbeRia.SceneCapture2D>();

            ///用ScreenSize计算引擎显示出来的尺寸
            ZalbeRia.Vector2 SlotSize = initParams.targetImage.slotSize;
            // Scales the slot from the 1334x720 layout to the real screen, using the smaller
            // ratio. For example, a 2668x1440 screen gives a scale of 2, so a 300x200 slot becomes
            // 600x400.
            float scale = Math.Min(ZalbeRia.Screen.width / 1334.0f, ZalbeRia.Screen.height / 720.0f);
            ZalbeRia.Vector2 textureSize = SlotSize * scale;


            int width = (int)textureSize.x;
            ///4对其
            width = (width - 1 >> 2) + 1 << 2;
            // The render target is never smaller than 512 on either side. In the 600x400 example,
            // the height becomes 512.
            if (width < 512)
                width = 512;
            int height = (int)textureSize.y;
            ///4对其
            height = (height - 1 >> 2) + 1 << 2;
            if (height < 512)
                height = 512;
            mSceneCaptureComponent.CreateRenderTarget(width, height);

            mSceneCaptureComponent.SetCaptureLocationPosition(initParams.camPos);
            mSceneCaptureComponent.SetCaptureLocationRotation(initParams.camEuler);
            mSceneCaptureComponent.SetFOV(initParams.fov);
            // The capture resolution uses the unscaled slot size, while the render target above
            // uses the screen-scaled, aligned size.
            mSceneCaptureComponent.SetTargetResolution(SlotSize.x, SlotSize.y);
            mSceneCaptureComponent.EnableFog(false);

            mTargetTransform = mCaptureObject.GetComponentByName<ZalbeRia.Transform>("UnityTransform");
            mTargetTransform.localPosition = (initParams.modelPos);
            mTargetTransform.localEulerAngles = (initParams.modelEuler);

            mRootObject = new ZalbeRia.GameObject(false);
            // New models are attached to this root, so rotating the root turns the whole displayed
            // set at once.
            mRootObject.cachedTransform.AttachTo(mTargetTransform, ZalbeRia.EAttachMethod.SnapToTarget);
            if (initParams.canDrag)
            {
                // The lambda captures initParams and reads isEquip and EquipUIShowActor at drag
                // time, not at setup.
                initParams.targetImage.OnDrag = (w, p, d, s) =>
                {
                    if (!initParams.isEquip)
                    {
                        var tmpEulerAngles = mRootObject.cachedTransform.eulerAngles;
                        // Dragging across the full slot width turns the model 180 degrees. For
                        // example, with a 400-wide slot and d.x = 40, z drops by 18, so 10 becomes
                        // -8 and then wraps to 352.
                        tmpEulerAngles.z -= (d.x / w.slotSize.x) * 180;
                        // A single 360-degree correction in each direction keeps normal-sized
                        // drags within 0 to 360.
                        if (tmpEulerAngles.z > 360)
                        {
                            tmpEulerAngles.z -= 360;
                        }
                        if (tmpEulerAngles.z < 0)
                        {
                            tmpEulerAngles.z += 360;
                        }
                        mRootObject.cachedTransform.eulerAngles = (tmpEulerAngles);
                    }
                    else
                    {
                        if (EquipUIShowActor != null)
                        {
                            EquipUIShowActor.OnRotate(d);
                        }
                    }
                };
            }
            if (EnableLDRAlphaMode && initParams.useLDR && GameCore.QualityManager.DeviceRank > 0)
            {
                bool flip = ZalbeRia.Application.platformID == ZalbeRia.EPlatformID.Android && !ZalbeRia.Application.Internal_IsLow();
                initParams.targetImage.SetMaterial(flip ? MATERIALPATH_LDR_FLIP : MATERIALPATH_LDR);
                // The LDR materials expect the FinalColorLDRInvAlpha source; the default material
                // below pairs with SceneColorHDR. Material and mode must change together.
                mSceneCaptureComponent.SetSceneCaptureSourceMode(ZalbeRia.ESceneCaptureSourceMode.FinalColorLDRInvAlpha);
            }
            else
            {
                initParams.targetImage.SetMaterial(MATERIALPATH);
                mSceneCaptureComponent.SetSceneCaptureSourceMode(ZalbeRia.ESceneCaptureSourceMode.SceneColorHDR);
            }
            // Binds the render target to the image only after the material is set, so the
            // parameter lands on the chosen material.
            mSceneCaptureComponent.AttachmentWithImage(initParams.targetImage, PARANAME_RENDERTARGET);

            // No light is created when the intensity is 0 or less, and light stays null. The
            // light's position is an offset from the capture actor's world position.
            if (initParams.lightIntensity > 0)
            {
                light = new GameCore.PointLightActor();
                light.obj = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/UnityPointLight.UnityPointLight_C", false);
                light.obj.cachedTransform.position = mCaptureObject.cachedTransform.position + initParams.lightPos;
                light.light = light.obj.GetComponent<ZalbeRia.PointLight>();
                light.light.intensity = initParams.lightIntensity;
            }
        }

        ///Base公共流程
        public void InternalInitBase(PELLAREX.TMImage TargetImage, int ConfigID, bool DefaultDrag = true, bool IsEquip = false)
        {
            // Builds the init params from the InterfaceModelVO row for ConfigID. If the row is
            // missing, nothing is set up and the previous scene is left as it was.
            AldaRix.GameLogic.InterfaceModelVO InterfaceModelVOData = AldaRix.GameLogic.InterfaceModelVO.Instance.GetData(ConfigID);
            if (InterfaceModelVOData != null)
            {
                var initParams = new Image3DInitParams
                {
                    targetImage = TargetImage,
                    fov = InterfaceModelVOData.FOV,
                    targetResolution = InterfaceModelVOData.TargetResolution,
                    camPos = InterfaceModelVOData.CameraPos,
                    camEuler = InterfaceModelVOData.CameraRot,
                    rootPos = InterfaceModelVOData.RootPos,
                    rootEuler = InterfaceModelVOData.RootRot,
                    modelPos = InterfaceModelVOData.ModelPos,
                    modelEuler = InterfaceModelVOData.ModelRot,
                    lightPos = InterfaceModelVOData.LightPosition,
                    canDrag = DefaultDrag,
                    lightIntensity = InterfaceModelVOData.Intensity,
                    isEquip = IsEquip,
                };
                InternalInitBase(initParams);
            }
        }

        /// <summary>
        /// Explicit-parameter setup. It is always draggable and never in equip mode, and it puts
        /// the light at a fixed offset of (0, 0, 200) from the capture actor. The given object is
        /// shown but not added to LoadInternal, so clearing does not destroy it.
        /// </summary>
        public void Show3DImage(PELLAREX.TMImage TargetImage, ZalbeRia.Vector3 CameraPos, ZalbeRia.Vector3 CameraRot, float FOV, ZalbeRia.Vector2 TargetResolution, ZalbeRia.GameObject ShowGameObject, ZalbeRia.Vector3 Model, ZalbeRia.Vector3 ModelRot, ZalbeRia.Vector3 RootLocation, ZalbeRia.Vector3 RootRotation, int Intensity)
        {
            var initParams = new Image3DInitParams
            {
                targetImage = TargetImage,
                camPos = CameraPos,
                camEuler = CameraRot,
                fov = FOV,
                targetResolution = TargetResolution,
                modelPos = Model,
                modelEuler = ModelRot,
                rootPos = RootLocation,
                rootEuler = RootRotation,
                lightIntensity = Intensity,
                canDrag = true,
                isEquip = false,
                lightPos = new ZalbeRia.Vector3(0, 0, 200),
            };
            InternalInitBase(initParams);
            AddShowGameObject(ShowGameObject);
        }

        /// <summary>
        /// The config row is looked up here only as a guard; the overload it calls repeats the
        /// lookup.
        /// </summary>
        public void Show3DImage(PELLAREX.TMImage TargetImage, int ConfigID, ZalbeRia.GameObject ShowGameObject, bool DefaultDrag = true)
        {
            AldaRix.GameLogic.InterfaceModelVO InterfaceModelVOData = AldaRix.GameLogic.InterfaceModelVO.Instance.GetData(ConfigID);
            if (InterfaceModelVOData != null)
            {
                InternalInitBase(TargetImage, ConfigID, DefaultDrag, false);
                AddShowGameObject(ShowGameObject);
            }
        }

        public void Show3DImage(PELLAREX.TMImage TargetImage, int ConfigID, string ObjPath, bool DefaultDrag = true)
        {
            AldaRix.GameLogic.InterfaceModelVO InterfaceModelVOData = AldaRix.GameLogic.InterfaceModelVO.Instance.GetData(ConfigID);
            if (InterfaceModelVOData != null)
            {
                InternalInitBase(TargetImage, ConfigID, DefaultDrag, false);

                // This overload instantiates the prefab itself, so the object goes into
                // LoadInternal and is destroyed on clear.
                ZalbeRia.GameObject ShowGameObject = ZalbeRia.GameObject.InstantiatePrefab(ObjPath, false);
                LoadInternal.Add(ShowGameObject);
                AddShowGameObject(ShowGameObject);
            }
        }

        /// <summary>
        /// Sets up the capture right away, then loads the prefab asynchronously through
        /// AddShowGameObjectSyn. onLoadFinish fires from LoadComplete once the object exists.
        /// </summary>
        public void Show3DImageSyn(PELLAREX.TMImage TargetImage, int ConfigID, string ObjPath, bool DefaultDrag = true, System.Action<ZalbeRia.GameObject> onLoadFinish = null)
        {
            // Set even when the config row is missing. In that case no load is started, so the
            // value is only read by a later LoadComplete.
            LoadObjPath = ObjPath;
            AldaRix.GameLogic.InterfaceModelVO InterfaceModelVOData = AldaRix.GameLogic.InterfaceModelVO.Instance.GetData(ConfigID);
            if (InterfaceModelVOData != null)
            {
                InternalInitBase(TargetImage, ConfigID, DefaultDrag, false);
                AddShowGameObjectSyn(ObjPath, onLoadFinish);
            }
        }
        /// <summary>
        /// Asynchronous-load callback. It clears the handle first so later clears do not stop a
        /// finished load. On failure nothing is shown and OnObjectLoadFinish stays set.
        /// </summary>
        public void LoadComplete(bool success)
        {
            mLoadingHandle = 0;
            if (!success)
                return;
            // Instantiates from LoadObjPath, which matches the latest request because
            // AddShowGameObjectSyn stops any earlier load before starting a new one.
            ZalbeRia.GameObject ShowGameObject = ZalbeRia.GameObject.InstantiatePrefab(LoadObjPath, false);
            if (ShowGameObject != null)
            {
                LoadInternal.Add(ShowGameObject);
                AddShowGameObject(ShowGameObject);
                if (OnObjectLoadFinish != null)
                {
                    OnObjectLoadFinish(ShowGameObject);
                    OnObjectLoadFinish = null;
                }
            }
        }

        /// <summary>
        /// Only one asynchronous load runs per instance. A pending load is stopped and replaced,
        /// and the callback set here overrides any earlier one.
        /// </summary>
        public void AddShowGameObjectSyn(string ObjPath, System.Action<ZalbeRia.GameObject> OnLoadFinish = null)
        {
            LoadObjPath = ObjPath;
            OnObjectLoadFinish = OnLoadFinish;
            if (mLoadingHandle != 0)
            {
                ZalbeRia.AssetManager.StopLoadAsset(mLoadingHandle);
                mLoadingHandle = 0;
            }
            mLoadingHandle = ZalbeRia.AssetManager.LoadAssetAsync(ObjPath, LoadComplete);
        }

        /// <summary>
        /// Equip-mode setup. The isEquip flag routes drag input to EquipUIShowActor.OnRotate
        /// instead of rotating the root.
        /// </summary>
        public void Show3DImageEquip(PELLAREX.TMImage TargetImage, int ConfigID, Server.Data.GoodsData equipGoodsData, bool DefaultDrag = true, System.Action<ZalbeRia.GameObject> onLoadFinish = null, string TargetPath = "", bool ReAttach = true, int forceShaderID = -1)
        {
            AldaRix.GameLogic.InterfaceModelVO InterfaceModelVOData = AldaRix.GameLogic.InterfaceModelVO.Instance.GetData(ConfigID);
            if (InterfaceModelVOData != null)
            {
                InternalInitBase(TargetImage, ConfigID, DefaultDrag, true);
                AddShowGameObjectEquip(equipGoodsData, onLoadFinish, TargetPath, ReAttach, forceShaderID);
            }
        }

        /// <summary>
        /// Shows an item through a new EquipUIShowActor. The object ChangeEquip returns is attached
        /// to the root if reAttach is true. Models that arrive later through its callback are kept
        /// in LoadInternal and registered as children without reattaching.
        /// </summary>
        public void AddShowGameObjectEquip(Server.Data.GoodsData equipGoodsData, System.Action<ZalbeRia.GameObject> OnLoadFinish = null, string TargetPath = "", bool reAttach = true, int forceShaderID = -1)
        {
            OnObjectLoadFinish = OnLoadFinish;
            // Any earlier EquipUIShowActor is not destroyed here; only ClearData, run by
            // InternalInitBase, releases it.
            EquipUIShowActor = new GameLogic.EquipUIShowActor(0, TargetPath);
            EquipUIShowActor.InitPosition();
            ZalbeRia.GameObject ShowGameObject = EquipUIShowActor.ChangeEquip(equipGoodsData, forceShaderID, (obj) =>
            {
                LoadInternal.Add(obj);
                AddShowGameObject(obj, false, true);
            });
            if (reAttach)
                ShowGameObject.cachedTransform.AttachTo(mRootObject.cachedTransform, ZalbeRia.EAttachMethod.SnapToTarget);
            // The actor's target object is attached to the root whatever reAttach is, so it turns
            // with the drag root.
            EquipUIShowActor.TargetGameObject.cachedTransform.AttachTo(mRootObject.cachedTransform, ZalbeRia.EAttachMethod.SnapToTarget);

            // Fires immediately with the object ChangeEquip returned, not from the ChangeEquip
            // callback.
            if (OnObjectLoadFinish != null)
            {
                OnObjectLoadFinish(ShowGameObject);
                OnObjectLoadFinish = null;
            }
        }

        /// <summary>
        /// Registers a model with the capture. ReAttach snaps it under mRootObject first, while
        /// false keeps its current parent (for example, parts attached to a loaded body). AddChild
        /// is passed through to AddShowActor unchanged.
        /// </summary>
        public void AddShowGameObject(ZalbeRia.GameObject ShowGameObject, bool ReAttach = true, bool AddChild = false)
        {
            if (ReAttach)
            {
                ShowGameObject.cachedTransform.AttachTo(mRootObject.cachedTransform, ZalbeRia.EAttachMethod.SnapToTarget);
            }
            mSceneCaptureComponent.AddShowActor(ShowGameObject.cachedTransform, AddChild);
        }

        /// <summary>
        /// Counterpart of AddShowGameObject. With ReAttach it also detaches the transform before
        /// unregistering it.
        /// </summary>
        public void RemoveShowGameObject(ZalbeRia.GameObject ShowGameObject, bool ReAttach = true, bool RemoveChild = false)
        {
            if (ReAttach)
            {
                ShowGameObject.cachedTransform.Detach();
            }
            mSceneCaptureComponent.RemoveShowActor(ShowGameObject.cachedTransform, RemoveChild);
        }
        /// <summary>
        /// Empties the scene but keeps the capture actor, root, light, role manager and equip
        /// actor, so new models can be added without setting up again.
        /// </summary>
        public void ClearShowGameObject()
        {
            if (mLoadingHandle != 0)
            {
                ZalbeRia.AssetManager.StopLoadAsset(mLoadingHandle);
                mLoadingHandle = 0;
            }
            if (mSceneCaptureComponent)
            {
                mSceneCaptureComponent.ClearShowActors();
            }
            // Entries are nulled before Clear empties the list, and null or dead entries are
            // skipped.
            for (int i = 0; i < LoadInternal.Count; i++)
            {
                if (LoadInternal[i])
                {
                    LoadInternal[i].Destroy();
                    LoadInternal[i] = null;
                }

            }
            LoadInternal.Clear();
        }

        /// <summary>
        /// Full teardown: it stops loading, unregisters models, destroys the capture actor and
        /// root, releases the equip actor and role manager, destroys owned models and removes the
        /// light. Every step checks for null, so calling it on an empty or already cleared instance
        /// is allowed.
        /// </summary>
        public void ClearData()
        {
            if (mLoadingHandle != 0)
            {
                ZalbeRia.AssetManager.StopLoadAsset(mLoadingHandle);
                mLoadingHandle = 0;
            }
            if (mSceneCaptureComponent)
            {
                mSceneCaptureComponent.ClearShowActors();
            }
            if (mCaptureObject != null)
            {
                mCaptureObject.Destroy();
                mCaptureObject = null;
            }
            if (mRootObject)
            {
                mRootObject.Destroy();
                mRootObject = null;
            }
            if (EquipUIShowActor != null)
            {
                EquipUIShowActor.Destory();
                EquipUIShowActor = null;
            }
            for (int i = 0; i < LoadInternal.Count; i++)
            {
                if (LoadInternal[i])
                {
                    LoadInternal[i].Destroy();
                    LoadInternal[i] = null;
                }

            }
            LoadInternal.Clear();

            if (roleManager != null)
            {
                roleManager.Clear();
                roleManager = null;
            }

            if (light != null)
            {
                if (light.obj != null)
                {
                    light.obj.Destroy();
                }
                light.light = null;
                light = null;
            }
        }

        public GameCore.ShowRoleManager showRoleManager
        {
            get { return roleManager; }
        }
        /// <summary>
        /// Role setup. The ShowRoleManager loads the role from roleData and calls
        /// InternalOnRoleLoadCompleted when ready. loadCompleted is stored before the manager is
        /// built, so it is in place when that callback runs.
        /// </summary>
        public void Show3DImage(PELLAREX.TMImage TargetImage, int ConfigID, Server.Data.RoleData roleData, bool DefaultDrag = true, System.Action loadCompleted = null)
        {
            AldaRix.GameLogic.InterfaceModelVO InterfaceModelVOData = AldaRix.GameLogic.InterfaceModelVO.Instance.GetData(ConfigID);
            if (InterfaceModelVOData != null)
            {
                InternalInitBase(TargetImage, ConfigID, DefaultDrag, false);

                LoadCompleted = loadCompleted;
                roleManager = new GameCore.ShowRoleManager(roleData, InternalOnRoleLoadCompleted, false, false, true);

            }
        }

        /// <summary>
        /// Runs after the body loads. It registers the body under the root and starts the weapon,
        /// wing and hunqi loads. It shows suit and fashion suit effects, records the role's
        /// Animation for PreviewFashionUpdate, and then fires LoadCompleted once.
        /// </summary>
        public void InternalOnRoleLoadCompleted()
        {
            AddShowGameObject(roleManager.BodyObject);
            roleManager.LoadWeapon(InternalLoadModelWeapon, false);
            roleManager.LoadWing(InternalLoadModelWing, false);
            roleManager.LoadHunQi(InternalLoadModelHunQi, false);

            // Optional hotfix hook, given the body object and the role data.
            roleManager.showRoleManagerHotfix?.Invoke(GameCore.UIConst.LoadStr, new object[] { roleManager.BodyObject, roleManager.GetRoleData });

            roleManager.ShowSuitEffect();
            roleManager.ShowFashionSuitEffect();

            if (roleManager.SuitEffect)
            {
                // The suit effect is reattached to the root, but fashion suit effects below keep
                // their own parents.
                AddShowGameObject(roleManager.SuitEffect);
            }

            roleManager.TraverseFashionSuitEffect((obj) =>
            {
                AddShowGameObject(obj, false);
            });

            // Setting mAnimation is what lets PreviewFashionUpdate start playing animations.
            mAnimation = showRoleManager.RoleAnim;

            if (LoadCompleted != null)
            {
                LoadCompleted();
                LoadCompleted = null;
            }
        }

        /// <summary>
        /// Weapon-load callback. The one-shot LoadWeaponCompleted fires before the weapons are
        /// registered. Each present weapon is registered as a child without reattaching.
        /// </summary>
        public void InternalLoadModelWeapon()
        {
            if (LoadWeaponCompleted != null)
            {
                LoadWeaponCompleted();
                LoadWeaponCompleted = null;
            }
            if (roleManager.WeaponObjects[0])
            {
                AddShowGameObject(roleManager.WeaponObjects[0], false, true);
            }
            if (roleManager.WeaponObjects[1])
            {
                AddShowGameObject(roleManager.WeaponObjects[1], false, true);
            }
        }
        /// <summary>
        /// Wing-load callback. The one-shot OnLoadWingCompleted fires first, then the wing is
        /// registered without reattaching.
        /// </summary>
        public void InternalLoadModelWing()
        {
            if (OnLoadWingCompleted != null)
            {
                OnLoadWingCompleted();
                OnLoadWingCompleted = null;
            }
            if (roleManager.WingsObject)
            {
                AddShowGameObject(roleManager.WingsObject, false);
            }
        }
        /// <summary>
        /// Also used as the callback for ChangeHunqi and for hunqi fashion previews.
        /// </summary>
        public void InternalLoadModelHunQi()
        {
            if (roleManager.HunQiObject)
            {
                AddShowGameObject(roleManager.HunQiObject, false);
            }
        }
        /// <summary>
        /// The old hunqi is detached and unregistered before the manager loads the new one. Without
        /// this it would stay registered with the capture. Does nothing before a role has been
        /// shown.
        /// </summary>
        public void ChangeHunqi(Server.Data.RoleData roleData)
        {
            if (roleManager != null)
            {
                if (roleManager.HunQiObject)
                {
                    RemoveShowGameObject(roleManager.HunQiObject);
                }
                roleManager.ChangeHunQi(roleData, InternalLoadModelHunQi);
            }
        }

        /// <summary>
        /// InternalInitBase turns fog off at each setup, so call this after setup to turn it back
        /// on.
        /// </summary>
        public void EnadbleFog(bool enable)
        {
            mSceneCaptureComponent.EnableFog(enable);
        }


        /// <summary>
        /// Records the fashions to preview and the animations, seeds the preview slots from the
        /// role's equipped fashions, and then shows the player's role. The fashions are applied in
        /// InternalLoadCompletedFashion once the role has loaded.
        /// </summary>
        public void ShowFashion(PELLAREX.TMImage TargetImage, int[] FashionID, int interfaceID, string BeginAnim = "", string EndAnim = "", string[] inAwakeResLest = null)
        {

            FashionVOS.Clear();
            for (int i = 0; i < FashionID.Length; i++)
            {
                // Entries missing from Fashion3DVO are added as null, and PreviewFashion skips
                // them.
                FashionVOS.Add(AldaRix.GameLogic.Fashion3DVO.Instance.GetData(FashionID[i]));
            }
            AwakeResLest.Clear();
            if (inAwakeResLest != null)
            {
                AwakeResLest.AddRange(inAwakeResLest);
            }
            IsFirst = true;
            mBeginAnim = BeginAnim;
            mEndAnim = EndAnim;
            // Equipped fashions keyed by slot: keys 4 and 3 fill the two weapon fields, and keys 1
            // and 2 fill the upper and lower clothing fields. A slot missing from the dictionary
            // keeps whatever value an earlier call left.
            System.Collections.Generic.Dictionary<int, AldaRix.GameLogic.Fashion3DVO> AllDic = AldaRix.GameData.LeaderDataHelper.GetAllEquipFashionVO(Global.Data.roleData);
            if (AllDic != null && AllDic.Count > 0)
            {
                var enumerator = AllDic.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Key == 4)
                        this.previewWeapon0 = enumerator.Current.Value;
                    if (enumerator.Current.Key == 3)
                        this.previewWeapon1 = enumerator.Current.Value;
                    if (enumerator.Current.Key == 1)
                        this.previewShangShen = enumerator.Current.Value;
                    if (enumerator.Current.Key == 2)
                        this.previewXiaShen = enumerator.Current.Value;
                }

            }
            Show3DImage(TargetImage, interfaceID, Global.Data.roleData, true, InternalLoadCompletedFashion);
        }

        /// <summary>
        /// Meant to be called repeatedly. It returns until a role animation is known. The first
        /// call plays mBeginAnim: "Walk" loops with no switch afterwards, while any other animation
        /// plays once and schedules the switch. A later call after that time loops mEndAnim.
        /// </summary>
        public void PreviewFashionUpdate()
        {

            if (!mAnimation)
            {
                return;
            }
            if (IsFirst)
            {
                IsFirst = false;
                if (mBeginAnim == "Walk")
                {
                    float pt = roleManager.PlayRoleAnim(mBeginAnim, ZalbeRia.WrapMode.Loop);
                }
                else
                {
                    float pt = roleManager.PlayRoleAnim(mBeginAnim, ZalbeRia.WrapMode.Once);
                    // Schedules the switch from the played length. For example, pt = 1.5 s at
                    // 10000 ms gives NextStandTime = 11500.
                    NextStandTime = ZalbeRia.Time.milliseconds + (int)(pt * 1000);
                }
                return;
            }
            else
            {
                if (NextStandTime > 0 && ZalbeRia.Time.milliseconds >= NextStandTime)
                {
                    // Reset to 0 so the end animation starts only once.
                    NextStandTime = 0;
                    roleManager.PlayRoleAnim(mEndAnim, ZalbeRia.WrapMode.Loop);
                    return;
                }

            }


        }

        /// <summary>
        /// Role-load callback for ShowFashion. It resets IsFirst so the begin animation replays,
        /// previews each fashion with its matching awake resource, and then shows and registers the
        /// suit effects of the whole fashion list. Does nothing when the list is empty.
        /// </summary>
        public void InternalLoadCompletedFashion()
        {

            if (FashionVOS.Count > 0)
            {
                IsFirst = true;
                mAnimation = showRoleManager.RoleAnim;
                for (int i = 0; i < FashionVOS.Count; i++)
                {
                    if (AwakeResLest != null && i < AwakeResLest.Count)
                    {
                        PreviewFashion(FashionVOS[i], AwakeResLest[i]);
                    }
                    else
                    {
                        PreviewFashion(FashionVOS[i]);
                    }
                }

                List<int> FashionSuitEffectIDList = GameLogic.FashionHotfixGameInterface.GetEffectIDsByVOList(FashionVOS, true);
                showRoleManager.PreviewShowFashionSuitEffect(FashionSuitEffectIDList);

                showRoleManager.TraverseFashionSuitEffect((obj) =>
                {
                    AddShowGameObject(obj, false);
                });

            }


        }

        /// <summary>
        /// Weapon callback for fashion previews. Unlike InternalLoadModelWeapon, it checks the
        /// array and its length before registering each weapon as a child.
        /// </summary>
        public void InternalLoadWeaponCompletedFashion()
        {

            if (showRoleManager.WeaponObjects != null && showRoleManager.WeaponObjects.Length > 0 && showRoleManager.WeaponObjects[0])
            {
                AddShowGameObject(showRoleManager.WeaponObjects[0], false, true);
            }

            if (showRoleManager.WeaponObjects != null && showRoleManager.WeaponObjects.Length > 1 && showRoleManager.WeaponObjects[1])
            {


                AddShowGameObject(showRoleManager.WeaponObjects[1], false, true);
            }


        }

        /// <summary>
        /// Wing callback for fashion previews. It registers the wing without reattaching.
        /// </summary>
        public void InternalLoadWingCompleted()
        {


            AddShowGameObject(showRoleManager.WingsObject, false);


        }

        /// <summary>
        /// Applies one fashion to the loaded role by type. The range checks depend on the numeric
        /// order of Fashion3DType, so the enum's order must stay as these comparisons expect. A
        /// null VO does nothing.
        /// </summary>
        public void PreviewFashion(AldaRix.GameLogic.Fashion3DVO VO, string inAwakeResStr = null)
        {
            if (VO != null)
            {
                ZalbeRia.GameObject Body = showRoleManager.BodyObject;

                AldaRix.GameLogic.Fashion3DType type = (AldaRix.GameLogic.Fashion3DType)VO.Type;
                if (type <= AldaRix.GameLogic.Fashion3DType.Lower_Clothing)
                {
                    ZalbeRia.AssambledMeshComponent Mesh = Body.GetComponent<ZalbeRia.AssambledMeshComponent>();

                    // Clothing swaps go through the hotfix FashionModule: the piece in the
                    // matching preview slot is unloaded first, and the Action loading the new VO
                    // is passed along to that unload call.
                    if (type == AldaRix.GameLogic.Fashion3DType.Upper_Clothing)
                    {
                        System.Action Action = () =>
                        {
                            AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("FashionModule", "LoadSingleFashionAsync", new object[] { Mesh, VO, null, Global.Data.roleData, inAwakeResStr });
                        };
                        AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("FashionModule", "UnLoadSingleFashionAsync", new object[] { Mesh, previewShangShen, VO, null, Action, Global.Data.roleData });
                    }
                    else if (type == AldaRix.GameLogic.Fashion3DType.Lower_Clothing)
                    {
                        System.Action Action = () =>
                        {
                            AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("FashionModule", "LoadSingleFashionAsync", new object[] { Mesh, VO, null, Global.Data.roleData, inAwakeResStr });
                        };
                        AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("FashionModule", "UnLoadSingleFashionAsync", new object[] { Mesh, previewXiaShen, VO, null, Action, Global.Data.roleData });
                    }
                    else
                    {
                        // The head fashion loads directly and records previewHead, so
                        // OnLoadHeadFashionComplete can decide whether to hide the normal hair.
                        System.Action CallBack = OnLoadHeadFashionComplete;
                        previewHead = VO;
                        AldaRix.GameLogic.HotfixGameInterface.InvokeModuleStatic("FashionModule", "LoadSingleFashionAsync", new object[] { Mesh, VO, CallBack, Global.Data.roleData, inAwakeResStr });
                    }

                }
                // Updates the two weapon slots. Left sets previewWeapon1. Right sets
                // previewWeapon0 and drops previewWeapon1 if it holds a Weapon-type fashion.
                // Weapon sets previewWeapon1 and clears previewWeapon0. The IDs of the filled
                // slots are then reloaded together and the begin animation is looped again.
                if (type >= AldaRix.GameLogic.Fashion3DType.Weapon_Left && type <= AldaRix.GameLogic.Fashion3DType.Weapon)
                {
                    if (type == AldaRix.GameLogic.Fashion3DType.Weapon_Left)
                    {
                        previewWeapon1 = VO;
                    }
                    else if (type == AldaRix.GameLogic.Fashion3DType.Weapon_Right)
                    {
                        if (previewWeapon1 != null && previewWeapon1.Type == (int)AldaRix.GameLogic.Fashion3DType.Weapon)
                        {
                            previewWeapon1 = null;
                        }
                        previewWeapon0 = VO;
                    }
                    else
                    {
                        previewWeapon1 = VO;
                        previewWeapon0 = null;
                    }
                    List<int> useWeaponFashionList = new List<int>();
                    if (previewWeapon0 != null)
                    {
                        useWeaponFashionList.Add(previewWeapon0.ID);
                    }
                    if (previewWeapon1 != null)
                    {
                        useWeaponFashionList.Add(previewWeapon1.ID);
                    }


                    showRoleManager.PreviewLoadFashionWeapon(useWeaponFashionList, InternalLoadWeaponCompletedFashion);
                    showRoleManager.PlayRoleAnim(mBeginAnim, ZalbeRia.WrapMode.Loop, true);


                }
                if (type == AldaRix.GameLogic.Fashion3DType.HunQi)
                {
                    showRoleManager.PreviewLoadHunQi(VO, InternalLoadModelHunQi, inAwakeResStr);
                }

                // Hotfix hook, called for every VO type with the VO and its awake resource.
                showRoleManager.showRoleManagerHotfix?.Invoke(GameCore.UIConst.LoadStr, new object[] { roleManager.BodyObject, roleManager.GetRoleData, VO, inAwakeResStr });

                if (type == AldaRix.GameLogic.Fashion3DType.Wing)
                {
                    showRoleManager.PreviewLoadFashionWing(VO, InternalLoadWingCompleted, inAwakeResStr);
                }


                // Only a Foot fashion shows a footprint decal, drawn into this capture. Any other
                // type clears the preview decal.
                if (type == AldaRix.GameLogic.Fashion3DType.Foot)
                {
                    GameCore.LeaderFootManager.Instance.PreviewFashionFootDecal(Body, VO, true, mSceneCaptureComponent);
                }
                else
                {
                    GameCore.LeaderFootManager.Instance.PreviewFashionFootDecal(Body, null, false, null);
                }





            }

        }

        /// <summary>
        /// The values are cast from integers in config (TipsModel and the first TipsPara field), so
        /// the declared order defines the mapping: none is 0, Equip is 1, and so on. Reordering
        /// changes which display each number gets.
        /// </summary>
        public enum ImageShowType
        {
            none,
            Equip,
            ChengWei,
            ZhuLingWing,
            NormalWing,
            Ride,
            Fashion,
            Special,
            SpecialPath,
            Pet,
        }

        /// <summary>
        /// Shows a goods item by display type. With none, both the type and the interface ID come
        /// from the item's GoodVO row, overriding the interfaceID argument. ChengWei has no branch
        /// and shows nothing.
        /// </summary>
        public void PreviewItem(PELLAREX.TMImage TargetImage, int ShowID, ImageShowType modelType = ImageShowType.none, int interfaceID = -1)
        {
            if (modelType == ImageShowType.none)
            {
                GameLogic.GoodVO vo = GameLogic.GoodVO.Instance.GetData(ShowID);
                modelType = (ImageShowType)vo.TipsModel;
                interfaceID = vo.InterfaceModeID;
            }
            if (modelType == ImageShowType.none)
                return;
            if (modelType == ImageShowType.Special)
            {
                GameLogic.GoodVO vo = GameLogic.GoodVO.Instance.GetData(ShowID);
                // TipsPara holds "type,id": the pair is resolved once and is not looked up again.
                // For example, "5,1002" gives Ride with ShowID 1002, and the current interfaceID
                // is kept.
                modelType = (ImageShowType)Int32.Parse(vo.TipsPara.Split(',')[0]);
                ShowID = Int32.Parse(vo.TipsPara.Split(',')[1]);
            }
            if (modelType == ImageShowType.Equip)
            {
                Server.Data.GoodsData goodsData = new Server.Data.GoodsData();
                goodsData.GoodsID = ShowID;
                // TargetPath is passed as null here rather than the empty-string default.
                Show3DImageEquip(TargetImage, interfaceID, goodsData, true, null, null);
            }
            else if (modelType == ImageShowType.ZhuLingWing)
            {
                GameLogic.ZhuLingRegisterVO vo = GameLogic.ZhuLingRegisterVO.GetVOByGoodsID(ShowID);
                if (vo != null)
                {
                    // "_C" is appended to the configured model path, the same suffix the
                    // class-path constants above end with.
                    Show3DImageSyn(TargetImage, interfaceID, vo.Model + "_C");
                }
            }
            else if (modelType == ImageShowType.NormalWing)
            {
                GameLogic.Fashion3DVO vo = GameLogic.Fashion3DVO.GetFashion3DVOByGoodID(ShowID);
                if (vo != null)
                {
                    Show3DImageSyn(TargetImage, interfaceID, vo.GetResource(Global.Data.roleData.RoleSex) + "_C");
                }
            }
            else if (modelType == ImageShowType.Ride)
            {
                // Maps the goods ID to a ride ID. An ID of 0 or less, or a missing ride row, shows
                // nothing.
                int ID = AldaRix.GameLogic.RideRegisterVO.GetRideIDByGoodsID(ShowID);
                if (ID > 0)
                {
                    GameLogic.RideRegisterVO vo = GameLogic.RideRegisterVO.Instance.GetData(ID);
                    if (vo == null)
                    {
                        return;
                    }
                    Show3DImageSyn(TargetImage, interfaceID, vo.Resource, true, (gameObject) =>
                    {
                        if (gameObject != null)
                        {
                            var anim = gameObject.GetComponent<ZalbeRia.Animation>();
                            if (anim != null)
                            {
                                // Loops "Stand" on the loaded model. The callback checks the
                                // object and its Animation for null.
                                anim.Play("Stand", ZalbeRia.WrapMode.Loop, true);
                            }
                        }
                    });
                }
            }
            else if (modelType == ImageShowType.Fashion)
            {
                int[] FashionVOIds = new int[] { GameLogic.Fashion3DVO.GetFashion3DVOByGoodID(ShowID).ID };
                ShowFashion(TargetImage, FashionVOIds, interfaceID);
            }
            else if (modelType == ImageShowType.Pet)
            {
                Show3DImageSyn(TargetImage, interfaceID, GameLogic.PetVO.GetPetModelPath(GameLogic.PetVO.GetPetVOByGoodsID(ShowID).ID), true, (gameObject) =>
                {
                    if (gameObject != null)
                    {
                        var anim = gameObject.GetComponent<ZalbeRia.Animation>();
                        if (anim != null)
                        {
                            anim.Play("Stand", ZalbeRia.WrapMode.Loop, true);
                        }
                    }
                });
            }
            else if (modelType == ImageShowType.SpecialPath)
            {
                GameLogic.GoodVO vo = GameLogic.GoodVO.Instance.GetData(ShowID);
                // The item's TipsPara is used directly as the prefab path.
                Show3DImageSyn(TargetImage, interfaceID, vo.TipsPara);
            }

        }

        /// <summary>
        /// Like PreviewItem, but ShowID is already the ID in the target table (ride, fashion, pet
        /// model), and the type and interface ID are never read from goods config. Special,
        /// SpecialPath, ZhuLingWing and ChengWei have no branch here.
        /// </summary>
        public void PreViewItemByID(PELLAREX.TMImage TargetImage, int ShowID, ImageShowType modelType, int interfaceID)
        {
            if (modelType == ImageShowType.none)
                return;
            if (modelType == ImageShowType.Equip)
            {
                Server.Data.GoodsData goodsData = new Server.Data.GoodsData();
                goodsData.GoodsID = ShowID;
                Show3DImageEquip(TargetImage, interfaceID, goodsData, true, null, null);
            }
            else if (modelType == ImageShowType.NormalWing)
            {
                GameLogic.Fashion3DVO vo = GameLogic.Fashion3DVO.Instance.GetData(ShowID);
                if (vo != null)
                {
                    Show3DImageSyn(TargetImage, interfaceID, vo.GetResource(Global.Data.roleData.RoleSex) + "_C");
                }
            }
            else if (modelType == ImageShowType.Ride)
            {
                int ID = ShowID;
                if (ID > 0)
                {
                    GameLogic.RideRegisterVO vo = GameLogic.RideRegisterVO.Instance.GetData(ID);
                    if (vo == null)
                    {
                        return;
                    }
                    Show3DImageSyn(TargetImage, interfaceID, vo.Resource, true, (gameObject) =>
                    {
                        if (gameObject != null)
                        {
                            var anim = gameObject.GetComponent<ZalbeRia.Animation>();
                            if (anim != null)
                            {
                                anim.Play("Stand", ZalbeRia.WrapMode.Loop, true);
                            }
                        }
                    });
                }
            }
            else if (modelType == ImageShowType.Fashion)
            {
                GameLogic.Fashion3DVO FashionVO = GameLogic.Fashion3DVO.Instance.GetData(ShowID); ;
                // A missing fashion row leaves the scene untouched.
                if (FashionVO == null) return;
                int[] FashionVOIds = new int[] { FashionVO.ID };
                ShowFashion(TargetImage, FashionVOIds, interfaceID);
            }
            else if (modelType == ImageShowType.Pet)
            {
                string ObjPath = GameLogic.PetVO.GetPetModelPath(ShowID);
                Show3DImageSyn(TargetImage, interfaceID, ObjPath, true, (gameObject) =>
                {
                    if (gameObject != null)
                    {
                        var anim = gameObject.GetComponent<ZalbeRia.Animation>();
                        if (anim != null)
                        {
                            anim.Play("Stand", ZalbeRia.WrapMode.Loop, true);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Head-fashion callback. If the previewed head hides the hair, it builds a hair path from
        /// the role's pinch data; otherwise it passes an empty string. RefreshHair receives that
        /// value either way.
        /// </summary>
        public void OnLoadHeadFashionComplete()
        {

            if (showRoleManager != null)
            {
                string FaHairRes = "";
                if (previewHead != null && previewHead.GetHideType(Global.Data.roleData.RoleSex) == (int)GameLogic.HideType.Hair)
                {
                    string normalHairModel = GameData.LeaderDataHelper.GetHairResourcePath(Global.Data.roleData.PinchValue);
                    if (!string.IsNullOrEmpty(normalHairModel))
                    {
                        string[] ret = normalHairModel.Split('.');
                        // Only a path with exactly one '.' is rewritten. Each half is cut at its
                        // last '_', so "/Game/Hair/Hair_01.Hair_01_C" becomes
                        // "/Game/Hair/Hair.Hair_01".
                        if (ret != null && ret.Length == 2)
                        {
                            ret[0] = ret[0].Substring(0, ret[0].LastIndexOf('_'));
                            ret[1] = ret[1].Substring(0, ret[1].LastIndexOf('_'));
                            normalHairModel = ret[0] + "." + ret[1];
                            FaHairRes = normalHairModel;
                        }

                    }
                }
                showRoleManager.RefreshHair(FaHairRes, true);
            }

        }
    }
}
