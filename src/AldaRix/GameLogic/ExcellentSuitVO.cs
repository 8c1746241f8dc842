/*
 * Holds one row of an excellence suit bonus table and finds rows in the shared ConfigVO table by
 * ID, by exact total excellence level, or as the entry enumerated last. CopyFrom runs the base
 * class's parsing first and then fills the suit's own fields. The two text keys are turned into
 * localized text only when the _Language getters are called.
 */
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 卓越套装VO
    /// </summary>
    public class ExcellentSuitVO : EquipForgeBuffVO
    {
        public int AllExcellentLv;                                                          // 总卓越等级
        /// <summary>
        /// The base CopyFrom has to run first so the inherited fields are filled before the
        /// suit-specific attributes are read.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("AllExcellentLv", ref AllExcellentLv);
            xml.ParseStr("Property", ref Property);
            xml.ParseInt("ZhanLi", ref ZhanLi);
            xml.ParseInt("MaxBar", ref MaxBar);

            DescribeText = xml.GetAttributeStr("DescribeText");
            PropertyText = xml.GetAttributeStr("PropertyText");
        }

        public string DescribeText;
        public string PropertyText;

        public string Property;
        public int ZhanLi;                                                                     // 战力
        public int MaxBar;                                                                     // 个数

        public string GetPropertyText_Language() { return MultiLangModule.GetLangConfig(PropertyText); }
        public string GetDescribeText_Language() { return MultiLangModule.GetLangConfig(DescribeText); }

        /// <summary>
        /// 根据ID获取具体的套装属性
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ExcellentSuitVO GetDataByID(int id)
        {
            return ConfigVO<ExcellentSuitVO>.Instance.GetData(id);
        }

        /// <summary>
        /// 获取多属性的卓越套装VO（默认总卓越等级最大属性）
        /// </summary>
        /// <returns></returns>
        public static ExcellentSuitVO GetMaxSuitVo()
        {
            // Ends with the ID of whichever entry the dictionary enumerates last; if the table is
            // empty the loop never runs and the lookup is made with ID 0.
            int id = 0;
            Dictionary<int, ExcellentSuitVO> dict = ConfigVO<ExcellentSuitVO>.Instance.GetData();
            foreach (KeyValuePair<int, ExcellentSuitVO> pair in dict)
            {
                id = pair.Value.ID;
            }

            return GetDataByID(id);
        }

        /// <summary>
        /// 根据套装卓越等级获取所对应的套装信息
        /// </summary>
        /// <param name="vExcellentLevel"></param>
        /// <returns></returns>
        public static ExcellentSuitVO GeSuitVoByExcellentLv(int vExcellentLevel)
        {
            // Returns the first entry in enumeration order whose AllExcellentLv equals the
            // argument exactly, or null when none does; for example a level lying between two
            // configured values matches nothing.
            ExcellentSuitVO vo = null;

            Dictionary<int, ExcellentSuitVO> dict = ConfigVO<ExcellentSuitVO>.Instance.GetData();
            foreach (KeyValuePair<int, ExcellentSuitVO> pair in dict)
            {
                if (pair.Value.AllExcellentLv == vExcellentLevel)
                {
                    vo = pair.Value;
                    break;
                }
            }

            return vo;
        }


    }

}
