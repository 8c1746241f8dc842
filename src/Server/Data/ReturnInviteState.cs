/*
 * Three enums for invite state, player type and share state, each starting at 1 rather than 0.
 */
namespace Server.Data
{
    public enum ReturnInviteState
    {
        Inviting = 1,
        Return
    }
    public enum ReturnInvitePlayerType
    {
        New = 1,
        Old
    }
    public enum ReturnShareState
    {
        None = 1,
        Complete
    }
}
