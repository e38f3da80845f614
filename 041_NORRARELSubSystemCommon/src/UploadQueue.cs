/*
 * A thread-safe FIFO of pending records built on ConcurrentQueue, plus the IsRunning flag that
 * UploadManager reads and sets.
 */
using System.Collections.Concurrent;

namespace NORRAREL.SubSystem.Common
{
    public class UploadQueue<T>
    {
        private ConcurrentQueue<T> dataQueue = new ConcurrentQueue<T>();

        public UploadQueue()
        {
        }
        public bool IsRunning { get; set; }
        /// <summary>
        /// 尝试读取一条数据
        /// </summary>
        public bool TryGet(out T data)
        {
            // Never blocks: returns false with default data when the queue is empty.
            return dataQueue.TryDequeue(out data);
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="data">数据</param>
        public void AddData(T data)
        {
            dataQueue.Enqueue(data);
        }
    }
}
