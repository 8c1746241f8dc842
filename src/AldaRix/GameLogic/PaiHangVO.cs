/*
 * Loads a leaderboard row from XML. It turns the Offset attribute into a list of vectors and
 * answers typed integer parameters from IntParams. Offset is built inside CopyFrom, so it exists
 * only after a load.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One leaderboard (BangDanType); IntParams holds "type,value|type,value"; models shown for the top entries use Offset, Scale and MirrorHeight.
    /// </summary>
    public class PaiHangVO : TableVO
    {
        public int BangDanType;
        public string m_BangDanName;
        public string BangDanName { get { return MultiLangModule.GetLangConfig(m_BangDanName); } }
        public string m_PaiHangDesc;
        public string PaiHangDesc { get { return MultiLangModule.GetLangConfig(m_PaiHangDesc); } }
        public int PaiMingMaxCount;
        public int SystemOpenId;
        public int TiaoJianZhi;
        public int Occupation;
        public bool IsForceHide;
        public float Scale;
        public float MirrorHeight;
        public string[] OffsetArray;
        public string IntParams;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            BangDanType = xml.GetAttributeInt("BangDanType", -1);
            m_BangDanName = xml.GetAttributeStr("BangDanName");
            m_PaiHangDesc = xml.GetAttributeStr("PaiHangDesc");
            PaiMingMaxCount = xml.GetAttributeInt("PaiMingMaxCount", -1);
            SystemOpenId = xml.GetAttributeInt("SystemOpenId", -1);
            TiaoJianZhi = xml.GetAttributeInt("TiaoJianZhi", -1);
            Occupation = xml.GetAttributeInt("Occupation", -1);
            // Only a positive value sets the flag; the -1 default gives false.
            IsForceHide = xml.GetAttributeInt("IsForceHide", -1) > 0;
            Scale = xml.GetAttributeFloat("Scale", -1.0f);
            MirrorHeight = xml.GetAttributeFloat("MirrorHeight", -1.0f);
            OffsetArray = xml.GetAttributeStringArray("Offset", '|');
            IntParams = xml.GetAttributeStr("IntParams");
            Offset = new List<Vector3>();
            // The null check in the loop condition lets a missing Offset attribute yield an empty
            // list.
            for (int i = 0; OffsetArray != null && i < OffsetArray.Length; i++)
            {
                string[] parts = OffsetArray[i].Split(',');
                // Entries with fewer than three parts are skipped, and parts past the third are
                // ignored. For example, "0,1.5,2|1,0" yields one vector.
                if (parts.Length >= 3)
                {
                    // float.Parse throws on non-numeric text and reads with the current culture's
                    // number format.
                    Offset.Add(new Vector3(float.Parse(parts[0]), float.Parse(parts[1]), float.Parse(parts[2])));
                }
            }
        }

        public List<Vector3> Offset;

        public string GetBangDanName_Language()
        {
            return BangDanName;
        }

        /// <summary>
        /// The value configured for paraType, 0 when none is.
        /// </summary>
        public int GetIntParam(int paraType)
        {
            if (!string.IsNullOrEmpty(IntParams))
            {
                string[] items = IntParams.Split('|');
                for (int i = 0; i < items.Length; i++)
                {
                    // For "1,5|3,20" and paraType 3 this returns 20. The first match wins, and
                    // items without exactly two parts are skipped.
                    string[] parts = items[i].Split(',');
                    if (parts.Length == 2 && Global.SafeConvertToInt32(parts[0]) == paraType)
                    {
                        return Global.SafeConvertToInt32(parts[1]);
                    }
                }
            }
            return 0;
        }
    }
}
