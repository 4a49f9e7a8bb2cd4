using System;
using System.Collections;
using System.Collections.Generic;

namespace SettlersEngine
{
    /// <summary>
    /// Binary min-heap: each element at i is no greater than its children at 2i+1 and 2i+2, and
    /// each item's Index tracks its slot.
    /// </summary>
    internal class PriorityQueue<T> where T : IIndexedObject
    {
        protected IComparer<T> mComparer;

        protected List<T> InnerList = new List<T>();

        #region Constructors

        public PriorityQueue()
        {
            InnerList = new List<T>();
            mComparer = Comparer<T>.Default;
        }

        public PriorityQueue(IComparer<T> comparer)
        {
            // This constructor and the next keep the field initializer's empty list; only the
            // parameterless one replaces it.
            mComparer = comparer;
        }

        public PriorityQueue(IComparer<T> comparer, int capacity)
        {
            mComparer = comparer;
            this.InnerList.Capacity = capacity;
        }

        #endregion


        /// <summary>
        /// Swaps two slots and rewrites both Index values, so that Update can locate items in the
        /// list.
        /// </summary>
        protected void SwitchElements(int i, int j)
        {
            var h = InnerList[i];
            InnerList[i] = InnerList[j];
            InnerList[j] = h;
            InnerList[i].Index = i;
            InnerList[j].Index = j;
        }

        protected virtual int OnCompare(int i, int j)
        {
            return mComparer.Compare(InnerList[i], InnerList[j]);
        }

        #region Public Methods

        /// <summary>
        /// Push an object onto the PQ
        /// </summary> 
        /// <returns>The new index of the object</returns>
        public int Push(T item)
        {
            // Sifts up from the new last slot: for p = 5 the parent is (5 - 1) / 2 = 2, and the
            // loop stops at the root or once the parent is not greater.
            int p = InnerList.Count, p2;

            item.Index = InnerList.Count;
            InnerList.Add(item);
            do
            {
                if (p == 0)
                    break;

                p2 = (p - 1) / 2;

                if (OnCompare(p, p2) < 0)
                {
                    SwitchElements(p, p2);
                    p = p2;
                }
                else
                    break;
            } while (true);
            // Returns the item's final slot, which is also stored in its Index.
            return p;
        }

        /// <summary>
        /// Get the smallest object and remove it.
        /// </summary>
        /// <returns>The smallest object</returns>
        public T Pop()
        {
            // Throws on an empty queue, since slot 0 does not exist; use Count or Peek first.
            T result = InnerList[0];
            int p = 0, p1, p2, pn;

            // The last element moves to the root before removal, so with a single element the list
            // simply becomes empty and the sift loop ends at once.
            InnerList[0] = InnerList[InnerList.Count - 1];
            InnerList[0].Index = 0;
            InnerList.RemoveAt(InnerList.Count - 1);

            // Index -1 marks the popped item as no longer in the queue.
            result.Index = -1;

            do
            {
                pn = p;
                p1 = 2 * p + 1;
                p2 = 2 * p + 2;
                // p moves to the smaller of the two children, so the larger child is never
                // promoted above the smaller.
                if (InnerList.Count > p1 && OnCompare(p, p1) > 0) 
                    p = p1;

                if (InnerList.Count > p2 && OnCompare(p, p2) > 0) 
                    p = p2;

                if (p == pn)
                    break;

                SwitchElements(p, pn);
            } while (true);

            return result;
        }

        /// <summary>
        /// Notify the PQ that the given object has changed
        /// and the PQ needs to restore order.
        /// </summary>
        /// <param name="item">The changed object.</param>
        public void Update(T item)
        {
            // Sifts the item up past greater parents, then down past smaller children.
            int p = InnerList.Count, c;
            while (item.Index > 0 && OnCompare((item.Index - 1) / 2, item.Index) > 0)
            {
                SwitchElements((item.Index - 1) / 2, item.Index);
            }
            while ((c = 2 * item.Index + 1) < p)
            {
                if (c + 1 < p && OnCompare(c + 1, c) < 0)
                    c++;
                if (OnCompare(c, item.Index) >= 0)
                    break;
                SwitchElements(c, item.Index);
            }
        }

        /// <summary>
        /// Get the smallest object without removing it.
        /// </summary>
        /// <returns>The smallest object</returns>
        public T Peek()
        {
            if (InnerList.Count > 0)
                return InnerList[0];
            // On an empty queue this returns default(T), which is null for reference types.
            return default(T);
        }

        /// <summary>
        /// Removes all objects from the PQ.
        /// </summary>
        public void Clear()
        {
            InnerList.Clear();
        }

        #endregion

        #region Properties

        public int Count
        {
            get { return InnerList.Count; }
        }
        #endregion
    }
}
