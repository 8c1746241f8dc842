/*
 * Shows one equipment item as a 3D preview: it instantiates a root prefab, attaches a loaded
 * static mesh for the item at a named point, spins it by drags and bobs it along world Z on
 * repeated calls. ChangeEquip comes first for each item; it replaces the previous weapon object,
 * starts an async mesh load and resets the rotation and bounce state that OnRotate and OnPosition
 * read. The pending load handle is shared with DestoryEquip and Destory, which cancel it before
 * tearing objects down.
 */
using System;
using System.Text;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class EquipUIShowActor
    {
        /// <summary>
        /// Returns the prefab instance made by the constructor; it is null after Destory.
        /// </summary>
        public GameObject TargetGameObject
        {
            get
            {
                return mRootObject;
            }
        }
        /// <summary>
        /// Set per item from config by equip position; when false, OnRotate ignores drags.
        /// </summary>
        private bool mCurPreviewObjCanRotate = true;
        StaticMeshComponent StaticMeshComponentOld = null;
        /// <summary>
        /// Nonzero only while an async mesh load is pending; zero means there is nothing to cancel.
        /// </summary>
        public long mLoadAssetHandle = 0;
        private GameObject mRootObject = null;
        private WeaponObject mWeaponObj = null;
        /// <summary>
        /// Accumulated drag angle for the active axis, reset to zero by each ChangeEquip.
        /// </summary>
        private float calPrev = 0;
        private int mRotateParam = 0;
        private int mRotateAxis = 0;
        /// <summary>
        /// Rising and falling accelerations for OnPosition; InitPosition overwrites these and Vo
        /// from config.
        /// </summary>
        private float aUp = 150;
        private float aDown = -250;
        private float ChangeZ = 0.0f;
        /// <summary>
        /// Zero tells OnPosition to reposition and restart the bounce; otherwise it is the start
        /// time of the current rising phase in milliseconds.
        /// </summary>
        private long BeginTime = 0;//开始计时
        /// <summary>
        /// Time of the last rising-phase call, from which the falling phase is timed.
        /// </summary>
        private long BeginTimeT = 0;//开始计时
        private float Vo = -50;
        /// <summary>
        /// Speed handed from the rising phase to the falling phase.
        /// </summary>
        private float Vt = 0;
        public Vector3 OldPosition = new Vector3(0, 0, 0);
        public float preTime = 0;

        /// <summary>
        /// Uses a default prefab when no path is given and turns the root by 180 plus Angle degrees
        /// about Z.
        /// </summary>
        public EquipUIShowActor(float Angle = 0, string TargetPath = "")
        {
            if (string.IsNullOrEmpty(TargetPath))
            {
                mRootObject = GameObject.InstantiatePrefab("/Game/Prefabs/Model/Actorview_EquipAdvance.Actorview_EquipAdvance_C");
            }
            else
            {
                mRootObject = GameObject.InstantiatePrefab(TargetPath);
            }
            mRootObject.cachedTransform.eulerAngles = new Vector3(0.0f, 0.0f, 180 + Angle);
        }

        /// <summary>
        /// Returns the new weapon object at once, before its mesh has loaded; onEquipLoaded fires
        /// later with that object whether the load succeeds or fails.
        /// </summary>
        public GameObject ChangeEquip(GoodsData goodsData, int forceShaderID = -1, Action<GameObject> onEquipLoaded = null)
        {
            var goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            DestoryEquip();

            mWeaponObj = new WeaponObject();
            mCurPreviewObjCanRotate = ExtsionSuipSuitAddConfigVo.IsRotate((int)GoodsManager.GetEquipPositionMySelf(goodsData));
            StaticMeshComponentOld = mWeaponObj.AddComponent<StaticMeshComponent>();
            var targetP = goodVO.GetEquipUIPointName(Global.Data.roleData.RoleSex);
            var target = mRootObject.GetComponentByName<Transform>(targetP);
            // Falls back to the root when no transform matches the configured attach point name.
            if (!target) target = mRootObject.cachedTransform;
            mWeaponObj.cachedTransform.AttachTo(target);
            var assetName = goodVO.GetEquipUIResName(Global.Data.roleData.RoleSex);

            // A path without a dot gets its last segment appended as the object name, so
            // "/Game/Items/Sword" becomes "/Game/Items/Sword.Sword".
            if (assetName.LastIndexOf('.') < 0)
            {
                var index = assetName.LastIndexOf('/');
                assetName = new StringBuilder(assetName).Append('.')
                    .Append(assetName.Substring(index + 1)).ToString();
            }

            if (mLoadAssetHandle != 0)
            {
                AssetManager.StopLoadAsset(mLoadAssetHandle);
                mLoadAssetHandle = 0;
            }
            mLoadAssetHandle = AssetManager.LoadAssetAsync(assetName, (success) =>
            {
                // Cleared first so a later DestoryEquip does not try to stop a load that has
                // already finished.
                mLoadAssetHandle = 0;
                if (!success)
                {
                    if (onEquipLoaded != null) onEquipLoaded(mWeaponObj);
                    return;
                }
                StaticMeshComponentOld.SetMesh(assetName);
                //加载特效
                int changeHand = (int)GoodsManager.GetEquipPositionMySelf(goodsData);
                // Only these equip positions and archangel items get particle effects, and
                // existing particles are released first so they do not stack.
                if (changeHand == 0 || changeHand == 4 || changeHand == 3 || changeHand == 8 || changeHand == 6 || GoodsManager.IsArchangelEquipments(goodVO))
                {
                    mWeaponObj.ReleaseAllParticle();
                    var effects = EquipManager.GetWeaponEffect(goodsData, goodVO);
                    mWeaponObj.InitWeaponParticles(effects, StaticMeshComponentOld);
                }
                // A positive forceShaderID overrides the material chosen from the item's
                // QiangHuaLevel.
                if (forceShaderID > 0)
                {
                    SkeletonUtil.SetMaterials(StaticMeshComponentOld, forceShaderID);
                }
                else
                {
                    int QiangHuaLevel = EquipManager.GetQiangHuaLevel(goodsData);
                    int shaderId = goodVO.GetNewShaderValueId(QiangHuaLevel);
                    SkeletonUtil.SetMaterials(StaticMeshComponentOld, shaderId);
                }
                if (onEquipLoaded != null) onEquipLoaded(mWeaponObj);
            }, 100);

            // Resets the drag angle, reads the rotation axis and multiplier for this attach point,
            // then rearms the bounce.
            calPrev = 0;
            mRotateParam = EquipModleConfigVO.GetRotationParam(targetP, ref mRotateAxis);
            InitPosition();
            return mWeaponObj;
        }

        /// <summary>
        /// Only horizontal drag is used: each call adds half of deltaPos.x times mRotateParam to
        /// calPrev and writes it to one local Euler axis, zeroing the other two; x = 10 with a
        /// multiplier of 2 adds 10 degrees. Z subtracts, flipping the drag direction; an unknown
        /// axis value changes nothing.
        /// </summary>
        public void OnRotate(Vector2 indeltaPos)
        {
            if (!mCurPreviewObjCanRotate) return;
            Vector2 deltaPos = indeltaPos;
            switch ((RotateAxisXYZ)mRotateAxis)
            {
                case RotateAxisXYZ.X:
                    {
                        Vector3 v = mWeaponObj.cachedTransform.localEulerAngles;
                        calPrev += (deltaPos.x / 2) * mRotateParam;
                        v.x = calPrev;
                        v.z = 0;
                        v.y = 0;
                        mWeaponObj.cachedTransform.localEulerAngles = v;
                        break;
                    }
                case RotateAxisXYZ.Y:
                    {
                        Vector3 v = mWeaponObj.cachedTransform.localEulerAngles;
                        calPrev += (deltaPos.x / 2) * mRotateParam;
                        v.x = 0;
                        v.z = 0;
                        v.y = calPrev;
                        mWeaponObj.cachedTransform.localEulerAngles = v;
                        break;
                    }
                case RotateAxisXYZ.Z:
                    {
                        Vector3 v = mWeaponObj.cachedTransform.localEulerAngles;
                        calPrev -= (deltaPos.x / 2) * mRotateParam;
                        v.x = 0;
                        v.z = calPrev;
                        v.y = 0;
                        mWeaponObj.cachedTransform.localEulerAngles = v;
                        break;
                    }
            }
        }
        /// <summary>
        /// Clearing BeginTime makes the next OnPosition call restart the bounce from the rest
        /// point.
        /// </summary>
        public void InitPosition()
        {
            aUp = UnifiedConfig.SpecialPara.GetFloatData("aUp1");
            aDown = UnifiedConfig.SpecialPara.GetFloatData("aDown1");
            Vo = UnifiedConfig.SpecialPara.GetFloatData("Vo1");
            BeginTime = 0;
        }
        /// <summary>
        /// Alternates a rising phase timed from BeginTime and a falling phase timed from
        /// BeginTimeT, both offsets along world Z from OldPosition.
        /// </summary>
        public void OnPosition()
        {
            if (!mWeaponObj)
            {
                return;
            }
            // First call after a reset: snap to the attach point, record it as rest and place the
            // object just under ChangeZ so the next call rises.
            if (BeginTime == 0)
            {
                mWeaponObj.cachedTransform.localPosition = new Vector3(0, 0, 0);
                OldPosition = mWeaponObj.cachedTransform.position;
                mWeaponObj.cachedTransform.position = OldPosition + new Vector3(0, 0, ChangeZ - 0.01f);
                BeginTime = Time.milliseconds;//设置当前时间
                preTime = Time.milliseconds;
                return;
            }
            // A gap of over one second between calls restarts the bounce instead of jumping ahead.
            if (Time.milliseconds - preTime > 1000) {
                InitPosition();
                return;
            }
            preTime = Time.milliseconds;
            float vz = mWeaponObj.cachedTransform.position.z;
            // Rising: height = Vo*t + 0.5*aUp*t². With Vo -50 and aUp 150 it is -6.25 at t = 0.5 s
            // and crosses zero near t = 0.67 s, after which the next call takes the falling
            // branch.
            if (vz - OldPosition.z <= ChangeZ)
            {
                long timer = Time.milliseconds;
                long timerDef = timer - BeginTime;//得出间隔时间(上次运行时间有开始的时间的间隔时间)
                float nowTime = timerDef / 1000.0f;
                float nowHeight = Vo * nowTime + 0.5f * aUp * nowTime * nowTime;
                mWeaponObj.cachedTransform.position = OldPosition + new Vector3(0, 0, nowHeight + ChangeZ);
                // Vt is aUp times the rising time; at t = 0.67 s with aUp 150 it is about 100.
                Vt = aUp * nowTime;
                BeginTimeT = Time.milliseconds;
            }
            else
            {
                // Falling: height = Vt*t + 0.5*aDown*t²; with Vt 100 and aDown -250 it peaks at 20
                // near t = 0.4 s and returns to zero at t = 0.8 s.
                long timerT = Time.milliseconds;
                long timerDefT = timerT - BeginTimeT;//得出间隔时间(上次运行时间有开始的时间的间隔时间)
                float nowTimeT = timerDefT / 1000.0f;
                float nowHeightT = Vt * nowTimeT + 0.5f * aDown * nowTimeT * nowTimeT;
                // At or below zero the object is clamped just under ChangeZ, which sends the next
                // call back to the rising branch.
                if (nowHeightT + ChangeZ <= ChangeZ)
                {
                    mWeaponObj.cachedTransform.position = OldPosition + new Vector3(0, 0, ChangeZ - 0.01f);
                }
                else
                {
                    mWeaponObj.cachedTransform.position = OldPosition + new Vector3(0, 0, nowHeightT + ChangeZ);
                }
                // Updated on every falling call, so the next rising phase is timed from near zero.
                BeginTime = Time.milliseconds;//设置当前时间
            }




        }
        /// <summary>
        /// Cancels any pending load, then destroys the weapon object; the root stays for the next
        /// ChangeEquip.
        /// </summary>
        public void DestoryEquip()
        {
            if (mLoadAssetHandle != 0)
            {
                AssetManager.StopLoadAsset(mLoadAssetHandle);
                mLoadAssetHandle = 0;
            }
            if (mWeaponObj)
            {
                mWeaponObj.Destroy();
                mWeaponObj = null;
            }
        }
        /// <summary>
        /// Full teardown: the weapon and its load first, then the root prefab.
        /// </summary>
        public void Destory()
        {
            DestoryEquip();
            if (mRootObject)
            {
                mRootObject.Destroy();
                mRootObject = null;
            }
        }


    }
}
