using System.Net.Sockets;
using ProtoBuf;
using Server.Tools;
using Server.Tools;
using Server.Data;
using ProtoBuf.Meta;





namespace Server.Data
{
	/// <summary>
	/// 处理加点结果时返回
	/// </summary>
	[ProtoContract]
	public class SCPropAddPoint
	{
		/// <summary>
		/// 加点是否成功 1:成功 2:总剩余点数不够 3:该属性点数已满 
		/// </summary>
		[ProtoMember(1)]
		public int result;

		/// <summary>
		/// 角色编号 
		/// </summary>
		[ProtoMember(2)]
		public long roleId;
	}

	/// <summary>
	/// 执行加点请求
	/// </summary>
	[ProtoContract]
	public class ExecutePropAddPointReq
	{

		/// <summary>
		/// 角色编号
		/// </summary>
		[ProtoMember(1)]
		public long roleID = 0;

		/// <summary>
		/// 加点类型
		/// </summary>
		[ProtoMember(2)]
		public int propIndex = 0;

		/// <summary>
		/// 加点数值
		/// </summary>
		[ProtoMember(3)]
		public int point = 0;
	}

	/// <summary>
	/// 执行清洗点数请求
	/// </summary>
	[ProtoContract]
	public class ExecuteCleanPropAddPointReq
	{
		/// <summary>
		/// 角色DBID
		/// </summary>
		[ProtoMember(1)]
		public long roleID = 0;
	}

	/// <summary>
	/// 设置自动分配属性点请求数据结构
	/// </summary>
	[ProtoContract]
	public class SetAutoAssignPropertyPointReq
	{
		/// <summary>
		/// Role whose automatic point assignment setting is being changed.
		/// </summary>
		[ProtoMember(1)]
		public long roleID;

		/// <summary>
		/// Values of flag are not checked here; both ends must agree on their meaning.
		/// </summary>
		[ProtoMember(2)]
		public int flag;
	}

	/// <summary>
	/// 设置自动分配属性点请求回复数据结构
	/// </summary>
	[ProtoContract]
	public class SetAutoAssignPropertyPointRsp
	{
		/// <summary>
		/// The reply uses the same tags and types as the request, so both carry roleID and flag.
		/// </summary>
		[ProtoMember(1)]
		public long roleID;

		[ProtoMember(2)]
		public int flag;
	}
}
