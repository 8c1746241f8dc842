/*
 * Holds one row of a permission table read from XML and keyed by ID, where each integer flag
 * counts as granted when it is above 0. CopyFrom fills the fields through the ParseInt and
 * ParseStr helpers. ShowZhiWu turns a row into a list of ZMQuanXian values, and GetQuanXianText
 * turns each of those into localized text. The static helpers fetch rows through ConfigVO by ID,
 * so the table must be loaded before they are called; each has its own result for a missing row.
 */
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ZhanMengQuanXianVO : TableVO
    {
        public string ZhiWei;
        /// <summary>
        /// Permission flags: a value above 0 grants the permission, and 0 or less denies it, as
        /// ShowZhiWu and IsHaveQuanXian test.
        /// </summary>
        public int FenHong;
        public int XuanYan;
        public int GongXian;
        public int JiJin;
        public int TiRen;
        public int ShenQing;
        public int BaoMing;
        public int ShengJi;
        public int QunYouJian;
        public int FaZhaoMu;
        public int GongZi;
        public int FaXuanZhan;
        public int FaJieMeng;
        public int JieChuJieMeng;
        public int XiuJia;
        public int ZhiWu;
        public int HuoYue;
        public int RenMing;
        public int QiZhi;
        public int JoinLimit;
        public int JiJie;
        public string NameImage;
        public int PaiMai;
        public int ZhaoJi;
        public int BuffId;
        public string BuffTips;
        public int IsLegionChat;

        /// <summary>
        /// Reads each named attribute into a field through a ref parameter; ID is inherited from
        /// TableVO.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            xml.ParseInt("ID", ref ID);
            xml.ParseStr("ZhiWei", ref ZhiWei);
            xml.ParseInt("FenHong", ref FenHong);
            xml.ParseInt("XuanYan", ref XuanYan);
            xml.ParseInt("GongXian", ref GongXian);
            xml.ParseInt("JiJin", ref JiJin);
            xml.ParseInt("TiRen", ref TiRen);
            xml.ParseInt("ShenQing", ref ShenQing);
            xml.ParseInt("BaoMing", ref BaoMing);
            xml.ParseInt("ShengJi", ref ShengJi);
            xml.ParseInt("QunYouJian", ref QunYouJian);
            xml.ParseInt("FaZhaoMu", ref FaZhaoMu);
            xml.ParseInt("GongZi", ref GongZi);
            xml.ParseInt("FaXuanZhan", ref FaXuanZhan);
            xml.ParseInt("FaJieMeng", ref FaJieMeng);
            xml.ParseInt("JieChuJieMeng", ref JieChuJieMeng);
            xml.ParseInt("XiuJia", ref XiuJia);
            xml.ParseInt("ZhiWu", ref ZhiWu);
            xml.ParseInt("HuoYue", ref HuoYue);
            xml.ParseInt("RenMing", ref RenMing);
            xml.ParseInt("QiZhi", ref QiZhi);
            xml.ParseInt("ShenQing", ref JoinLimit);
            xml.ParseInt("JiJie", ref JiJie);
            xml.ParseStr("NameImage", ref NameImage);
            xml.ParseInt("PaiMai", ref PaiMai);
            xml.ParseInt("ZhaoJi", ref ZhaoJi);
            xml.ParseInt("BuffId", ref BuffId);
            xml.ParseStr("BuffTips", ref BuffTips);
            xml.ParseInt("IsLegionChat", ref IsLegionChat);
        }

        /// <summary>
        /// ZhiWei is treated as a language key rather than display text; GetYuanShiZhiWuName
        /// returns this result.
        /// </summary>
        public string GetZhiWei_Language()
        {
            return MultiLangModule.GetLangConfig(ZhiWei);
        }

        public string GetBuffTips_Language()
        {
            return MultiLangModule.GetLangConfig(BuffTips);
        }

        /// <summary>
        /// Checks ten flags in a fixed order, so the list runs RenMing, ShenQing, TiRen and on to
        /// JiJie. PaiMai and ZhaoJi are left out, though IsHaveQuanXian checks them. The out list
        /// is always a new instance, empty when no flag is set, and the return value tells whether
        /// it has entries.
        /// </summary>
        public bool ShowZhiWu(out List<int> QuanXianList)
        {
            QuanXianList = new List<int>();

            if (RenMing > 0) QuanXianList.Add((int)ZMQuanXian.RenMing);
            if (ShenQing > 0) QuanXianList.Add((int)ZMQuanXian.ShenQing);
            if (TiRen > 0) QuanXianList.Add((int)ZMQuanXian.TiRen);
            if (XuanYan > 0) QuanXianList.Add((int)ZMQuanXian.XuanYan);
            if (ZhiWu > 0) QuanXianList.Add((int)ZMQuanXian.ZhiWu);
            if (HuoYue > 0) QuanXianList.Add((int)ZMQuanXian.HuoYue);
            if (QiZhi > 0) QuanXianList.Add((int)ZMQuanXian.QiZhi);
            if (XiuJia > 0) QuanXianList.Add((int)ZMQuanXian.XiuJia);
            if (ShengJi > 0) QuanXianList.Add((int)ZMQuanXian.ShengJi);
            if (JiJie > 0) QuanXianList.Add((int)ZMQuanXian.JiJie);

            return QuanXianList.Count > 0;
        }

        /// <summary>
        /// Covers the ten values ShowZhiWu can produce. ShengJi uses Text1 and the others Text2 to
        /// Text10 in list order. Any other value, PaiMai and ZhaoJi included, gives an empty
        /// string.
        /// </summary>
        public static string GetQuanXianText(int qx)
        {
            switch ((ZMQuanXian)qx)
            {
                case ZMQuanXian.RenMing:
                    return Global.GetLang("ZhanMengManagement_Text2");
                case ZMQuanXian.ShenQing:
                    return Global.GetLang("ZhanMengManagement_Text3");
                case ZMQuanXian.TiRen:
                    return Global.GetLang("ZhanMengManagement_Text4");
                case ZMQuanXian.XuanYan:
                    return Global.GetLang("ZhanMengManagement_Text5");
                case ZMQuanXian.ZhiWu:
                    return Global.GetLang("ZhanMengManagement_Text6");
                case ZMQuanXian.HuoYue:
                    return Global.GetLang("ZhanMengManagement_Text7");
                case ZMQuanXian.QiZhi:
                    return Global.GetLang("ZhanMengManagement_Text8");
                case ZMQuanXian.XiuJia:
                    return Global.GetLang("ZhanMengManagement_Text9");
                case ZMQuanXian.ShengJi:
                    return Global.GetLang("ZhanMengManagement_Text1");
                case ZMQuanXian.JiJie:
                    return Global.GetLang("ZhanMengManagement_Text10");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Fetches the row for zw and tests the single flag that matches qx. Returns false when zw
        /// has no row or qx is not among the twelve values in the switch; a row with TiRen = 1
        /// answers true for ZMQuanXian.TiRen.
        /// </summary>
        public static bool IsHaveQuanXian(int zw, ZMQuanXian qx)
        {
            ZhanMengQuanXianVO MQuanXian = ConfigVO<ZhanMengQuanXianVO>.Instance.GetData(zw);
            if (MQuanXian != null)
            {
                switch (qx)
                {
                    case ZMQuanXian.RenMing:
                        return MQuanXian.RenMing > 0 ? true : false;
                    case ZMQuanXian.ShenQing:
                        return MQuanXian.ShenQing > 0 ? true : false;
                    case ZMQuanXian.TiRen:
                        return MQuanXian.TiRen > 0 ? true : false;
                    case ZMQuanXian.XuanYan:
                        return MQuanXian.XuanYan > 0 ? true : false;
                    case ZMQuanXian.ZhiWu:
                        return MQuanXian.ZhiWu > 0 ? true : false;
                    case ZMQuanXian.HuoYue:
                        return MQuanXian.HuoYue > 0 ? true : false;
                    case ZMQuanXian.QiZhi:
                        return MQuanXian.QiZhi > 0 ? true : false;
                    case ZMQuanXian.XiuJia:
                        return MQuanXian.XiuJia > 0 ? true : false;
                    case ZMQuanXian.ShengJi:
                        return MQuanXian.ShengJi > 0 ? true : false;
                    case ZMQuanXian.JiJie:
                        return MQuanXian.JiJie > 0 ? true : false;
                    case ZMQuanXian.PaiMai:
                        return MQuanXian.PaiMai > 0 ? true : false;
                    case ZMQuanXian.ZhaoJi:
                        return MQuanXian.ZhaoJi > 0 ? true : false;
                }
            }

            return false;
        }

        /// <summary>
        /// level is used directly as the row ID; when no row exists, the STR_101286 language text
        /// is returned instead.
        /// </summary>
        public static string GetYuanShiZhiWuName(int level)
        {
            ZhanMengQuanXianVO MQuanXian = ConfigVO<ZhanMengQuanXianVO>.Instance.GetData(level);
            if (MQuanXian != null) return MQuanXian.GetZhiWei_Language();
            else return Global.GetLang("STR_101286");
        }

        /// <summary>
        /// Returns the raw NameImage string, or null when level has no row, so callers must handle
        /// null.
        /// </summary>
        public static string GetYuanShiZhiWuImage(int level)
        {
            ZhanMengQuanXianVO MQuanXian = ConfigVO<ZhanMengQuanXianVO>.Instance.GetData(level);
            if (MQuanXian != null) return MQuanXian.NameImage;
            else return null;
        }
    }
}
