  using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AldaRix.GameCore;
using AldaRix.GameLogic;

namespace ZalbeRia
{
    public class EnvironmentMgr
    {
        /// <summary>
        /// Bit numbers for SetSettingFlag. Each group numbers its own flag field from 0 in the
        /// order of the fields it covers: PostProcessParameters.BloomFlags and ImageEffectFlags,
        /// ToneMappingPropData.EnabledFlags, PPLerpData.EnableFlags.
        /// </summary>
        public enum EnvPostProcEnableFlagNumbers
        {
            PPEF_Bloom = 0,
            PPEF_BloomIntensity,
            PPEF_BloomThreshold,
            PPEF_VignetteIntensity = 0,
            PPEF_GrainJitter,
            PPEF_GrainIntensity,
            PPEF_TintColor = 0,
            PPEF_Saturation,
            PPEF_Contrast,
            PPEF_TintShadowColor,
            PPEF_TintShadowBlend,
            PPEF_TintShadowAmount,
            PPEF_BloomTintColor_1 = 0,
            PPEF_BloomTintColor_2,
            PPEF_BloomTintColor_3,
            PPEF_BloomTintColor_4,
            PPEF_BloomTintColor_5,
            PPEF_BloomTintColor_6,
            PPEF_ToneMappingData_WhiteTemp,
            PPEF_ToneMappingData_WhiteTint,
            PPEF_ToneMappingData_FilmSlop,
            PPEF_ToneMappingData_FilmToe,
            PPEF_ToneMappingData_FilmShoulder,
            PPEF_ToneMappingData_FilmBlackClip,
            PPEF_ToneMappingData_FilmWhiteClip,
        }

        private static int EnvType = 0;
        private static float           curEnvLightScale  = 1f;
        private static float           targetEnvLightScale = 1f;
        private static float           changeRate          = 0f;
        public static int              PreLastWeatherID    = 0;
        public static int              LastActiveWeatherID = 0;
        public static string           WindMatResPath      = "/Game/ArtShare/BaseMaterial/MPC_Plant_Wind.MPC_Plant_Wind";
        public static string           BaseMatResPath      = "/Game/ArtShare/BaseMaterial/MPC_Base_Params.MPC_Base_Params";
        public static Stack<int>       BlockWeatherIDs     = new Stack<int>();
        public static bool             SpecialFadeImmediately = false;

        public static void SetEnvironmentType(int type)
        {
            EnvType = type;
            Internal_SetEnvironmentType(type);
        }

#region C#API
        public static void SetSettingFlag(int type, bool enabled, ref int flag)
        {
            if (enabled)
            {
                flag |= (1 << type);
            }
            else
            {
                flag &= ~(1 << type);
            }
        }

        public static void SetTargetEnvLightIntensityScale(float scale, float rate)
        {
            //如果是世界光照环境，则需要设置环境灯亮度并且执行渐变
            if (EnvType != 0)
                return;

            //如果正在灯笼，则不需要用环境灯亮度缩放了
            if (ActEnvLightPlayer.EnvLightFucClose)
                return;
            
            targetEnvLightScale = scale;
            changeRate          = rate;

            if ((curEnvLightScale > targetEnvLightScale) && (changeRate > 0f) ||
                (curEnvLightScale < targetEnvLightScale) && (changeRate < 0f))
                changeRate = -changeRate;
        }

        public static void ClearData()
        {
            curEnvLightScale = 1f;
            targetEnvLightScale = 1f;
            changeRate = 0f;
            PreLastWeatherID = 0;
            LastActiveWeatherID = 0;
            BlockWeatherIDs.Clear();
        }

        public static void Update()
        {
            //不是世界光照环境无需管理环境灯亮度
            if (EnvType != 0)
            {
                return;
            }

            //当前环境设置和目标尺度相同，也无需处理
            if (curEnvLightScale == targetEnvLightScale)
            {
                return;
            }

            curEnvLightScale += (changeRate * Time.deltaTime);

            if ((changeRate > 0f) && (curEnvLightScale > targetEnvLightScale))
            {
                curEnvLightScale = targetEnvLightScale;
                changeRate = 0f;
            }
            else if ((changeRate < 0f) && (curEnvLightScale < targetEnvLightScale))
            {
                curEnvLightScale = targetEnvLightScale;
                changeRate = 0f;
            }

            //最终设置环境灯（室内无环境灯）
            Internal_SetLightBrightnessScale(curEnvLightScale);
        }

