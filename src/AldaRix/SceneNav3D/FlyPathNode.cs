/*
 * Stores one point of a rough flight path (map position, grid cell and height) and gives the
 * height gradient between two points and a cell-and-height text form.
 */
namespace AldaRix.SceneNav3D
{
    using System;

    public class FlyPathNode
    {
        public int coordX;
        public int coordY;
        public int gridX;
        public int gridY;
        public float height;

        public FlyPathNode(int cx, int cy, int gx, int gy, float h)
        {
            this.coordX = cx;
            this.coordY = cy;
            this.gridX = gx;
            this.gridY = gy;
            this.height = h;
        }

        /// <summary>
        /// Rise over horizontal distance to toNode; positive when toNode is higher.
        /// </summary>
        public float CalcSlop(FlyPathNode toNode)
        {
            int dx = toNode.coordX - this.coordX;
            int dy = toNode.coordY - this.coordY;
            return ((toNode.height - this.height) / ((float) Math.Sqrt((dx * dx) + (dy * dy))));
        }

        public override string ToString()
        {
            return (this.gridX + " | " + this.gridY + " | " + this.height.ToString("N2"));
        }
    }
}
