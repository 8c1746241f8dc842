/*
 * Reads a month card's duration, icon, name and description keys, reward amounts and linked charge
 * ID from XML, then resolves that ID to the ChongZhiVO entry stored in ChargeVO.
 */
using Mellalia.Contract;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 月卡配置数据
    /// </summary>
    public class MonthCardVO : TableVO
    {
        public int CardTime;
        public string CardIcon;
        public string _CardName;
        /// <summary>
        /// The setter stores a language key and the getter translates it on each read; Des works
        /// the same way.
        /// </summary>
        public string CardName
        {
            get { return MultiLangModule.GetLangConfig(_CardName); }
            set { _CardName = value; }
        }

        public string _Des;
        public string Des
        {
            get { return MultiLangModule.GetLangConfig(_Des); }
            set { _Des = value; }
        }

        public string TypeID;
        public int CardNotice;
        public int GetZuanShi;
        public int DayGetCoin;
        public int Fanli;
        public int AllCoin;
        public int ChargeID;
        public int DayGetType;
        public string ZhiGouBaseID;

        public ChongZhiVO ChargeVO;

        public override void CopyFrom(XElement xml)
        {
            // ID is read here directly; this CopyFrom doesn't call the base version.
            ID = xml.GetAttributeInt("ID", -1);
            TypeID = xml.GetAttributeStr("TypeID");
            CardIcon = xml.GetAttributeStr("CardIcon");

            // Goes through the setter, so _CardName keeps the raw key.
            CardName = xml.GetAttributeStr("Name");//明明是Name
            

            CardTime = xml.GetAttributeInt("CardTime", -1);
            GetZuanShi = xml.GetAttributeInt("GetZuanShi", -1);
            DayGetCoin = xml.GetAttributeInt("DayGetCoin", -1);
            Fanli = xml.GetAttributeInt("Fanli", -1);
            AllCoin = xml.GetAttributeInt("AllCoin", -1);
            ChargeID = xml.GetAttributeInt("ChargeID", -1);
            CardNotice = xml.GetAttributeInt("CardNotice", -1);
            ZhiGouBaseID = xml.GetAttributeStr("ZhiGouBaseID");
            DayGetType = xml.GetAttributeInt("DayGetType", -1);
            Des = xml.GetAttributeStr("Des");


            // Resolved once while parsing, so ChargeVO reflects the charge table as it stands at
            // that moment.
            ChargeVO = ConfigVO<ChongZhiVO>.Instance.GetData(ChargeID);
        }
    }

}
