/*
 * Groups rendering and environment settings as plain value structs with public fields and no
 * methods. PostProcessParameters holds a ToneMappingPropData and a PPLerpData inline, so assigning
 * or passing it copies both nested structs along with its own fields. A default instance has every
 * numeric field set to zero, so callers fill in each value they need rather than relying on
 * defaults.
 */
namespace ZalbeRia
{
    public struct PostProcessParameters
    {
        /// <summary>
        /// BloomMethod, BloomFlags and ImageEffectFlags are plain ints, and nothing here restricts
        /// their values.
        /// </summary>
        public int BloomMethod;
        public float BloomIntensity;
        public float BloomThreshold;
        public int BloomFlags;
        public float VignetteIntensity;
        public float GrainJitter;
        public float GrainIntensity;
        public int ImageEffectFlags;
        public ToneMappingPropData ToneMappingData;
        public PPLerpData lerpData;
    }
    public struct PostProcessDOFSettings
    {
        /// <summary>
        /// Each of these nine fields is a byte, not a bool, so callers store a number in it rather
        /// than true or false.
        /// </summary>
        public byte overrideMobileGaussian;
        public byte overrideFocalRegion;
        public byte overrideDistance;
        public byte overrideNearTransitionRegion;
        public byte overrideFarTransitionRegion;
        public byte overrideNearBlurSize;
        public byte overrideFarBlurSize;
        public byte overrideDOFScale;
        public byte useMobileGaussian;
        /// <summary>
        /// The seven float settings follow all the byte fields, so bytes and floats sit in separate
        /// runs.
        /// </summary>
        public float focalRegion;
        public float distance;
        public float nearTransitionRegion;
        public float farTransitionRegion;
        public float nearBlurSize;
        public float farBlurSize;
        public float dofScale;
    }
    public struct EnvSettingData
    {
        /// <summary>
        /// Another byte used in place of a bool, as in PostProcessDOFSettings.
        /// </summary>
        public byte SkyBoxColorBySun;
        public float SkyBoxSunBrightness;
        public float SkyBoxCloudSpeed;
        public float SkyBoxCloudOpacity;
        public float SkyBoxStarsBrightness;
        public float SkyBoxSunHeight;
        public float SkyBoxHorizonFalloff;
        public Color32 SkyBoxZenithColor;
        public Color32 SkyBoxHorizonColor;
        public Color32 SkyBoxCloudColor;
        public Color32 SkyBoxOverallColor;
        public Vector3 DirLightEuler;
        public float DirLightIntensity;
        public Color32 DirLightColor;
        public float DirLightTemperature;
        public float DirLightCSMDistance;
        public float DirLightShadowBias;
        public float CSMNumDynamicShadowCascades;
        public float CSMDistributionExponent;
        public float CSMTransitionFraction;
        public float CSMDistanceFadeoutFraction;
        public float CSMIntensityScale;
        public float CSMBackLightCompentationIntensity;
        public float CSMBackLightCompentationShadowStrength;
        public float FogDensity;
        public Color32 FogColor;
        public float FogHeightFalloff;
        public float FogMaxOpacity;
        public float FogStartDistance;
        public float FogCutoffDistance;
        /// <summary>
        /// The second fog layer has density, falloff and a height offset, but no color field of its
        /// own.
        /// </summary>
        public float SecondFogDensity;
        public float SecondFogHeightFalloff;
        public float SecondFogHeightOffset;
        public float SkyLightIntensity;
        public Color32 SkyLightColor;
        public Color32 SkyLightLowerHemisphereColor;
    }
    public struct EnvRainData
    {
        public float AmountOfRain;
        /// <summary>
        /// ScaleOfRainArea and MutipleOfSplash are ints, and every other rain field is a float, so
        /// only those two fields cannot hold fractional values.
        /// </summary>
        public int ScaleOfRainArea;
        public float RainTiltIntensity;
        public float RainDropSpeed;
        public float HighPointDistance;
        public float FrequencyOfSplash;
        public int MutipleOfSplash;
        public float AreaOfSplash;
        public float GlobalRefractionIntensity;
        public float GlobalOpacityIntensity;
        public float FadeInTime;
        public float FadeOutTime;
    }
    public struct ToneMappingPropData
    {
        public Color32 TintColor;
        public float Saturation;
        public float Contrast;
        public Color32 TintShadowColor;
        public float TintShadowBlend;
        public float TintShadowAmount;
        /// <summary>
        /// Spelled EnabledFlags here, while PPLerpData spells its field EnableFlags.
        /// </summary>
        public int EnabledFlags;
    }
    public struct PPLerpData
    {
        /// <summary>
        /// Six separate tint fields rather than an array, so they are stored inline and are copied
        /// with the struct.
        /// </summary>
        public Color32 BloomTintColor_1;
        public Color32 BloomTintColor_2;
        public Color32 BloomTintColor_3;
        public Color32 BloomTintColor_4;
        public Color32 BloomTintColor_5;
        public Color32 BloomTintColor_6;
        public float WhiteBlanceTemp;
        public float WhiteBlanceTint;
        public float FilmSlop;
        public float FilmToe;
        public float FilmShoulder;
        public float FilmBlackClip;
        public float FilmWhiteClip;
        public int EnableFlags;
    }
}
