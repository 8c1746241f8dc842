namespace Server.Data
{
	using ProtoBuf;
	/// <summary>
	/// 动画单播屏蔽配置(C->S)发送玩家输入的屏蔽词语
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class AnimationShield
	{
		
		/// <summary>
		/// A null phrase leaves tag 1 off the wire, so the receiver sees an absent field.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		/// <summary>
		/// 玩家动画屏蔽词语
		/// </summary>
		public string barrage;
		
	} // end of class AnimationShield
} // end of package Server.Data
