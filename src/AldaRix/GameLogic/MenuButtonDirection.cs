/*
 * Enumerates three menu button placements, numbered 0 to 2.
 */
namespace AldaRix.GameLogic
{
    public enum MenuButtonDirection
    {
        down = 0,
        right = 1,
        shop = 2,
    }
}
