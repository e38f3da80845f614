/*
 * Keeps one upload worker for each pair of record type T and result type To. Callers Add records
 * to an UploadQueue. Start registers an upload function and a result callback, then starts a
 * background thread that takes one record at a time while InternetTester reports a connection,
 * runs the upload on a task and hands any non-null result Data to the callback. Stop unregisters
 * both delegates, cancels pending tasks and aborts the thread. Timing comes from UploadSettings,
 * with defaults when a value is missing or not an integer.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using NORRAREL.SubSystem.Config;

namespace NORRAREL.SubSystem.Common
{
    public class UploadManager<T, To> where T : class,new() where To : class ,new()
    {
        private UploadQueue<T> theQueue;
        private CancellationTokenSource tokenSource;
        private readonly int m_MaxCount;
        private readonly int m_MaxWait;
        private readonly int m_WaitNextTime;
        private UploadManager()
        {
            theQueue = new UploadQueue<T>();


            // WaitNextTime is the pause in milliseconds between polls and defaults to 200;
            // MaxCount and MaxWait default to 50 and 3000.
            if (!int.TryParse(UploadSettings.Settings.GetString("WaitNextTime"), out m_WaitNextTime))
            {
                m_WaitNextTime = 200;
            }
            if (!int.TryParse(UploadSettings.Settings.GetString("MaxCount"), out m_MaxCount))
            {
                m_MaxCount = 50;
            }
            if (!int.TryParse(UploadSettings.Settings.GetString("MaxWait"), out m_MaxWait))
            {
                m_MaxWait = 3000;
            }

        }

        #region 单例模式
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each T, To pair has its
        /// own instance and its own lock.
        /// </summary>
        private static object _locker = new object();
        private static UploadManager<T, To> _instance = null;

        /// <summary>
        /// 生成单例
        /// </summary>
        /// <returns></returns>
        public static UploadManager<T, To> Instance()
        {
            // Checked again inside the lock so two threads racing past the first check still
            // create only one instance.
            if (_instance == null)
            {
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new UploadManager<T, To>();
                    }
                }
            }
            return _instance;
        }
        #endregion

        #region runner


        private bool IsRunning
        {
            get
            {
                // The running flag is stored on the queue; Start and Stop both test it before
                // taking the lock.
                return theQueue.IsRunning;
            }
        }
        private Thread runner;
        public void Start(Func<T, UploadResult<To>> func, Action<To> callback)
        {
            if (!IsRunning)
            {
                lock (_locker)
                {
                    if (IsRunning)
                    {
                        return;
                    }
                    theQueue.IsRunning = true;
                    _func += func;
                    _callback += callback;

                    // A new token source is made on each Start because a cancelled source cannot
                    // be reset.
                    tokenSource = new CancellationTokenSource();

                    runner = new Thread(Consume);
                    // As a background thread it does not keep the process alive when the
                    // application exits.
                    runner.IsBackground = true;
                    runner.Start();
                }
            }
        }

        public void Stop(Func<T, UploadResult<To>> func, Action<To> callback)
        {
            if (IsRunning)
            {
                lock (_locker)
                {
                    theQueue.IsRunning = false;
                    // Any exception from cancelling, unsubscribing or aborting is caught and
                    // ignored, and the running flag is already false by then.
                    try
                    {
                        tokenSource.Cancel();
                        _func -= func;
                        _callback -= callback;

                        runner.Abort();
                        runner = null;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="data">数据</param>
        public void Add(T data)
        {
            theQueue.AddData(data);
        }

        private void Consume()
        {
            while (true)
            {
                T data;
                // The && skips dequeuing while offline, so queued records wait; at most one record
                // is taken per pass, so with the default 200 ms up to five uploads start per
                // second, each on its own task and possibly overlapping.
                if (InternetTester.IsConnectInternet()&&theQueue.TryGet(out data))
                {
                    // The record goes in as task state; the token only stops tasks that have not
                    // started yet.
                    Task.Factory.StartNew(o =>
                    {
                        T temp = o as T;
                        var result = _func?.Invoke(temp);
                        // A null result maps to default(To), which is null, and the continuation
                        // then skips the callback.
                        if (result == null)
                        {
                            return default(To);
                        }
                        else
                        {
                            return result.Data;
                        }
                    }, data, tokenSource.Token).ContinueWith(to =>
                    {
                        try
                        {
                            // Reading Result of a faulted or cancelled task throws
                            // AggregateException; it is caught and all inner exceptions are marked
                            // handled, so that record is dropped without a callback and is not
                            // queued again.
                            To model = to == null ? default(To) : to.Result;

                            if (model != null)
                            {
                                _callback?.Invoke(model);
                            }
                        }
                        catch (Exception ex)
                        {
                            (ex as AggregateException)?.Handle(x => { return true; });
                        }
                    });
                }
                Thread.Sleep(m_WaitNextTime);
            }
        }



        private event Action<To> _callback;
        /// <summary>
        /// Both are multicast; invoking a Func with several subscribers returns only the last
        /// subscriber's result.
        /// </summary>
        private event Func<T, UploadResult<To>> _func;
    }
}
