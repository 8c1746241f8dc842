/*
 * Data types for 3D pathfinding: AirPath is a growable list of Vector3 points whose Count is kept
 * apart from its array length, PFNode3D holds one search node's cost and height values, and
 * GridSegment records a grid move. PFNode3DMinHeap is a binary min-heap of ushort indices into a
 * shared nodeBuffer ordered by each node's F, which serves as the search's open list. The
 * nodeBuffer field must be assigned before Push or Pop, because both read F through it.
 */
using System;

using ZalbeRia;

namespace AldaRix.SceneNav3D
{
    #region struct classes
    /// <summary>
    /// 3D寻路路径结构。
    /// </summary>
    public class AirPath
    {
        public Vector3[] Data;
        public int Count;
        public AirPath(int capacity = 0)
        {
            Data = null;
            Count = 0;
        }

        /// <summary>
        /// With trim the copy's array is exactly Count long; without it the copy keeps the source's
        /// array length. Only the first Count points are copied either way, and an empty source
        /// gives a null array.
        /// </summary>
        public AirPath(AirPath copy, bool trim)
        {
            if (copy.Count == 0)
            {
                Data = null;
                Count = 0;
            }
            else
            {
                Data = new Vector3[trim ? copy.Count : copy.Data.Length];
                Array.Copy(copy.Data, 0, Data, 0, copy.Count);
                Count = copy.Count;
            }
        }

        /// <summary>
        /// Only the count is reset; the array and its old points are kept for reuse by later Add
        /// calls.
        /// </summary>
        public void Clear()
        {
            Count = 0;
        }

        public void Add(Vector3 path)
        {
            if (Data == null)
                Data = new Vector3[1024];
            else if (Count == Data.Length)
                Array.Resize(ref Data, Data.Length + 1024);

            // The array grows by 1024 when it is full, both before and after a write, so the write
            // always has a free slot.
            Data[Count++] = path;
            if (Count == Data.Length)
            {
                var newData = new Vector3[Data.Length + 1024];
                Array.Copy(Data, 0, newData, 0, Data.Length);
                Data = newData;
            }
        }

        /// <summary>
        /// Does nothing on an empty path, so Count never goes below zero.
        /// </summary>
        public void RemoveEnd()
        {
            if (Count > 0)
                Count--;
        }

        /// <summary>
        /// When the combined count reaches the array length, the array is reallocated to the next
        /// multiple of 1024 above it: Count 1000 plus 100 gives 1100, 1100 &gt;&gt; 10 is 1, so the
        /// new length is 2048. The whole old array is copied, then the other path's points are
        /// appended after Count.
        /// </summary>
        public void CombineWith(AirPath path)
        {
            if (path.Count == 0)
                return;
            int newCount = Count + path.Count;
            if (Data == null || newCount >= Data.Length)
            {
                int len = newCount >> 10;
                var newArray = new Vector3[((len + 1) << 10)];
                if (Data != null)
                    Array.Copy(Data, 0, newArray, 0, Data.Length);
                Data = newArray;
            }
            Array.Copy(path.Data, 0, Data, Count, path.Count);
            Count = newCount;
        }

        /// <summary>
        /// Only the first Count points are printed; slots past Count may still hold old data after
        /// Clear or RemoveEnd.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("Path3D ")
                .Append(Count).Append(" : ");
            for (int i = 0; i < Count; i++)
                sb.Append(Data[i]).Append(" - ");

