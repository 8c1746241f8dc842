/*
 * Loads one treasure box row and serves per-wave lookups. The static helpers fetch the row from
 * ConfigVO by ID and pick one entry of its '|' lists, clamping the wave or level into the list.
 * The description is translated on each read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Treasure box of the fly game: Icons and EffectIDs hold one entry per wave/level, '|' separated.
    /// </summary>
    public class FubenBoxVO : TableVO
    {
        public string ResName;
        public float CenterOffset;
        public string[] Icons;
        public int[] EffectIDs;
        public string m_BoxDes;
        /// <summary>
        /// Translated at every read from the m_BoxDes key, so it follows a language switch.
        /// </summary>
        public string BoxDes { get { return MultiLangModule.GetLangConfig(m_BoxDes); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            ResName = xml.GetAttributeStr("ResName");
            CenterOffset = xml.GetAttributeFloat("CenterOffset", -1.0f);
            Icons = xml.GetAttributeStringArray("Icons", '|');
            EffectIDs = xml.GetAttributeIntArray("EffectIDs", '|');
            m_BoxDes = xml.GetAttributeStr("BoxDes");
        }

        /// <summary>
        /// Effect of the given box level (from 1); levels past the list use its last entry.
        /// </summary>
        public int GetEffectID(int level)
        {
            if (EffectIDs == null || EffectIDs.Length == 0)
            {
                return -1;
            }
            // Clamps into 1..Length, then shifts to a 0-based index. With 3 effects, level 0 gives
            // EffectIDs[0] and level 5 gives EffectIDs[2].
            return EffectIDs[Math.Min(Math.Max(level, 1), EffectIDs.Length) - 1];
        }

        public static string GetBoxIconById(int id, int wave)
        {
            FubenBoxVO vo = ConfigVO<FubenBoxVO>.Instance.GetData(id);
            // Unknown IDs and rows without icons yield an empty string instead of throwing.
            if (vo == null || vo.Icons == null || vo.Icons.Length == 0)
            {
                return string.Empty;
            }
            return vo.Icons[Math.Min(Math.Max(wave, 1), vo.Icons.Length) - 1];
        }

        public static string GetBoxDesTextById(int id)
        {
            FubenBoxVO vo = ConfigVO<FubenBoxVO>.Instance.GetData(id);
            return vo == null ? string.Empty : vo.BoxDes;
        }
    }
}
