namespace AldaRix.GameData
{
	/// <summary>
	/// 装备属性离差数据
	/// </summary>
	public struct PropertyNormalData
	{
		/// <summary>
		/// As a struct it is copied on assignment, so changing a copy leaves the original
		/// unchanged.
		/// </summary>
		public string Name
		{ get; set; }

		public string Value
		{ get; set; }

		public int OriginalKey
		{ get; set; }

		public float OriginalValue
		{ get; set; }
	}


	/// <summary>
	/// 属性离差比较数据
	/// </summary>
	public struct PropertyCompareData
	{
		/// <summary>
		/// 属性名称
		/// </summary>
		public string Name
		{ get; set; }

		/// <summary>
		/// 属性编号
		/// </summary>
		public string Value
		{ get; set; }

		/// <summary>
		/// 属性数值
		/// </summary>
		public string CompareValue
		{ get; set; }
	}
}
