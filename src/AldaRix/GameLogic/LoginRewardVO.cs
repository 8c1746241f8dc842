/*
 * Loads a daily login reward row from XML and answers reward queries against it. CopyFrom caches
 * the translated SpecTitle and parses Goods into NeedGoodList. OnSwitchLangue later refreshes
 * SpecTitle after a language change. The getters pick goods by gold, by VIP level or by activity
 * without reading the XML again.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Daily login reward: NeedGoodList holds "id,count|id,count" goods; SpecAwards one goods list per VIP level, InterfaceIds "actId,interfaceId|...".
    /// </summary>
    public class LoginRewardVO : TableVO
    {
        public string m_TianShu;
        /// <summary>
        /// Translated on each access, so it follows the current language without a refresh.
        /// </summary>
        public string TianShu { get { return MultiLangModule.GetLangConfig(m_TianShu); } }
        public string m_ShuoMing;
        public string ShuoMing { get { return MultiLangModule.GetLangConfig(m_ShuoMing); } }
        public string Image;
        public int ModelType;
        public int ModelPlayTime;
        public string m_SpecTitle;
        /// <summary>
        /// Unlike the other texts, this is stored already translated, so it stays stale until
        /// OnSwitchLangue runs.
        /// </summary>
        public string SpecTitle;
        public int[] Models;
        public int[] GoodsShaderID;
        public string[] ModelPlays;
        public string[] ShowEquips;
        public string Goods;
        public string[] SpecAwards;
        public string InterfaceIds;
        public int NeedGold;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            m_TianShu = xml.GetAttributeStr("TianShu");
            m_ShuoMing = xml.GetAttributeStr("ShuoMing");
            Image = xml.GetAttributeStr("Image");
            ModelType = xml.GetAttributeInt("ModelType", -1);
            ModelPlayTime = xml.GetAttributeInt("ModelPlayTime", -1);
            m_SpecTitle = xml.GetAttributeStr("SpecTitle");
            SpecTitle = MultiLangModule.GetLangConfig(m_SpecTitle);
            Models = xml.GetAttributeIntArray("Models", ',');
            GoodsShaderID = xml.GetAttributeIntArray("GoodsShaderID", ',');
            ModelPlays = xml.GetAttributeStringArray("ModelPlays", '|');
            ShowEquips = xml.GetAttributeStringArray("ShowEquips", '|');
            Goods = xml.GetAttributeStr("Goods");
            SpecAwards = xml.GetAttributeStringArray("SpecAwards", '|');
            InterfaceIds = xml.GetAttributeStr("InterfaceIds");
            NeedGold = xml.GetAttributeInt("NeedGold", -1);
            // Must come after Goods is read, since it parses that field.
            NeedGoodList = TableUtil.ParseNeedGoods(Goods);
        }

        public override void OnSwitchLangue()
        {
            SpecTitle = MultiLangModule.GetLangConfig(m_SpecTitle);
        }

        public List<NeedGood> NeedGoodList;

        /// <summary>
        /// The goods, or none when gold is below the row's NeedGold.
        /// </summary>
        public List<NeedGood> GetNeedGood(int gold)
        {
            // Returns the shared NeedGoodList itself, so a caller that changes it changes the row.
            // Below the threshold a fresh empty list is returned: with NeedGold 100, gold 99
            // yields none.
            return gold >= NeedGold ? NeedGoodList : new List<NeedGood>();
        }

        /// <summary>
        /// Special goods of the VIP level; levels past the list use its last entry.
        /// </summary>
        public List<NeedGood> GetSpecAward(int vipLev)
        {
            if (SpecAwards == null || SpecAwards.Length == 0)
            {
                return new List<NeedGood>();
            }
            // The level is clamped into range: with three entries, vipLev 5 uses index 2 and -1
            // uses index 0. Inside one entry, goods are separated by ';' because '|' already
            // splits the levels, so they are turned into '|' for the shared parser.
            return TableUtil.ParseNeedGoods(SpecAwards[Math.Min(Math.Max(vipLev, 0), SpecAwards.Length - 1)].Replace(';', '|'));
        }

        /// <summary>
        /// The interface configured for activity actId, or id when none is.
        /// </summary>
        public int GetInterfaceId(int actId, int id)
        {
            if (!string.IsNullOrEmpty(InterfaceIds))
            {
                // For "7,12|9,30" and actId 9 this returns 30. The first matching item wins, and
                // items without exactly two parts are skipped.
                string[] items = InterfaceIds.Split('|');
                for (int i = 0; i < items.Length; i++)
                {
                    string[] parts = items[i].Split(',');
                    if (parts.Length == 2 && Global.SafeConvertToInt32(parts[0]) == actId)
                    {
                        return Global.SafeConvertToInt32(parts[1]);
                    }
                }
            }
            return id;
        }
    }
}
