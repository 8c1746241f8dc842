/*
 * Enumerates three edit modes; Normal is the default 0.
 */
namespace AldaRix.GameLogic
{
    public enum OpType
    {
        Normal = 0,
        EditAlways,
        EditTalk,
    }
}
