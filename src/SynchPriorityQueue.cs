/*
 * Keeps elements in a list sorted by CompareTo from greatest to least. Every method except IsEmpty
 * locks the queue object. Enqueue inserts in order, and Peek and Dequeue read the front, so the
 * greatest element leaves first and equal ones leave in arrival order.
 */
using System;
using System.Collections.Generic;

namespace MK71
{
    public class SynchPriorityQueue<T> where T : IComparable<T>
    {
        protected class PrecedanceOrder
        {
            private T m_Element;

            public PrecedanceOrder(T element)
            {
                m_Element = element;
            }

            public bool ComparePriority(T element)
            {
                return m_Element.CompareTo(element) > 0;
            }
        }

        private List<T> m_List;

        public SynchPriorityQueue()
        {
            m_List = new List<T>();
        }

        public void Enqueue(T element)
        {
            lock (this)
            {
                PrecedanceOrder l_PrecedanceOrder = new PrecedanceOrder(element);

                // Finds the first element the new one is greater than and inserts before it. For
                // example, [5,3] plus 4 gives [5,4,3]. Adding 3 instead finds no match and
                // appends, giving [5,3,3], so ties stay first-in first-out.
                int nIndex = m_List.FindIndex(l_PrecedanceOrder.ComparePriority);

                if (nIndex == -1)
                {
                    m_List.Add(element);
                }
                else
                {
                    m_List.Insert(nIndex, element);
                }
            }
        }

        public T Peek()
        {
            // An empty queue returns default(T), which cannot be told apart from a stored default
            // value.
            T element = default(T);

            lock (this)
            {
                if (m_List.Count > 0)
                {
                    element = m_List[0];
                }
            }

            return element;
        }

        public T Dequeue()
        {
            T element = default(T);

            lock (this)
            {
                if (m_List.Count > 0)
                {
                    element = m_List[0];
                    m_List.RemoveAt(0);
                }
            }

            return element;
        }

        public void Clear()
        {
            lock (this)
            {
                m_List.Clear();
            }
        }

        public bool IsEmpty
        {
            get { return m_List.Count <= 0; }
        }
    }
}
