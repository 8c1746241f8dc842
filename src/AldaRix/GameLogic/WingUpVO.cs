/*
 * Holds one row of the wing upgrade table, copied from an XML element. CopyFrom reads each
 * attribute into a public field and splits the two "type,value" attribute strings into numeric
 * pairs. It also reads Starshow a second time as an int array. Localized text is not stored:
 * Leveltext looks up its key through MultiLangModule on every read.
 */
using System;
using AldaRix.GameLogic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class WingUpVO : TableVO
    {
        /// <summary>
        /// Only the language key is stored; the Leveltext property resolves it again each time it
        /// is read.
        /// </summary>
        public String Leveltext_key;
        public String Leveltext
        {
            get { return MultiLangModule.GetLangConfig(Leveltext_key); }
        }

        public String Starshow;

        public Int32 Item1;

        public Int32 Num1;

        public Int32 Item2;

        public Int32 Num2;

        public Int32 Gold;

        public Int32 Exp;

        public Int32 Totalexp;

        public String Attribute1;

        public String Attribute2;

        public Int32 AttributeID1;

        public Single AttributeNum1;

        public Int32 AttributeID2;

        public Single AttributeNum2;

        public Int32 AttributeID3;

        public Single AttributeNum3;

        public int[] StarShowArr;   //  星形显示

        public int ZhanLi;

        public int ChangeWing;

        public int StarLimit;

        /// <summary>
        /// These four fields are filled from Attribute1 and Attribute2 in CopyFrom and keep 0 when
        /// the matching string is empty.
        /// </summary>
        public int zyAttributeType1 = 0;
        public int zyAttributeType2 = 0;
        public float zyAttributeNum1 = 0;
        public float zyAttributeNum2 = 0;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("Id");

            this.Leveltext_key = xml.GetAttributeStr("Leveltext");

            this.Starshow = xml.GetAttributeStr("Starshow");

            this.Item1 = xml.GetAttributeInt("Item1");

            this.Num1 = xml.GetAttributeInt("Num1");

            this.Item2 = xml.GetAttributeInt("Item2");

            this.Num2 = xml.GetAttributeInt("Num2");

            this.Gold = xml.GetAttributeInt("Gold");

            this.Exp = xml.GetAttributeInt("Exp");

            this.Totalexp = xml.GetAttributeInt("Totalexp");

            this.Attribute1 = xml.GetAttributeStr("Attribute1");

            this.Attribute2 = xml.GetAttributeStr("Attribute2");

            // Attribute1 is expected as "type,value": for example, "3,12.5" gives type 3 and value
            // 12.5. If the string has no comma, indexing [1] throws. If either part is not
            // numeric, the parse throws. In both cases loading this row stops.
            if (!string.IsNullOrEmpty(Attribute1))
            {
                zyAttributeType1 = int.Parse(Attribute1.Split(',')[0]);
                zyAttributeNum1 = Convert.ToSingle(Attribute1.Split(',')[1]);
            }

            if (!string.IsNullOrEmpty(Attribute2))
            {
                zyAttributeType2 = int.Parse(Attribute2.Split(',')[0]);
                zyAttributeNum2 = Convert.ToSingle(Attribute2.Split(',')[1]);
            }

            this.AttributeID1 = xml.GetAttributeInt("AttributeID1");

            this.AttributeNum1 = xml.GetAttributeFloat("AttributeNum1");

            this.AttributeID2 = xml.GetAttributeInt("AttributeID2");

            this.AttributeNum2 = xml.GetAttributeFloat("AttributeNum2");

            this.AttributeID3 = xml.GetAttributeInt("AttributeID3");

            this.AttributeNum3 = xml.GetAttributeFloat("AttributeNum3");

            // The same Starshow attribute feeds both the raw string field above and this int array
            // used for the star display.
            StarShowArr = XmlManager.GetXElementAttributeIntArray(xml, "Starshow");

            this.ZhanLi = xml.GetAttributeInt("ZhanLi");

            this.ChangeWing = xml.GetAttributeInt("ChangeWing");

            this.StarLimit = xml.GetAttributeInt("StarLimit");
        }
    }
}
