using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Mastery attribute: AttrMaxNum is the full value, AttrColorList the percent thresholds of each quality and BarColor the bar colour per quality. RoleZhuan and BaseID tie the rows of one attribute across rebirth levels.
    /// </summary>
    public class JingTongAttrVO : TableVO
    {
        public int Attrid;
        public float AttrMaxNum;
        public float ZhanLi;
        public int BaseID;
        public int RoleZhuan;
        public List<int> AttrColorList;
        public string[] BarColorArray;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Attrid = xml.GetAttributeInt("Attrid", -1);
            AttrMaxNum = xml.GetAttributeFloat("AttrMaxNum", -1.0f);
            ZhanLi = xml.GetAttributeFloat("ZhanLi", -1.0f);
            BaseID = xml.GetAttributeInt("BaseID", -1);
            RoleZhuan = xml.GetAttributeInt("RoleZhuan", -1);
            AttrColorList = xml.GetAttributeIntList("AttrColorList", ',');
            BarColorArray = xml.GetAttributeStringArray("BarColor", '|');
            BarColor = new List<string>(BarColorArray ?? new string[0]);
        }

        public List<string> BarColor;

        /// <summary>
        /// The row of the same attribute (BaseID) for the given rebirth level, or vo itself.
        /// </summary>
        public static JingTongAttrVO GetRealVoByRoleZhuan(JingTongAttrVO vo, int roleZhuan)
        {
            var itr = ConfigVO<JingTongAttrVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.BaseID == vo.BaseID && itr.Current.Value.RoleZhuan == roleZhuan)
                {
                    return itr.Current.Value;
                }
            }
            return vo;
        }

        /// <summary>
        /// A percent rolled on vo expressed on realVO's scale.
        /// </summary>
        public static double GetRealPercentage(JingTongAttrVO vo, JingTongAttrVO realVO, double percent)
        {
            if (vo == null || realVO == null || realVO.AttrMaxNum == 0)
            {
                return percent;
            }
            return percent * vo.AttrMaxNum / realVO.AttrMaxNum;
        }
    }
}
