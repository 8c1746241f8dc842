/*
 * Holds one row of the credit types table, filled from an XML element by CopyFrom after the base
 * class has parsed its own fields. Name is looked up through MultiLangModule on every read, and
 * the two integer flags read as true when nonzero.
 */
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class CreditTypesVO : TableVO
    {

		public string m_Name;
		public string Name { get => MultiLangModule.GetLangConfig(m_Name);}
		/// <summary>
		/// 是否战力积分
		/// </summary>
		public int _isPlayerType;
		public bool IsPlayerType { get { return _isPlayerType != 0; } }
		/// <summary>
		/// 是否PK排名积分
		/// </summary>
		public int _isPKType;
		public bool IsPKType { get { return _isPKType != 0; } }
		/// <summary>
		/// 默认积分
		/// </summary>
		public int DefaultLevel;

        public CreditTypesVO() : base() { }

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("ID", ref ID);
            xml.ParseStr("Name", ref m_Name);
			xml.ParseInt("DefaultLevel", ref DefaultLevel);
            xml.ParseInt("IsPlayerType", ref _isPlayerType);
			xml.ParseInt("IsPKType", ref _isPKType);
        }
    }
}
