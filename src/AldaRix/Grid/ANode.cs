namespace AldaRix.Grid
{
    /// <summary>
    /// One node of a 2D path; motors rewrite x and y in place when converting grid paths to
    /// coordinates.
    /// </summary>
    public class ANode
    {
        public int x;
        public int y;

        public ANode(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
