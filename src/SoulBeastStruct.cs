/*
 * Defines protobuf-net message contracts: a soul beast data list, request and reply pairs for soul
 * beast upgrade and advance, and gem level data nested inside a gem advance reply. Each
 * ProtoMember number is that field's wire tag, so renumbering one breaks compatibility with peers
 * still using the old tag.
 */
using System.Collections.Generic;
using ProtoBuf;

// 數據列表
[ProtoContract]
public class SoulBeastDataListProto
{
	/// <summary>
	/// Initialized here so a message carrying no entries deserializes to an empty list rather than
	/// null.
	/// </summary>
	[ProtoMember(1)]
	public List<SoulBeastData> list = new List<SoulBeastData>();
}

[ProtoContract]
public class SoulBeastUpgradeReqProto
{
	[ProtoMember(1)]
	public int SoulBeastID;
	[ProtoMember(2)]
	public long dbid;
   
}

[ProtoContract]
public class SoulBeastUpgradeRepProto
{
	[ProtoMember(1)]
	public int errorCode;
	[ProtoMember(2)]
	public int soulBeastID;
	[ProtoMember(3)]
	public int duanshu;
	[ProtoMember(4)]
	public int exp;
   
}

[ProtoContract]
public class SoulBeastAdvacneReqProto
{
	[ProtoMember(1)]
	public int SoulBeastID;
   
}

[ProtoContract]
public class SoulBeastAdvanceRepProto
{
	[ProtoMember(1)]
	public int errorCode;
	[ProtoMember(2)]
	public int soulBeastID;
	[ProtoMember(3)]
	public int jieshu;
	[ProtoMember(4)]
	public int duanshu;
	[ProtoMember(5)]
	public int exp;
   
}

[ProtoContract]
public class EquipGemTypeData
{
	[ProtoMember(1)]
	public int Level;
	[ProtoMember(2)]
	public int CurrExp;
	[ProtoMember(3)]
	public int CurrAdvanceTimes;
}

[ProtoContract]
public class EquipGemAdvanceData
{
	[ProtoMember(1)]
	public int ErrorCode;
	[ProtoMember(2)]
	public int EquipIndex;
	[ProtoMember(3)]
	public int CritType;
	/// <summary>
	/// Nested message; stays null when the field is absent from the payload.
	/// </summary>
	[ProtoMember(4)]
	public EquipGemTypeData GemData;
	[ProtoMember(5)]
	public int stoneType;
}
