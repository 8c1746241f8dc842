/*
 * Reads a pet star row: the slot it unlocks, a goods ID, growth, unique and passive skill lists,
 * and a '|' list of description keys. Describe translates those keys on first read and caches the
 * result until OnSwitchLangue clears it.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetStarVO : TableVO
    {
        public int UnlockSlot;
        public int CommonGoods;
        public string[] describe;
        public string[] Describe 
        {   
            get
            {
                // Each '|' part of strKey is translated on its own, so the array has one entry per
                // key, in key order.
                if (describe == null)
                {//说明没有配置描述，还需要再依次读取没有配置的描述
                    string[] strs = strKey.Split('|');
                    describe = new string[strs.Length];
                    for (int i = 0; i < strs.Length; i++)
                    {
                        describe[i] = MultiLangModule.GetLangConfig(strs[i]);
                    }
                }
                return describe;
            }
        }
        /// <summary>
        /// Clearing the cache makes the next Describe read translate again in the current language.
        /// </summary>
        public override void OnSwitchLangue()
        {
            describe = null;
        }
        private string strKey;
        public List<int> ListIncrease = new List<int>();

        public List<int> ListUnique = new List<int>();

        public List<int> ListPassive = new List<int>();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            UnlockSlot = xml.GetAttributeInt("UnlockSlot", -1);
            CommonGoods = xml.GetAttributeInt("CommonGoods", -1);
            //成长属性
            string attributeText = xml.GetAttributeStr("Growth");
            // Growth, Unique and Enable are comma lists in which every part goes through
            // int.Parse, so an empty column throws. Enable fills ListPassive.
            string[] strs = attributeText.Split(',');
            foreach (string item in strs)
            {
                ListIncrease.Add(int.Parse(item));
            }
            //唯一技能
            attributeText = xml.GetAttributeStr("Unique");
            strs = attributeText.Split(',');
            foreach (string item in strs)
            {
                ListUnique.Add(int.Parse(item));
            }
            //被动技能
            attributeText = xml.GetAttributeStr("Enable");
            strs = attributeText.Split(',');
            foreach (string item in strs)
            {
                ListPassive.Add(int.Parse(item));
            }

            //描述
            strKey = xml.GetAttributeStr("Startext");
        }
    }
}