        public static EnvSettingVO QueryEnvSettingItem(int envID, EnvPeriod periodID, EnvWeather weatherID)
        {
            var EnvCfg = ConfigVO<EnvSettingVO>.Instance.GetData();
            var cfg = EnvCfg.GetEnumerator();
            while (cfg.MoveNext())
            {
                if ((cfg.Current.Value.EnvID == envID) && (cfg.Current.Value.Period == periodID) && (cfg.Current.Value.WeatherID == weatherID))
                {
                    return cfg.Current.Value;
                }
            }

            return null;
        }

        public static void ChangeWeatherByID(int weatherID, int type = 0, bool forceTrans = false, bool triggerbox = false)
        {
            //播放动画切换时不处理环境切换过程
            if (AldaRix.GameFramework.GameInstance.LocalData.IsPlayingSequence)
            {
                return;
            }

            int UIEnvMatID = 52;
            bool bRandomWeather = (type > 0);
            bool directly = !forceTrans && ((PreLastWeatherID != 0) || (LastActiveWeatherID != 0)) ? false : true;

            if ((LastActiveWeatherID == weatherID) && !forceTrans)
            {
                Debug.LogError("Environment: Weather ID is same to current environment or block by setting, do nothing!! --- " + weatherID);
                return;
            }

            Debug.Log("Environment: Try to Change Weather By ID: (weatherID , LastActiveWeatherID , bRandomWeather , weatherType)  ### (" + weatherID + " , " + LastActiveWeatherID + " , " + bRandomWeather + " , " + type + ")");

            var envSetting = ConfigVO<EnvSettingVO>.Instance.GetData(weatherID);
            if (envSetting == null)
            {
                return;
            }

            float FadeTime       = 0f;
            float weatherTranTime = 0f;
            SetEnvironmentType(0);
            //非直接切换
            if (!directly)
            {
                int[] dayAndNightFadeTime = UnifiedConfig.SpecialPara.GetIntArrData("DayAndNightFadeTime");
                int[] weatherFadeTime = UnifiedConfig.SpecialPara.GetIntArrData("WeatherFadeTime");
                //随机天气时(随机切波的也算随机)，处理之前一波和现在的
                if (bRandomWeather)
                {
                    var lastEnvSetting = ConfigVO<EnvSettingVO>.Instance.GetData(PreLastWeatherID);
                    if (lastEnvSetting != null)
                    {
                        var forwardEnvSetting = QueryEnvSettingItem((int)lastEnvSetting.EnvID, lastEnvSetting.Period, envSetting.WeatherID);
                        if (forwardEnvSetting != null)
                        {
                            //处理前一波的时候要使用当前新波的过渡
                            FadeTime = (dayAndNightFadeTime != null) ? (int)forwardEnvSetting.Period < dayAndNightFadeTime.Length ? dayAndNightFadeTime[(int)forwardEnvSetting.Period] : 0 : 0;
                            SetExtraEnvSetting(ref forwardEnvSetting.EnvData, FadeTime, -1);

                            if (!string.IsNullOrEmpty(forwardEnvSetting.SkyLightCubeMapResPath))
                            {
                                SetSkyLightExtraCubemap(forwardEnvSetting.SkyLightCubeMapResPath);
                            }
                        }
                        else
                        {
                            //如果不存在，直接进行切换
                        }
                    }
                    else
                    {
                        //如果不存在，直接进行切换
                    }
                }
                FadeTime = (dayAndNightFadeTime != null) ? (int)envSetting.Period < dayAndNightFadeTime.Length ? dayAndNightFadeTime[(int)envSetting.Period] : 0 : 0;
                if (bRandomWeather && (weatherFadeTime != null))
                {
                    weatherTranTime = (int)envSetting.WeatherID < weatherFadeTime.Length ? weatherFadeTime[(int)envSetting.WeatherID] : 0;
                }
            }
            else
            {
                //直接切换的情况下会强制FadeTime全部是0
            }

            Debug.Log("Environment: Set environment: (Period, WeatherID, FadeTime, weatherTranTime) ### (" + envSetting.Period + " , " + envSetting.WeatherID + " , " + FadeTime + " , " + weatherTranTime + ")");
           
            if (false == triggerbox)
            {
                SetBaseEnvSetting(ref envSetting.EnvData, FadeTime, weatherTranTime);
            }
            else
            {
                SetTriggerBoxEnvSetting(ref envSetting.EnvData, SpecialFadeImmediately ? 0f : envSetting.FadeTime);
            }

            if (!string.IsNullOrEmpty(envSetting.SkyLightCubeMapResPath))
            {
                SetSkyLightCubemap(envSetting.SkyLightCubeMapResPath);
            }

            if (envSetting.bFogLocationUpdated > 0)
            {
                var value = Math.Abs(envSetting.FogLocation.x * envSetting.FogLocation.y * envSetting.FogLocation.z);

                if (value < 0.0001f)
                {
                    SetEnvFogHostByType(1);
                }
                else
                {
                    DetachEnvFogFromHost();
                    SetEnvFogLocation(envSetting.FogLocation.x, envSetting.FogLocation.y, envSetting.FogLocation.z);
                }
            }
            else
            {
                DetachEnvFogFromHost();
            }

            SetPostProcessProps(ref envSetting.PostProcessData);

            SetPPLerpData(ref envSetting.lerpData);
            
            SetExtraPostProcessProps(ref envSetting);

            //可见性设置
            foreach (var pair in envSetting.VisibleObjectsMap)
            {
                SetObjectVisible(pair.Key, pair.Value != 0 ? true : false);
            }

            if ((envSetting.EffectLightningDuration > 0.001f) && (envSetting.EffectLightningIntervalTime > 0.0001f))
            {
                string lightningPath = "Effect_Lightning";
                SetEnvLightningParams(lightningPath, envSetting.EffectLightningDuration, envSetting.EffectLightningIntervalTime, envSetting.EffectLightningScale);
            }
            else
            {
                string lightningPath = "Effect_Lightning";
                SetEnvLightningEnabled(lightningPath, false);
                Debug.Log("Environment: Disabled lightning: " + lightningPath + "-" + envSetting.Period + "-" + envSetting.WeatherID);

            }
            

            if (envSetting.EffectRainID > 0)
            {
                var rainEffect = ConfigVO<EnvRainSettingVO>.Instance.GetData(envSetting.EffectRainID);
                if (rainEffect != null)
                {
                    Debug.Log("Environment: Set env particle rain with ID is: " + envSetting.EffectRainID);
                    SetEnvEffectRain(EnvRainSettingVO.ResPath, ref rainEffect.EnvRainData, 2);
                }
            }
            else
            {
                RemoveEnvEffectRain(EnvRainSettingVO.ResPath);
                Debug.Log("Environment: Remove env particle rain with path: " + EnvRainSettingVO.ResPath);
            }

            //风场参数
            if (envSetting.WindParamsMap.Count > 0)
            {
                SetPlantMatResourcePath(WindMatResPath);

                foreach (var pair in envSetting.WindParamsMap)
                {
                    SetPlantWindParameters(pair.Key, pair.Value);
                }
            }

            if (envSetting.MaterialID > 0)
            {
                ApplyMatParameters(envSetting.MaterialID);
                if (envSetting.MaterialID > 1)
                {
                    float delayTime = 0f;
                    var matTransSetting = ConfigVO<EnvTransitionSettingVO>.Instance.GetData(UIEnvMatID);
                    if (matTransSetting != null)
                    {
                        if (matTransSetting.EnvTransData.EnvTransitonTimeMap.ContainsKey(0))
                        {
                            delayTime = matTransSetting.EnvTransData.EnvTransitonTimeMap[0];
                            Debug.Log("Environment: Set material transition delay time is: " + delayTime);
                        }
                    }
                    SetMatGlobalDelayTime(delayTime);
                }
            }

            BeginEnvFadeIn();

            PreLastWeatherID    = LastActiveWeatherID;
            LastActiveWeatherID = weatherID;

            UIEventCenter.Instance.Execute(AldaRix.GameLogic.EventType.WeatherChange);
        }
#endregion

//-----------------------------API For Public Use And Unity 3D--------------------------------
#region EnvironmentAPI
        public static void SetCachedSceneMainCamera(GameObject cameraObj)
        {
            if (cameraObj != null)
            {
                Internal_CachedSceneMainCamera(cameraObj.m_CachedPtr);
            }
        }

