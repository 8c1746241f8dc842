using AldaRix.Grid;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public static class Vector2Util
    {
        /// <summary>
        /// Map position (centimetres) to a Point; fractions are cut off.
        /// </summary>
        public static Point ToPoint(this Vector2 v)
        {
            return new Point(v.x, v.y);
        }
    }
}
