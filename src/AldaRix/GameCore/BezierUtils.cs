/*
 * Evaluates points on Bézier curves by repeated linear interpolation between neighbouring control
 * points. Fixed overloads handle two, three and four points, and a recursive overload handles any
 * list. The two GetBeizerPointList overloads sample a curve at evenly spaced parameters into an
 * array, calling the three-point or list overload once per sample.
 */
using ZalbeRia;
using System.Collections.Generic;
using System;

namespace AldaRix.GameCore
{
    public static class BezierUtils
    {
        /// <summary>
        /// 一阶贝塞尔曲线（二个点形成的线段）
        /// </summary>
        /// <param name="t">范围0-1的线性递增系数</param>
        public static Vector3 BezierPoint(Vector3 p0, Vector3 p1, float t)
        {
            return ((1.0f - t) * p0 + t * p1);
        }

        /// <summary>
        /// 二阶贝塞尔曲线
        /// </summary>
        /// <param name="t">范围（0-1的线性递增系数）</param>
        public static Vector3 BezierPoint(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            Vector3 q0 = (1.0f - t) * p0 + t * p1;
            Vector3 q1 = (1.0f - t) * p1 + t * p2;
            Vector3 target = (1.0f - t) * q0 + t * q1;
            return target;
        }

        /// <summary>
        /// 三阶贝塞尔曲线
        /// </summary>
        /// <param name="t">范围（0-1的线性递增系数）</param>
        public static Vector3 BezierPoint(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            Vector3 q0 = (1.0f - t) * p0 + t * p1;
            Vector3 q1 = (1.0f - t) * p1 + t * p2;
            Vector3 q2 = (1.0f - t) * p2 + t * p3;
            Vector3 r0 = (1.0f - t) * q0 + t * q1;
            Vector3 r1 = (1.0f - t) * q1 + t * q2;
            Vector3 target = (1.0f - t) * r0 + t * r1;

            return target;
        }

        /// <summary>
        /// Reduces the list by one point per level until a single point is left: 4 points give 3,
        /// then 2, then 1. A list with no points fails at p[0].
        /// </summary>
        public static Vector3 BezierPoint(float t, List<Vector3> p)
        {
            if (p.Count < 2)
                return p[0];
            List<Vector3> firstList = new List<Vector3>();
            for (int i = 0; i < p.Count-1; i++)
            {
                Vector3 next = (1.0f - t) * p[i] + t * p[i + 1];
                firstList.Add(next);
            }
            return BezierPoint(t, firstList);
        }
        /// <summary>
        /// 获取贝塞尔曲线每个点的平滑坐标（简化为只有三个坐标点的曲线）
        /// </summary>
        public static Vector3[] GetBeizerPointList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
        {
            Vector3[] path = new Vector3[segmentNum];
            // Sampling starts at t = 1/segmentNum, so the start point itself is left out and the
            // last sample is at t = 1. For example, segmentNum = 4 gives t = 0.25, 0.5, 0.75, 1,
            // and zero gives an empty array.
            for (int i = 1; i <= segmentNum; i++)
            {
                float t = i / (float)segmentNum;
                Vector3 pixel = BezierPoint(startPoint, controlPoint, endPoint, t);
                path[i - 1] = pixel;
            }

            return path;
        }


        /// <summary>
        /// 获取贝塞尔曲线每个点的平滑坐标（N个坐标点的）
        /// </summary>
        public static Vector3[] GetBeizerPointList(int segmentNum, List<Vector3> p)
        {
            Vector3[] path = new Vector3[segmentNum];
            // Uses the same sampling as the three-point overload, but each sample reruns the
            // recursive reduction on the whole list.
            for (int i = 1; i <= segmentNum; i++)
            {
                float t = i / (float)segmentNum;
                Vector3 pixel = BezierPoint(t, p);
                path[i - 1] = pixel;
            }

            return path;
        }


    }
}
