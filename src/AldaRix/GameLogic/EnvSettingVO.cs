/*
 * Builds one environment settings row from XML attributes and finds a loaded row by map code,
 * period and weather. CopyFrom reads plain attributes with -1 fallbacks into the fields and into
 * EnvData. It reads post-process values through ParseElement, which yields a value only when the
 * attribute has the form "n;value" with n above zero. Each such value is paired with an enable
 * bit: some bits are set through EnvironmentMgr.SetSettingFlag in the flag words of
 * PostProcessData and lerpData, and the rest go into ExtraPostProcessParamFlags, which
 * GetExtraPostProcessEnabledState reads back. Hex colour strings are decoded two characters per
 * channel by ParseHexToByte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// environment table
    /// </summary>
    public class EnvSettingVO : TableVO
    {
        /// <summary>
        /// Each member's value is a bit position in ExtraPostProcessParamFlags, not a mask.
        /// CopyFrom shifts 1 left by it, and GetExtraPostProcessEnabledState shifts the flags right
        /// by it.
        /// </summary>
        public enum ExtraPostProcessType
        {
            /// <summary>
            /// Bit 0 (mask 1) marks ChromaticIntensity as configured.
            /// </summary>
            EPPT_ChromaticIntensity = 0,
            /// <summary>
            /// Bit 1 (mask 2) marks ChromaticStartOffset as configured.
            /// </summary>
            EPPT_ChromaticStartOffset = 1,
            /// <summary>
            /// Bit 2 (mask 4) marks BlueCorrection as configured.
            /// </summary>
            EPPT_BlueCorrection = 2,
            /// <summary>
            /// Bit 3 (mask 8) marks ExpandGamut as configured.
            /// </summary>
            EPPT_ExpandGamut = 3,
            /// <summary>
            /// Bit 4 (mask 16) is set only when SceneColorTint had at least six hex characters.
            /// </summary>
            EPPT_SceneColorTint = 4,
            /// <summary>
            /// Bit 5 (mask 32) marks ColorGradingIntensity as configured.
            /// </summary>
            EPPT_ColorGradingIntensity = 5,
            /// <summary>
            /// Bit 6 (mask 64) is set when ColorGradingTexPath came out non-empty.
            /// </summary>
            EPPT_ColorGradingTexPath = 6
        }

        /// <summary>
        /// Filled from the "RainID" attribute, and left at -1 when that attribute is absent.
        /// </summary>
        public int EffectRainID = -1;

        //闪电DURATION
        public float EffectLightningDuration = -1.0f;
        //闪电间隔时间
        public float EffectLightningIntervalTime = -1.0f;
        //闪电缩放
        public float EffectLightningScale = 1.0f;

        //加载远景、环境映射用的材质，拆分材质加载后不一定有效
        public int MaterialID = -1;

        /// <summary>
        /// Holds 1 only when CopyFrom parsed three comma-separated parts for FogLocation. Otherwise
        /// it is reset to 0 on every CopyFrom, so FogLocation holds no parsed value.
        /// </summary>
        public int bFogLocationUpdated = 0;
        /// <summary>
        /// Overwritten only when the "FogEnabled" attribute is zero or more, so an absent attribute
        /// keeps the current value, which starts as 1.
        /// </summary>
        public int FogEnabled = 1;
        /// <summary>
        /// Set only when the FogLocation attribute is a single character, which int.Parse turns
        /// into this number. Other forms leave it unchanged.
        /// </summary>
        public int FogAttachedType = -1;

        //后效参数位置
        public int bPostProcessLocationUpdated = 0;

        /// <summary>
        /// MapCode, Period and WeatherID are the three keys GetEnvSettingVo compares. EnvID is read
        /// but takes no part in that lookup.
        /// </summary>
        public int MapCode;
        public int EnvID;
        /// <summary>
        /// A missing "PeriodID" attribute gives -1 cast to EnvPeriod, which may match no named
        /// member.
        /// </summary>
        public EnvPeriod Period;
        public EnvWeather WeatherID;

        //提供给外部的参数
        public float DirLightTemperature = -1.0f;
        /// <summary>
        /// Copied into EnvData.DirLightCSMDistance right after it is read, so the two stay equal
        /// after CopyFrom.
        /// </summary>
        public float DirLightCSMDistance = 0.0f;
        /// <summary>
        /// Holds the raw "SkyLightCubemapPath" attribute string, unparsed.
        /// </summary>
        public string SkyLightCubeMapResPath = "";
        //渐变时间
        public float FadeTime = 5.0f;

        /// <summary>
        /// Gets the sky, directional light, shadow cascade, fog and sky light values. Most fall
        /// back to -1 or opaque black when their attribute is missing.
        /// </summary>
        public EnvSettingData EnvData = new EnvSettingData();

        /// <summary>
        /// FogLocation and PostProcessLocation are meaningful only while the matching
        /// b...LocationUpdated flag is 1.
        /// </summary>
        public Vector3 FogLocation;
        public Vector3 PostProcessLocation;

        /// <summary>
        /// Holds the bloom, vignette, grain and tone mapping values. Each has an enable bit in
        /// BloomFlags, ImageEffectFlags or ToneMappingData.EnabledFlags, and a cleared bit comes
        /// with a value reset to 0 or opaque black.
        /// </summary>
        public PostProcessParameters PostProcessData = new PostProcessParameters();

        /// <summary>
        /// Collects the bloom tint colours and the white balance and film curve values, with their
        /// enable bits in lerpData.EnableFlags.
        /// </summary>
        public PPLerpData lerpData = new PPLerpData();

        //环境参数额外后处理效果的Flags
        public int ExtraPostProcessParamFlags = 0;

        /// <summary>
        /// The fields from here through ColorGradingTexPath are valid only when their bit in
        /// ExtraPostProcessParamFlags is set. Apart from SceneColorTint, CopyFrom does not reset
        /// them when their attribute is absent.
        /// </summary>
        public float ChromaticIntensity;
        public float ChromaticStartOffset;

        public float BlueCorrection;
        public float ExpandGamut;

        public Color32 SceneColorTint;
        public float ColorGradingIntensity;
        public string ColorGradingTexPath;

        //环境变化音效
        public string ChangeSound;

        //特殊处理的可见对象路径列表（路径, 1/0: visible/invisible）
        public Dictionary<string, int> VisibleObjectsMap = new Dictionary<string, int>();

        //风力参数
        public Dictionary<string, float> WindParamsMap = new Dictionary<string, float>();

        /// <summary>
        /// Example: flags 20 (binary 10100) with EPPT_SceneColorTint (4) gives (20 &gt;&gt; 4)
        /// &amp; 1 = 1, so the result is true. With EPPT_ChromaticStartOffset (1) it gives (20
        /// &gt;&gt; 1) &amp; 1 = 0, so the result is false.
        /// </summary>
        public bool GetExtraPostProcessEnabledState(ExtraPostProcessType type)
        {
            return ((ExtraPostProcessParamFlags >> (int)type) & 1) != 0;
        }

        /// <summary>
        /// Fills every field from one XML element. Plain attributes fall back to -1, and
        /// post-process attributes use the "n;value" form read through ParseElement. A float.Parse
        /// on a malformed post-process value throws FormatException and leaves the object partly
        /// filled.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            // ID belongs to the TableVO base, and -1 marks a row with no ID attribute.
            ID = xml.GetAttributeInt("ID", -1);
            MapCode = xml.GetAttributeInt("MapCode", -1);
            EnvID = xml.GetAttributeInt("EnvID", -1);
            Period = (EnvPeriod)xml.GetAttributeInt("PeriodID", -1);
            WeatherID = (EnvWeather)xml.GetAttributeInt("WeatherID", -1);

            EffectRainID = xml.GetAttributeInt("RainID", -1);

            // The expected form is "duration;interval;scale", for example "0.5;3;1.2". When the
            // attribute is empty, all three lightning fields keep their current values.
            string lightingString = xml.GetAttributeStr("Lightning");
            if (lightingString.Length > 0)
            {
                string[] p = lightingString.Split(';');
                // With three or more parts, any extra parts are ignored. Each float.TryParse that
                // fails writes 0 into its field, so a bad part gives 0 and not the -1 or 1 the
                // field started with.
                if (p.Length > 2)
                {
                    float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out EffectLightningDuration);
                    float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out EffectLightningIntervalTime);
                    float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out EffectLightningScale);
                }
                else
                {
                    // Fewer than three parts leave all three lightning fields unchanged and only
                    // log the raw string.
                    Debug.Log("Environment: parsing lighting paramers failed! name-value: Lighning-" + lightingString, false, false);
                }
            }

            MaterialID = xml.GetAttributeInt("MaterialID", -1);

            // A missing attribute gives -1, and any negative value is replaced by 5 seconds below.
            FadeTime = xml.GetAttributeFloat("BoxWeatherFadeTime", -1.0f);
            if (FadeTime < 0.0f)
            {
                FadeTime = 5.0f;
            }

            // A missing attribute gives -1, which the byte cast turns into 255 in the default
            // unchecked context.
            EnvData.SkyBoxColorBySun = (byte)xml.GetAttributeInt("SkyBoxColorBySun", -1);
            EnvData.SkyBoxSunBrightness = xml.GetAttributeFloat("SkyBoxSunBrightness", -1.0f);
            EnvData.SkyBoxCloudSpeed = xml.GetAttributeFloat("SkyBoxCloudSpeed", -1.0f);
            EnvData.SkyBoxCloudOpacity = xml.GetAttributeFloat("SkyBoxCloudOpacity", -1.0f);
            EnvData.SkyBoxStarsBrightness = xml.GetAttributeFloat("SkyBoxStarsBrightness", -1.0f);
            EnvData.SkyBoxSunHeight = xml.GetAttributeFloat("SkyBoxSunHeight", -1.0f);
            EnvData.SkyBoxHorizonFalloff = xml.GetAttributeFloat("SkyBoxHorizonFalloff", -1.0f);
            // Colours here are raw hex with no "n;" prefix, so they go through
            // XmlGetAttributeColor32 and not ParseElement.
            EnvData.SkyBoxZenithColor = XmlGetAttributeColor32(xml, "SkyBoxZenithColor");
            EnvData.SkyBoxHorizonColor = XmlGetAttributeColor32(xml, "SkyBoxHorizonColor");
            EnvData.SkyBoxCloudColor = XmlGetAttributeColor32(xml, "SkyBoxCloudColor");
            EnvData.SkyBoxOverallColor = XmlGetAttributeColor32(xml, "SkyBoxOverallColor");
            // Expects "x,y,z". Anything with fewer than three parts yields a zero vector.
            EnvData.DirLightEuler = XmlGetAttributeVector3(xml, "DirLightEuler");
            EnvData.DirLightIntensity = xml.GetAttributeFloat("DirLightIntensity", -1.0f);
            EnvData.DirLightColor = XmlGetAttributeColor32(xml, "DirLightColor");

            // When the value is empty or disabled, DirLightTemperature keeps its previous value
            // (initially -1). That value is still copied into EnvData below.
            var useDirLightTemperature = ParseElement(xml.GetAttributeStr("DirLightTemperature"));
            if (useDirLightTemperature.Length > 0)
            {
                // Uses the invariant culture like the bloom values; a value that doesn't parse
                // throws.
                DirLightTemperature = float.Parse(useDirLightTemperature, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            EnvData.DirLightTemperature = DirLightTemperature;

            DirLightCSMDistance = xml.GetAttributeFloat("DirLightCSMDistance", -1.0f);
            EnvData.DirLightCSMDistance = DirLightCSMDistance;
            EnvData.DirLightShadowBias = xml.GetAttributeFloat("DirLightShadowBias", -1.0f);
            EnvData.CSMNumDynamicShadowCascades = xml.GetAttributeFloat("CSMNumDynamicShadowCascades", -1.0f);
            EnvData.CSMDistributionExponent = xml.GetAttributeFloat("CSMDistributionExponent", -1.0f);
            EnvData.CSMTransitionFraction = xml.GetAttributeFloat("CSMTransitionFraction", -1.0f);
            EnvData.CSMDistanceFadeoutFraction = xml.GetAttributeFloat("CSMDistanceFadeoutFraction", -1.0f);
            EnvData.CSMIntensityScale = xml.GetAttributeFloat("CSMIntensityScale", -1.0f);
            EnvData.CSMBackLightCompentationIntensity = xml.GetAttributeFloat("CSMBackLightCompentationIntensity", -1.0f);
            EnvData.CSMBackLightCompentationShadowStrength = xml.GetAttributeFloat("CSMBackLightCompentationShadowStrength", -1.0f);

            // The -1 fallback means "not given". Only values of 0 or more replace FogEnabled.
            int enableFog = xml.GetAttributeInt("FogEnabled", -1);
            if (enableFog > -1)
            {
                FogEnabled = enableFog;
            }

            // Reset before parsing so a row without a usable FogLocation does not report a stale
            // location.
            bFogLocationUpdated = 0;
            // Three forms are accepted. "x,y,z" sets FogLocation, and for example "10,0,-5" gives
            // (10, 0, -5). One character such as "2" sets FogAttachedType to 2. Any other string
            // is only logged.
            var fogLocationStr = xml.GetAttributeStr("FogLocation");
            if (!string.IsNullOrEmpty(fogLocationStr))
            {
                string[] p = fogLocationStr.Split(',');
                // Each coordinate that fails TryParse becomes 0, but the flag is still set to 1.
                if (p.Length > 2)
                {
                    bFogLocationUpdated = 1;
                    float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out FogLocation.x);
                    float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out FogLocation.y);
                    float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out FogLocation.z);
                }
                else if (fogLocationStr.Length == 1)
                {
                    // A single non-digit character makes int.Parse throw FormatException.
                    FogAttachedType = int.Parse(fogLocationStr);
                }
                else
                {
                    Debug.Log("Environment: parsing lighting paramers failed! name-value: FogLocation-" + fogLocationStr, false, false);
                }
            }

            EnvData.FogDensity = xml.GetAttributeFloat("FogDensity", -1.0f);
            EnvData.FogColor = XmlGetAttributeColor32(xml, "FogColor");
            EnvData.FogHeightFalloff = xml.GetAttributeFloat("FogHeightFalloff", -1.0f);
            EnvData.FogMaxOpacity = xml.GetAttributeFloat("FogMaxOpacity", -1.0f);
            EnvData.FogStartDistance = xml.GetAttributeFloat("FogStartDistance", -1.0f);
            EnvData.FogCutoffDistance = xml.GetAttributeFloat("FogCutoffDistance", -1.0f);
            EnvData.SecondFogDensity = xml.GetAttributeFloat("SecondFogDensity", -1.0f);
            EnvData.SecondFogHeightFalloff = xml.GetAttributeFloat("SecondFogHeightFalloff", -1.0f);
            EnvData.SecondFogHeightOffset = xml.GetAttributeFloat("SecondFogHeightOffset", -1.0f);

            EnvData.SkyLightIntensity = xml.GetAttributeFloat("SkyLightIntensity", -1.0f);
            EnvData.SkyLightColor = XmlGetAttributeColor32(xml, "SkyLightColor");
            EnvData.SkyLightLowerHemisphereColor = XmlGetAttributeColor32(xml, "SkyLightLowerHemisphereColor");

            SkyLightCubeMapResPath = xml.GetAttributeStr("SkyLightCubemapPath");

            //后效参数定位
            bPostProcessLocationUpdated = 0;
            var postProcessLocationStr = xml.GetAttributeStr("PostProcessLocation");
            if (!string.IsNullOrEmpty(postProcessLocationStr))
            {
                string[] p = postProcessLocationStr.Split(',');
                if (p.Length > 2)
                {
                    bPostProcessLocationUpdated = 1;
                    float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out PostProcessLocation.x);
                    float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out PostProcessLocation.y);
                    float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out PostProcessLocation.z);
                }
                else
                {
                    Debug.Log("Environment: parsing lighting paramers failed! name-value: PostProcessLocation-" + postProcessLocationStr, false, false);
                }
            }

            // Any non-empty value turns the bloom enable bit on. Only the exact text "Convolution"
            // selects method 1, and every other value selects 0.
            string bloomMethod = ParseElement(xml.GetAttributeStr("BloomMethod"));
            int useBloomMethod = 0;
            if (bloomMethod.Length > 0)
            {
                if (bloomMethod == "Convolution")
                {
                    useBloomMethod = 1;
                }
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_Bloom, true, ref PostProcessData.BloomFlags);
            }
            else
            {
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_Bloom, false, ref PostProcessData.BloomFlags);
            }
            PostProcessData.BloomMethod = useBloomMethod;

            //light bloom
            var configString = ParseElement(xml.GetAttributeStr("BloomIntensity"));
            if (configString.Length > 0)
            {
                PostProcessData.BloomIntensity = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomIntensity, true, ref PostProcessData.BloomFlags);
            }
            else
            {
                PostProcessData.BloomIntensity = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomIntensity, false, ref PostProcessData.BloomFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("BloomThreshold"));
            if (configString.Length > 0)
            {
                PostProcessData.BloomThreshold = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomThreshold, true, ref PostProcessData.BloomFlags);
            }
            else
            {
                PostProcessData.BloomThreshold = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomThreshold, false, ref PostProcessData.BloomFlags);
            }

            // Extra effects only set their bit when present. They never clear it and never reset
            // the field, so bits can build up if CopyFrom runs more than once on one instance.
            var configString1 = ParseElement(xml.GetAttributeStr("ChromaticIntensity"));
            if (configString1.Length > 0)
            {
                ChromaticIntensity = float.Parse(configString1, NumberStyles.Float, CultureInfo.InvariantCulture);
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_ChromaticIntensity;
            }

            var configString2 = ParseElement(xml.GetAttributeStr("ChromaticStartOffset"));
            if (configString2.Length > 0)
            {
                ChromaticStartOffset = float.Parse(configString2, NumberStyles.Float, CultureInfo.InvariantCulture);
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_ChromaticStartOffset;
            }

            // Vignette and grain bits go into ImageEffectFlags, not BloomFlags.
            configString = ParseElement(xml.GetAttributeStr("VignetteIntensity"));
            if (configString.Length > 0)
            {
                PostProcessData.VignetteIntensity = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_VignetteIntensity, true, ref PostProcessData.ImageEffectFlags);
            }
            else
            {
                PostProcessData.VignetteIntensity = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_VignetteIntensity, false, ref PostProcessData.ImageEffectFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("GrainIntensity"));
            if (configString.Length > 0)
            {
                PostProcessData.GrainIntensity = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_GrainIntensity, true, ref PostProcessData.ImageEffectFlags);
            }
            else
            {
                PostProcessData.GrainIntensity = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_GrainIntensity, false, ref PostProcessData.ImageEffectFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("GrainJitter"));
            if (configString.Length > 0)
            {
                PostProcessData.GrainJitter = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_GrainJitter, true, ref PostProcessData.ImageEffectFlags);
            }
            else
            {
                PostProcessData.GrainJitter = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_GrainJitter, false, ref PostProcessData.ImageEffectFlags);
            }

            // At least six characters are needed, as RRGGBB. For example "FF8000" gives r 255, g
            // 128, b 0 with alpha kept at 255, and "FF800080" also sets alpha to 128.
            configString = ParseElement(xml.GetAttributeStr("TintColor"));
            if (configString.Length > 5)
            {
                Color32 tintColor = new Color32(0, 0, 0, 255);
                ParseHexToByte(configString, 0, ref tintColor.r);
                ParseHexToByte(configString, 2, ref tintColor.g);
                ParseHexToByte(configString, 4, ref tintColor.b);
                if (configString.Length > 6)
                    ParseHexToByte(configString, 6, ref tintColor.a);

                // Tint colours and the tone values that follow set their bits in
                // ToneMappingData.EnabledFlags.
                PostProcessData.ToneMappingData.TintColor = tintColor;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintColor, true, ref PostProcessData.ToneMappingData.EnabledFlags);
            }
            else
            {
                PostProcessData.ToneMappingData.TintColor = new Color32(0, 0, 0, 255);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintColor, false, ref PostProcessData.ToneMappingData.EnabledFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("Saturation"));
            if (configString.Length > 0)
            {
                PostProcessData.ToneMappingData.Saturation = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_Saturation, true, ref PostProcessData.ToneMappingData.EnabledFlags);
            }
            else
            {
                PostProcessData.ToneMappingData.Saturation = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_Saturation, false, ref PostProcessData.ToneMappingData.EnabledFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("Contrast"));
            if (configString.Length > 0)
            {
                PostProcessData.ToneMappingData.Contrast = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_Contrast, true, ref PostProcessData.ToneMappingData.EnabledFlags);
            }
            else
            {
                PostProcessData.ToneMappingData.Contrast = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_Contrast, false, ref PostProcessData.ToneMappingData.EnabledFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("TintShadowColor"));
            if (configString.Length > 5)
            {
                Color32 tintShadowColor = new Color32(0, 0, 0, 255);
                ParseHexToByte(configString, 0, ref tintShadowColor.r);
                ParseHexToByte(configString, 2, ref tintShadowColor.g);
                ParseHexToByte(configString, 4, ref tintShadowColor.b);
                if (configString.Length > 6)
                    ParseHexToByte(configString, 6, ref tintShadowColor.a);

                PostProcessData.ToneMappingData.TintShadowColor = tintShadowColor;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintShadowColor, true, ref PostProcessData.ToneMappingData.EnabledFlags);
            }
            else
            {
                PostProcessData.ToneMappingData.TintShadowColor = new Color32(0, 0, 0, 255);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintShadowColor, false, ref PostProcessData.ToneMappingData.EnabledFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("TintShadowBlend"));
            if (configString.Length > 0)
            {
                PostProcessData.ToneMappingData.TintShadowBlend = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintShadowBlend, true, ref PostProcessData.ToneMappingData.EnabledFlags);
            }
            else
            {
                PostProcessData.ToneMappingData.TintShadowBlend = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintShadowBlend, false, ref PostProcessData.ToneMappingData.EnabledFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("TintShadowAmount"));
            if (configString.Length > 0)
            {
                PostProcessData.ToneMappingData.TintShadowAmount = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintShadowAmount, true, ref PostProcessData.ToneMappingData.EnabledFlags);
            }
            else
            {
                PostProcessData.ToneMappingData.TintShadowAmount = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_TintShadowAmount, false, ref PostProcessData.ToneMappingData.EnabledFlags);
            }

            var configString3 = ParseElement(xml.GetAttributeStr("BlueCorrection"));
            if (configString3.Length > 0)
            {
                BlueCorrection = float.Parse(configString3, NumberStyles.Float, CultureInfo.InvariantCulture);
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_BlueCorrection;
            }

            var configString4 = ParseElement(xml.GetAttributeStr("ExpandGamut"));
            if (configString4.Length > 0)
            {
                ExpandGamut = float.Parse(configString4, NumberStyles.Float, CultureInfo.InvariantCulture);
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_ExpandGamut;
            }

            var configString5 = ParseElement(xml.GetAttributeStr("SceneColorTint"));
            // This branch and ParesColorItem use the same six-character rule. The difference here
            // is that the result goes into SceneColorTint with a bit in
            // ExtraPostProcessParamFlags.
            if (configString5.Length > 5)
            {
                Color32 colorTint = new Color32(0, 0, 0, 255);
                ParseHexToByte(configString5, 0, ref colorTint.r);
                ParseHexToByte(configString5, 2, ref colorTint.g);
                ParseHexToByte(configString5, 4, ref colorTint.b);
                if (configString5.Length > 6)
                    ParseHexToByte(configString5, 6, ref colorTint.a);

                SceneColorTint = colorTint;
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_SceneColorTint;
            }
            else
            {
                // Unlike the other extra fields, SceneColorTint is reset to opaque black when it
                // is not configured, but its bit is not cleared.
                SceneColorTint = new Color32(0, 0, 0, 255);
            }

            var configString6 = ParseElement(xml.GetAttributeStr("ColorGradingIntensity"));
            if (configString6.Length > 0)
            {
                ColorGradingIntensity = float.Parse(configString6, NumberStyles.Float, CultureInfo.InvariantCulture);
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_ColorGradingIntensity;
            }

            // The path is stored even when empty, and only a non-empty path sets the bit.
            ColorGradingTexPath = ParseElement(xml.GetAttributeStr("ColorGradingLUTPath"));
            if (ColorGradingTexPath.Length > 0)
            {
                ExtraPostProcessParamFlags |= 1 << (int)ExtraPostProcessType.EPPT_ColorGradingTexPath;
            }

            // Paths are separated by ';', for example "A/B;C". Visible paths are stored as 1 and
            // invisible paths as 0.
            var visibleObjectsPath = xml.GetAttributeStr("VisibleObjects");
            if (visibleObjectsPath != null && visibleObjectsPath.Length > 0)
            {
                string[] p = visibleObjectsPath.Split(';');
                for (int i = 0; i < p.Length; ++i)
                {
                    // Dictionary.Add throws ArgumentException on a key that is already present.
                    // That happens with a path listed twice, a path in both lists, or an empty
                    // segment from a doubled ';'.
                    VisibleObjectsMap.Add(p[i], 1);
                }
            }

            var invisibleObjectsPath = xml.GetAttributeStr("DisVisibleObjects");
            if (invisibleObjectsPath != null && invisibleObjectsPath.Length > 0)
            {
                string[] p = invisibleObjectsPath.Split(';');
                for (int i = 0; i < p.Length; ++i)
                {
                    VisibleObjectsMap.Add(p[i], 0);
                }
            }

            // The three wind values are stored only when they are above zero, so a missing
            // attribute (-1) or an explicit 0 leaves no entry.
            const string windIntensity = "WindIntensity";
            var windIntensityValue = xml.GetAttributeFloat(windIntensity, -1);
            if (windIntensityValue > 0.0f)
            {
                WindParamsMap.Add(windIntensity, windIntensityValue);
            }

            const string windWeight = "WindWeight";
            var windWeightValue = xml.GetAttributeFloat(windWeight, -1);
            if (windWeightValue > 0.0f)
            {
                WindParamsMap.Add(windWeight, windWeightValue);
            }

            const string windSpeed = "WindSpeed";
            var windSpeedValue = xml.GetAttributeFloat(windSpeed, -1);
            if (windSpeedValue > 0.0f)
            {
                WindParamsMap.Add(windSpeed, windSpeedValue);
            }

            const string lightIntensity = "LightIntensity";
            var lightIntensityValue = xml.GetAttributeFloat(lightIntensity, -1);
            // This entry is added even when the attribute is missing, in which case it stores -1.
            WindParamsMap.Add(lightIntensity, lightIntensityValue);

            // The raw attribute string is stored, with no ParseElement prefix handling.
            ChangeSound = xml.GetAttributeStr("ChangeSound");

            // Each bloom tint colour uses the "n;hex" form. ParesColorItem writes either the
            // parsed colour or opaque black, and its result decides whether the matching bit is
            // set or cleared.
            if (ParesColorItem(xml, "BloomTintColor_1", ref lerpData.BloomTintColor_1))
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_1, true, ref lerpData.EnableFlags); }
            else
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_1, false, ref lerpData.EnableFlags); }

            if (ParesColorItem(xml, "BloomTintColor_2", ref lerpData.BloomTintColor_2))
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_2, true, ref lerpData.EnableFlags); }
            else
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_2, false, ref lerpData.EnableFlags); }

            if (ParesColorItem(xml, "BloomTintColor_3", ref lerpData.BloomTintColor_3))
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_3, true, ref lerpData.EnableFlags); }
            else
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_3, false, ref lerpData.EnableFlags); }

            if (ParesColorItem(xml, "BloomTintColor_4", ref lerpData.BloomTintColor_4))
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_4, true, ref lerpData.EnableFlags); }
            else
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_4, false, ref lerpData.EnableFlags); }

            if (ParesColorItem(xml, "BloomTintColor_5", ref lerpData.BloomTintColor_5))
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_5, true, ref lerpData.EnableFlags); }
            else
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_5, false, ref lerpData.EnableFlags); }

            if (ParesColorItem(xml, "BloomTintColor_6", ref lerpData.BloomTintColor_6))
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_6, true, ref lerpData.EnableFlags); }
            else
            { EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_BloomTintColor_6, false, ref lerpData.EnableFlags); }

            // The white balance and film curve values follow the same set-or-clear pattern, with
            // bits in lerpData.EnableFlags.
            configString = ParseElement(xml.GetAttributeStr("WhiteBlanceTemp"));
            if (configString.Length > 0)
            {
                lerpData.WhiteBlanceTemp = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_WhiteTemp, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.WhiteBlanceTemp = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_WhiteTemp, false, ref lerpData.EnableFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("WhiteBlanceTint"));
            if (configString.Length > 0)
            {
                lerpData.WhiteBlanceTint = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_WhiteTint, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.WhiteBlanceTint = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_WhiteTint, false, ref lerpData.EnableFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("FilmSlop"));
            if (configString.Length > 0)
            {
                lerpData.FilmSlop = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmSlop, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.FilmSlop = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmSlop, false, ref lerpData.EnableFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("FilmToe"));
            if (configString.Length > 0)
            {
                lerpData.FilmToe = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmToe, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.FilmToe = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmToe, false, ref lerpData.EnableFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("FilmShoulder"));
            if (configString.Length > 0)
            {
                lerpData.FilmShoulder = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmShoulder, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.FilmShoulder = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmShoulder, false, ref lerpData.EnableFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("FilmBlackClip"));
            if (configString.Length > 0)
            {
                lerpData.FilmBlackClip = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmBlackClip, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.FilmBlackClip = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmBlackClip, false, ref lerpData.EnableFlags);
            }

            configString = ParseElement(xml.GetAttributeStr("FilmWhiteClip"));
            if (configString.Length > 0)
            {
                lerpData.FilmWhiteClip = float.Parse(configString, NumberStyles.Float, CultureInfo.InvariantCulture);
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmWhiteClip, true, ref lerpData.EnableFlags);
            }
            else
            {
                lerpData.FilmWhiteClip = 0;
                EnvironmentMgr.SetSettingFlag((int)EnvironmentMgr.EnvPostProcEnableFlagNumbers.PPEF_ToneMappingData_FilmWhiteClip, false, ref lerpData.EnableFlags);
            }
        }

        /// <summary>
        /// Reads an "n;hex" attribute through ParseElement. A result shorter than six characters,
        /// including a disabled or absent entry, writes opaque black and returns false. Otherwise
        /// it decodes RRGGBB with an optional alpha pair and returns true.
        /// </summary>
        public static bool ParesColorItem(XElement xml, string str, ref Color32 colorData)
        {
            // A first part that is not an integer makes ParseElement throw before any colour is
            // written.
            string configString = ParseElement(xml.GetAttributeStr(str));
            if (configString.Length > 5)
            {
                Color32 tintColor = new Color32(0, 0, 0, 255);
                ParseHexToByte(configString, 0, ref tintColor.r);
                ParseHexToByte(configString, 2, ref tintColor.g);
                ParseHexToByte(configString, 4, ref tintColor.b);
                if (configString.Length > 6)
                    ParseHexToByte(configString, 6, ref tintColor.a);

                colorData = tintColor;
                return true;
            }
            else
            {
                colorData = new Color32(0, 0, 0, 255);
                return false;
            }
        }

        /// <summary>
        /// using string start with index
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static string ParseElement(string element, char ch = ';')
        {
            // Worked cases: "1;0.5" splits into ["1", "0.5"], and since 1 > 0 the result is "0.5".
            // "0;0.5" gives "". "0.5" has one part and gives "". Null gives "".
            string targetElement = "";
            if (element != null)
            {
                string[] config = element.Split(ch);
                if (config.Length > 1)
                {
                    // A first part that is not an integer, such as "x;0.5", throws
                    // FormatException. Parts after the second are ignored.
                    Int32 numStr = int.Parse(config[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
                    if (numStr > 0)
                    {
                        targetElement = config[1];
                    }
                }
            }
            return targetElement;
        }

        /// <summary>
        /// Scans every loaded row and returns the first whose MapCode, Period and WeatherID all
        /// match. Order follows the dictionary's enumeration. It returns null when the table is
        /// null, empty or has no match.
        /// </summary>
        public static EnvSettingVO GetEnvSettingVo(int mapCode, int periodId, int weatherId)
        {
            Dictionary<int, EnvSettingVO> envSettings = ConfigVO<EnvSettingVO>.Instance.GetData();
            if (envSettings != null && envSettings.Count > 0)
            {
                var envet = envSettings.GetEnumerator();
                while (envet.MoveNext())
                {
                    EnvSettingVO setting = envet.Current.Value;
                    // Period and WeatherID are compared as ints, so callers pass the raw numeric
                    // IDs from the XML.
                    if (setting.MapCode != mapCode)
                        continue;
                    if ((int)setting.Period != periodId)
                        continue;
                    if ((int)setting.WeatherID != weatherId)
                        continue;
                    return setting;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads a raw hex attribute with no "n;" prefix. Missing or shorter than six characters
        /// gives opaque black (0, 0, 0, 255). Eight characters also set alpha.
        /// </summary>
        public static Color32 XmlGetAttributeColor32(XElement xml, string attr)
        {
            Color32 c = new Color32(0, 0, 0, 255);
            string attrStr = xml.GetAttributeStr(attr);
            if (string.IsNullOrEmpty(attrStr) || attrStr.Length < 6)
            {
                return c;
            }
            ParseHexToByte(attrStr, 0, ref c.r);
            ParseHexToByte(attrStr, 2, ref c.g);
            ParseHexToByte(attrStr, 4, ref c.b);
            if (attrStr.Length > 6)
                ParseHexToByte(attrStr, 6, ref c.a);
            return c;
        }

        /// <summary>
        /// Decodes a colour string the same way as XmlGetAttributeColor32, but from a string the
        /// caller already has.
        /// </summary>
        public static Color32 ParseStrToColor32(string str)
        {
            Color32 c = new Color32(0, 0, 0, 255);
            if (string.IsNullOrEmpty(str) || str.Length < 6)
            {
                return c;
            }
            ParseHexToByte(str, 0, ref c.r);
            ParseHexToByte(str, 2, ref c.g);
            ParseHexToByte(str, 4, ref c.b);
            if (str.Length > 6)
                ParseHexToByte(str, 6, ref c.a);
            return c;
        }

        /// <summary>
        /// Turns the two characters at start and start+1 into one byte. Lowercase and uppercase
        /// letters count from 10 and other characters are treated as digits. For example "3a" gives
        /// 3 * 16 + 10 = 58, and "FF" gives 255. The caller must make sure start+1 is inside the
        /// string, or indexing throws.
        /// </summary>
        private static void ParseHexToByte(string value, int start, ref byte b)
        {
            int c = value[start];
            // The order of the checks matters: 'a' (97) is above 'A' (65), which is above '0'
            // (48). Testing 'a' first keeps lowercase letters from taking the uppercase branch.
            if (c >= 'a')
                c = c - 'a' + 10;
            else if (c >= 'A')
                c = c - 'A' + 10;
            else
                c -= '0';
            int c2 = value[start + 1];
            if (c2 >= 'a')
                c2 = c2 - 'a' + 10;
            else if (c2 >= 'A')
                c2 = c2 - 'A' + 10;
            else
                c2 -= '0';

            // c * 16 + c2 puts the first character in the high nibble.
            b = (byte)(c * 16 + c2);
        }

        /// <summary>
        /// config format: x,y,z
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public static Vector3 XmlGetAttributeVector3(XElement xml, string attr)
        {
            // Starts as the zero vector, which is returned for a missing attribute or fewer than
            // three comma-separated parts.
            Vector3 v = new Vector3();
            string attrStr = xml.GetAttributeStr(attr);
            if (string.IsNullOrEmpty(attrStr))
                return v;
            string[] p = attrStr.Split(',');
            // Extra parts are ignored, and a part that fails TryParse leaves 0 in that component.
            if (p.Length > 2)
            {
                float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v.x);
                float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v.y);
                float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v.z);
            }
            return v;
        }
    }
}
