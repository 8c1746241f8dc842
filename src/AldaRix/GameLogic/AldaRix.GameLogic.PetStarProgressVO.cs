/*
 * Reads a pet star progress row: per-stage goods numbers, per-stage attribute bonuses and a
 * description text. Stage n of GoodsNum and stage n of Attribute both come from the n-th '|' group
 * of their columns.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class PetStarProgressVO : TableVO
    {
        public List<List<int>> GoodsNum = new List<List<int>>();

        public List<List<KeyValuePair<int, float>>> Attribute = new List<List<KeyValuePair<int, float>>>();

        public string Describe;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            string goodsNum = xml.GetAttributeStr("ProgressGoodsNum");
            string[] goodsNums = goodsNum.Split('|');
            
            foreach (string str in goodsNums)
            {
                List<int> tempGoodsNum = new List<int>();
                string[] tempStrs = str.Split(',');
                foreach(string Itemstr in tempStrs)
                {
                    // Every comma part of every stage goes through int.Parse, so each part must be
                    // an integer; "1,2|3" yields [[1,2],[3]].
                    tempGoodsNum.Add(int.Parse(Itemstr));
                }
                GoodsNum.Add(tempGoodsNum);
            }
            string att = xml.GetAttributeStr("ProgressAttribute");
            string [] attTemp = att.Split('|');
            foreach (var str in attTemp)
            {
                List<KeyValuePair<int, float>> tempList = new List<KeyValuePair<int, float>>();
                string[] tempStr = str.Split(';');
                foreach(var attr in tempStr)
                {
                    string[] Itemstr = attr.Split(',');
                    // Inside a stage, ';' separates entries that need three comma parts. Only the
                    // first two are kept, as attribute ID and value.
                    if (Itemstr.Length == 3)
                    {
                        int attributeID = int.Parse(Itemstr[0]);
                        float attributeValue = float.Parse(Itemstr[1]);
                        KeyValuePair<int, float> pair = new KeyValuePair<int, float>(attributeID, attributeValue);
                        tempList.Add(pair);
                    }
                }
                // A stage is appended even when none of its entries parse, which keeps positions
                // aligned with the '|' groups.
                Attribute.Add(tempList);
            }
            Describe = xml.GetAttributeStr("Progresstext");

        }
    }
}