        public static void SetAbsoluteEnvEnabled(bool enabled, float fadeinTime)
        {
            Internal_SetAbsoluteEnvEnabled(enabled, fadeinTime);
        }

        public static void SetAbsoluteEnvSetting(ref EnvSettingData envData)
        {
            Internal_SetAbsoluteEnvSetting(ref envData);
        }

        public static void SetAbsoluteEnvSkyLightCubemap(string path)
        {
            Internal_SetAbsoluteEnvSkyLightCubemap(path);
        }

        public static void BeginEnvFadeIn()
        {
            Internal_BeginFadein();
        }



        public static void SetBaseEnvSetting(ref EnvSettingData envData, float lerpTime, float extraTime)
        {
            Internal_SetBaseEnvSetting(ref envData, lerpTime, extraTime);
        }

        public static void SetExtraEnvSetting(ref EnvSettingData envData, float lerpTime, float extraTime)
        {
            Internal_SetExtraEnvSetting(ref envData, lerpTime, extraTime);
        }

        public static void SetTriggerBoxEnvSetting(ref EnvSettingData envData, float lerpTime)
        {
            Internal_SetTriggerBoxEnvSetting(ref envData, lerpTime);
        }

        public static void UpdateSunLightTemperature(bool enabled, float temperature)
        {
            Internal_SetSunLightTemperature(enabled, temperature);
        }

