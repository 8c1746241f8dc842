/*
 * Protobuf-net contract carrying strSID, lTime and strMD5; their tag numbers, not declaration
 * order, set the wire order.
 */
using System;

namespace Server.Data
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class ClientVerifySIDData
	{
		[global::ProtoBuf.ProtoMember(2)]
		public  System.Int64 lTime = 0;

		[global::ProtoBuf.ProtoMember(1)]
		public  string strSID = "";

		/** 验证码 */
		[global::ProtoBuf.ProtoMember(3)]
		public  string strMD5 = "";
	}
}
