/*
 * Holds one score reward tier read from XML: a localised tier name, a model path, the score needed
 * and two preview lists for items and their counts.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class DXCScoreAwardVO : TableVO
    {
        //奖励档次
        public string _Name;
        public string Name
        {
            get { return MultiLangModule.GetLangConfig(_Name); }
        }
        //模型路径
        public string Path;
        //该奖励档次对应的 分数
        public int ScoreNum;
        //预览奖励物品
        public List<int> ItemPreview;
        //道具数量
        public List<int> NumPreview;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            _Name = xml.GetAttributeStr("Name");
            Path = xml.GetAttributeStr("Path");
            ScoreNum = xml.GetAttributeInt("ScoreNum", -1);
            // ItemPreview and NumPreview are read separately with the same separator, and nothing
            // here checks that their lengths match.
            ItemPreview = xml.GetAttributeIntList("ItemPreview", ',');
            NumPreview = xml.GetAttributeIntList("NumPreview", ',');
        }

    }
}
