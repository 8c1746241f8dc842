/*
 * Describes a medicine item from XML and offers two lookups over the ConfigVO<MedicineVO> table:
 * the IDs of loadable medicines whose goods entry's ToLevel the role level reaches, and the first
 * medicine with a given buff ID.
 */
using System;
using System.Collections.Generic;

using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class MedicineVO : TableVO
    {
        public int type;
        public int rank;
        public int autobuynum;
        public int totalprice;
        public string _text;
        public string text
        {
            get { return MultiLangModule.GetLangConfig(_text); }
        }
        public int buffId;
        public bool IsCanLoaded;
        public string Sound;
        public int AutoMinLv;

        public bool IsShowBuyButton = false;

        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref this.ID);
            _text = xml.GetAttributeStr("text");
            rank = xml.GetAttributeInt("rank", -1);
            autobuynum = xml.GetAttributeInt("autobuynum", -1);
            totalprice = xml.GetAttributeInt("totalprice", -1);
            IsCanLoaded = xml.GetAttributeInt("Loaded", -1) > 0;
            // type is given in base 2, so the text 101 is stored as 5.
            type = Convert.ToByte(xml.GetAttributeStr("type"), 2);
            Sound = xml.GetAttributeStr("Sound");
            AutoMinLv = xml.GetAttributeInt("AutoMinLv", -1);
            // Any value but 0 shows the button, including the -1 used when BuyButton is missing,
            // whereas Loaded needs a value above 0.
            IsShowBuyButton = xml.GetAttributeInt("BuyButton", -1) != 0;
        }

        public static List<int> GetAllCanLoadedMedicineGoodsIds(int roleLevel)
        {
            List<int> ids = new List<int>();
            var allMedicines = ConfigVO<MedicineVO>.Instance.GetData();
            var enumerator = allMedicines.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current.Value;

                if (!item.IsCanLoaded)
                {
                    continue;
                }

                // A medicine is kept only if a GoodVO with the same ID exists and its ToLevel
                // doesn't exceed roleLevel; e.g. ToLevel 30 passes for level 30 but not for 29.
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(item.ID);
                if (goodVO == null)
                {
                    continue;
                }

                if (goodVO.ToLevel > roleLevel)
                {
                    continue;
                }

                ids.Add(item.ID);
            }

            return ids;
        }

        public static MedicineVO GetMedicineVOByBuffId(int buffId)
        {
            // Linear scan of the table list; the first match wins, and null means none matched.
            List<MedicineVO> list = ConfigVO<MedicineVO>.Instance.GetDataList();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].buffId == buffId)
                {
                    return list[i];
                }
            }
            return null;
        }
    }
}
