namespace Mellalia.Xml {

	/// <summary>
	/// Parser context for the Xml parser. This context instance holds
	/// the name table used to share strings.
	/// </summary>
	internal class XParserContext {
		/// <summary>
		/// Strings longer than this are never put into the name table.
		/// </summary>
		private const int MaxStringLength = 36;

		private XNameTable _nameTable = new XNameTable();
		public string GetString(string key, int start, int len) {
            if (len > MaxStringLength) { return null; } else { return _nameTable.Get(key, start, len); }
		}
		public string AddString(string key, int start, int len) {
			if (len > MaxStringLength) { return null; } else { return _nameTable.Add(key, start, len); }
		}
		/// <summary>
		/// Unlike the ranged overloads, which return null, an over-long key comes back as is,
		/// unshared.
		/// </summary>
		public string AddString(string key) {
            if (key.Length > MaxStringLength) {
				return key;
			} else return _nameTable.Add(key);
		}
	}
}
