/*
 * Shortens a grid path so it ends a fixed distance before its last node, measured along the final
 * segment. If that segment is no longer than the offset, the last node is removed. Otherwise the
 * last node's coordinates are pulled back toward the previous node. The 2D-target and 3D hooks
 * leave their input unchanged.
 */
using System.Collections.Generic;
using AldaRix.Grid;


namespace AldaRix.GameCore
{
    public class DistOffsetPathModifier : IPathModifier
    {
        public DistOffsetPathModifier(int coordOffset)
        {
            mCoordOffset = coordOffset;
        }

        public void Modify2DPath(List<ANode> coordPathInOut)
        {
            if (coordPathInOut.Count <= 1) return;

            
            var target = coordPathInOut[coordPathInOut.Count - 1];
            var fromTarget = coordPathInOut[coordPathInOut.Count - 2];

            int dx = target.x - fromTarget.x;
            int dy = target.y - fromTarget.y;
            double l = System.Math.Sqrt(dx * dx + dy * dy);
            if (l <= mCoordOffset)
            {
                coordPathInOut.RemoveAt(coordPathInOut.Count - 1);
            }
            else
            {
                // Example: offset 30 and a segment with dx 30, dy 40 give l 50, so x drops by 18
                // and y by 24.
                target.x = (int)(target.x - dx * mCoordOffset / l);
                target.y = (int)(target.y - dy * mCoordOffset / l);
            }
        }

        public void Modify2DTarget(ref Point targetCoord)
        {
        }

        public void Modify3DPath(List<ZalbeRia.Vector3> airPathInOut)
        {
        }

        public void Modify3DTarget(ref ZalbeRia.Vector3 targetCoord)
        {
        }

        private int mCoordOffset;
    }
}