            return sb.ToString();
        }
    }

    /// <summary>
    /// AStar网格总体定义结构。
    /// </summary>
    public struct PFNode3D
    {
        /// <summary>
        /// F值。
        /// </summary>
        public int F; //存储F值，方便比较，最好不要有get set
        /// <summary>
        /// PFDestination2D的MH值。
        /// </summary>
        public ushort MH;
        /// <summary>
        /// PFDestination2D的DH值。
        /// </summary>
        public ushort DH;
        /// <summary>
        /// 地图网格数据的当前点索引。
        /// </summary>
        public ushort PDataIndex;
        /// <summary>
        /// 估算高度。
        /// </summary>
        public short EstHt;
        /// <summary>
        /// 高度类型。
        /// </summary>
        public byte HeightType;
        /// <summary>
        /// 状态。
        /// </summary>
        public byte State;
        /// <summary>
        /// 格子索引
        /// </summary>
        public int NodeIndex;
        /// <summary>
        /// 高度Low值。
        /// </summary>
        public short Low;
        /// <summary>
        /// 高度High值。
        /// </summary>
        public short High;

        public override string ToString()
        {
            // The arguments are printed in the order MH, Low, High, EstHt, HeightType, not in the
            // order they are passed.
            return string.Format("PFNode3D ({0}, {2}, {3}, {1}, {4}) ", MH, EstHt, Low, High, HeightType);
        }
    }


    /// <summary>
    /// 线段结构，用于2.5D跳点搜索算法中记录格子移动过程，带有Hash算法可以快速对比和去重。
    /// </summary>
    /// <remarks>使用时请自行判断startIndex值小于endIndex，进行相应代码交换。</remarks>
    public class GridSegment
    {
        /// <summary>
        /// 起点。
        /// </summary>
        public int startIndex;
        /// <summary>
        /// 终点。
        /// </summary>
        public int endIndex;

        /// <summary>
        /// X轴的距离，不考虑线段朝向，如果endIndex大于startIndex也只是0。
        /// </summary>
        public int dx;
        /// <summary>
        /// Y轴的距离，不考虑线段朝向，如果endIndex大于startIndex也只是0。
        /// </summary>
        public int dy;
        /// <summary>
        /// X和Y的移动方向向量。
        /// </summary>
        public Vector2 dir;

        public override string ToString()
        {
            return string.Format("set({0} to {1}, {2}, {3})", startIndex, endIndex, dx, dy);
        }

        public GridSegment()
        {
        }

        /// <summary>
        /// Copies all five fields, so the new segment starts equal to the source.
        /// </summary>
        public GridSegment(GridSegment copyItem)
        {
            startIndex = copyItem.startIndex;
            endIndex = copyItem.endIndex;
            dx = copyItem.dx;
            dy = copyItem.dy;
            dir = copyItem.dir;
        }
    }
    #endregion

    #region heap
    /// <summary>
    /// 用于3D寻路搜索器的开放列表中，用于存放格子下标排序的最小堆。
    /// </summary>
    public class PFNode3DMinHeap
    {
        /// <summary>
        /// 节点数据池。
        /// </summary>
        public PFNode3D[] nodeBuffer;

        /// <summary>
        /// 构造函数，初始化堆的大小。
        /// </summary>
        /// <param name="capacity">堆的大小</param>
        public PFNode3DMinHeap(int capacity)
        {
            // The capacity fixes the heap size for its lifetime; Push never grows the array.
            mHeap = new ushort[capacity];
            mCount = 0;
        }

        /// <summary>
        /// 放入元素。
        /// </summary>
        /// <param name="item">节点下标</param>
        /// <returns>放入大小的索引</returns>
        public ushort Push(ushort item)
        {
            // On a full heap the item is not stored and 0 is returned.
            if (mCount == mHeap.Length)
            {
                return 0;
            }

            ushort i = mCount;
            ushort j = 0;
            mHeap[mCount++] = item;

            while (true)
            {
                if (i == 0) break;

                j = (ushort)((i - 1) >> 1);
                // Sift-up uses <=, so a node with F equal to its parent's moves above it: with
                // root F 5 and a new node of F 5, the new node swaps into slot 0 and Push returns
                // 0.
                if (nodeBuffer[mHeap[i]].F <= nodeBuffer[mHeap[j]].F)
                {
                    ushort t = mHeap[i];
                    mHeap[i] = mHeap[j];
                    mHeap[j] = t;
                    i = j;
                    continue;
                }
                break;
            }
            return i;
        }

        /// <summary>
        /// 从堆中Pop出数据。
        /// </summary>
        /// <returns>PFNode3D的数据引用下标</returns>
        public ushort Pop()
        {
            // The heap must hold at least one item; the root is read without checking mCount.
            ushort val = mHeap[0];
            int i = 0;

            mHeap[0] = mHeap[mCount - 1];
            mCount--;

            while (true)
            {
                int s = i;
                int c1 = (i << 1) + 1;
                int c2 = (i << 1) + 2;

                // The second test compares against mHeap[i], which may already point at the first
                // child, so the smaller of the two children is chosen. A child with equal F is not
                // swapped.
                if (mCount > c1 && nodeBuffer[mHeap[i]].F > nodeBuffer[mHeap[c1]].F)
                {
                    i = c1;
                }
                if (mCount > c2 && nodeBuffer[mHeap[i]].F > nodeBuffer[mHeap[c2]].F)
                {
                    i = c2;
                }

                if (i != s)
                {
                    var tmpPFNode3D = mHeap[i];
                    mHeap[i] = mHeap[s];
                    mHeap[s] = tmpPFNode3D;
                    continue;
                }
                break;
            }
            return val;
        }

        /// <summary>
        /// 清空数据。
        /// </summary>
        public void Clear()
        {
            // Only the count is reset; nodeBuffer and the stored indices are left unchanged.
            mCount = 0;
        }

        /// <summary>
        /// 堆需要检查的数量。
        /// </summary>
        public int Count
        {
            get { return mCount; }
        }

        /// <summary>
        /// 堆的数据容量。
        /// </summary>
        private ushort mCount;
        /// <summary>
        /// Implicit binary tree of node indices: the children of slot i are at 2i+1 and 2i+2 and
        /// its parent is at (i-1)/2, and no parent's F is greater than its children's.
        /// </summary>
        private ushort[] mHeap = null;
    }

    #endregion
}