        public static void RestoreSunLightLastTemperature()
        {
            Internal_RestoreSunLightLastTemperature();
        }


        public static void UpdateSunLightCSMDistance(float distance)
        {
            Internal_SetSunLightCSMDistance(distance);
        }

        public static void RestoreSunLightCSMLastDistance()
        {
            Internal_RestoreSunLightCSMLastDistance();
        }
        public static void SetUseDynamicCSM(bool enable)
        {
            Internal_SetUseDynamicCSM(enable);
        }

        public static void SetSkyLightCubemap(string path)
        {
            Internal_SetSkyLightCubemap(path);
        }

        public static void SetSkyLightExtraCubemap(string path)
        {
            Internal_SetSkyLightExtraCubemap(path);
        }

        public static void SetEnvFogEnabled(bool enabled)
        {
            Internal_SetExpFogEnabled(enabled);
        }

        public static void SetEnvFogLocation(float x, float y, float z)
        {
            Internal_SetExpFogLocation(x, y, z);
        }

        public static void RestoreEnvFogLocation()
        {
            Internal_RestoreExpFogLastLocation();
        }

        public static void SetEnvFogHostByType(int type)
        {
            Internal_SetExpFogHostByType(type);
        }

        public static void DetachEnvFogFromHost()
        {
            Internal_DetachExpFogFromHost();
        }



        private static bool EnabledBlockWeather(int weatherID, float fadeinTime)
        {
            bool enabled = false;
            var envSetting = ConfigVO<EnvSettingVO>.Instance.GetData(weatherID);
            if (envSetting != null)
            {
                targetEnvLightScale = 1f;
                curEnvLightScale    = 1f;
                Internal_SetLightBrightnessScale(1f);
                SetEnvironmentType(1);
                SetAbsoluteEnvSetting(ref envSetting.EnvData);
                SetPostProcessProps(ref envSetting.PostProcessData);

                SetPPLerpData(ref envSetting.lerpData);

                SetExtraPostProcessProps(ref envSetting);
                if (!string.IsNullOrEmpty(envSetting.SkyLightCubeMapResPath))
                {
                    SetAbsoluteEnvSkyLightCubemap(envSetting.SkyLightCubeMapResPath);
                }

                if (envSetting.bFogLocationUpdated > 0)
                {
                    SetEnvFogLocation(envSetting.FogLocation.x, envSetting.FogLocation.y, envSetting.FogLocation.z);
                }

                if (envSetting.bPostProcessLocationUpdated > 0)
                {
                    SetPostProcessVolumeLocation(envSetting.PostProcessLocation.x, envSetting.PostProcessLocation.y, envSetting.PostProcessLocation.z);
                }
                SetAbsoluteEnvEnabled(true, fadeinTime);
                enabled = true;
            }
            else
            {
                Debug.Log("Environment: Warnning! Try to enable block weather failed, can't find weather with id: " + weatherID);
            }

            return enabled;
        }

