/*
 * Drives a mesh's material through native engine calls, chiefly by switching between
 * material-instance assets whose names encode shader keywords. On first use the current material
 * path is parsed into a directory, a base name and a per-keyword on/off array. EnableKeyword,
 * DisableKeyword and SetKeywords edit that array, rebuild an asset path from it and ask the engine
 * to change to that material. An override material holds those switches back until it is cleared,
 * and then the keyword-built path is applied again. The other methods pass property, per-index
 * material, collision, shadow and bounds settings straight to native code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace ZalbeRia
{
    public class MeshComponent : SceneComponent
    {
        /// <summary>
        /// Keyed by the second underscore-separated token of the material name; for
        /// "MI_Character_SSS" the key is "Character". Each list's order is the order in which
        /// suffixes are written into rebuilt names. The config's keywordOffset is subtracted from
        /// an EMaterialKeyword value to index the list. A material whose base token is not a key
        /// here gets no keyword support.
        /// </summary>
        static readonly Dictionary<string, MaterialKeywordConfig> MaterialKeyworkConfigs = new Dictionary<string, MaterialKeywordConfig>
        {
            //支持的材质类型，可能支持多种Keyword组合
            {"Character", new MaterialKeywordConfig(new string[] { "SSS", "LG0", "LG1", "SkillRim", "Dissolve" }, 0) },
            {"Monster", new MaterialKeywordConfig(new string[] { "Glow", "SR", "DR", "FE", "SkillRim", "Dissolve", "Stone", "LG1"},10) },
        };

        /// <summary>
        /// Set before parsing, even when parsing fails, so a mesh without a keyword material is
        /// parsed only once. ResetKeywordStates clears it to force a fresh parse.
        /// </summary>
        private bool mInitialized = false;
        /// <summary>
        /// While true, keyword edits only update mKeywordStats, and the override material stays on
        /// the mesh until SetOverrideMaterial clears it.
        /// </summary>
        private bool mUseOverrideMaterial = false;
        private string mPath = null;
        private string mBaseName = null;
        /// <summary>
        /// The path read at parse time. It is returned as-is whenever no keyword config matched.
        /// </summary>
        private string mOriginMaterialFullPath = null;
        private MaterialKeywordConfig mKeywordConfig = null;
        /// <summary>
        /// Runs parallel to mKeywordConfig.keywords. It is null whenever mKeywordConfig is null,
        /// and every reader checks the config first.
        /// </summary>
        private bool[] mKeywordStats = null;

        #region Materials

        #region Internal Calls
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialPropertyTexture(IntPtr self, string property, string path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialScalarProperty(IntPtr self, string property, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float InternalGetMaterialScalarProperty(IntPtr self, string property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialVectorProperty(IntPtr self, string property, ref Vector3 value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialColorProperty(IntPtr self, string property, ref Color value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Color InternalGetMaterialPropertyColor(IntPtr self, string property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalChangeMaterial(IntPtr self, string materialPath, bool bNeedCopyAgain = false );

        //重构新的材质修改方式
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalChangeMaterialNew(IntPtr self, string materialPath, bool bNeedCopyAgain = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_ChangeMaterialByIndex(IntPtr self, int index, string materialPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetMaterialByIndex(IntPtr self, int index, string materialPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_EmptyOverrideMaterials(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern string InternalGetMaterialPath(IntPtr self);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern string InternalSetCollisionType(IntPtr self, int collisionEnum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetReceivesDecals(IntPtr self, bool IsRe);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetCastShadow(IntPtr self, bool castShadow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void Internal_SetBoundsScale(IntPtr self, float scale);

        ///新材质接口
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern float InternalGetMaterialPropertyScalarByIndex(IntPtr self, int index, string property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern Color InternalGetMaterialPropertyColorByIndex(IntPtr self, int index, string property);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialPropertyColorByIndex(IntPtr self, int index, string property, ref Color value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern void InternalSetMaterialPropertyScalarByIndex(IntPtr self, int index, string property, float value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern string InternalGetMaterialPathByIndex(IntPtr self, int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        private static extern int InternalGetMaterialBlendModeByIndex(IntPtr self, int index);
        /// <summary>
        /// A global switch shared by all components. It chooses between InternalChangeMaterialNew
        /// and InternalChangeMaterial for every keyword-driven or override material change.
        /// </summary>
        public static bool IsUseNewChangeMaterial = true;
        #endregion

        /// <summary>
        /// Does nothing when the material has no keyword config, the keyword is outside this
        /// config's range, or the keyword is already on. Otherwise it sets the flag and, unless an
        /// override is active, switches the mesh to the rebuilt material path.
        /// </summary>
        public void EnableKeyword(EMaterialKeyword keyword)
        {
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return;
            // Example: with keywordOffset 10, a keyword whose numeric value is 12 gives index 2,
            // the third name in the list. A value below the offset gives a negative index and is
            // ignored.
            int index = (int)keyword - mKeywordConfig.keywordOffset;
            if (index < 0 || index >= mKeywordConfig.keywords.Length)
                return;
            if (!mKeywordStats[index])
            {
                mKeywordStats[index] = true;
                // Under an override the flag still changes, so the keyword takes effect once the
                // override is cleared.
                if (!mUseOverrideMaterial)
                {
                    if (IsUseNewChangeMaterial)
                    {
                        InternalChangeMaterialNew(m_CachedPtr, FormatMaterialPath(), false);
                    }
                    else
                    {
                        InternalChangeMaterial(m_CachedPtr, FormatMaterialPath(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of EnableKeyword: only a flag that is currently set gets cleared and causes a
        /// material change.
        /// </summary>
        public void DisableKeyword(EMaterialKeyword keyword)
        {
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return;
            int index = (int)keyword - mKeywordConfig.keywordOffset;
            if (index < 0 || index >= mKeywordConfig.keywords.Length)
                return;
            if (mKeywordStats[index])
            {
                mKeywordStats[index] = false;
                if (!mUseOverrideMaterial)
                {
                    if (IsUseNewChangeMaterial)
                    {
                        InternalChangeMaterialNew(m_CachedPtr, FormatMaterialPath(), false);
                    }
                    else
                    {
                        InternalChangeMaterial(m_CachedPtr, FormatMaterialPath(), false);
                    }

                }
            }
        }

        /// <summary>
        /// Applies both changes to the flags first, then issues at most one material change, so no
        /// in-between material is loaded. Out-of-range keywords are skipped. If the same keyword is
        /// passed twice, the second value wins.
        /// </summary>
        public void SetKeywords(EMaterialKeyword keyword1, bool enabled1, EMaterialKeyword keyword2, bool enabled2)
        {
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return;
            bool changed = false;
            int index = (int)keyword1 - mKeywordConfig.keywordOffset;
            if (index >= 0 && index < mKeywordConfig.keywords.Length)
            {
                if (mKeywordStats[index] != enabled1)
                {
                    changed = true;
                    mKeywordStats[index] = enabled1;
                }
            }

            index = (int)keyword2 - mKeywordConfig.keywordOffset;
            if (index >= 0 && index < mKeywordConfig.keywords.Length)
            {
                if (mKeywordStats[index] != enabled2)
                {
                    changed = true;
                    mKeywordStats[index] = enabled2;
                }
            }

            if (changed)
            {
                if (!mUseOverrideMaterial)
                {
                    if (IsUseNewChangeMaterial)
                    {
                        InternalChangeMaterialNew(m_CachedPtr, FormatMaterialPath(), false);
                    }
                    else
                    {
                        InternalChangeMaterial(m_CachedPtr, FormatMaterialPath(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Three-keyword form of the batch above, with the same single material change and the same
        /// skipping rules.
        /// </summary>
        public void SetKeywords(EMaterialKeyword keyword1, bool enabled1, EMaterialKeyword keyword2, bool enabled2, EMaterialKeyword keyword3, bool enabled3)
        {
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return;
            bool changed = false;
            int index = (int)keyword1 - mKeywordConfig.keywordOffset;
            if (index >= 0 && index < mKeywordConfig.keywords.Length)
            {
                if (mKeywordStats[index] != enabled1)
                {
                    changed = true;
                    mKeywordStats[index] = enabled1;
                }
            }

            index = (int)keyword2 - mKeywordConfig.keywordOffset;
            if (index >= 0 && index < mKeywordConfig.keywords.Length)
            {
                if (mKeywordStats[index] != enabled2)
                {
                    changed = true;
                    mKeywordStats[index] = enabled2;
                }
            }

            index = (int)keyword3 - mKeywordConfig.keywordOffset;
            if (index >= 0 && index < mKeywordConfig.keywords.Length)
            {
                if (mKeywordStats[index] != enabled3)
                {
                    changed = true;
                    mKeywordStats[index] = enabled3;
                }
            }

            if (changed)
            {
                if (!mUseOverrideMaterial)
                {
                    if (IsUseNewChangeMaterial)
                    {
                        InternalChangeMaterialNew(m_CachedPtr, FormatMaterialPath(), false);
                    }
                    else
                    {
                        InternalChangeMaterial(m_CachedPtr, FormatMaterialPath(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Reports the parsed or last-set flag, not the engine's current material. Returns false
        /// for a material without keyword config or for an out-of-range keyword.
        /// </summary>
        public bool IsKeywordEnabled(EMaterialKeyword keyword)
        {
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return false;
            int index = (int)keyword - mKeywordConfig.keywordOffset;
            if (index < 0 || index >= mKeywordConfig.keywords.Length)
                return false;
            return mKeywordStats[index];
        }

        /// <summary>
        /// Return Material Full Path
        /// </summary>
        public string TrySetKeyword(EMaterialKeyword keyword, bool enabled)
        {
            // Builds the path the material would have with one keyword set to the given value,
            // without touching mKeywordStats or the mesh. Example: with mPath "/Meshes/", base
            // "Character" and flags at indices 0 and 2 on, turning index 2 off yields
            // "/Meshes/MI_Character_SSS.MI_Character_SSS".
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return mOriginMaterialFullPath;
            int index = (int)keyword - mKeywordConfig.keywordOffset;
            if (index < 0 || index >= mKeywordConfig.keywords.Length)
                return mOriginMaterialFullPath;

            StringBuilder mtlPartBuilder = new StringBuilder();
            mtlPartBuilder.Append("MI_").Append(mBaseName);

            for (int i = 0; i < mKeywordConfig.keywords.Length; ++i)
            {
                if (i == index)
                {
                    if (enabled)
                    {
                        mtlPartBuilder.Append('_').Append(mKeywordConfig.keywords[i]);
                    }
                }
                else if (mKeywordStats[i])
                {
                    mtlPartBuilder.Append('_').Append(mKeywordConfig.keywords[i]);
                }
            }

            // The name part is written twice, once as the asset name and once as the object name
            // after the dot. This matches the form the parser splits on the last '/' and the last
            // '.'.
            StringBuilder pathBuider = new StringBuilder(mPath).Append(mtlPartBuilder).Append('.').Append(mtlPartBuilder);
            return pathBuider.ToString();
        }

        /// <summary>
        /// Returns the config key, such as "Character", or null when the name matched no config.
        /// </summary>
        public string GetBaseMatName()
        {
            if (!mInitialized)
                InitializeKeywordMap();
            return mBaseName;
        }
        /// <summary>
        /// Forgets the parsed keyword state so the next keyword call reads the mesh's material path
        /// again. It also drops the override flag without changing the material.
        /// </summary>
        protected void ResetKeywordStates()
        {
            mInitialized = false;
            mPath = null;
            mBaseName = null;
            mKeywordConfig = null;
            mKeywordStats = null;
            mUseOverrideMaterial = false;
        }

        /// <summary>
        /// Example: "/Meshes/MI_Character_SSS_LG1.MI_Character_SSS_LG1" gives path "/Meshes/", name
        /// "MI_Character_SSS_LG1" and parts MI, Character, SSS, LG1. "Character" selects the
        /// config, and the flags for SSS and LG1 are set.
        /// </summary>
        private void InitializeKeywordMap()
        {
            mInitialized = true;
            string pathFull = InternalGetMaterialPath(m_CachedPtr);
            mOriginMaterialFullPath = pathFull;
            if (string.IsNullOrEmpty(pathFull))
                return;
            int lastSplitIndex = pathFull.LastIndexOf('/');
            int lastDotIndex = pathFull.LastIndexOf('.');
            // Keeps the trailing '/'. With no '/', LastIndexOf gives -1 and the path is empty.
            string path = pathFull.Substring(0, lastSplitIndex + 1);
            // Takes the text after the last '.'; with no '.' it is the whole string.
            string mtlName = pathFull.Substring(lastDotIndex + 1, pathFull.Length - lastDotIndex - 1);
            string[] parts = mtlName.Split('_');
            // A name with no '_' has no base-name token and stays without keyword support.
            if (parts.Length < 2)
                return;
            // On a miss, TryGetValue leaves mKeywordConfig null, and every keyword method treats
            // that as unsupported.
            if (!MaterialKeyworkConfigs.TryGetValue(parts[1], out mKeywordConfig))
                return;
            // Interned so meshes sharing a material share one string instance.
            mPath = string.Intern(path);
            mBaseName = string.Intern(parts[1]);
            mKeywordStats = new bool[mKeywordConfig.keywords.Length];
            for (int i = 0; i < mKeywordConfig.keywords.Length; ++i)
            {
                mKeywordStats[i] = false;
            }

            // Tokens after the base name are matched against the config. Unknown tokens are
            // dropped, so they do not appear in rebuilt paths.
            for (int i = 2; i < parts.Length; ++i)
            {
                for (int j = 0; j < mKeywordConfig.keywords.Length; ++j)
                {
                    if (mKeywordConfig.keywords[j] == parts[i])
                    {
                        mKeywordStats[j] = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the full asset path from the current flags, always listing suffixes in config
        /// order, so "MI_Character_LG1_SSS" comes back as "MI_Character_SSS_LG1". Returns the
        /// original path when no config matched.
        /// </summary>
        private string FormatMaterialPath()
        {
            if (!mInitialized)
                InitializeKeywordMap();
            if (mKeywordConfig == null)
                return mOriginMaterialFullPath;

            StringBuilder mtlPartBuilder = new StringBuilder();
            mtlPartBuilder.Append("MI_").Append(mBaseName);

            for (int i = 0; i < mKeywordConfig.keywords.Length; ++i)
            {
                if (mKeywordStats[i])
                    mtlPartBuilder.Append('_').Append(mKeywordConfig.keywords[i]);
            }

            StringBuilder pathBuider = new StringBuilder(mPath).Append(mtlPartBuilder).Append('.').Append(mtlPartBuilder);
            return pathBuider.ToString();
        }

        ///新材质接口
        public string GetParentMarterialNameByIndex(int index)
        {
            // Passes the slot index straight through. No keyword parsing and no range check happen
            // on this side.
            return InternalGetMaterialPathByIndex(m_CachedPtr, index);
        }

        public void SetMaterialFloat(string property, float value)
        {
            InternalSetMaterialScalarProperty(m_CachedPtr, property, value);
        }

        public float GetMaterialFloat(string property)
        {
            return InternalGetMaterialScalarProperty(m_CachedPtr, property);
        }

        public float GetMaterialFloatByIndex(int index, string property)
        {
            return InternalGetMaterialPropertyScalarByIndex(m_CachedPtr, index, property);
        }

        /// <summary>
        /// The Vector3 and Color setters pass their own parameter copy by ref to native code, so
        /// the caller's value is not altered here.
        /// </summary>
        public void SetMaterialVector(string property, Vector3 value)
        {
            InternalSetMaterialVectorProperty(m_CachedPtr, property, ref value);
        }

        public void SetMaterialColor(string property, Color value)
        {
            InternalSetMaterialColorProperty(m_CachedPtr, property, ref value);
        }

        public void SetMaterialColorByIndex(int index, string property, Color value)
        {
            InternalSetMaterialPropertyColorByIndex(m_CachedPtr, index, property, ref value);
        }

        public void SetMaterialScalarByIndex(int index, string property, float value)
        {
            InternalSetMaterialPropertyScalarByIndex(m_CachedPtr, index, property, value);
        }

        public Color GetMaterialColor(string property)
        {
            return InternalGetMaterialPropertyColor(m_CachedPtr, property);
        }

        public Color GetMaterialColorByIndex(int index, string property)
        {
            return InternalGetMaterialPropertyColorByIndex(m_CachedPtr, index, property);
        }

        /// <summary>
        /// A non-empty path while no override is active parses the keywords first, so they are read
        /// from the material already in place, then switches with bNeedCopyAgain true. A null or
        /// empty path while an override is active restores the keyword-built path. Any other
        /// combination changes nothing, including a new path while an override is already active.
        /// </summary>
        public void SetOverrideMaterial(string materialPath)
        {
            if (mUseOverrideMaterial && string.IsNullOrEmpty(materialPath))
            {
                mUseOverrideMaterial = false;
                if (IsUseNewChangeMaterial)
                {
                    InternalChangeMaterialNew(m_CachedPtr, FormatMaterialPath(), false);
                }
                else
                {
                    InternalChangeMaterial(m_CachedPtr, FormatMaterialPath(), false);
                }
            }
            else if (!mUseOverrideMaterial && !string.IsNullOrEmpty(materialPath))
            {
                if (!mInitialized)
                    InitializeKeywordMap();

                mUseOverrideMaterial = true;
                if (IsUseNewChangeMaterial)
                {
                    // Passes true for bNeedCopyAgain, unlike every keyword-driven change, which
                    // passes false.
                    InternalChangeMaterialNew(m_CachedPtr, materialPath, true);
                }
                else
                {
                    InternalChangeMaterial(m_CachedPtr, materialPath, true);
                }
            }
        }

        //新的Material需要指定index
        /// <summary>
        /// 重新指定某个Material，仅限制输入不带后缀名的材质路径
        /// </summary>
        public void ChangeMaterialByIndex(int index, string materialPath)
        {
            // A native call only; it does not touch the keyword flags or mUseOverrideMaterial.
            Internal_ChangeMaterialByIndex(m_CachedPtr, index, materialPath);
        }

        public void SetMaterialByIndex(int index, string materialPath)
        {
            Internal_SetMaterialByIndex(m_CachedPtr, index, materialPath);
        }

        public void EmptyOverrideMaterials()
        {
            Internal_EmptyOverrideMaterials(m_CachedPtr);
        }

        public void SetCollisionType(ECollisionType type)
        {
            // Sends the enum as its integer value and discards the string result of the native
            // call.
            InternalSetCollisionType(m_CachedPtr, (int)type);
        }

        public void SetReceivesDecals(bool ReceivesDecals)
        {
            InternalSetReceivesDecals(m_CachedPtr, ReceivesDecals);
        }

        public void SetCastShadow(bool CastShadow)
        {
            InternalSetCastShadow(m_CachedPtr, CastShadow);
        }

        public override void SetMaterialTexture(string property, string path)
        {
            InternalSetMaterialPropertyTexture(m_CachedPtr, property, path);
        }

        public void SetBoundsScale(float scale)
        {
            Internal_SetBoundsScale(m_CachedPtr, scale);
        }
        public int GetMaterialBlendModeByIndex(int index)
        {
            return InternalGetMaterialBlendModeByIndex(m_CachedPtr, index);
        }
        #endregion

        #region Render Control
        #endregion
    }
}
