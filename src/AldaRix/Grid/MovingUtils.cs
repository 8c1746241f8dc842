using System;

namespace AldaRix.Grid
{
    /// <summary>
    /// Distance, circle and facing helpers on map coordinates. Angles are degrees in 0..360 of the
    /// world heading (world x is the negated map x), so direction d faces 90 + 45·d degrees, the
    /// same table as GSprite.GetQuaternionByDir.
    /// </summary>
    public static class MovingUtils
    {
        public static double GetTwoPointDistance(Point a, Point b)
        {
            return Math.Sqrt((a - b).sqrMagnitude);
        }

        public static bool InCircle(Point point, Point center, int radius)
        {
            return (point - center).sqrMagnitude <= (long)radius * radius;
        }

        /// <summary>
        /// Heading from center to point; a point on the center gives 0.
        /// </summary>
        public static double GetPointToCenterAngle(Point point, Point center)
        {
            double angle = Math.Atan2(point.Y - center.Y, center.X - point.X) * 180.0 / Math.PI;
            return angle < 0 ? angle + 360 : angle;
        }

        /// <summary>
        /// The 8-way direction (0..7) that faces from (fromX, fromY) toward (toX, toY).
        /// </summary>
        public static int GetDirectionByAspect(int toX, int toY, int fromX, int fromY)
        {
            double angle = GetPointToCenterAngle(new Point(toX, toY), new Point(fromX, fromY));
            return ((int)Math.Round((angle - 90) / 45) % 8 + 8) % 8;
        }

        /// <summary>
        /// A cone angleLimit degrees wide centred on the direction's heading; maxAngle may pass 360.
        /// </summary>
        public static void GetAngleRangeByDirection(int direction, double angleLimit, out double minAngle, out double maxAngle)
        {
            double center = (90 + 45 * direction) % 360;
            minAngle = center - angleLimit / 2;
            maxAngle = center + angleLimit / 2;
            if (minAngle < 0)
            {
                minAngle += 360;
                maxAngle += 360;
            }
        }

        public static bool InCircleByAngle(Point point, Point center, int radius, double minAngle, double maxAngle)
        {
            if (!InCircle(point, center, radius))
                return false;
            double angle = GetPointToCenterAngle(point, center);
            return (angle >= minAngle && angle <= maxAngle) || (angle + 360 >= minAngle && angle + 360 <= maxAngle);
        }
    }
}