        private static bool DisableBlockWeather(int weatherID)
        {
            bool disabled = false;

            var envSetting = ConfigVO<EnvSettingVO>.Instance.GetData(weatherID);
            if (envSetting != null)
            {
                SetEnvironmentType(0);
                if (envSetting.bFogLocationUpdated > 0)
                {
                    RestoreEnvFogLocation();
                }

                if (envSetting.bPostProcessLocationUpdated > 0)
                {
                    RestorePostProcessVolumeLastLocation();
                }

                SetAbsoluteEnvEnabled(false, 0f);

                disabled = true;
            }
            else
            {
                Debug.Log("Environment: Warnning! Try to disenable block weather failed, can't find weather with id: " + weatherID);
            }

            return disabled;
        }

        public static void BlockWeatherWithID(int weatherID, float fadeinTime = 0f)
        {
            int preWeatherID = -1;
            if (BlockWeatherIDs.Count > 0)
            {
                preWeatherID = BlockWeatherIDs.Peek();
            }

            if ((weatherID > 0) && (preWeatherID != weatherID))
            {
                //关闭前一个
                if (preWeatherID > 0)
                {
                    DisableBlockWeather(preWeatherID);
                }

                //开启当前指定
                if (EnabledBlockWeather(weatherID, fadeinTime))
                {
                    BlockWeatherIDs.Push(weatherID);
                }
             }
        }

        public static void RestoreWeatherBlock()
        {
            if (BlockWeatherIDs.Count > 0)
            {
                int currId = BlockWeatherIDs.Pop();
                SetEnvironmentType(0);
                SetAbsoluteEnvEnabled(false, 0);
                var envSetting = ConfigVO<EnvSettingVO>.Instance.GetData(currId);
                if (envSetting != null)
                {
                    Debug.Log("Environment: Close block weather with id: " + currId);
                    if (envSetting.bFogLocationUpdated > 0)
                    {
                        RestoreEnvFogLocation();
                    }

                    if (envSetting.bPostProcessLocationUpdated > 0)
                    {
                        RestorePostProcessVolumeLastLocation();
                    }
                }

                BlockWeatherIDs.Clear();
            }
            else
            {
                Debug.Log("Environment: Warnning! There is no block weather enabled, function BlockWeatherWithID must be called first. ");
        }
        }

        public static int GetBlockWeatherID()
        {
            int currID = -1;
            if (BlockWeatherIDs.Count > 0)
            {
                currID = BlockWeatherIDs.Peek();
            }

            return currID;
        }

        //-------------下雨设置-----------------
        public static void SetEnvLightningEnabled(string path, bool enabled)
        {
            Internal_SetParticleLightningEnabled(path, enabled);
        }

        public static void SetEnvLightningParams(string path, float duration, float interval, float scale)
        {
            Internal_SetParticleLightningParams(path, duration, interval, scale);
        }

        //------------下雨设置结束--------------
        //------------特效设置---------------
        public static void SetEnvEffectRain(string path, ref EnvRainData data, int hostType)
        {
            Internal_SetParticleRainHostByType(path, hostType);
            Internal_SetParticleRainProperties(path, ref data);
        }

        public static void SetEnvEffectRain(string path, ref EnvRainData data, string hostName)
        {
            Internal_SetParticleHostByName(path, hostName);
            Internal_SetParticleRainProperties(path, ref data);
        }

        public static void RemoveEnvEffectRain(string path)
        {
            Internal_RemoveParticleRain(path);
        }

        public static void RemoveEnvEffect(string path)
        {
            Internal_RemoveParticle(path);
        }
        //------------特效设置结束---------------

