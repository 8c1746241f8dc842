namespace Server.Data
{
	using System.Collections.Generic;
	using ProtoBuf;

	/// <summary>
	/// Ranking reply. protobuf-net leaves null members off the wire, so an absent MyRank or
	/// firstRoleData arrives as null.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public  class CrystalPersonRankRes
	{
		public CrystalPersonRankRes ()
		{}
		/// <summary>
		/// Field numbers are the wire contract with the other side; renumbering or reusing one
		/// breaks decoding of older messages.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public List<CrystalPerRankData> RankList = new List<CrystalPerRankData>();
		
		[ProtoBuf.ProtoMember(2)]
		public CrystalPerRankData MyRank = null;
		
		[ProtoBuf.ProtoMember(3)]
		public RoleData firstRoleData = null;
		
	} // end of class CrystalPersonRankRes

	[ProtoBuf.ProtoContract]
	public class CrystalPerRankData
	{
		[ProtoBuf.ProtoMember(1)]
		public long RoleID = 0;
		
		[ProtoBuf.ProtoMember(2)]
		public string RoleName;
		
		[ProtoBuf.ProtoMember(3)]
		public int Occ;
		
		[ProtoBuf.ProtoMember(4)]
		public int Level;
		
		[ProtoBuf.ProtoMember(5)]
		public int Score;
		
		[ProtoBuf.ProtoMember(6)]
		public string HeadUrl ;
		
		[ProtoBuf.ProtoMember(7)]
		public int SchoolId;
		
		[ProtoBuf.ProtoMember(8)]
		public int Sex;
		
	} // end of class CrystalPerRankData

	/// <summary>
	/// Asks for a monster carrying buffID to be added at point (X, Y).
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class CSSpecialBuffAddMonster
	{
		/// <summary>
		/// 怪物特殊的buffID
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public int buffID;
		
		/// <summary>
		/// 怪物加入点x
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public int X;
		
		/// <summary>
		/// 怪物加入点Y
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		public int Y;
		
	} // end of class CSSpecialBuffAddMonster

	/// <summary>
	/// 超凤转职通知,告诉cs战斗中玩家是否转职超凤
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class ChaoFengDataSC
	{
		/// <summary>
		/// 转职超凤的role的Id
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public long CastRoleID;
		
	} // end of class ChaoFengDataSC
} // end of package Server.Data
