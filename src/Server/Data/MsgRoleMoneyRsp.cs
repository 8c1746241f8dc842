using System;
using Mellalia.Contract;
// 引入PROTO
using ProtoBuf;

namespace Server.Data
{
	/// <summary>
	/// 消息数据
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class MsgRoleMoneyRsp
	{
		/// <summary>
		/// 0为成功
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public int m_error;
		
		/// <summary>
		/// 角色金钱类型
		/// </summary>
		[ProtoBuf.ProtoMember(2)]
		public Int32 m_type;
		
		/// <summary>
		/// 角色金钱数值
		/// </summary>
		[ProtoBuf.ProtoMember(3)]
		public Int32 m_value;
		
		/// <summary>
		/// 是否提示 0:不提示1提示获    得2提示消耗
		/// </summary>
		[ProtoBuf.ProtoMember(4)]
		public Int32 m_notify;
	}


}
