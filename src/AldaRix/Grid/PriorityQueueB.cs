/*
 * Binary min-heap stored in a List. The item the comparer ranks lowest sits at index 0, and the
 * item at index c has its parent at (c - 1) / 2 and its children at 2c + 1 and 2c + 2. Push sifts
 * a new item up. Pop moves the last item to the root and sifts it down. Update repairs one slot
 * after the caller has changed that item's key in place. The index Push returns moves with later
 * swaps, so it holds only until the next Push, Pop or Update.
 */
using System.Collections.Generic;

namespace AldaRix.Grid
{
    /// <summary>
    /// Binary min-heap ordered by the given comparer; Update re-sorts an item whose key changed.
    /// </summary>
    public class PriorityQueueB<T> : IPriorityQueue<T>
    {
        protected List<T> InnerList = new List<T>();
        protected IComparer<T> mComparer;

        public PriorityQueueB(IComparer<T> comparer)
        {
            mComparer = comparer;
        }

        public int Count
        {
            get { return InnerList.Count; }
        }

        protected void SwitchElements(int i, int j)
        {
            T h = InnerList[i];
            InnerList[i] = InnerList[j];
            InnerList[j] = h;
        }

        protected int OnCompare(int i, int j)
        {
            return mComparer.Compare(InnerList[i], InnerList[j]);
        }

        public int Push(T item)
        {
            int p = InnerList.Count, p2;
            InnerList.Add(item);
            while (p > 0)
            {
                // The parent of slot 5 is 2, and the parent of slots 1 and 2 is 0. The strict < 0
                // test stops on equal keys, so ties never swap.
                p2 = (p - 1) / 2;
                if (OnCompare(p, p2) < 0)
                {
                    SwitchElements(p, p2);
                    p = p2;
                }
                else
                    break;
            }
            return p;
        }

        public T Pop()
        {
            // Pop on an empty queue throws from the list indexer, unlike Peek, which returns
            // default(T).
            T result = InnerList[0];
            int last = InnerList.Count - 1;
            InnerList[0] = InnerList[last];
            InnerList.RemoveAt(last);
            SiftDown(0);
            return result;
        }

        public T Peek()
        {
            return InnerList.Count > 0 ? InnerList[0] : default(T);
        }

        public void Update(int i)
        {
            int p = i, p2;
            while (p > 0)
            {
                p2 = (p - 1) / 2;
                if (OnCompare(p, p2) < 0)
                {
                    SwitchElements(p, p2);
                    p = p2;
                }
                else
                    break;
            }
            // An item that moved up is smaller than its old parent, which was already no larger
            // than that slot's children, so it cannot also need to go down. Only an item that
            // stayed put is sifted down.
            if (p == i)
                SiftDown(i);
        }

        private void SiftDown(int p)
        {
            while (true)
            {
                int pn = p;
                int p1 = 2 * p + 1;
                int p2 = 2 * p + 2;
                if (p1 < InnerList.Count && OnCompare(p, p1) > 0)
                    p = p1;
                // This compares the right child with the current p, not with the original parent,
                // so p ends on the smallest of the three. A parent of 5 with children 3 and 1
                // first picks 3, then picks 1, and the parent swaps with 1.
                if (p2 < InnerList.Count && OnCompare(p, p2) > 0)
                    p = p2;
                if (p == pn)
                    break;
                SwitchElements(p, pn);
            }
        }
    }
}
