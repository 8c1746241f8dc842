
/*
 * Enumerates product view styles with explicit values 0 to 2.
 */
namespace AldaRix.GameLogic
{
    public enum ProductViewStyle
    {
        Normal = 0,
        Luckly = 1,
        EMo = 2,
    }
}
