/*
 * Award progress runs from None (0) through Complete (1) to Awarded (2).
 */
namespace Server.Data
{
    public enum ReturnAwardState
    {
        None,
        Complete,
        Awarded
    }
}
