/*
 * Fades a post-process blendable material on a camera in and out by ramping one scalar parameter.
 * OnInit builds the material path and starts an async load, and the load callback applies the
 * current weight and value if the effect is already running. OnStart picks the UI or main camera
 * and sets the weight to 1. InternalUpdate runs four phases: ramp up over ChangeTime, hold for
 * KeepTime, ramp down to the end, then done. Camera writes happen only while no load is pending.
 * isRecover records that the weight was put back to 0, so Release does not repeat it.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using System.Text;
namespace AldaRix.GameCore
{
    public class ActPostEffectPlayer : ActEffectPlayerBase
    {
        private ActPostEffectVO mEffectData;
        private ZalbeRia.Camera mAffectedCamera;

        private float mStartFadeInTime;
        //动画效果起始变化时间
        private float mEndFadeInTime;
        //动画效果变化结束时间
        private float mStartFadeOutTime;
        //动画效果渐隐起始时间
        private float mEndEffectTime;
        //动画效果结束时间
        private int mEffectState;

        /// <summary>
        /// Latest scalar the phase logic computed. It is kept even while the material loads, so the
        /// load callback can apply it.
        /// </summary>
        private float mScalarValue;
        //当前参数值
        private float mEffectWeight;
        /// <summary>
        /// Full asset path of the blendable material, also used as the key for the camera blendable
        /// calls.
        /// </summary>
        private string mEffectPath;
        private long mEffectAsyncLoadHandler = 0; //异步加载接口句柄,0表示没有加载

        public override void OnInit()
        {
            // Needs detail mode 1 or more and a device rank above 1. Otherwise the effect ends
            // before any load.
            if (QualityManager.RVarDetailMode.Value < 1 || QualityManager.DeviceRank <= 1)
            {
                mFinished = true;
                return;
            }
            mEffectData = mData as ActPostEffectVO;
            mStartFadeInTime = StartTime;
            mEndEffectTime = StartTime + Duration;
            // Phases: ChangeTime to ramp up, KeepTime to hold, then fade out until StartTime plus
            // Duration.
            mEndFadeInTime = mStartFadeInTime + mEffectData.ChangeTime;
            mStartFadeOutTime = mEndFadeInTime + mEffectData.KeepTime;

            var path = mEffectData.EffectPath;
            // For an EffectPath of X, the path ends in X_m.X_m on ES3x devices and X.X otherwise.
            if (ZalbeRia.SystemInfo.useES3x)
                mEffectPath = new StringBuilder("/Game/ArtShare/SpecialEffectMaterials/").Append(mEffectData.EffectPath).Append("_m.").Append(mEffectData.EffectPath).Append("_m").ToString();
            else
                mEffectPath = new StringBuilder("/Game/ArtShare/SpecialEffectMaterials/").Append(mEffectData.EffectPath).Append(".").Append(mEffectData.EffectPath).ToString();
            mScalarValue = 0;
            mEffectWeight = 0;
            mEffectAsyncLoadHandler = AssetManager.LoadAssetAsync(mEffectPath, (success) => {
                mEffectAsyncLoadHandler = 0;
                // Applies only if OnStart has already run and the effect is still live. If the
                // load beats OnStart, the weight is 0 here, and OnStart writes directly instead
                // because the handle is then 0.
                if (success && mEffectWeight != 0 && mAffectedCamera && !mFinished)
                {
                    mAffectedCamera.SetBlendableWeight(mEffectPath, mEffectWeight);
                    mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, mScalarValue);
                }
            }, 0);
        }

        protected override void OnStart()
        {
            // UI skills use the UI camera, and the others use the main camera.
            if (mGroupPlayer.mIsUI)
                mAffectedCamera = AldaRix.GameLogic.SkillUIModule.GetUICamera();
            else
                mAffectedCamera = CameraManager.Instance.MainCamera;
            //技能表演期间如果主相机关闭了，则不表演后效动画并执行的一些流程
            if (!mAffectedCamera || (CameraManager.Instance.IsMainCameraClose && !mGroupPlayer.mIsUI))
            {
                mEffectState = 3;
                mFinished = true;
                return;
            }
            mEffectState = 0;
            mScalarValue = 0;
            mEffectWeight = 1;
            isRecover = false;
            // With a load still pending, nothing is written here, and the load callback applies
            // the weight later.
            if (mEffectAsyncLoadHandler == 0)
            {
                mAffectedCamera.SetBlendableWeight(mEffectPath, 1);
                mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, 0);
            }

        }
        /// <summary>
        /// Set once the camera weight has been put back to 0, so Release does not repeat it.
        /// </summary>
        private bool isRecover;
        public override void InternalUpdate()
        {

            if (mAffectedCamera ==null)
                return;

            // OnStop sets mEffectState to 3, so the phase checks below do nothing this frame.
            if (CameraManager.Instance.IsMainCameraClose && !mGroupPlayer.mIsUI)
            {
                mFinished = true;
                OnStop();
            }

            if (mEffectState == 0)
            {
                if (mGroupPlayer.mActionScaledTime > mEndFadeInTime)
                {
                    mScalarValue = mEffectData.ScalarValue;
                    mEffectState = 1;
                    if (mEffectAsyncLoadHandler == 0)
                    {
                            mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, mEffectData.ScalarValue);
                    }
                }
                else
                {
                    // Start 1.0, ChangeTime 0.5 and time 1.2 give a weight of 0.4 of ScalarValue.
                    float weight = (mGroupPlayer.mActionScaledTime - mStartFadeInTime) / (mEndFadeInTime - mStartFadeInTime);
                    mScalarValue = mEffectData.ScalarValue * weight;
                    if (mEffectAsyncLoadHandler == 0)
                    {
                            mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, mEffectData.ScalarValue * weight);
                    }
                }
            }

            if (mEffectState == 1)
            {
                if (mGroupPlayer.mActionScaledTime >= mStartFadeOutTime)
                {
                    mEffectState = 2;
                }
            }

            if (mEffectState == 2)
            {
                // Past the end, weight and value go to 0 and the effect finishes in the same
                // frame.
                if (mGroupPlayer.mActionScaledTime > mEndEffectTime)
                {
                    mEffectState = 3;
                    mScalarValue = 0;
                    mEffectWeight = 0;
                    mFinished = true;
                    if (mEffectAsyncLoadHandler == 0)
                    {
                        isRecover = true;
                        mAffectedCamera.SetBlendableWeight(mEffectPath, 0);
                        mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, 0);
                    }
                }
                else
                {
                    // The fade-out uses mActionScaledTime like the other phases.
                    float weight = (mEndEffectTime - mGroupPlayer.mActionScaledTime) / (mEndEffectTime - mStartFadeOutTime);
                    // End 3.0, fade-out start 2.0 and time 2.5 give a weight of 0.5.
                    mScalarValue = mEffectData.ScalarValue * weight;
                    if (mEffectAsyncLoadHandler == 0)
                    {
                            mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, mEffectData.ScalarValue * weight);
                    }
                }
            }
        }

        /// <summary>
        /// With a load still pending, it only cancels the load, since nothing has been written to
        /// the camera yet. Otherwise it resets the weight and value to 0.
        /// </summary>
        public override void OnStop()
        {
            mEffectState = 3;
            mScalarValue = 0;
            if (mEffectAsyncLoadHandler != 0)
            {
                AssetManager.StopLoadAsset(mEffectAsyncLoadHandler);
                mEffectAsyncLoadHandler = 0;
            }
            else if (mAffectedCamera)
            {
                isRecover = true;
                mAffectedCamera.SetBlendableWeight(mEffectPath, 0);
                mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, 0);
            }
        }

        /// <summary>
        /// Cancels a pending load, or resets the camera if that has not been done yet, then drops
        /// its references.
        /// </summary>
        public override void Release(bool forceRemoveEffect = false)
        {
            if (mEffectAsyncLoadHandler != 0)
            {
                AssetManager.StopLoadAsset(mEffectAsyncLoadHandler);
                mEffectAsyncLoadHandler = 0;
            }
            else if (!isRecover && mAffectedCamera)
            {
                isRecover = true;
                mAffectedCamera.SetBlendableWeight(mEffectPath, 0);
                mAffectedCamera.SetBlendableMaterialScalarParam(mEffectPath, mEffectData.PropertyName, 0);
            }

            mAffectedCamera = null;
            mEffectData = null;
        }

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        public override void SetTime(float t)
        {
        }
    }
}
