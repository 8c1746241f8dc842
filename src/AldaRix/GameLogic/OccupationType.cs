/*
 * Names two occupations; their values 0 and 1 follow declaration order.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Occupations.
    /// </summary>
    public enum OccupationType
    {
        OCCUPATION_WARRIOR,
        OCCUPATION_MAGE
    }
}
