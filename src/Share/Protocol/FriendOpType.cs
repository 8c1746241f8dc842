/*
 * Friend operation codes are numbered 0 to 4 in declaration order.
 */
namespace Share.Protocol
{
	public enum FriendOpType
	{
		OpType_Agree,
		OpType_DisAgree,
		OpType_DeleteFriend,
		OpType_AddBlackAndEnemy,
		OpType_DeleteApply
	}
}
