/*
 * Runs work repeatedly on dedicated background threads in two styles. ProccessThread loops
 * DoSomeThing on its own thread, waiting Interval seconds on a stop event between runs.
 * ThreadHelper keeps one such object per concrete type and creates it on the first Init, Event or
 * Start. TransManagement holds TransThread objects, which register themselves when constructed,
 * and gives each one its own loop that passes a call counter and a persistent tag into every call,
 * then stores the resulting status. Both styles stop through a ManualResetEvent, which cuts a wait
 * short but lets a running call finish.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 后台循环线程：每隔 Interval 秒执行一次 DoSomeThing，结果经 OnDoRefresh 交给订阅方
    /// </summary>
    public abstract class ProccessThread
    {
        /// <summary>
        /// Set by Stop; the wait between runs returns true as soon as the event is set, which ends
        /// the loop.
        /// </summary>
        private readonly ManualResetEvent _stop = new ManualResetEvent(false);
        private Thread _thread;

        /// <summary>
        /// 间隔（秒）
        /// </summary>
        public int Interval { get; set; } = 1;

        public event Action<object> DoRefresh;

        /// <summary>
        /// 执行一次；返回 false 时线程结束
        /// </summary>
        public abstract bool DoSomeThing();

        protected void OnDoRefresh(object item)
        {
            DoRefresh?.Invoke(item);
        }

        public void Start()
        {
            // A second Start is ignored while the thread lives; a thread that has already ended is
            // replaced by a new one.
            if (_thread != null && _thread.IsAlive)
            {
                return;
            }
            // Without the reset, a restart after Stop would exit right after its first run.
            _stop.Reset();
            // A background thread does not keep the process alive at exit.
            _thread = new Thread(Run) { IsBackground = true, Name = GetType().Name };
            _thread.Start();
        }

        public void Stop()
        {
            _stop.Set();
        }

        private void Run()
        {
            // The first run happens at once, and the waits come only between runs. With Interval
            // 5, each run starts about 5 s after the previous run ended, so slow runs push the
            // schedule back.
            do
            {
                try
                {
                    if (!DoSomeThing())
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and looping continues; only a false return from
                    // DoSomeThing ends the thread.
                    Logger.Write(ex);
                }
            }
            while (!_stop.WaitOne(TimeSpan.FromSeconds(Interval)));
        }
    }

    /// <summary>
    /// 每次执行一步（上传一批、清理若干行），结果交给订阅方；异常以子类给的前缀记日志，线程继续
    /// </summary>
    public abstract class StepThread : ProccessThread
    {
        private readonly Func<object> _step;
        private readonly string _failure;

        protected StepThread(Func<object> step, string failure)
        {
            _step = step;
            _failure = failure;
        }

        /// <summary>
        /// Returns true in every case, so a StepThread runs until it is stopped. A failed step is
        /// logged with the prefix and raises no refresh.
        /// </summary>
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(_step());
            }
            catch (Exception ex)
            {
                Logger.Write(_failure + ex);
            }
            return true;
        }
    }

    /// <summary>
    /// 后台线程管理：每种线程一个实例
    /// </summary>
    public class ThreadHelper
    {
        private static readonly ThreadHelper _instance = new ThreadHelper();
        /// <summary>
        /// One object per concrete type; access is guarded by locking this dictionary.
        /// </summary>
        private readonly Dictionary<Type, ProccessThread> _threads = new Dictionary<Type, ProccessThread>();

        public static ThreadHelper CreateInstance()
        {
            return _instance;
        }

        /// <summary>
        /// 创建线程并设定间隔（秒）
        /// </summary>
        public void Init<T>(int interval) where T : ProccessThread, new()
        {
            lock (_threads)
            {
                if (!_threads.TryGetValue(typeof(T), out var thread))
                {
                    _threads[typeof(T)] = thread = new T();
                }
                // An existing instance only gets the new interval, which applies from its next
                // wait.
                thread.Interval = interval;
            }
        }

        /// <summary>
        /// 设定接收结果的方法（替换之前的）
        /// </summary>
        public void Event<T>(Action<object> refresh) where T : ProccessThread, new()
        {
            var thread = Get<T>();
            // Removing first means that passing the same delegate twice leaves one subscription; a
            // different delegate is added next to earlier handlers.
            thread.DoRefresh -= refresh;
            thread.DoRefresh += refresh;
        }

        public void Start<T>() where T : ProccessThread, new()
        {
            // If Init was never called, this creates the instance with the default Interval of 1
            // second.
            Get<T>().Start();
        }

        public void Stop<T>() where T : ProccessThread, new()
        {
            lock (_threads)
            {
                if (_threads.TryGetValue(typeof(T), out var thread))
                {
                    thread.Stop();
                    // Dropping the entry makes a later Init or Start build a fresh instance with
                    // no handlers; the old thread finishes its current run and exits.
                    _threads.Remove(typeof(T));
                }
            }
        }

        private ProccessThread Get<T>() where T : ProccessThread, new()
        {
            lock (_threads)
            {
                if (!_threads.TryGetValue(typeof(T), out var thread))
                {
                    _threads[typeof(T)] = thread = new T();
                }
                return thread;
            }
        }
    }

    /// <summary>
    /// 事务线程执行结果
    /// </summary>
    public enum TransStatus
    {
        /// <summary>
        /// None is the value each call starts with; Error is also set by the manager when a call
        /// throws.
        /// </summary>
        None,
        Succeed,
        Error
    }

    /// <summary>
    /// 由 TransManagement 周期执行的事务线程
    /// </summary>
    public abstract class TransThread
    {
        protected TransThread(TransManagement transManagement)
        {
            // Registration in the constructor means that creating a TransThread schedules it, at
            // once if the manager has already started.
            transManagement.Add(this);
        }

        /// <summary>
        /// 间隔（秒）
        /// </summary>
        public int Interval { get; set; } = 60;

        public TransStatus Status { get; internal set; }

        /// <summary>
        /// evt counts this thread's calls from 0. status starts as None on each call, and whatever
        /// value the call leaves in it becomes Status. tag keeps its value across calls of the same
        /// loop.
        /// </summary>
        public abstract void DoSomeThing(int evt, ref TransStatus transStatus, ref object tag);
    }

    /// <summary>
    /// 事务线程管理：Start 后每个线程在后台按其间隔执行
    /// </summary>
    public class TransManagement
    {
        private readonly List<TransThread> _threads = new List<TransThread>();
        private readonly ManualResetEvent _stop = new ManualResetEvent(false);
        private bool _started;

        internal void Add(TransThread thread)
        {
            lock (_threads)
            {
                _threads.Add(thread);
                if (_started)
                {
                    // A thread added while the manager is running gets its loop started right
                    // away.
                    Run(thread);
                }
            }
        }

        public void Start()
        {
            lock (_threads)
            {
                // Guards against starting a second loop for every registered thread.
                if (_started)
                {
                    return;
                }
                _started = true;
                _stop.Reset();
                _threads.ForEach(Run);
            }
        }

        public void Stop()
        {
            lock (_threads)
            {
                // The shared event ends every loop at its next wait; a later Start resets it and
                // starts fresh loops with evt and tag back at 0 and null.
                _started = false;
                _stop.Set();
            }
        }

        private void Run(TransThread thread)
        {
            new Thread(() =>
            {
                int evt = 0;
                object tag = null;
                do
                {
                    // Reset on each call, so a call that never sets the status reports None.
                    var status = TransStatus.None;
                    try
                    {
                        thread.DoSomeThing(evt++, ref status, ref tag);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                        // An exception overrides any status the call had already set.
                        status = TransStatus.Error;
                    }
                    thread.Status = status;
                }
                while (!_stop.WaitOne(TimeSpan.FromSeconds(thread.Interval)));
            }) { IsBackground = true, Name = thread.GetType().Name }.Start();
        }
    }

    /// <summary>
    /// 全局缓存
    /// </summary>
    public class GlobalCache
    {
        /// <summary>
        /// One process-wide instance, so TransMgt is a single shared manager.
        /// </summary>
        public static GlobalCache Instance { get; } = new GlobalCache();

        /// <summary>
        /// 全局事务线程管理
        /// </summary>
        public TransManagement TransMgt { get; } = new TransManagement();
    }
}