        //-------------PostProcess-----------
        public static void SetPostProcessVolumeLocation(float x, float y, float z)
        {
            Internal_SetPostProcessVolumeLocation(x, y, z);
        }

        public static void RestorePostProcessVolumeLastLocation()
        {
            Internal_RestorePostProcessVolumeLastLocation();
        }

        public static void SetPostProcessProps(ref PostProcessParameters data)
        {
            Internal_SetBloomParameters(data.BloomMethod, data.BloomIntensity, data.BloomThreshold, data.BloomFlags);
            Internal_SetImageEffectParameters(data.VignetteIntensity, data.GrainJitter, data.GrainIntensity, data.ImageEffectFlags);
            Internal_SetMobileTonemapperParameters(ref data.ToneMappingData);
        }

        public static void SetPPLerpData(ref PPLerpData data)
        {
            Internal_SetPPlerpData(ref data);
        }

        public static void SetExtraPostProcessProps(ref EnvSettingVO data)
        {               
            bool enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_ChromaticIntensity);;
            SetChromaticAberrationIntensity(enabled, data.ChromaticIntensity);

            enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_ChromaticStartOffset);
            SetChromaticAberrationStartOffset(enabled, data.ChromaticStartOffset);

            enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_BlueCorrection);
            SetBlueCorrection(enabled, data.BlueCorrection);

            enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_ExpandGamut);
            SetExpandGamut(enabled, data.ExpandGamut);


            float scale = 1f / 255f;
            enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_SceneColorTint);
            SetSceneColorTint(enabled, data.SceneColorTint.r * scale, data.SceneColorTint.g * scale, data.SceneColorTint.b * scale, data.SceneColorTint.a * scale);

            //ColorGrading
            enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_ColorGradingIntensity);
            SetColorGradingIntensity(enabled, data.ColorGradingIntensity);

            enabled = data.GetExtraPostProcessEnabledState(EnvSettingVO.ExtraPostProcessType.EPPT_ColorGradingTexPath);
            SetColorGradingTexPath(enabled, data.ColorGradingTexPath);
        }

        public static void SetBloom(int method, float intensity, float threshold, int flags)
        {
            Internal_SetBloomParameters(method, intensity, threshold, flags);
        }

        public static void SetChromaticAberrationParameters(float intensity, float offset, int flags)
        {
            Internal_SetChromaticAberrationParameters(intensity, offset, flags);
        }

        //setter and getter functions
        public static void SetChromaticAberrationIntensity(bool enabled, float intensity)
        {
            Internal_SetChromaticAberrationIntensity(enabled, intensity);
        }

        public static void SetChromaticAberrationStartOffset(bool enabled, float offset)
        {
            Internal_SetChromaticAberrationOffset(enabled, offset);
        }


        public static void SetImageEffect(float intensity, float jitter, float grainIntensity, int flags)
        {
            Internal_SetImageEffectParameters(intensity, jitter, grainIntensity, flags);
        }

        public static void SetToneMapping(ref ToneMappingPropData data)
        {
            Internal_SetMobileTonemapperParameters(ref data);
        }

        public static void SetBlueCorrection(bool enabled, float val)
        {
            Internal_SetBlueCorrection(enabled, val);
        }


        public static void SetExpandGamut(bool enabled, float val)
        {
            Internal_SetExpandGamut(enabled, val);
        }

        public static void SetSceneColorTint(bool enabled, float r, float g, float b, float a)
        {
            Internal_SetSceneColorTint(enabled, r, g, b, a);
        }

        public static void SetColorGradingParameters(float intensity, string path, int flags)
        {
            Internal_SetColorGradingParameters(intensity, path, flags);
        }

        public static void SetColorGradingIntensity(bool enabled, float intensity)
        {
            Internal_SetColorGradingIntensity(enabled, intensity);
        }

        public static void SetColorGradingTexPath(bool enabled, string path)
        {
            Internal_SetColorGradingTexPath(enabled, path);
        }

        public static void SetObjectVisible(string name, bool visible)
        {
            Internal_SetActorVisibility(name, visible);
        }

        public static void UpdateLeaderObject(GameObject leaderObj)
        {
            if (leaderObj != null)
            {
                Internal_SetLeaderObject(leaderObj.m_CachedPtr);
            }
        }
        //-------------PostProcess END-----------

        //---------------Environment Material---------------------
        public static void SetMatGlobalDelayTime(float time)
        {
            Internal_SetMatGlobalDelayTime(time);
        }

        public static void ApplyMatParameters(int matID)
        {
            var envMatSetting = ConfigVO<EnvMaterialSettingVO>.Instance.GetData(matID);
            if (envMatSetting != null)
            {
                ApplyCommonBaseMatParameters(envMatSetting.EnvCommonObjMatData);
            }
        }

        //环境通用
        public static void ApplyCommonBaseMatParameters(EnvCommonObjctParamsData data)
        {
            if (data.MatParamsMap.Count > 0)
            {
                SetCommonBaseMatResourcePath(BaseMatResPath);
                foreach (var pair in data.MatParamsMap)
                {
                    SetCommonBaseParameters(pair.Key, pair.Value);
                }
            }
        }

        //环境通用
        public static void SetCommonBaseMatResourcePath(string path)
        {
            Internal_SetCommonBaseMatResPath(path);
        }

        //环境通用
        public static void SetCommonBaseParameters(string name, float val)
        {
            Internal_SetCommonBaseScaleParameters(name, val);
        }

        //环境通用
        public static void SetCommonBaseParameters(string name, float r, float g, float b, float a)
        {
            Internal_SetCommonBaseVectorParameters(name, r, g, b, a);
        }

        //风场
        public static void SetPlantMatResourcePath(string path)
        {
            Internal_SetPlantMatResPath(path);
        }

        //风场
        public static void SetPlantWindParameters(string name, float val)
        {
            Internal_SetPlantWindParameters(name, val);
        }

        //地表
        public static void SetLandscapeMatResourcePath(string path)
        {
            Internal_SetLandscapeMatResPath(path);
        }

        //地表
        public static void SetLandscapeParameters(string name, float val)
        {
            Internal_SetLandscapeScaleParameters(name, val);
        }

        //地表
        public static void SetLandscapeParameters(string name, float r, float g, float b, float a)
        {
            Internal_SetLandscapeVectorParameters(name, r, g, b, a);
        }
        //----------Role
        //角色
        public static void SetCharacterMatResourcePath(string path)
        {
            Internal_SetCharactersMatResPath(path);
        }

        //角色
        public static void SetCharacterParameters(string name, float val)
        {
            Internal_SetCharactersScaleParameters(name, val);
        }
        //角色
        public static void SetCharacterParameters(string name, float r, float g, float b, float a)
        {
            Internal_SetCharactersVectorParameters(name, r, g, b, a);
        }
        //-------------
        //静物
        public static void SetStaticMeshesMatResourcePath(string path)
        {
            Internal_SetStaticMeshesMatResPath(path);
        }

        //静物
        public static void SetStaticMeshesParameters(string name, float val)
        {
            Internal_SetStaticMeshesScaleParameters(name, val);
        }

        //静物
        public static void SetStaticMeshesParameters(string name, float r, float g, float b, float a)
        {
            Internal_SetStaticMeshesVectorParameters(name, r, g, b, a);
        }

        public static void SetLandscapeLODBias(int bias)
        {
            Internal_SetLandscapeLODBias(bias);
        }
        //------------------EnvironmentMaterial END-----------------

        public static void SetSunLightBrightness(float brightness)
        {
            Internal_SetSunLightBrightness(brightness);
        }

        public static void SetUIShadowData(Vector3 inPos,float distance = 0,float ratio = 0)
        {
#if !UNITY_EDITOR
            if (!Application.Internal_IsLow())
            {
                Application.SetConsoleVariable("r.tm.ShadowMode",2);
            }
#endif
            Internal_SetUITargetPos(inPos,distance,ratio);
        }
