/*
 * Implements a binary min-heap stored in a List, where index i has children 2i+1 and 2i+2 and the
 * comparer decides order. Push appends and sifts up, Pop moves the last item to the root and sifts
 * down, and Modify re-sifts an item whose key changed in place. After each of these, the smallest
 * item under the comparer sits at index 0.
 */
using System;
using System.Collections.Generic;

namespace GraphCollection
{
    public class PriorityQueue<T> : IPriorityQueue<T>
    {
        private readonly List<T> _innerList;
        private readonly IComparer<T> _comparer;
        public int Count { get { return _innerList.Count; } }
        /// <summary>
        /// Without a comparer, Comparer&lt;T&gt;.Default is used; the capacity of 64 only presizes
        /// the list.
        /// </summary>
        public PriorityQueue(IComparer<T> comparer = null)
        {
            _innerList = new List<T>(64);
            _comparer = comparer ?? Comparer<T>.Default;
        }
        public void Push(T item)
        {
            _innerList.Add(item);

            if (_innerList.Count < 2)
                return;
            Up(_innerList.Count - 1);
        }

        private void Up(int position)
        {
            // The shift computes (position-1)/2, e.g. position 5 gives parent 2; the loop swaps
            // while the parent compares greater and stops at the root.
            int parentIndex = (position - 1) >> 1;
            while (position > 0
                && _comparer.Compare(_innerList[parentIndex], _innerList[position]) > 0)
            {
                T item = _innerList[position];
                _innerList[position] = _innerList[parentIndex];
                _innerList[parentIndex] = item;
                position = parentIndex;
                parentIndex = (position - 1) >> 1;
            }
        }

        public T Pop()
        {
            // An empty heap returns default(T) rather than throwing, so callers can't tell it
            // apart from a stored default value.
            if (_innerList.Count <= 0)
                return default(T);

            T returnItem = _innerList[0];

            // Overwrites the root with the last element, then shrinks; with one item it copies
            // onto itself and the list ends empty.
            _innerList[0] = _innerList[_innerList.Count - 1];
            _innerList.RemoveAt(_innerList.Count - 1);

            Down(0);

            return returnItem;
        }

        private void Down(int position)
        {
            T tempItem;
            int result = 0, result2 = 0;
            int leftIndex = (position << 1) + 1;
            int rightIndex = (position << 1) + 2;
            int nextIndex = -1;

            // Each pass swaps with the smaller child that is smaller than the current item,
            // choosing left when both children compare equal. E.g. parent 5 with children 3 and 3
            // swaps left. The loop stops when no child is smaller or no child exists.
            while (leftIndex < _innerList.Count)
            {
                nextIndex = -1;
                result = _comparer.Compare(_innerList[position], _innerList[leftIndex]);
                if (rightIndex < _innerList.Count)
                {
                    result2 = _comparer.Compare(_innerList[position], _innerList[rightIndex]);

                    if (result > 0)
                    {
                        if (result2 > 0)
                        {
                            if (_comparer.Compare(_innerList[leftIndex], _innerList[rightIndex]) > 0)
                                nextIndex = rightIndex;
                            else
                                nextIndex = leftIndex;
                        }
                        else
                            nextIndex = leftIndex;
                    }
                    else
                    {
                        if (result2 > 0)
                            nextIndex = rightIndex;
                    }
                }
                else if (result > 0)
                {
                    nextIndex = leftIndex;
                }

                if (nextIndex < 0)
                    return;
                tempItem = _innerList[position];
                _innerList[position] = _innerList[nextIndex];
                _innerList[nextIndex] = tempItem;
                position = nextIndex;
                leftIndex = (position << 1) + 1;
                rightIndex = (position << 1) + 2;
            }
        }

        public void Modify(T item)
        {
            // IndexOf uses default equality and takes the first match, so this costs a linear
            // scan; an item not in the heap is ignored.
            int position = _innerList.IndexOf(item);
            if (position < 0)
                return;

            int parentIndex = (position - 1) >> 1;//父节点 
            if (position > 0 && _comparer.Compare(_innerList[parentIndex], _innerList[position]) > 0)
                Up(position);//如果修改后的节点数值小于父节点，则该节点向上查找正确站位
            else
                Down(position);//反之向下查找正确站位，
        }

        public bool Contains(T item)
        {
            return _innerList.Contains(item);
        }

        public void Clear()
        {
            _innerList.Clear();
        }
    }
}
