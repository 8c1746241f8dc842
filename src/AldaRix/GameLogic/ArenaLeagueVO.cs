/*
 * Holds one arena league row parsed from XML: localized name and rank-display keys, icons, NPC
 * data, first-challenge award and a final-league flag. A static helper returns the highest league
 * ID.
 */
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ArenaLeagueVO : TableVO
    {
        /// <summary>
        /// 索引
        /// </summary>
        public string _Name_Key;
        public string Name { get { return MultiLangModule.GetLangConfig(_Name_Key); } }
        /// <summary>
        /// 索引
        /// </summary>
        public string _RankShowName_Key;
        public string RankShowName { get { return MultiLangModule.GetLangConfig(_RankShowName_Key); } }

        public string Icon;

        public string LevelNPCID;

        public int LevelCondition; //条件

        public string LevelNPCName;

        /// <summary>
        /// Unlike the other name fields, LevelNPCName keeps the raw key and localizes only through
        /// this property.
        /// </summary>
        public string LevelNPCName_Language
        {
            get => MultiLangModule.GetLangConfig(LevelNPCName);
        }

        public string LevelAwardItem; //第一次挑战奖励的物品
        public string AwardIcon; //领取奖励界面道具的icon

        public string ArenaColor;

        public string LeagueImge;//联赛杯名字图片

        public int Finish;//联赛杯是否是最终杯赛（0不是，1是）

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseStr("Name",ref this._Name_Key);
            xml.ParseStr("Icon",ref Icon);
            xml.ParseStr("LevelNPCID",ref LevelNPCID);
            xml.ParseInt("LevelCondition",ref LevelCondition);
            xml.ParseStr("LevelNPCName",ref LevelNPCName);
            xml.ParseStr("LevelAwardItem",ref LevelAwardItem);
            xml.ParseStr("RankShowName",ref this._RankShowName_Key);
            xml.ParseStr("AwardIcon",ref AwardIcon);
            // The XML attribute is "colour" while the field is ArenaColor.
            xml.ParseStr("colour",ref ArenaColor);
            xml.ParseStr("LeagueImge", ref LeagueImge);
            xml.ParseInt("Finish", ref Finish);
        }

        /// <summary>
        /// Returns the largest ID in the league table; an empty table, or one with no positive ID,
        /// gives 0.
        /// </summary>
        public static int GetPromoteMaxGoal()
        {
            int nValue = 0;
            var em = ConfigVO<ArenaLeagueVO>.Instance.GetEnumerator();
            while (em.MoveNext())
            {
                if (em.Current.Value.ID > nValue)
                {
                    nValue = em.Current.Value.ID;
                }
            }
            em.Dispose();
            return nValue;
        }
    }

}