#endregion



        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetEnvironmentType(int type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_CachedSceneMainCamera(IntPtr objectPtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAbsoluteEnvEnabled(bool enabled, float fadeinTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAbsoluteEnvSetting(ref EnvSettingData envData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetAbsoluteEnvSkyLightCubemap(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetBaseEnvSetting(ref EnvSettingData envData, float lerpTime, float extraTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExtraEnvSetting(ref EnvSettingData envData, float lerpTime, float extraTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetTriggerBoxEnvSetting(ref EnvSettingData envData, float lerpTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_BeginFadein();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetFadeinTime(float time, float extraTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSunLightDirection(float roll, float pitch, float yaw);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSunLightColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSunLightBrightness(float brightness);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSunLightParams(IntPtr data, int cnt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSunLightTemperature(bool enabled, float temperature);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RestoreSunLightLastTemperature();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSunLightCSMDistance(float distance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RestoreSunLightCSMLastDistance();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetUseDynamicCSM(bool useDynamicCSM);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyLightColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyLightBrightness(float brightness);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyLightCubemap(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyLightExtraCubemap(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLightBrightnessScale(float brightness);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogEnabled(bool enabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogLocation(float r, float g, float b);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RestoreExpFogLastLocation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogHostByType(int type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_DetachExpFogFromHost();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogDensity(float density);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogHeightFalloff(float falloff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogDistanceParams(float start, float end);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpFogParams(IntPtr data, int cnt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxColorBySunPos(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxSunHeight(float height);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxHorizonFalloff(float falloff);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxZenithColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxHorizonColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxCloudColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxOverallColor(float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxRefreshMaterial(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxSunBrightness(float brightness);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxCloudSpeed(float speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxCloudOpacity(float opacity);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSkyboxStarsBrightness(float brightness);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetParticle(string path, IntPtr host);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetParticleRainHostByType(string path, int hostType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetParticleHostByName(string path, string hostName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetParticleRainProperties(string path, ref EnvRainData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RemoveParticleRain(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetActorVisibility(string path, bool visible);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RemoveParticle(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetParticleLightningEnabled(string path, bool enabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetParticleLightningParams(string path, float duration, float interval, float scale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetPostProcessVolumeLocation(float x, float y, float z);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_RestorePostProcessVolumeLastLocation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetPostProcess(string path);


        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetBloomParameters(int method, float intensity, float threshold, int flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetChromaticAberrationParameters(float intensity, float offset, int flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetChromaticAberrationIntensity(bool enabled, float intensity);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetChromaticAberrationOffset(bool enabled, float offset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetImageEffectParameters(float intensity, float jitter, float grainIntensity, int flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMobileTonemapperParameters(ref ToneMappingPropData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetPPlerpData(ref PPLerpData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetBlueCorrection(bool enabled, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetExpandGamut(bool enabled, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetSceneColorTint(bool enabled, float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetColorGradingParameters(float intensity, string path, int flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetColorGradingIntensity(bool enabled, float intensity);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetColorGradingTexPath(bool enabled, string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLeaderObject(IntPtr objectPtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMatGlobalDelayTime(float time);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetPlantMatResPath(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetPlantWindParameters(string name, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetCommonBaseMatResPath(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetCommonBaseScaleParameters(string name, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetCommonBaseVectorParameters(string name, float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLandscapeMatResPath(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLandscapeScaleParameters(string name, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLandscapeVectorParameters(string name, float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetCharactersMatResPath(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetCharactersScaleParameters(string name, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetCharactersVectorParameters(string name, float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetStaticMeshesMatResPath(string path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetStaticMeshesScaleParameters(string name, float val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetStaticMeshesVectorParameters(string name, float r, float g, float b, float a);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetLandscapeLODBias(int bias);
  

        //底层来更新的
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Probe_SetExpFogDensity(float brightness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Probe_SetExpFogStartDistance(float brightness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Probe_SetSunLightBrightness(float brightness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Probe_SetBloomIntensity(float brightness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Probe_SetVignetteIntensity(float brightness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float Internal_Probe_GetSunLightBrightness();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float Internal_Probe_GetVignetteIntensity();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float Internal_Probe_GetBloomIntensity();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float Internal_Probe_GetFogDensity();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern float Internal_Probe_GetFogStartDistance();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_SetUITargetPos(Vector3 inPos,float distance,float ratio);
    }
}
