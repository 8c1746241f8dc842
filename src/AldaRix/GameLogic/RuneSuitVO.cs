/*
 * Holds one rune suit row and two static lookups of its combat power values. CopyFrom runs the
 * base parse, then fills the m-prefixed fields and the power values through ParseInt and ParseStr.
 * Name and Des resolve their stored keys through MultiLangModule, while Num, SuitType and SuitPara
 * return the raw values.
 */
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class RuneSuitVO : TableVO
    {
        public int mID;
        public string mName = null;
        public int mNum = int.MinValue;
        public int mSuitType = int.MinValue;
        public string mSuitPara = null;
        public string mDes = null;
        public string Icon;
        public int ActivationZhanLi;
        public int SuitZhanLi;

        public int GetID()
        {
            return mID;
        }

        public string Name
        {
            // Looked up on every access, so the text follows the current language with no cache to
            // reset.
            get { return this.GetName_Language(); }
        }

        public int Num
        {
            get { return mNum; }
        }

        public int SuitType
        {
            get { return mSuitType; }
        }

        public string SuitPara
        {
            get { return mSuitPara; }
        }

        public string Des
        {
            get { return this.GetDes_Language(); }
        }

        public override void CopyFrom(XElement xml){
            base.CopyFrom(xml);

            xml.ParseInt("ID", ref mID);
            xml.ParseStr("Name", ref this.mName);
            xml.ParseInt("Num", ref this.mNum);
            xml.ParseInt("SuitType", ref this.mSuitType);
            xml.ParseStr("SuitPara", ref this.mSuitPara);
            xml.ParseStr("Des", ref this.mDes);
            xml.ParseStr("Icon", ref this.Icon);
            xml.ParseInt("ActivationZhanLi", ref this.ActivationZhanLi);
            xml.ParseInt("SuitZhanLi", ref this.SuitZhanLi);
        }

        public string GetName_Language()
        {
            return MultiLangModule.GetLangConfig(this.mName);
        }

        public string GetDes_Language()
        {
            return MultiLangModule.GetLangConfig(this.mDes);
        }

        /// <summary>
        /// Both power getters return 0 for an unknown suit ID, so callers cannot tell a missing row
        /// from a zero-power suit.
        /// </summary>
        public static int GetSuitAttrPower(int suitID)
        {
            RuneSuitVO vo = ConfigVO<RuneSuitVO>.Instance.GetData(suitID);
            if (vo == null) return 0;
            return vo.SuitZhanLi;
        }

        public static int GetSuitActivityPower(int suitID)
        {
            RuneSuitVO vo = ConfigVO<RuneSuitVO>.Instance.GetData(suitID);
            if (vo == null) return 0;
            return vo.ActivationZhanLi;
        }
    }
}
