/*
 * Holds one AoYi action row read from XML. The row has pipe-separated type and parameter arrays,
 * comma-separated joystick parameters, localized name and description keys, and two "goods,count"
 * cost pairs. The cost pairs are split into separate id and count fields.
 */
using AldaRix.GameFramework;
using Server.Data;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AoYiActionsVO : TableVO
    {
        public int AoYiID;
        public int Rank;

        /// <summary>
        /// 索引
        /// </summary>
        public string _Name_Key;
        public string Name { get { return MultiLangModule.GetLangConfig(_Name_Key); } }


        public int[] Type;
        public int[] Params;
        /// <summary>
        /// Set to null rather than an empty array when the attribute yields no values, so callers
        /// test for null.
        /// </summary>
        public float[] RockerParam; //摇杆操作类型判定时用的四个参数

        public int NeedMainSkillLevel;//需要主技能等级 MainSkills 
        /// <summary>
        /// NeedGoods/NeedGoodsNum and the JinJie pair keep their default 0 unless the matching
        /// attribute splits into exactly two parts.
        /// </summary>
        public int NeedGoods;
        public int NeedGoodsNum;
        public int JinJieNeedGoods;
        public int JinJieNeedGoodsNum;

        public int Score;//分数

        /// <summary>
        /// 索引
        /// </summary>
        public string _Des_Key;
        public string Des { get { return MultiLangModule.GetLangConfig(_Des_Key); } }

        /// <summary>
        /// 索引
        /// </summary>
        public string _attr1_Key;
        public string attr1 { get { return MultiLangModule.GetLangConfig(_attr1_Key); } }


      
        /// <summary>
        /// 索引
        /// </summary>
        public string _value1_Key;
        public string value1 { get { return MultiLangModule.GetLangConfig(_value1_Key); } }

        /// <summary>
        /// 索引
        /// </summary>
        public string _attr2_Key;
        public string attr2 { get { return MultiLangModule.GetLangConfig(_attr2_Key); } }


     
        /// <summary>
        /// 索引
        /// </summary>
        public string _value2_Key;
        public string value2 { get { return MultiLangModule.GetLangConfig(_value2_Key); } }

        public string Icon;

        public string LevelStr;


        /// <summary>
        /// Name, Des, attr and value fields store language keys; the matching properties resolve
        /// them at read time.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            this.AoYiID = xml.GetAttributeInt("AoYiID", -1);
            this.Rank = xml.GetAttributeInt("Rank", -1);
            this.Type = xml.GetAttributeIntArray("Type", '|');
            this._Name_Key = xml.GetAttributeStr("Name");
            
            this.NeedMainSkillLevel = xml.GetAttributeInt("NeedMainSkillLevel", -1);

            this.Score = xml.GetAttributeInt("Score", -1);
            this._Des_Key = xml.GetAttributeStr("Des");
            this.Params = xml.GetAttributeIntArray("Params", '|');
            this._attr1_Key = xml.GetAttributeStr("attr1");
            this._value1_Key = xml.GetAttributeStr("value1");   
            this._attr2_Key = xml.GetAttributeStr("attr2");
            this._value2_Key = xml.GetAttributeStr("value2");
            this.Icon = xml.GetAttributeStr("Icon");
            this.LevelStr = xml.GetAttributeStr("LevelStr");
            this.RockerParam = xml.GetAttributeFloatArray("RockerParam", ',');
			if (this.RockerParam.Length == 0) this.RockerParam = null;

			// NeedItem is expected as "goodsId,count". Any other number of comma parts leaves both
			// fields at 0. A non-numeric part makes int.Parse throw.
			string[] itemPair = xml.GetAttributeStr("NeedItem").Split(',');
            
            if (itemPair.Length == 2)
            {
                this.NeedGoods = int.Parse(itemPair[0]);
                this.NeedGoodsNum = int.Parse(itemPair[1]);
            }

            // Reuses itemPair for JinJieItem with the same two-part rule.
            itemPair = xml.GetAttributeStr("JinJieItem").Split(',');

            if (itemPair.Length == 2)
            {
                this.JinJieNeedGoods = int.Parse(itemPair[0]);
                this.JinJieNeedGoodsNum = int.Parse(itemPair[1]);
            }
        }

    }
}
