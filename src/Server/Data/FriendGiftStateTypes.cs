using System;

namespace Server.Data
{
    /// <summary>
    /// Bits of a friend's FriendGiftState.
    /// </summary>
    [Flags]
    public enum FriendGiftStateTypes
    {
        FGState_RecvGifted = 1,         // 玩家已领取好友礼包
        FGState_Sendedgift = 2,         // 玩家已送出礼包
        FGState_FriendRecvGift = 4,     // 好友已领取玩家送的礼包
        FGState_FriendSendGift = 8,     // 好友已送出礼包给玩家
    }
}
