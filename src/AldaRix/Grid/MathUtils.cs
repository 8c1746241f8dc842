using System;
using ZalbeRia;

namespace AldaRix.Grid
{
    public static class MathUtils
    {
        public static T GMax<T>(T a, T b) where T : IComparable<T>
        {
            return a.CompareTo(b) >= 0 ? a : b;
        }

        /// <summary>
        /// False when the ray runs parallel to the plane.
        /// </summary>
        public static bool CalculateRayPlaneIntersection(Vector3 rayOrigin, Vector3 rayDir, Vector3 planePoint, Vector3 planeNormal, out Vector3 hit)
        {
            hit = Vector3.zero;
            float denom = Vector3.Dot(planeNormal, rayDir);
            if (Mathf.Abs(denom) < 1e-6f)
                return false;
            float t = Vector3.Dot(planePoint - rayOrigin, planeNormal) / denom;
            hit = rayOrigin + rayDir * t;
            return true;
        }

        /// <summary>
        /// Projects point onto the segment from start to end; false when the projection falls
        /// outside the segment.
        /// </summary>
        public static bool GetLineSegmentProjectionPos(Vector3 start, Vector3 end, Vector3 point, out Vector3 projection)
        {
            Vector3 segment = end - start;
            float t = Vector3.Dot(point - start, segment) / segment.sqrMagnitude;
            projection = start + segment * t;
            return t >= 0 && t <= 1;
        }

        /// <summary>
        /// Yaw facing from one map point toward another; the same point keeps current.
        /// </summary>
        public static Quaternion GetRotationByTwoPoint(Point from, Point to, Quaternion current)
        {
            if (from == to)
                return current;
            return Quaternion.Euler(0, 0, (float)MovingUtils.GetPointToCenterAngle(to, from));
        }
    }
}
