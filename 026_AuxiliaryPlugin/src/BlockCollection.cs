/*
 * A fixed-size circular queue in which every public method runs under one lock. theBack marks the
 * slot that holds the newest item, and theFront marks the slot just before the oldest. pushBack
 * advances theBack and then writes, popFront only advances theFront, and getFront reads one slot
 * past theFront. Because the slot at theFront never holds a live item, size() reports at most capa
 * minus one.
 */
using System;

namespace AuxiliaryPlugin
{
    public class BlockCollection<T>
    {

        private int theBack;        // 背部（队尾）
        private int theFront;       // 前部（队首）
        private int arrayLength;    // 数组的长度
        private T[] queue;          // 队列数组
        /// <summary>
        /// This field is static in a generic class, so every instance with the same T shares this
        /// one lock and their calls run one at a time.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="capa">数组的长度</param>
        public BlockCollection(int capa)
        {
            arrayLength = capa;
            queue = new T[arrayLength];
            theBack = 0;
            theFront = 0;
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~BlockCollection()
        {
        }

        /// <summary>
        /// 计算队列长度
        /// </summary>
        public int size()
        {
            lock (obj)
            {
                // Adds the array length when the indexes have wrapped: with capa 5, theFront 3 and
                // theBack 1, the live items sit at 4, 0 and 1, giving 5 + 1 - 3 = 3.
                return (theBack - theFront >= 0 ? theBack - theFront :
                    arrayLength + theBack - theFront);
            }
        }

        /// <summary>
        /// 得到当前队列前部（队首）的值
        /// </summary>
        public T getFront()
        {
            lock (obj)
            {
                if (theFront == theBack && theBack == 0)
                {
                    return queue[theFront];
                }

                // Example: with capa 4, after pushing a and then b, theFront is 0 and theBack is
                // 2, so the front is queue[1], which holds a.
                int temp = (theFront + 1) % arrayLength;
                return queue[temp];
            }
        }

        /// <summary>
        /// 得到当前队列后部（队尾）的值
        /// </summary>
        public T getLast()
        {
            lock (obj)
            {
                if (theFront == theBack && theBack == 0)
                {
                    return queue[theBack];
                }
                return queue[theBack];
            }
        }
        /// <summary>
        /// 添加新的队列（队尾添加元素，theBack指针指向的值）
        /// </summary>
        public void pushBack(T theElement)
        {
            lock (obj)
            {
                if ((theBack + 1) % arrayLength == theFront)
                {
                    theFront = (theFront + 1) % arrayLength;
                }
                theBack = (theBack + 1) % arrayLength;
                queue[theBack] = theElement;
            }
        }

        /// <summary>
        /// 删除元素（队首删除元素，theFront指针指向的值）
        /// </summary>

        public void popFront()
        {
            lock (obj)
            {
                // Equal indexes mean the queue is empty, so popping an empty queue changes
                // nothing.
                if (theFront == theBack)
                {
                    return;
                }
                theFront = (theFront + 1) % arrayLength;
            }
        }

        public bool IsIn(T item)
        {
            lock (obj)
            {
                if (queue == null || theBack == theFront)
                {
                    return false;
                }
                int ipos = (theFront + 1) % arrayLength;
                // The scan stops one past theBack, so the newest slot is included.
                while (ipos != ((theBack + 1) % arrayLength))
                {
                    if (queue[ipos].Equals(item))
                    {
                        return true;
                    }
                    ipos = (ipos = ipos + 1) % arrayLength;
                }
                return false;
            }
        }

        /// <summary>
        /// 清空队列
        /// </summary>
        public void clear()
        {
            lock (obj)
            {
                queue = new T[arrayLength];
                theBack = 0;
                theFront = 0;
            }
        }
    }
}
