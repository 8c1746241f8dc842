/*
 * Drives the visuals for buff 20303. While the buff is present, a point light fades in on the
 * leader at HangSocket and the environment light is scaled down. When the buff is gone, the light
 * fades out and is released and the environment scale returns to 1. CheckZhiMangBuff starts or
 * stops this, InternalOpen reads tuning from the "UnlookBuff" config, and Update advances every
 * fade against Time.milliseconds. A separate camera post effect, run by AddUIEffect,
 * RemoveUIEffect and EndUIEffect, blends a blur parameter in and out. mPonitActor is static, so
 * IsZhiMing reports one light across all instances.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class BuffZhiMangEffectModule : LogicModuleBase
    {
        /// <summary>
        /// FadeIn and FadeOut are in milliseconds, since they are added to and compared with
        /// Time.milliseconds.
        /// </summary>
        public static float FadeIn = 100;
        public static float FadeOut = 500;
        /// <summary>
        /// These defaults are replaced by InternalOpen when the config has at least five fields.
        /// </summary>
        public static float PointRange = 1000;
        public static float PointLightIntensity = 1;
        public static string HangSocket = "Bip001-R-Foot";
        public static ZalbeRia.Color PointLightColor = ((ZalbeRia.Color)UIHelper.ParseStringToColor( "FFB780FF"));
        public static ZalbeRia.Vector3 PointOffset = new ZalbeRia.Vector3(0,0,300);
        public static float EvnLightScale = 0.3f;
        /// <summary>
        /// Kept in step with PointLightColor; both start from the same string and InternalOpen
        /// replaces them together.
        /// </summary>
        public static string PointLightColorString = "FFB780FF";

        public LeaderSprite mLeader = null;


        /// <summary>
        /// Re-reads the scene's leader whenever the cached one is null or its RootTrans tests
        /// false.
        /// </summary>
        public LeaderSprite Leader
        {
            get
            {
                if ((mLeader == null || !mLeader.RootTrans) && GameInstance.Game != null && GameInstance.Game.GameScene != null)
                {
                    mLeader = GameInstance.Game.GameScene.Leader;
                }
                return mLeader;
            }
        }

        private float mPointFadeInEnd = 0;
        private float mPointFadeOutStart = 0;
        private float mPointEndTime = 0;

        /// <summary>
        /// Update acts only on states 1 and 3; state 2 holds the intensity where the fade-in left
        /// it.
        /// </summary>
        private int mPonitState = 0;//0 无 1 fadein 2 start 3 fadeout
        private int mPonitStartTime = 0;

        /// <summary>
        /// 0 means no environment fade-out is pending; otherwise Update restores the scale once the
        /// time passes this value.
        /// </summary>
        private float mEvnFadeOutStart = 0;
        private bool mEvnStartFade = false;

        public static PointLightActor mPonitActor = null;

        public static bool IsZhiMing()
        {
            return mPonitActor != null;
        }

        public void CheckZhiMangBuff(List<BuffData> buffDataList)
        {
            bool hasZhiMangBuff = false;
            if (buffDataList != null)
            {
                for (int i = 0; i < buffDataList.Count; i++)
                {
                    // Only the presence of that ID matters; every other buff is ignored.
                    if (buffDataList[i].BuffID ==20303)
                    {
                        hasZhiMangBuff = true;
                        break;
                    }
                }
            }


            if (hasZhiMangBuff)
            {
                // Adding waits 0.2 s, while removal below takes effect immediately.
                UIHelper.DelayInvoke(0.2f, delegate
                {
                    AddEvnPointLightEffect();
                });
            }
            else
                RemoveEvnPointLightEffect();

        }

        public void AddEvnPointLightEffect()
        {
            AddPointLightEffect();
            AddEvnLightEffect();
        }

        public void RemoveEvnPointLightEffect()
        {
            // A light at full intensity fades out over FadeOut, while any other existing light is
            // destroyed at once.
            if (mPonitState == 2) //2 start
            {
                mPonitState = 3;
                mPointFadeOutStart = Time.milliseconds;
                mPointEndTime = mPointFadeOutStart + FadeOut;
            }
            else if (mPonitActor != null)
            {
                DestoryPointLight();
            }

            // The environment restore itself is carried out by Update on a later frame.
            if (mEvnStartFade)
            {
                mEvnFadeOutStart = Time.milliseconds;
            }
        }

        protected internal override void InternalOpen(params object[] parameters)
        {
            string unlookBuffConfig = UnifiedConfig.SpecialPara.GetStringData("UnlookBuff");
            string[] strArr = unlookBuffConfig.Split(new char[] { '|' });
            // Fields split on '|' are range, environment scale, offset "x,y,z", color and
            // intensity. With fewer than five, the defaults stay; the offset changes only when it
            // has exactly three parts.
            if(strArr != null && strArr.Length >= 5)
            {
                PointRange = ConvertExt.SafeConvertToFloat(strArr[0], 0);
                EvnLightScale = ConvertExt.SafeConvertToFloat(strArr[1], 0);
                PointLightColor = (ZalbeRia.Color)(UIHelper.ParseStringToColor(strArr[3]));
                PointLightColorString = strArr[3];
                PointLightIntensity = ConvertExt.SafeConvertToFloat(strArr[4], 0);

                string[] strOffSet = strArr[2].Split(new char[]{','});
                if(strOffSet != null && strOffSet.Length == 3)
                {
                    PointOffset.x = ConvertExt.SafeConvertToFloat(strOffSet[0]);
                    PointOffset.y = ConvertExt.SafeConvertToFloat(strOffSet[1]);
                    PointOffset.z = ConvertExt.SafeConvertToFloat(strOffSet[2]);
                }
            }

            // Releases any light left from an earlier open.
            if (mPonitActor != null)
            {
                DestoryPointLight();
            }

            // The material path is chosen once and then kept across reopens.
            if (EffectPath == null)
            {
                EffectPath = ZalbeRia.SystemInfo.useES3x ? "/Game/ArtShare/SpecialEffectMaterials/ZhimangPostEffect_Inst_m.ZhimangPostEffect_Inst_m" : "/Game/ArtShare/SpecialEffectMaterials/ZhimangPostEffect_Inst.ZhimangPostEffect_Inst";
            }
        }

        protected override void InternalClose()
        {
            if (mPonitActor != null)
            {
                DestoryPointLight();
            }

            if (mEvnStartFade)
            {
                mEvnStartFade = false;
                // The rate is the distance over FadeOut in seconds: with 0.3 and 500 ms that gives
                // 0.7 / 0.5 = 1.4.
                ZalbeRia.EnvironmentMgr.SetTargetEnvLightIntensityScale(1, (1 - EvnLightScale) / (FadeOut * 0.001f));
            }

            if (IsUIEeffect)
            {
                EndUIEffect();
            }

            mLeader = null;
        }

        public override void Update()
        {
            if (mPonitState == 1)
            {
                // Intensity is set to ten times PointLightIntensity. Example: intensity 1, FadeIn
                // 100, 50 ms in gives rat 0.5, which is applied as 5.
                if (Time.milliseconds >= mPointFadeInEnd)
                {
                    mPonitActor.light.intensity = PointLightIntensity*10;
                    mPonitState = 2;
                }
                else
                {
                    float rat = PointLightIntensity * ( Time.milliseconds - mPonitStartTime) / FadeIn;
                    mPonitActor.light.intensity = rat*10;
                }
            }

            if (mPonitState == 3)
            {
                if (Time.milliseconds >= mPointEndTime)
                {
                    DestoryPointLight();
                }
                else
                {
                    // Example: 250 ms into a 500 ms fade-out with intensity 1 gives 0.5, which is
                    // applied as 5.
                    float rat = PointLightIntensity*(1 - (Time.milliseconds - mPointFadeOutStart) / FadeOut);
                    mPonitActor.light.intensity = rat*10;
                }
            }

            // While dimmed with no fade-out pending, this re-applies the target scale every frame
            // at rate 10.
            if (mEvnStartFade && mEvnFadeOutStart <= 0)
            {
                ZalbeRia.EnvironmentMgr.SetTargetEnvLightIntensityScale(EvnLightScale, 10);
            }

            // Runs once per fade-out and then clears both flags.
            if (mEvnFadeOutStart>0 && Time.milliseconds > mEvnFadeOutStart)
            {
                ZalbeRia.EnvironmentMgr.SetTargetEnvLightIntensityScale(1, (1 - EvnLightScale) / (FadeOut * 0.001f));
                mEvnFadeOutStart = 0;
                mEvnStartFade = false;
            }
            if (IsUIEeffect)
            {
                // The blend weight follows whether the main camera is closed; CurEffectWeight
                // remembers the last value so it is set only on change.
                if (CurEffectWeight != 1 && !CameraManager.Instance.IsMainCameraClose)
                {
                    CameraManager.Instance.MainCamera.SetBlendableWeight(EffectPath, 1);
                    CurEffectWeight = 1;
                }
                else if (CurEffectWeight != 0 && CameraManager.Instance.IsMainCameraClose)
                {
                    CameraManager.Instance.MainCamera.SetBlendableWeight(EffectPath, 0);
                    CurEffectWeight = 0;
                }

                if (Time.milliseconds < EndFadeInLerpTime)
                {
                    // Ramps BlurScale from 0 to TurbScale2 over FadeIn. Example: 50 ms left of 100
                    // gives lre 0.5, so -2.5 with the default -5.
                    float lre = 1 - ((EndFadeInLerpTime - Time.milliseconds) / FadeIn);
                    CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(EffectPath, "BlurScale", lre * TurbScale2 );
                }

                // Nonzero only after RemoveUIEffect; it ramps BlurScale back toward 0 over FadeOut
                // and then calls EndUIEffect.
                if (EndFadeOutLerpTime > 0)
                {
                    if (Time.milliseconds < EndFadeOutLerpTime)
                    {
                        float rlt = (EndFadeOutLerpTime - Time.milliseconds) / (FadeOut);
                        CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(EffectPath, "BlurScale", rlt * TurbScale2);
                    }
                    else
                    {
                        EndUIEffect();
                    }
                }
            }
        }


        public void AddPointLightEffect()
        {
            // Only one light exists at a time, and nothing happens without a leader or when the
            // pool returns none.
            if (Leader == null || mPonitActor != null) return;
            mPonitActor = ActEffectManager.GetPointLight();
            if (mPonitActor == null)
            {
                return;
            }
            mPonitActor.obj.cachedTransform.AttachTo(Leader.RootTrans, EAttachMethod.SnapToTarget, HangSocket);
            mPonitActor.obj.cachedTransform.localPosition = PointOffset;
            // Starts at intensity 0; Update raises it during state 1.
            mPonitActor.light.SetLightParams(PointLightColor, 0, PointRange);
            mPonitStartTime = Time.milliseconds;
            mPointFadeInEnd = mPonitStartTime + FadeIn;
            mPonitState = 1;
        }

        public void AddEvnLightEffect()
        {
            // Dimming is skipped when there is no leader or the main camera is closed, leaving
            // mEvnStartFade unchanged.
            if (Leader == null || CameraManager.Instance.IsMainCameraClose)
            {
                return;
            }
            mEvnFadeOutStart = 0;
            // Example: FadeIn 100 ms is 0.1 s, so the rate is (1 - 0.3) / 0.1 = 7.
            ZalbeRia.EnvironmentMgr.SetTargetEnvLightIntensityScale(EvnLightScale, (1 - EvnLightScale) / (FadeIn * 0.001f));
            mEvnStartFade = true;
        }


        public void DestoryPointLight()
        {
            // The state is reset even when the actor or its obj is null.
            if (mPonitActor != null && mPonitActor.obj != null)
            {
                mPonitActor.obj.cachedTransform.Detach();
                ActEffectManager.ReleasePointLight(mPonitActor);
            }
            mPonitActor = null;
            mPonitState = 0;
        }

        public string EffectPath;
        public int TargetFOV = 100;
        public float TurbScale = 1;
        public float TurbScale2 = -5;

        public bool IsUIEeffect = false;
        public int EndFadeInLerpTime = 0;
        public int EndFadeOutLerpTime = 0;
        public int CurEffectWeight = -1;


        /// <summary>
        /// Needs EffectPath from InternalOpen. Calling it again restarts the fade-in and cancels a
        /// pending fade-out; it also sets the camera's TargetFOV.
        /// </summary>
        public void AddUIEffect()
        {
            IsUIEeffect = true;
            EndFadeOutLerpTime = 0;
            EndFadeInLerpTime = Time.milliseconds + (int)FadeIn;
            CameraManager.Instance.CurrentController.TargetFOV = TargetFOV;
            CurEffectWeight = 1;
            CameraManager.Instance.MainCamera.SetBlendableWeight(EffectPath, 1);
            CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(EffectPath, "BlurScale", 0);
            CameraManager.Instance.MainCamera.SetBlendableMaterialScalarParam(EffectPath, "TurbScale", TurbScale);
        }

        public void RemoveUIEffect()
        {
            // Only schedules the end; Update performs the fade and then calls EndUIEffect.
            EndFadeOutLerpTime = Time.milliseconds + (int)FadeOut;
        }

        public void EndUIEffect()
        {
            IsUIEeffect = false;
            EndFadeOutLerpTime = 0;
            EndFadeInLerpTime = 0;
            CurEffectWeight = -1;
            CameraManager.Instance.MainCamera.SetBlendableWeight(EffectPath, 0);
        }
    }
}
