/*
 * A one-shot latch: Await blocks callers on a monitor until CountDown has been called as many
 * times as the starting count. A starting count of zero or less never blocks, and the count cannot
 * be reset.
 */
namespace NORRAREL.SubSystem.AliPayPrinter
{
    public class CountDownLatch
    {
        private int counter;
        private object lockObj = new object();

        public CountDownLatch(int counter)
        {
            this.counter = counter;
        }

        public void Await()
        {
            lock (lockObj)
            {
                // The loop rechecks the counter because PulseAll wakes waiters after every
                // decrement, not only after the last one.
                while (counter > 0)
                {
                    System.Threading.Monitor.Wait(lockObj);
                }
            }
        }

        public void CountDown()
        {
            lock (lockObj)
            {
                counter--;
                System.Threading.Monitor.PulseAll(lockObj);//通知，运行内存中各个运行程序排队获得并占用新CUP资源
            }
        }
    }
    
}
