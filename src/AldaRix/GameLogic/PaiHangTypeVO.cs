using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Leaderboard menu group: BangDanTypeList are the boards under it.
    /// </summary>
    public class PaiHangTypeVO : TableVO
    {
        public string m_BangDanName;
        public string BangDanName { get { return MultiLangModule.GetLangConfig(m_BangDanName); } }
        public List<int> BangDanTypeList;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_BangDanName = xml.GetAttributeStr("BangDanName");
            BangDanTypeList = xml.GetAttributeIntList("BangDanTypeList", ',');
        }

        public string GetBangDanName_Language()
        {
            return BangDanName;
        }

        /// <summary>
        /// A board is open when the server lists it.
        /// </summary>
        public bool IsItemOpened(int itemId, List<int> bangDanTypeList)
        {
            return bangDanTypeList != null && bangDanTypeList.Contains(itemId);
        }

        /// <summary>
        /// The group is open when any of its boards is.
        /// </summary>
        public bool IsOpened(List<int> bangDanTypeList)
        {
            for (int i = 0; BangDanTypeList != null && i < BangDanTypeList.Count; i++)
            {
                if (IsItemOpened(BangDanTypeList[i], bangDanTypeList))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
