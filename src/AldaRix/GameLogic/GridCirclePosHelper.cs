/*
 * Builds, once in the static constructor, a table of square ring offsets around a grid cell, and
 * returns the cells of one ring shifted to a given center. ClientPickGridList holds every offset,
 * ring by ring. CirclePickIndex holds the first and last list index of each ring, and
 * GetCircleGrids reads those bounds.
 */
using AldaRix.Grid;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public static class GridCirclePosHelper
    {
        public static List<Point> ClientPickGridList = new List<Point>();

        public static List<KeyValuePair<int, int>> CirclePickIndex = new List<KeyValuePair<int, int>>();

        /// <summary>
        /// 默认半范围
        /// </summary>
        public static int MaxCircle = 10;

        /// <summary>
        /// The rings are built from MaxCircle as it stands when the class is first used, so
        /// changing it later does not extend the tables.
        /// </summary>
        static GridCirclePosHelper()
        {
            ClientPickGridList.Clear();
            CirclePickIndex.Clear();

            ClientPickGridList.Add(new Point(0, 0));
            CirclePickIndex.Add(new KeyValuePair<int, int>(0, 0));
            int cricleNumber = 1;
            for (int i = 0; i < MaxCircle; i++)
            {
                int startIndex = ClientPickGridList.Count;

                // Ring n holds 8n cells, four sides of 2n cells each. It is traced from (n-1, n)
                // leftwards along the top, down the left side, right along the bottom and up the
                // right side, ending on the corner (n, n). Ring 1 takes indices 1 to 8 and ring 2
                // takes 9 to 24.
                for (int j = 0; j < cricleNumber * 2; j++)
                {
                    ClientPickGridList.Add(new Point(cricleNumber - 1 - j, cricleNumber));
                }
                for (int j = 0; j < cricleNumber * 2; j++)
                {
                    ClientPickGridList.Add(new Point(-cricleNumber, cricleNumber - 1 - j));
                }
                for (int j = 0; j < cricleNumber * 2; j++)
                {
                    ClientPickGridList.Add(new Point(-cricleNumber + 1 + j, -cricleNumber));
                }
                for (int j = 0; j < cricleNumber * 2; j++)
                {
                    ClientPickGridList.Add(new Point(cricleNumber, -cricleNumber + 1 + j));
                }
                int endIndex = ClientPickGridList.Count - 1;
                CirclePickIndex.Add(new KeyValuePair<int, int>(startIndex, endIndex));

                cricleNumber++;
            }
        }

        public static List<Point> GetCircleGrids(int centerX, int centerY, int circle)
        {
            // Ring 0 is the center cell alone and rings 1 to MaxCircle follow it. Any other value
            // returns null rather than an empty list.
            if (circle < 0 || circle >= CirclePickIndex.Count)
                return null;
            int startIndex = CirclePickIndex[circle].Key;
            int endIndex = CirclePickIndex[circle].Value;

            var retList = new List<Point>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                retList.Add(new Point(centerX + ClientPickGridList[i].X, centerY + ClientPickGridList[i].Y));
            }
            return retList;
        }
    }
}
