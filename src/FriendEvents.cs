/// <summary>
/// Friend enums: operation codes 1 to 13, relation and gift-state bit values, and five invoke
/// selectors from 0 to 4.
/// </summary>
public enum FriendOpType
{
	OpType_Apply = 1,
	OpType_AddBalck,
	OpType_AddEnemy,
	OpType_Agree,
	OpType_DisAgree,
	OpType_IgnoreApply,
	OpType_AddStranger,
	OpType_Delete_Friend,
	OpType_Delete_Stranger,
	OpType_Delete_Balck,
	OpType_Delete_Enemy,
	OpType_AddZQStranger,
	OpType_Delete_ZQStranger
}
/// <summary>
/// Each value is a distinct power of two, so values can be combined with OR; for example,
/// FRT_FRIEND | FRT_ENEMY is 5.
/// </summary>
public enum FriendType
{
	FRT_FRIEND = 1,
	FRT_BLACKLIST,
	FRT_ENEMY = 4,
	FRT_STRANGER = 8,
	FRT_ZQSTRANGER = 16
}
/// <summary>
/// Also one bit per state, 1, 2, 4 and 8, so several states fit in one int.
/// </summary>
public enum FriendGiftStateEnum
{
	CAN_REC = 1,
	CAN_SEND,
	BE_REC = 4,
	BE_SEND = 8
}
public enum FriendInvokMethod
{
	GetFriendDataByFriendType,
	GetGroupMemberMaxSize,
	GetFriendDataByRoleId,
	GetPrivateChatRoleRedMill,
	GetGroupChatRoleRedMill
}
