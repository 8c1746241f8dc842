namespace Server.Data
{
	using System.Collections.Generic;
	using ProtoBuf;
	public class AllianceBellData
	{
		
		
		
		
	} // end of class AllianceBellData
	
	[ProtoBuf.ProtoContract]
	public class ZhanMengBellData
	{
		
		/// <summary>
		/// Initialised empty so the list can be iterated without a null check. protobuf-net adds
		/// decoded items to it.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public List<ZhanMengBellDataItem> BellListData = new List<ZhanMengBellDataItem>();
		
	} // end of class ZhanMengBellData
	
	[ProtoBuf.ProtoContract]
	public class ZhanMengBellDataItem
	{
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 钟的类别CrystalBellType
		/// </summary>
		public int BellType;
		
		/// <summary>
		/// Counts uses so far, not uses remaining.
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		/// <summary>
		/// 已使用次数
		/// </summary>
		public int UseCount;
		
	} // end of class ZhanMengBellDataItem
} // end of package Server.Data
