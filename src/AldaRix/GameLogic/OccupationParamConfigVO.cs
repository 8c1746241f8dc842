/*
 * Loads one occupation's row of display and audio settings from an XML element and serves per-sex
 * lookups from the parsed arrays. CopyFrom must run before any getter, since every array the
 * getters read is filled there. Most lists come from '|'-separated attributes whose position is
 * the sex index. The getters fall back to index 0 when the index is out of range, and to a fixed
 * default when the array is empty. Equipment part names and part flags are two-level lists kept in
 * ListNakePartNames and ListNakePartIndex, indexed by equip slot and then by sex. The static
 * helpers fetch rows through the ConfigVO singleton.
 */
namespace AldaRix.GameLogic
{
    using System;
    using System.Collections.Generic;
    using Mellalia.Xml;

    public class OccupationParamConfigVO : TableVO
    {
        public int Param0;

        //骨骼绑定对应名字
        public string[] sequenceBindName;

        public int[] RoleDefaultHeight;

        public string[] GhostPathKey;
        public string TeleportSoundFX;

        //受击音效
        public string[] LeaderHurtSounds;

        //出现音效
        public string[] CreateShowSound;
        //死亡音效
        public string[] LeaderDeadSounds;

        public int[] ResetDetailOffsetY;

        //装备挂点名,为了切换装备
        public List<string[][]> ListNakePartNames;
        public List<bool[][]> ListNakePartIndex;

        public int PinchCameraControllerZ;
        //阴影id
        public int UIShadowIstance;
        //阴影超出部分比例
        public float UIShadowRatio;

        public string AnimationPath;

        //主界面进度条
        public string OccProgressImage;

        //第二页技能
        public string SecondPageSkillListKey;

        //怪物受击
        public string MonsterHitSounds;
        public string OtherRoleHitSounds;
        public string FogSiteDataName;

        //默认主武器名
        public string DefaultMainWeaponName;
        //默认副武器名
        public string[] DefaultFuWeaponNames;
        public string FlyparaEnd;
        public int[] EffectGroupID;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            this.Param0 = xml.GetAttributeInt("Param0", 0);
            // The "Param1" attribute is what fills sequenceBindName, not an attribute of that
            // name.
            this.sequenceBindName = xml.GetAttributeStringArray("Param1", '|');
            this.RoleDefaultHeight = xml.GetAttributeIntArray("RoleDefaultHeight", '|');
            this.GhostPathKey = xml.GetAttributeStringArray("GhostPathKey", '|');
            this.TeleportSoundFX = xml.GetAttributeStr("TeleportSoundFX");
            this.LeaderHurtSounds = xml.GetAttributeStringArray("LeaderHurtSounds", '|');
            this.CreateShowSound = xml.GetAttributeStringArray("CreateShowSound", '|');
            this.LeaderDeadSounds = xml.GetAttributeStringArray("LeaderDeadSounds", '|');
            this.ResetDetailOffsetY = xml.GetAttributeIntArray("ResetDetailOffsetY", '|');
            // -1 is the value used when these attributes give none, for the camera Z, the shadow
            // id and the shadow ratio.
            this.PinchCameraControllerZ = xml.GetAttributeInt("PinchCameraControllerZ", -1);
            this.UIShadowIstance = xml.GetAttributeInt("UIShadowIstance", -1);
            this.UIShadowRatio = xml.GetAttributeFloat("UIShadowRatio", -1f);
            this.AnimationPath = xml.GetAttributeStr("AnimationPath");
            this.OccProgressImage = xml.GetAttributeStr("OccProgressImage");
            this.SecondPageSkillListKey = xml.GetAttributeStr("SecondPageSkillListKey");
            this.MonsterHitSounds = xml.GetAttributeStr("MonsterHitSounds");
            this.OtherRoleHitSounds = xml.GetAttributeStr("OtherRoleHitSounds");
            this.FogSiteDataName = xml.GetAttributeStr("FogSiteDataName");
            this.DefaultMainWeaponName = xml.GetAttributeStr("DefaultMainWeaponName");
            // The attribute name is singular, but it is split on '|' into several names, one per
            // sex index.
            this.DefaultFuWeaponNames = xml.GetAttributeStringArray("DefaultFuWeaponName", '|');
            this.FlyparaEnd = xml.GetAttributeStr("FlyparaEnd");

            // Unlike the other arrays, this one is split on ',' rather than '|'.
            EffectGroupID = xml.GetAttributeIntArray("EffectGroupID", ',');

