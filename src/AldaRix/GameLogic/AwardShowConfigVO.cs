/*
 * Holds one award display row: its display type, image, localized text key, drop range, chat flag,
 * delay and a special parameter. CopyFrom keeps the raw range string in DropRangestr and also
 * converts it once into the Vector2 DropRange.
 */
using ZalbeRia;

using AldaRix.GameFramework;

using Mellalia.Xml;



namespace AldaRix.GameLogic

{
    public class AwardShowConfigVO : TableVO

    {

        /// <summary>

        /// 展示界面表现形式

        /// </summary>

        public string awardShowType;

        /// <summary>

        /// 物品图片ID(CurrencyType表示货币类型)

        /// </summary>

        public string awardImage;

        /// <summary>

        ///  掉落展示的文字描述

        /// </summary>

        public string awardText_key;

		/// <summary>
		/// The text is looked up through MultiLangModule from awardText_key on every read.
		/// </summary>
		public string awardText

		{

			get

			{

				return MultiLangModule.GetLangConfig(awardText_key);

			}

		}

        /// <summary>

        /// 掉落点半径范围

        /// </summary>

        public string DropRangestr;

        public Vector2 DropRange;



        /// <summary>

        /// 是否发送聊天

        /// </summary>

        public bool IsSendChat;

        /// <summary>

        /// 延迟展示时间

        /// </summary>

        public int DelayTime;

        /// <summary>

        /// 特殊参数

        /// </summary>

        public string SpecialPara1;

        public override void CopyFrom(Mellalia.Xml.XElement xml)

        {

            xml.ParseInt("ID", ref ID);

            awardShowType = xml.GetAttributeStr("AwardShowType");

            awardImage = xml.GetAttributeStr("AwardImage");

            awardText_key = xml.GetAttributeStr("AwardText");

            DropRangestr = xml.GetAttributeStr("DropRange");

            // The range is written as two comma-separated numbers and converted by
            // XElement.String2Vector2.
            DropRange = XElement.String2Vector2(DropRangestr, ',');

            // The flag is true only for a positive value; a missing attribute reads as -1 and so
            // gives false.
            IsSendChat = xml.GetAttributeInt("IsSendChat", -1) > 0;

            // A missing delay reads as -1.
            DelayTime = xml.GetAttributeInt("DelayTime", -1);

            SpecialPara1 = xml.GetAttributeStr("SpecialPara1");

        }
    }

}
