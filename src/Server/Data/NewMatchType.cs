/*
 * Holds a single match type, TaiLa, at value 1, so zero names nothing.
 */
namespace Server.Data
{
    public enum NewMatchType
    {
        TaiLa = 1
    }
}
