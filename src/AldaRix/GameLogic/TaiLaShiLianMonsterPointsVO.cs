/*
 * Reads one row of the monster kill points table from XML and collects the rows flagged for
 * display into a fresh list.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Points for killing a monster in the trial; rows with IsShow above 0 are listed in the help dialog.
    /// </summary>
    public class TaiLaShiLianMonsterPointsVO : TableVO
    {
        public string m_Name;
        public string Name { get { return MultiLangModule.GetLangConfig(m_Name); } }
        public int KillPoints;
        public bool IsShow;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_Name = xml.GetAttributeStr("Name");
            KillPoints = xml.GetAttributeInt("KillPoints", -1);
            // A missing IsShow attribute falls back to -1, and a value of 0 also fails the test,
            // so both leave the row hidden.
            IsShow = xml.GetAttributeInt("IsShow", -1) > 0;
        }

        public static List<TaiLaShiLianMonsterPointsVO> GetAllNeedShowVO()
        {
            List<TaiLaShiLianMonsterPointsVO> list = new List<TaiLaShiLianMonsterPointsVO>();
            // Walks every loaded row in the enumerator's order; each call builds a new list, which
            // is empty when no row is flagged.
            var itr = ConfigVO<TaiLaShiLianMonsterPointsVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.IsShow)
                {
                    list.Add(itr.Current.Value);
                }
            }
            return list;
        }
    }
}
