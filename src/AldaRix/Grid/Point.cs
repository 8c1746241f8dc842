/*
 * Small integer vector for map positions, with add, subtract and scale operators, value equality,
 * an index accessor and an implicit conversion to Vector2. Sums and products stay in int.
 * sqrMagnitude and Distance widen to long before squaring, so large coordinates do not overflow
 * there.
 */
using System;
using ZalbeRia;

namespace AldaRix.Grid
{
    /// <summary>
    /// Integer point on the map, in centimetres or in grid cells depending on the caller.
    /// </summary>
    public struct Point
    {
        public int X;
        public int Y;

        public static readonly Point zero = new Point(0, 0);
        public static readonly Point one = new Point(1, 1);
        /// <summary>
        /// Empty and zero both hold (0,0), so comparing against either one is the same test.
        /// </summary>
        public static readonly Point Empty = new Point(0, 0);

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// The float casts truncate toward zero rather than rounding or flooring: (2.7f, -2.7f)
        /// gives (2, -2).
        /// </summary>
        public Point(float x, float y)
        {
            X = (int)x;
            Y = (int)y;
        }

        public void Set(int x, int y)
        {
            X = x;
            Y = y;
        }

        public long sqrMagnitude
        {
            // The first factor is cast to long, and the multiplication then runs in long. With X =
            // 50000 the square is 2,500,000,000, which is past int.MaxValue but stays exact here.
            get { return (long)X * X + (long)Y * Y; }
        }

        public static float Distance(Point a, Point b)
        {
            // The difference is taken in int, then squared in long: a = (3,4) and b = (0,0) give 9
            // + 16 = 25, so the distance is 5.
            return (float)Math.Sqrt((a - b).sqrMagnitude);
        }

        public static Point operator +(Point a, Point b)
        {
            return new Point(a.X + b.X, a.Y + b.Y);
        }

        public static Point operator -(Point a, Point b)
        {
            return new Point(a.X - b.X, a.Y - b.Y);
        }

        public static Point operator *(Point a, int scale)
        {
            return new Point(a.X * scale, a.Y * scale);
        }

        public static implicit operator Vector2(Point p)
        {
            return new Vector2(p.X, p.Y);
        }

        public int this[int index]
        {
            // Only index 0 selects X. Every other index, such as 1, 2 or -1, reads or writes Y.
            get { return index == 0 ? X : Y; }
            set
            {
                if (index == 0)
                    X = value;
                else
                    Y = value;
            }
        }

        public static bool operator ==(Point a, Point b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Point a, Point b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Point && this == (Point)obj;
        }

        public override int GetHashCode()
        {
            return X ^ (Y << 16);
        }

        public override string ToString()
        {
            return "(" + X + "," + Y + ")";
        }
    }
}