            // Builds one entry per attribute NakePartNames1..5, so equipIndex 0 maps to
            // NakePartNames1. "a,b|c,d" becomes rows ["a","b"] and ["c","d"], with row = sex and
            // column = part.
            ListNakePartNames = new List<string[][]>();
            string[] arr = { "NakePartNames1", "NakePartNames2", "NakePartNames3", "NakePartNames4", "NakePartNames5" };
            for (int i = 0; i < arr.Length; i++)
            {
                string[] values = xml.GetAttributeStringArray(arr[i], '|');
                string[][] vals = new string[values.Length][];
                for (int j = 0; j < values.Length; j++)
                    vals[j] = values[j].Split(',');
                ListNakePartNames.Add(vals);
            }
            // Same shape as ListNakePartNames, but each cell becomes a flag: "1,0,1" gives
            // true,false,true. Only a value that converts to 1 counts as true.
            ListNakePartIndex = new List<bool[][]>();
            arr = new string[] { "PartIndex1", "PartIndex2", "PartIndex3", "PartIndex4", "PartIndex5" };
            for (int i = 0; i < arr.Length; i++)
            {
                string[] values = xml.GetAttributeStringArray(arr[i], '|');
                bool[][] vals = new bool[values.Length][];
                for (int j = 0; j < values.Length; j++)
                {
                    string[] strarr = values[j].Split(',');
                    vals[j] = new bool[strarr.Length];
                    for (int k = 0; k < strarr.Length; k++)
                        vals[j][k] = AldaRix.GameFramework.Global.SafeConvertToInt32(strarr[k]) == 1;
                }
                ListNakePartIndex.Add(vals);
            }
        }

        /// <summary>
        /// Out-of-range sex is reset to 0. With two names, sex 5 returns the first one. The second
        /// check only fails when the array is empty, which gives string.Empty.
        /// </summary>
        public string GetSequenceBindName(int sex)
        {
            if (sex < 0 || sex >= this.sequenceBindName.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.sequenceBindName.Length)
            {
                return this.sequenceBindName[sex];
            }
            return string.Empty;
        }

        /// <summary>
        /// The same fallback as GetSequenceBindName, but an empty array yields 200.
        /// </summary>
        public int GetRoleDefaultHeight(int sex)
        {
            if (sex < 0 || sex >= this.RoleDefaultHeight.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.RoleDefaultHeight.Length)
            {
                return this.RoleDefaultHeight[sex];
            }
            return 200;
        }

        public string GetGhostPathKey(int sex)
        {
            if (sex < 0 || sex >= this.GhostPathKey.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.GhostPathKey.Length)
            {
                return this.GhostPathKey[sex];
            }
            return string.Empty;
        }

        //受击音效
        public string GetLeaderHurtSounds(int sex)
        {
            if (sex < 0 || sex >= this.LeaderHurtSounds.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.LeaderHurtSounds.Length)
            {
                return this.LeaderHurtSounds[sex];
            }
            return string.Empty;
        }

        //出现音效
        public string GetCreateShowSound(int sex)
        {
            if (sex < 0 || sex >= this.CreateShowSound.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.CreateShowSound.Length)
            {
                return this.CreateShowSound[sex];
            }
            return string.Empty;
        }

        //死亡音效
        public string GetLeaderDeadSound(int sex)
        {
            if (sex < 0 || sex >= this.LeaderDeadSounds.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.LeaderDeadSounds.Length)
            {
                return this.LeaderDeadSounds[sex];
            }
            return string.Empty;
        }

        public int GetResetDetailOffsetY(int sex) 
        {
            if (sex < 0 || sex >= this.ResetDetailOffsetY.Length)
            {
                sex = 0;
            }
            if (sex >= 0 && sex < this.ResetDetailOffsetY.Length)
            {
                return this.ResetDetailOffsetY[sex];
            }
            return 0;
        }

        /// <summary>
        /// Returns empty when equipIndex is outside the five slots. A sex at or past the row count
        /// uses row 0, so with one row, sex 1 reads row 0.
        /// </summary>
        public string GetEquipName(int sex, int equipIndex, int partIndex)
        {
            string resu = string.Empty;
            if (equipIndex < 0 || equipIndex >= this.ListNakePartNames.Count) return resu;
            string[][] vals = this.ListNakePartNames[equipIndex];
            if (sex >= vals.Length) sex = 0;
            return vals[sex][partIndex];
        }

        /// <summary>
        /// Returns null for an unknown slot. Otherwise it returns the flag row for the sex, using
        /// row 0 when the sex is past the last row.
        /// </summary>
        public bool[] GetFaceHair(int sex, int equipIndex) 
        {
            if (equipIndex < 0 || equipIndex >= this.ListNakePartIndex.Count) return null;
            bool[][] vals = this.ListNakePartIndex[equipIndex];
            if (sex >= vals.Length) sex = 0;
            return vals[sex];
        }

        /// <summary>
        /// Prefers the table's OccProgressImage. If there is no row, or its value is null or empty,
        /// it reads TeamHurtRankItem.occProgressImage at occEnum.
        /// </summary>
        public static string GetOccProgressImage(int occEnum)
        {
            string image = null;
            OccupationParamConfigVO data = OccupationParamConfigVO.GetVoByOccEnum(occEnum);
            if (data != null) 
            {
                image = data.OccProgressImage;
            }
            if (string.IsNullOrEmpty(image))
            {
                image = TeamHurtRankItem.occProgressImage[occEnum];
            }
            return image;
        }

        /// <summary>
        /// Looks up the row keyed by occEnum in the shared ConfigVO table.
        /// </summary>
        public static OccupationParamConfigVO GetVoByOccEnum(int occEnum)
        {
            return ConfigVO<OccupationParamConfigVO>.Instance.GetData(occEnum);
        }
    }
}
