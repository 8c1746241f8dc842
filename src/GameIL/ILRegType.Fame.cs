/*
 * Adds a static Fame method to ILRegType; calling it does nothing.
 */
namespace GameIL
{
    public static partial class ILRegType
    {
        public static void Fame()
        {
        }
    }
}
