/*
 * Loads a character knowledge entry from XML: display settings for its standalone view, five level
 * ability and five level item strings, a preview transform, and per-level required item counts
 * parsed from LevelNum. The ShowType and Model properties switch to fixed preview values while
 * YueLiEntranceModule reports a preview scene. GetMaxLevel and GetRequiredItemCount both read the
 * count array that CopyFrom builds last, and GetMaxLevel returns 0 until that array exists.
 */
using System;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 英雄模型ID
    /// </summary>
    public class CharacterKnowledgeVO : BaseKnowledgeVO
    {
        public int Label;                   //阵营

        public int _ShowType;               //独立界面展示的类型
        /// <summary>
        /// In a preview scene the stored ShowType is ignored and 2 is returned.
        /// </summary>
        public int ShowType { get { if (YueLiEntranceModule.IsPreviewScene) { return 2; } else return _ShowType; } }

        public string _Model;               //独立界面展示的模型
        /// <summary>
        /// In a preview scene Model0 is shown instead of the stored Model.
        /// </summary>
        public string Model { get { if (YueLiEntranceModule.IsPreviewScene) { return Model0; } else return _Model; } }

        public string face;                 //独立界面展示的朝向
        public string Scale;                //独立界面展示的缩放
        public string Location;             //独立界面展示的角色坐标
        public string Action;               //表情动作
        public float Time;                  //表情动作时间
        public int Item;                    //升级资源物品
        public string LevelNum;
        public string LevelAbility1;
        public string LevelAbility2;
        public string LevelAbility3;
        public string LevelAbility4;
        public string LevelAbility5;
        public string LevelItem1;
        public string LevelItem2;
        public string LevelItem3;
        public string LevelItem4;
        public string LevelItem5;


        /// <summary>
        /// Required item count per level, with index 0 holding level 1; its length is cached in
        /// LevelRequiredItemLength.
        /// </summary>
        public int[] levelRequiredItemCountArray;
        public int LevelRequiredItemLength;
        public float[] position;            //位置信息
        public int Quality;                 //品质

        /// <summary>
        /// Each is set only when its attribute, PreviewPos or PreviewEuler, yields at least three
        /// comma-separated floats.
        /// </summary>
        public  ZalbeRia.Vector3 PreviewPosition;
        public  ZalbeRia.Vector3 PreviewEuler;

        public string Model0;
        public string m_CvInfo;             //cv信息
        /// <summary>
        /// CvInfo and LocationText both translate their stored keys on each read.
        /// </summary>
        public string CvInfo { get => MultiLangModule.GetLangConfig(m_CvInfo); }
        public string m_LocationText;       //地点解说
        public string LocationText { get => MultiLangModule.GetLangConfig(m_LocationText); }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Label = xml.GetAttributeInt("Label", -1);
            _ShowType = xml.GetAttributeInt("ShowType", -1);
            _Model = xml.GetAttributeStr("Model");
            face = xml.GetAttributeStr("face");
            Scale = xml.GetAttributeStr("Scale");
            Location = xml.GetAttributeStr("Location");
            Action = xml.GetAttributeStr("Action");
            Time = xml.GetAttributeFloat("Time", -1);
            LevelNum = xml.GetAttributeStr("LevelNum");

            Item = xml.GetAttributeInt("Item", -1);
            LevelAbility1 = xml.GetAttributeStr("LevelAbility1");
            LevelAbility2 = xml.GetAttributeStr("LevelAbility2");
            LevelAbility3 = xml.GetAttributeStr("LevelAbility3");
            LevelAbility4 = xml.GetAttributeStr("LevelAbility4");
            LevelAbility5 = xml.GetAttributeStr("LevelAbility5");
            LevelItem1 = xml.GetAttributeStr("LevelItem1");
            LevelItem2 = xml.GetAttributeStr("LevelItem2");
            LevelItem3 = xml.GetAttributeStr("LevelItem3");
            LevelItem4 = xml.GetAttributeStr("LevelItem4");
            LevelItem5 = xml.GetAttributeStr("LevelItem5");
            m_LocationText = xml.GetAttributeStr("LocationText");
            Quality = xml.GetAttributeInt("Quality", -1);

            float[] Ary = xml.GetAttributeFloatArray("PreviewPos", ',');
            // Fewer than three values leaves PreviewPosition unchanged, and values past the third
            // are ignored.
            if(Ary.Length > 2 ) PreviewPosition = new ZalbeRia.Vector3(Ary[0],Ary[1], Ary[2]);

            Ary = xml.GetAttributeFloatArray("PreviewEuler", ',');
            if (Ary.Length > 2) PreviewEuler = new ZalbeRia.Vector3(Ary[0], Ary[1], Ary[2]);

            Model0 = xml.GetAttributeStr("Model0");
            m_CvInfo = xml.GetAttributeStr("CvInfo");

            // Done after LevelNum is read; the max level is the array length, so a LevelNum parsed
            // to [10,20,30] gives max level 3.
            levelRequiredItemCountArray = TMTools.ParseStringToIntArray(LevelNum, ',');
            LevelRequiredItemLength = levelRequiredItemCountArray.Length;
        }


        /// <summary>
        /// 获取最大等级
        /// </summary>
        /// <returns></returns>
        public int GetMaxLevel()
        {
            // Without the parsed array the maximum level is 0.
            if (levelRequiredItemCountArray != null)
            {
                return LevelRequiredItemLength;
            }
            return 0;
        }
        /// <summary>
        /// 对应等级需要的道具数量
        /// </summary>
        /// <returns></returns>
        public int GetRequiredItemCount(int level)
        {
            // Levels are 1-based: with [10,20,30], level 2 reads index 1 and returns 20, while
            // level 0 or 4 fails the bound check and returns 0.
            if (TMTools.CheckArrayBound(levelRequiredItemCountArray, (level - 1)))
            {
                return levelRequiredItemCountArray[level - 1];
            }
            return 0;
        }
    }
}
