/*
 * Picks a device quality tier from hardware information and an XML rule file. It then builds four
 * quality presets (low, normal, best, and a custom one saved in PlayerPrefs) and pushes the chosen
 * preset into render variables, console variables and static visibility limits read elsewhere.
 * InitSettings must run first: it sets deviceRank, replaces the preset dictionaries and ends by
 * calling ApplySettings. ApplySettings and ToApplySettings read PresetSettings[PresetIndex]; the
 * setters only change the dictionaries, so changes take effect on the next apply. ToBattleScene
 * temporarily lowers several of these values and later resets them or re-reads them from the
 * current preset.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
	public class QualityManager
    {
        // Variables
        public static int MaxVisiblePlayer = 10;
        /// <summary>
        /// These static limits, like MaxVisiblePlayer above, are overwritten by ToApplySettings
        /// from the matching preset keys (VisPlayer, VisMonster, VisSkill, VisEffect, VisShadow,
        /// GoodsMoveEffect, UIScale), so the initial values only hold until the first apply.
        /// </summary>
        public static int MaxVisibleMonster = 30;
        public static int MaxSkillCount = 6;
        public static int MaxEffectCount = 6;
        public static int MaxVisibleShadow = 4;
        public static int MaxVisibleGoodsMoveEffect = 15;
        public static float UIScale = 1f;

        /// <summary>
        /// Tier used by the branches below: values under 1 count as low, 1 as middle and 2 as high.
        /// InitSettings resets it to 1 before matching.
        /// </summary>
        static int deviceRank = 1;
        /// <summary>
        /// Records whether ToBattleScene has applied its reduced settings, so a repeated call with
        /// the same flag returns at once.
        /// </summary>
        static bool isInBattleScene = false;

        /// <summary>
        /// Baseline for every preset: InitSettings copies it into each new preset dictionary before
        /// the XML overrides, so a key the XML leaves out keeps this value. The reference is
        /// readonly but the contents are not.
        /// </summary>
        public static readonly Dictionary<string, float> DefaultSettings = new Dictionary<string, float> {
            {"AppRes", 720},
            {"GameRes", 720},
            {"MaxFPS", 30},
			{"ShadowMode", 2f},
			{"ShadowScale", 1f},
			{"SSDistortion", 1f},
			{"CullScale", 1f},
			{"Grass", 1f},
			{"DetailMode", 2},
			{"MipBoost", 1f},
            {"VisPlayer", 20},
            {"VisSkill", 5},
            {"VisMonster", 30},
            {"VisEffect", 10},
            {"VisShadow", 8},
            {"AnimSlow", 0},
            {"GoodsMoveEffect", 15}
        };

        /// <summary>
        /// Slots 0 to 2 are the low, normal and best presets; slot 3 is the custom preset. Until
        /// InitSettings runs, all four slots point at the same DefaultSettings object, so a write
        /// through any slot changes every slot and DefaultSettings itself.
        /// </summary>
        public static Dictionary<string, float>[] PresetSettings = new Dictionary<string, float>[]
        {
            DefaultSettings,DefaultSettings,DefaultSettings,DefaultSettings
        };

        /// <summary>
        /// Index into PresetSettings, valid from 0 to 3. InitSettings loads it from the
        /// QualitySettingPreset pref and falls back to 1 when the stored value is outside that
        /// range.
        /// </summary>
        public static int PresetIndex = 1;
        /// <summary>
        /// AppRes used the first time ToApplySettings sets the resolution; later applies pass 0 as
        /// the first resolution argument.
        /// </summary>
        public static int InitializedAppRes = 720;

        /// <summary>
        /// Each wrapper pairs a render variable name with an initial value. ToApplySettings sets
        /// them from the preset, and ToBattleScene calls ResetValue on several of them when leaving
        /// the reduced state.
        /// </summary>
        public static TMRenderVariable RVarCullingDistanceScale = new TMRenderVariable("r.ViewDistanceScale", 1f);
        public static TMRenderVariable RVarMaxFPS = new TMRenderVariable("t.MaxFPS", 30);
        public static TMRenderVariable RVarShadowMode = new TMRenderVariable("r.tm.ShadowMode", 3);
		public static TMRenderVariable RVarShadowDistanceScale = new TMRenderVariable("r.tm.AdaptiveShadowDistanceScale", 1f);
        public static TMRenderVariable RVarDetailMode = new TMRenderVariable("r.DetailMode", 2);
        public static TMRenderVariable RVarMipBoost = new TMRenderVariable("r.Streaming.Boost", 1f);
		public static TMRenderVariable RVarDistortion = new TMRenderVariable("r.DisableDistortion", 0);
		public static TMRenderVariable RVarSceneColorFormat = new TMRenderVariable("r.Mobile.SceneColorFormat", 0);
		public static TMRenderVariable RVarAnimSlow = new TMRenderVariable("r.AnimSlow", 0);
		public static TMRenderVariable RVarCapture2DSceneColorFormat = new TMRenderVariable("r.Mobile.Capture2DSceneColorFormat", 0);
        public static TMRenderVariable RVarSkeletalLODBias = new TMRenderVariable("r.SkeletalMeshLODBias", 0);
        public static TMRenderVariable RVarAmortizeCPUToGPUCopy = new TMRenderVariable("r.Streaming.AmortizeCPUToGPUCopy", 0);
        public static TMRenderVariable RVarMaxNumTexturesToStreamPerFrame = new TMRenderVariable("r.Streaming.MaxNumTexturesToStreamPerFrame", 0);

        /// <summary>
        /// True when the matched rank was 10 or more or below 1. It selects lower sg quality values
        /// at rank 1 and switches to the Mobile_Low device profile.
        /// </summary>
        static bool ToLowTexture = false;
        /// <summary>
        /// Set to PresetIndex at the end of each ToApplySettings; stays -1 until the first apply.
        /// </summary>
        public static int OldPresetIndex = -1;
        /// <summary>
        /// Becomes true the first time ToApplySettings applies both resolutions, so the AppRes
        /// value is applied only once.
        /// </summary>
        public static bool isSetResolution = false;
        /// <summary>
        /// While true, ToApplySettings skips every resolution change and applies only the other
        /// settings.
        /// </summary>
        public static bool IgnoreApplySettings = true;

        //Properties
        public static int DeviceRank
        {
            get { return deviceRank; }
        }

        public static bool IsInBattleScene
        {
            get { return isInBattleScene; }
        }

        //Methods
        public static bool CanRunGame()
        {
			// Returns true when the device filter parameter is 0, on a simulator, or when the rank
			// is -1 or higher. Only ranks below -1 reach the whitelist file, where any line
			// contained in the lower-case chip string allows the game. A null or empty whitelist
			// text yields false.
			if (AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntData("OpenDeviceFilter") == 0)
				return true;
			if (SDKInterface.Instance.IsMobileSimulator)
				return true;
            if (deviceRank >= -1)
                return true;
            StringBuilder sb = new StringBuilder(Application.streamingAssetsPath).AppendFormat("/GameRes_HK/devicewhitelist.xml");
			string strWhitelist = AssetManager.LoadTextFromFile(sb.ToString());
			if (!string.IsNullOrEmpty(strWhitelist))
            {
				// Blank lines are dropped and the rest are compared as written, so entries must be
				// lower case to match the lower-cased chip string.
				string[] includes = strWhitelist.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string lowerCaseChipInfo = SystemInfo.GetAndroidChipInfo().ToLower();
                for (int i = 0; i < includes.Length; i++)
                {
                    if (lowerCaseChipInfo.Contains(includes[i]))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Derives the PC rank from a performance index, cached in PlayerPrefs after the first
        /// positive reading so later runs skip the query. An index of 200 or more gives rank 2, and
        /// at least 100 but below 200 gives rank 1 (150 gives 1). Any lower positive value gives 0,
        /// and a non-positive index leaves deviceRank unchanged.
        /// </summary>
        public static void WindowsPerformance()
        {
            float t0 = PlayerPrefs.GetFloat("WindowsPerformanceIndex", -1);
			if (t0 <= 0)
				t0 = Application.WindowsPerformanceIndex();
			Debug.Log("WindowsPerformance==>" + t0, true);
			if (t0 > 0)
            {
				PlayerPrefs.SetFloat("WindowsPerformanceIndex", t0);
				if (t0 >= 200)
                {
                    deviceRank = 2;
                }
				else if (t0 >= 100)
                {
                    deviceRank = 1;
                }
				else {
                    deviceRank = 0;
                }
            }
        }

        /// <summary>
        /// Reads rendersettings.xml from streaming assets. The text must parse, and the file must
        /// hold a DeviceProfile named Default with at least three CustomSettings children, because
        /// both are indexed without checks.
        /// </summary>
        public static void InitSettings()
        {
            string deviceName = SystemInfo.DeviceName.ToLower();
            string cpuBrand = SystemInfo.GetCPUBrand().ToLower();
            string cpuInfoStr = SystemInfo.GetAndroidChipInfo().ToLower();
            string gpuBrand = SystemInfo.GetPrimaryGPUBrand().ToLower();

            int cpuMaxFreq = SystemInfo.GetCPUMaxFreq();
            int CPUMinFreq = SystemInfo.GetCPUMinFreq();

            // On iOS the chip string is replaced by the CPU brand, so the ChipRank and profile
            // lookups below use the brand.
            if (Application.platform == "iOS") cpuInfoStr = cpuBrand;

            Debug.Log(string.Format("Get Device infos :\nDevice Name : {0}\nCPU Brand : {1}\n CPU Info : {2}\nGPU Renderer : {3}\nCPU Freq: {4} - {5}",
                deviceName, cpuBrand, cpuInfoStr, gpuBrand, CPUMinFreq, cpuMaxFreq), true);
            Debug.Log("Is ES3x renderer " + SystemInfo.useES3x);
            StringBuilder path = new StringBuilder(Application.streamingAssetsPath).AppendFormat("/GameRes_HK/rendersettings.xml");
			string configStr = AssetManager.LoadTextFromFile(path.ToString());
            XElement root = XElement.Parse(configStr);

            // On PC outside the editor the performance index decides. Elsewhere the first
            // DeviceRank Name that begins the device name wins, then the first ChipRank Name
            // contained in the chip string, then the first GPURank Name that begins the GPU brand.
            // With no match the rank stays 1; a missing Level gives 0.
            deviceRank = 1;

			if (Application.platformID == EPlatformID.PC && !Application.cachedIsEditor)
            {
				// Renaming the device makes the profile lookup below try a profile named Window
				// first.
				deviceName = "Window";
				WindowsPerformance ();
			}
			else {
				bool match = false;

                List<XElement> e = root.ElementsList("DeviceRank");

                for (int i = 0; i < e.Count; i++)
                {
                    if (deviceName.StartsWith(e[i].GetAttributeStr("Name")))
                    {
                        deviceRank = e[i].GetAttributeInt("Level", 0);
                        match = true;
                        break;
                    }
                }

				if (!match)
                {
                    e = root.ElementsList("ChipRank");
                    for (int i = 0; i < e.Count; i++)
                    {
                        if (cpuInfoStr.Contains(e[i].GetAttributeStr("Name")))
                        {
                            deviceRank = e[i].GetAttributeInt("Level", 0);
                            Debug.Log("Match device chip " + cpuInfoStr + " | " + e[i] + " | " + deviceRank);
                            match = true;
                            break;
                        }
                    }
                }

				if (!match)
                {
					e = root.ElementsList("GPURank");
					for (int i = 0; i < e.Count; i++)
                    {
                        if (gpuBrand.StartsWith(e[i].GetAttributeStr("Name")))
                        {
                            deviceRank = e[i].GetAttributeInt("Level", 0);
                            match = true;
                            break;
                        }
                    }
                }
            }

            // Ranks of 10 or more encode a tier plus low textures: 20 becomes 2 with ToLowTexture
            // set, and integer division turns 15 into 1. Ranks below 1 also set ToLowTexture.
            ToLowTexture = deviceRank >= 10 || deviceRank < 1;
            if(deviceRank >= 10) deviceRank /= 10;

			Debug.Log("deviceRank===>" + deviceRank);

            List<XElement> profiles = root.ElementsList("DeviceProfile");
            // A later profile with the same Name replaces an earlier one.
            Dictionary<string, XElement> devProfileDict = new Dictionary<string, XElement>();
            for (int i = 0; i < profiles.Count; i++)
            {
                devProfileDict[profiles[i].GetAttributeStr("Name")] = profiles[i];
            }

            // The Default profile supplies the base PoolSize (400 if absent) and MipBias (0 if
            // absent). Its first three CustomSettings are applied in document order to presets 0,
            // 1 and 2 on top of DefaultSettings, and a Var without Val stores -1.
            XElement profile = devProfileDict["Default"];
            int PoolSize = profile.GetAttributeInt("PoolSize", 400);
            int MipBias = profile.GetAttributeInt("MipBias", 0);
            List<XElement> CustomSettings = profile.ElementsList("CustomSettings");

            Dictionary<string, float>[] tempPresetSettings = new Dictionary<string, float>[3]
            {
                new Dictionary<string, float>(DefaultSettings),
                new Dictionary<string, float>(DefaultSettings),
                new Dictionary<string, float>(DefaultSettings)
            };

            for (int i = 0; i < 3; i++ )
            {
                List<XElement> seting = CustomSettings[i].ElementsList("Var");
                for (int j = 0; j < seting.Count; j++ )
                {
                    tempPresetSettings[i][seting[j].GetAttributeStr("Name")] = seting[j].GetAttributeFloat("Val", -1);
                }
            }

			profile = null;

            // The lookup falls through from the exact device name, to the exact chip string, to
            // the platform name plus Low, Middle or High by rank; a rank above 2 tries the bare
            // platform name. When nothing matches, profile stays null and only the Default values
            // apply.
            if (!devProfileDict.TryGetValue(deviceName, out profile))
            {
                if (!devProfileDict.TryGetValue(cpuInfoStr, out profile))
                {
                    string platProfile = Application.platform;
					if (deviceRank < 1) {
                        platProfile += "Low";
					} else if(deviceRank == 1){
                        platProfile += "Middle";
					}else if(deviceRank == 2){
                        platProfile += "High";
					}
                    devProfileDict.TryGetValue(platProfile, out profile);
                }
            }
                
			if (profile != null)
            {
				PoolSize = profile.GetAttributeInt("PoolSize", PoolSize);
				MipBias = profile.GetAttributeInt("MipBias", MipBias);
				CustomSettings = profile.ElementsList("CustomSettings");
				// Here each CustomSettings picks its preset by its Level attribute, which must be
				// 0, 1 or 2 to index tempPresetSettings. Matching Vars replace the Default
				// profile's values, and PoolSize and MipBias fall back to the Default values when
				// absent.
				for (int i = 0; i < CustomSettings.Count; i++)
                {
					int lvl = CustomSettings[i].GetAttributeInt("Level", -1);
					List<XElement> seting = CustomSettings[i].ElementsList("Var");
					for (int j = 0; j < seting.Count; j++) {
						tempPresetSettings[lvl][seting[j].GetAttributeStr("Name")] = seting[j].GetAttributeFloat("Val", -1);
					}
                }
            }

			// The console variable tiers stack downward: rank -1 or lower also gets the rank 0
			// block below. Rank 1 gets sg values of 1 with low textures, and otherwise values of 1
			// and 2 that leave shadow quality alone. Rank 2 gets none of these.
			if (deviceRank <= -1)
			{
				Application.SetConsoleVariable("foliage.MinLOD", 1);
				Application.SetConsoleVariable("ShowFlag.PostProcessing", 0);
			}

			if (deviceRank <= 0)
			{
				Application.SetConsoleVariable("r.IsShowImageEffect", 0);
				Application.SetConsoleVariable("r.UIParticleEffectVisiable", 0);
				Application.SetConsoleVariable("r.PostProcessing.DisableMaterials", 1);
				Application.SetConsoleVariable("r.BloomQuality", 0);
				Application.SetConsoleVariable("r.TonemapperQuality", 1);
				Application.SetConsoleVariable("r.DepthOfFieldQuality", 0);
				Application.SetConsoleVariable("r.TMGame.MirrorQuality", 0);
				Application.SetConsoleVariable("sg.PostProcessQuality", 0);
				Application.SetConsoleVariable("sg.EffectsQuality", 0);
				Application.SetConsoleVariable("sg.TextureQuality", 0);
				Application.SetConsoleVariable("sg.ShadingQuality", 0);
				Application.SetConsoleVariable("sg.ShadowQuality", 0);
			}
			else if(deviceRank == 1)
			{
                if (ToLowTexture)
                {
                    Application.SetConsoleVariable("sg.PostProcessQuality", 1);
                    Application.SetConsoleVariable("sg.EffectsQuality", 1);
                    Application.SetConsoleVariable("sg.TextureQuality", 1);
                    Application.SetConsoleVariable("sg.ShadingQuality", 1);
                    Application.SetConsoleVariable("sg.ShadowQuality", 1);
                }
                else
                {
                    Application.SetConsoleVariable("sg.PostProcessQuality", 1);
                    Application.SetConsoleVariable("sg.EffectsQuality", 1);
                    Application.SetConsoleVariable("sg.TextureQuality", 2);
                    Application.SetConsoleVariable("sg.ShadingQuality", 2);
                }
			}

            // GPU particles are turned off for every rank up to 1.
            if (deviceRank <= 1)
            {
                Application.SetConsoleVariable("FX.AllowGPUParticles", 0);
            }
            if(ToLowTexture)
            { 
                Application.SetDeviceProfile("Mobile_Low");
            }

            Application.SetConsoleVariable("r.Streaming.MaxTempMemoryAllowed", 20);
			Application.SetConsoleVariable("r.UniformBufferPooling", 1);
            Application.SetConsoleVariable("r.RenderTargetPoolMin", 5);

            // A PoolSize of 0 limits the streaming pool to VRAM, with 400 as the pool size value.
            if (PoolSize == 0)
            {
                Application.SetConsoleVariable("r.Streaming.LimitPoolSizeToVRAM", 1);
                Application.SetConsoleVariable("r.Streaming.PoolSize", 400);
            }
            else
            {
                Application.SetConsoleVariable("r.Streaming.PoolSize", PoolSize);
            }

            // Only a positive MipBias disables per-texture bias and sets a global mip bias; 0 or a
            // negative value leaves both untouched.
            if (MipBias > 0)
            {
                Application.SetConsoleVariable("r.Streaming.UsePerTextureBias", 0);
                Application.SetConsoleVariable("r.Streaming.MipBias", MipBias);
            }

            // Presets 0 to 2 are used as built. Preset 3 starts as a separate copy of the best
            // preset, so the custom edits below leave preset 2 unchanged.
            PresetSettings[0] = tempPresetSettings[0];
            PresetSettings[1] = tempPresetSettings[1];
            PresetSettings[2] = tempPresetSettings[2];
            PresetSettings[3] = new Dictionary<string, float>(tempPresetSettings[2]);

            PresetIndex = PlayerPrefs.GetInt("QualitySettingPreset", 1);
            if (PresetIndex > 3 || PresetIndex < 0) PresetIndex = 1;

            // Saved custom values override the copy; keys read with GetInt keep only the integer
            // part. SaveCustomSettings writes each key with the same Int or Float choice, and the
            // two must stay matched for values to round-trip.
            PresetSettings[3]["AppRes"] = PlayerPrefs.GetInt("QS_AppRes", (int)PresetSettings[3]["AppRes"]);
            PresetSettings[3]["GameRes"] = PlayerPrefs.GetInt("QS_GameRes", (int)PresetSettings[3]["GameRes"]);
            PresetSettings[3]["MaxFPS"] = PlayerPrefs.GetInt("QS_MaxFPS", (int)PresetSettings[3]["MaxFPS"]);
            PresetSettings[3]["ShadowMode"] = PlayerPrefs.GetInt("QS_ShadowMode", (int)PresetSettings[3]["ShadowMode"]);
            PresetSettings[3]["ShadowScale"] = PlayerPrefs.GetInt("QS_ShadowScale", (int)PresetSettings[3]["ShadowScale"]);
            PresetSettings[3]["SSDistortion"] = PlayerPrefs.GetInt("QS_SSDistortion", (int)PresetSettings[3]["SSDistortion"]);
            PresetSettings[3]["CullScale"] = PlayerPrefs.GetFloat("QS_CullScale", PresetSettings[3]["CullScale"]);
            PresetSettings[3]["Grass"] = PlayerPrefs.GetInt("QS_Grass", (int)PresetSettings[3]["Grass"]);
            PresetSettings[3]["DetailMode"] = PlayerPrefs.GetInt("QS_DetailMode", (int)PresetSettings[3]["DetailMode"]);
            PresetSettings[3]["MipBoost"] = PlayerPrefs.GetFloat("QS_MipBoost", PresetSettings[3]["MipBoost"]);

            // SetMaxVisiblePlayerCount scales the other custom visibility counts from the best
            // preset, so it must run after presets 0 to 2 are in place.
            int visPlayerCount = PlayerPrefs.GetInt("QS_VisPlayer", (int)PresetSettings[3]["VisPlayer"]);
            SetMaxVisiblePlayerCount(visPlayerCount);

			// Done after the prefs load so a saved custom Grass value cannot turn grass back on
			// for ranks below 0.
			if(deviceRank < 0)
			{
				PresetSettings[0]["Grass"] = 0;
				PresetSettings[1]["Grass"] = 0;
				PresetSettings[2]["Grass"] = 0;
				PresetSettings[3]["Grass"] = 0;
			}
            
            // Applies the chosen preset immediately; the log that follows covers only presets 0 to
            // 2.
            ApplySettings();

            StringBuilder debug = new StringBuilder("LowSetting : ");
            AppendSettingLog(debug, PresetSettings[0]);
            debug.Append("NormalSetting : ");
            AppendSettingLog(debug, PresetSettings[1]);
            debug.Append("BestSetting : ");
            AppendSettingLog(debug, PresetSettings[2]);

            Debug.Log(debug);
        }

        /// <summary>
        /// Reads each known key from the current preset and pushes it out; a key absent from the
        /// dictionary leaves the previous value in place. TexFrameToStreamNum and UIScale are not
        /// in DefaultSettings, so they act only when the XML supplies them.
        /// </summary>
        public static void ToApplySettings()
        {
            Dictionary<string, float> settings = PresetSettings[PresetIndex];

            float val;

            if (!IgnoreApplySettings)
            {
                // The first apply that finds AppRes sets both sizes and records AppRes. Every
                // later apply, or one without AppRes, changes only the game resolution and passes
                // 0 for the first argument.
                if (!isSetResolution && settings.TryGetValue("AppRes", out val))
                {
                    isSetResolution = true;
                    InitializedAppRes = (int)val;

                    if (settings.TryGetValue("GameRes", out val))
                    {
                        Application.SetResolution(InitializedAppRes, (int)val);
                    }
                }
                else
                {
                    if (settings.TryGetValue("GameRes", out val))
                    {
                        Application.SetResolution(0, (int)val);
                    }
                }
            }

            if (settings.TryGetValue("DetailMode", out val))
            {
                // Skeletal LOD bias moves opposite to detail mode: DetailMode 2 gives bias 0, and
                // DetailMode 0 gives bias 2.
                RVarDetailMode.SetValue(val, true);
                RVarSkeletalLODBias.SetValue(2 - val);
            }

            if (settings.TryGetValue("MaxFPS", out val))
            {
                RVarMaxFPS.SetValue(val);
            }

            if (settings.TryGetValue("ShadowMode", out val))
            {
                RVarShadowMode.SetValue(val);
            }

            if (settings.TryGetValue("ShadowScale", out val))
            {
                RVarShadowDistanceScale.SetValue(val);
            }

            if (settings.TryGetValue("SSDistortion", out val))
            {
				// Distortion stays enabled (0) only when the setting is positive and the platform
				// is not Android; the Android block further down also forces it to 1.
				RVarDistortion.SetValue(val > 0 && Application.platform != "Android" ? 0 : 1);
            }

            if(settings.TryGetValue("CullScale", out val))
            {
                RVarCullingDistanceScale.SetValue(val);
            }

            if (settings.TryGetValue("Grass", out val))
            {
                Application.SetFoliageVisibility(null, val > 0);
            }

            if (settings.TryGetValue("MipBoost", out val))
            {
                RVarMipBoost.SetValue(val);

				// Anisotropy requires a MipBoost above 0.99, rank 2 and the custom preset, which
				// is the only index of 3 or more.
				Application.SetAnisotropyEnabled(val > 0.99f && deviceRank == 2 && PresetIndex >= 3);
            }

            if (settings.TryGetValue("VisPlayer", out val))
            {
                MaxVisiblePlayer = (int)val;
            }

            if (settings.TryGetValue("VisSkill", out val))
            {
                MaxSkillCount = (int)val;
            }

            if (settings.TryGetValue("VisMonster", out val))
            {
                MaxVisibleMonster = (int)val;
            }

            if (settings.TryGetValue("VisEffect", out val))
            {
                MaxEffectCount = (int)val;
            }

            if (settings.TryGetValue("VisShadow", out val))
            {
                MaxVisibleShadow = (int)val;
            }

			if (settings.TryGetValue("AnimSlow", out val))
			{
				RVarAnimSlow.SetValue((int)val);
			}

			if (settings.TryGetValue("GoodsMoveEffect", out val))
			{
				MaxVisibleGoodsMoveEffect = (int)val;
			}

			if (settings.TryGetValue("TexFrameToStreamNum", out val))
			{
				// A positive count caps the textures streamed per frame and turns on amortized
				// copying; zero or a negative value sets both back to 0.
				if (val > 0)
				{
					RVarMaxNumTexturesToStreamPerFrame.SetValue((int)val);
					RVarAmortizeCPUToGPUCopy.SetValue(1);
				}
				else
				{
					RVarMaxNumTexturesToStreamPerFrame.SetValue(0);
					RVarAmortizeCPUToGPUCopy.SetValue(0);
				}
			}

			// Android always overrides the scene color formats and distortion, whatever the preset
			// holds.
			if (Application.platform == "Android") {
				RVarSceneColorFormat.SetValue (1);
				RVarCapture2DSceneColorFormat.SetValue (1);
				RVarDistortion.SetValue(1);
			}

            if (settings.TryGetValue("UIScale", out val))
            {
                UIScale = val;
                Application.Internal_SetUIScale(val);
            }

            // Flags the scene to recompute effect visibility under the new limits, then records
            // which preset was applied.
            GameScene.NeedUpdateEffectVisibilities = true;
            OldPresetIndex = PresetIndex;
        }

        /// <summary>
        /// HD mode is switched on by a file named HDQuality in the persistent data folder, not by a
        /// preset value.
        /// </summary>
        static bool isHDQuality()
        {
            return System.IO.File.Exists(Application.persistentDataPath + "/HDQuality");
        }

        public static void ApplySettings()
        {
            // In HD mode the best preset is selected and persisted, and 1080 is written into the
            // custom preset's AppRes and GameRes. After the normal apply, the sg values, frame cap
            // and resolution are forced higher. These lines must follow ToApplySettings, which
            // would otherwise overwrite MaxFPS.
            if (isHDQuality())
            {
                SetPresetIndex(2);

                SetCustomSetting("AppRes", 1080);
                SetCustomSetting("GameRes", 1080);
                ToApplySettings();

                Application.SetConsoleVariable("sg.PostProcessQuality", 3);
                Application.SetConsoleVariable("sg.EffectsQuality", 3);
                Application.SetConsoleVariable("sg.TextureQuality", 3);
                Application.SetConsoleVariable("sg.ShadingQuality", 3);
                Application.SetConsoleVariable("sg.ShadowQuality", 3);
                Application.SetConsoleVariable("sg.FoliageQuality", 3);
                Application.SetConsoleVariable("sg.ViewDistanceQuality", 3);

                RVarMaxFPS.SetValue(60);

                Application.SetResolution(1080, 1080);
            }
            else ToApplySettings();
        }

        /// <summary>
        /// Stores only the custom preset, and only the keys InitSettings reads back. VisSkill,
        /// VisMonster, VisEffect, VisShadow and GoodsMoveEffect are rebuilt from VisPlayer on load.
        /// </summary>
        public static void SaveCustomSettings()
        {
            PlayerPrefs.SetInt("QS_AppRes", (int)PresetSettings[3]["AppRes"]);
            PlayerPrefs.SetInt("QS_GameRes", (int)PresetSettings[3]["GameRes"]);
            PlayerPrefs.SetInt("QS_MaxFPS", (int)PresetSettings[3]["MaxFPS"]);
            PlayerPrefs.SetInt("QS_ShadowMode", (int)PresetSettings[3]["ShadowMode"]);
            PlayerPrefs.SetInt("QS_ShadowScale", (int)PresetSettings[3]["ShadowScale"]);
            PlayerPrefs.SetInt("QS_SSDistortion", (int)PresetSettings[3]["SSDistortion"]);
            PlayerPrefs.SetFloat("QS_CullScale", PresetSettings[3]["CullScale"]);
            PlayerPrefs.SetInt("QS_Grass", (int)PresetSettings[3]["Grass"]);
            PlayerPrefs.SetInt("QS_DetailMode", (int)PresetSettings[3]["DetailMode"]);
            PlayerPrefs.SetFloat("QS_MipBoost", PresetSettings[3]["MipBoost"]);
            PlayerPrefs.SetInt("QS_VisPlayer", (int)PresetSettings[3]["VisPlayer"]);
        }

        /// <summary>
        /// Scales the custom visibility counts by newCount over the best preset's VisPlayer. With
        /// default best values (VisPlayer 20, VisSkill 5, VisMonster 30, VisEffect 10, VisShadow 8,
        /// GoodsMoveEffect 15) and newCount 10, ratio is 0.5. That gives VisSkill 2, VisMonster 15
        /// (never below 8), VisEffect 5, VisShadow 4 and GoodsMoveEffect Lerp(5, 15, 0.5) = 10.
        /// Only the dictionary changes; an apply is needed to use it.
        /// </summary>
        public static void SetMaxVisiblePlayerCount(int newCount)
        {
            float bestVisPlayer = PresetSettings[2]["VisPlayer"];
            float bestVisSkill = PresetSettings[2]["VisSkill"];
            float bestVisMonster = PresetSettings[2]["VisMonster"];
            float bestVisEffect = PresetSettings[2]["VisEffect"];
            float bestVisShadow = PresetSettings[2]["VisShadow"];
            float bestVisGMEffect = PresetSettings[2]["GoodsMoveEffect"];

            float ratio = newCount / bestVisPlayer;

            PresetSettings[3]["VisPlayer"] = newCount;
            PresetSettings[3]["VisSkill"] = (int)(ratio * bestVisSkill);
            PresetSettings[3]["VisMonster"] = Mathf.Max(8, (int)(ratio * bestVisMonster));
            PresetSettings[3]["VisEffect"] = (int)(ratio * bestVisEffect);
            PresetSettings[3]["VisShadow"] = (int)(ratio * bestVisShadow);
            PresetSettings[3]["GoodsMoveEffect"] = (int)Mathf.Lerp(5, bestVisGMEffect, ratio);
        }

        /// <summary>
        /// Persists the index immediately but applies nothing. No range check is made here, so
        /// callers must pass 0 to 3.
        /// </summary>
        public static void SetPresetIndex(int newIndex)
        {
            PresetIndex = newIndex;
            PlayerPrefs.SetInt("QualitySettingPreset", PresetIndex);
        }

        /// <summary>
        /// Always edits the custom preset, even when another preset is selected; an unknown name is
        /// added as a new key.
        /// </summary>
        public static void SetCustomSetting(string name, float value)
        {
            PresetSettings[3][name] = value;
        }

        /// <summary>
        /// Returns 0 when the current preset lacks the key.
        /// </summary>
        public static float GetCurrentSetting(string name)
        {
            float value = 0;
            PresetSettings[PresetIndex].TryGetValue(name, out value);
            return value;
        }

        /// <summary>
        /// An index outside 0 to 3 reads the custom preset, and a missing key gives 0.
        /// </summary>
        public static float GetPresetSetting(int presetIndex, string name)
        {
            if (presetIndex < 0 || presetIndex > 3)
                presetIndex = 3;

            float value = 0;
                PresetSettings[presetIndex].TryGetValue(name, out value);
                return value;
        }

        public static int GetPresetIndex()
        {
            return PresetIndex;
        }

        /// <summary>
        /// Writes each entry on its own indented line, with the value formatted to two decimal
        /// places.
        /// </summary>
        private static void AppendSettingLog(StringBuilder sb, Dictionary<string, float> settings)
        {
            var enumerator = settings.GetEnumerator();
            while (enumerator.MoveNext())
            {
                sb.Append("    ")
                    .Append(enumerator.Current.Key)
                    .Append(" : ")
                    .Append(enumerator.Current.Value.ToString("N2"))
                    .AppendLine();
            }
        }

		/// <summary>
		/// Parses debug commands of the form keyword, one separator character, then a number; for
		/// example "visplayer 5" sets MaxVisiblePlayer to 5. Text that does not parse leaves the
		/// value unchanged. For shownpc, NPC sprites are shown unless the character after the
		/// separator is '0'. The result is true for every command.
		/// </summary>
		private static bool HandleConsoleCommands(string cmd)
		{
			Debug.Log("Handle Console Commands " + cmd);
			int prm = 0;
			if (cmd.StartsWith("visplayer"))
			{
				// Substring(10) skips the nine-letter keyword plus one separator; a command of
				// exactly ten characters parses an empty string, which fails.
				if (cmd.Length >= 10 && int.TryParse(cmd.Substring(10), out prm))
					MaxVisiblePlayer = prm;
			}
            else if (cmd.StartsWith("vismonster"))
            {
                if (cmd.Length >= 11 && int.TryParse(cmd.Substring(11), out prm))
                    MaxVisibleMonster = prm;
            }
            else if (cmd.StartsWith("visskill"))
            {
                if (cmd.Length >= 9 && int.TryParse(cmd.Substring(9), out prm))
                    MaxSkillCount = prm;
            }
			else if(cmd.StartsWith("shownpc"))
			{
				GameInstance.Game.GameScene.IsNPCSpriteVisible = cmd.Length >= 9 && cmd[8] != '0';
			}
			return true;
		}

        /// <summary>
        /// Entering (isLow true) writes reduced values straight to the console variables behind
        /// several render variables. It caps MaxVisiblePlayer at half the best preset's VisPlayer
        /// (20 gives 10, and a lower current value is kept) and drops detail mode by one if it is
        /// above 0. Leaving calls ResetValue on those render variables, sets the two particle
        /// biases back to 0, and re-reads the player and monster limits from the current preset.
        /// </summary>
        public static void ToBattleScene(bool isLow)
        {
            if (isLow == IsInBattleScene)
                return;

			isInBattleScene = isLow;
			if (isLow)
            {
				Application.SetConsoleVariable("r.Streaming.Boost", 0.25f);
				Application.SetConsoleVariable("r.DisableDistortion", 1);
                int visPlayer = (int)GetPresetSetting(2, "VisPlayer") / 2;
                if (MaxVisiblePlayer > visPlayer)
                    MaxVisiblePlayer = visPlayer;
				Application.SetConsoleVariable("r.AnimSlow", 1);
				Application.SetConsoleVariable("r.tm.ShadowMode", 1);
                Application.SetConsoleVariable("r.ParticleLODBias", 1);
                Application.SetConsoleVariable("r.ParticleDetailModeBias", 1);
                int detailMode = (int)RVarDetailMode.Value;
                if (detailMode > 0)
                    Application.SetConsoleVariable("r.DetailMode", detailMode - 1);

                if (GameInstance.Game.GameScene.Leader != null)
                    GameInstance.Game.GameScene.Leader.SetDecalShadowVisiblility(true);

                // On the Demon map mode the monster limit is set to 30 regardless of preset.
                if (GameInstance.Game.GameScene.MapModeReadOnly == MapGameMode.Demon)
                    MaxVisibleMonster = 30;
            }
			else
            {
				RVarMipBoost.ResetValue();
				RVarDistortion.ResetValue();
				MaxVisiblePlayer = (int)GetCurrentSetting("VisPlayer");
                Application.SetConsoleVariable("r.ParticleLODBias", 0);
                Application.SetConsoleVariable("r.ParticleDetailModeBias", 0);
				RVarAnimSlow.ResetValue();
                RVarShadowMode.ResetValue();
                RVarDetailMode.ResetValue();
                MaxVisibleMonster = (int)GetCurrentSetting("VisMonster");
            }
        }
	}
}
