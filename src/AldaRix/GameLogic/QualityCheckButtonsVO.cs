/*
 * Reads rows of quality buttons from XML and answers queries over the whole ConfigVO table by
 * function type. GetQualityVoByType is the base filter: the donate and refine helpers call it with
 * a fixed EFunctionType, and the value helpers flatten the Quality arrays of the selected rows.
 * Every query builds a new list from a full scan, so results reflect the table at call time.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Quality choice buttons of a function (FunctionType is an EFunctionType); Quality lists the goods qualities a button selects.
    /// </summary>
    public class QualityCheckButtonsVO : TableVO
    {
        public int FunctionType;
        public int[] Quality;
        public int DonateLevel;
        public int ShowTextLevel;
        public string m_ShowText;
        public string ShowText { get { return MultiLangModule.GetLangConfig(m_ShowText); } }
        public string m_QualityName;
        public string QualityName { get { return MultiLangModule.GetLangConfig(m_QualityName); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            FunctionType = xml.GetAttributeInt("FunctionType", -1);
            // The helpers below check for a null Quality before reading it.
            Quality = xml.GetAttributeIntArray("Quality", ',');
            DonateLevel = xml.GetAttributeInt("DonateLevel", -1);
            ShowTextLevel = xml.GetAttributeInt("ShowTextLevel", -1);
            m_ShowText = xml.GetAttributeStr("ShowText");
            m_QualityName = xml.GetAttributeStr("QualityName");
        }

        /// <summary>
        /// Returns the same localized text as QualityName.
        /// </summary>
        public string GetQualityName_Language()
        {
            return QualityName;
        }

        /// <summary>
        /// Keeps the rows in GetDataList order and returns an empty list, never null, when no row
        /// has the type.
        /// </summary>
        public static List<QualityCheckButtonsVO> GetQualityVoByType(EFunctionType funcType)
        {
            List<QualityCheckButtonsVO> list = new List<QualityCheckButtonsVO>();
            List<QualityCheckButtonsVO> all = ConfigVO<QualityCheckButtonsVO>.Instance.GetDataList();
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i].FunctionType == (int)funcType)
                {
                    list.Add(all[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Every quality the function's buttons select.
        /// </summary>
        public static List<int> GetAllQualityValueByFunType(EFunctionType funcType)
        {
            List<int> result = new List<int>();
            List<QualityCheckButtonsVO> list = GetQualityVoByType(funcType);
            for (int i = 0; i < list.Count; i++)
            {
                // Duplicates are dropped and first-seen order is kept: buttons with Quality [1,2]
                // and [2,3] give [1,2,3].
                for (int j = 0; list[i].Quality != null && j < list[i].Quality.Length; j++)
                {
                    if (!result.Contains(list[i].Quality[j]))
                    {
                        result.Add(list[i].Quality[j]);
                    }
                }
            }
            return result;
        }

        public static List<QualityCheckButtonsVO> GetDonateQualityVo()
        {
            return GetQualityVoByType(EFunctionType.EDonate);
        }

        public static List<QualityCheckButtonsVO> GetRefineQualityVo()
        {
            return GetQualityVoByType(EFunctionType.ERefine);
        }

        /// <summary>
        /// Gives the same result as GetAllQualityValueByFunType for EDonate.
        /// </summary>
        public static List<int> GetJuanXianQuality()
        {
            return GetAllQualityValueByFunType(EFunctionType.EDonate);
        }

        /// <summary>
        /// Returns the first donate row whose Quality array holds the value, or null;
        /// EquipCanBeRecycled depends on that null.
        /// </summary>
        public static QualityCheckButtonsVO GetVoByDonateQuality(int quality)
        {
            List<QualityCheckButtonsVO> list = GetDonateQualityVo();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Quality != null && Array.IndexOf(list[i].Quality, quality) >= 0)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Equipment of a quality the donate buttons offer can be recycled.
        /// </summary>
        public static bool EquipCanBeRecycled(int quality)
        {
            return GetVoByDonateQuality(quality) != null;
        }
    }
}
