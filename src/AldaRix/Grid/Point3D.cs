namespace AldaRix.Grid
{
    /// <summary>
    /// Map point with a height; z of 0 means no height was given.
    /// </summary>
    public struct Point3D
    {
        public int x;
        public int y;
        public int z;

        public Point3D(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Point3D(Point p)
        {
            return new Point3D(p.X, p.Y, 0);
        }
    }
}
