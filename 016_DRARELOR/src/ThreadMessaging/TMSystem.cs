/*
 * Declares contracts only, with no behaviour, for passing data and coordinating threads: channels,
 * counting semaphores, barriers, rendezvous points and mailboxes, plus fail-safe shutdown and
 * worker lifecycle. IChannel inherits IReliability, so every channel also reports IsDumped, can be
 * dumped and exposes its DumpContainer, which ties messaging into the shutdown mechanism. The
 * other synchronisation interfaces stand alone. Blocking members come in pairs, an unbounded form
 * and a TimeSpan-bounded form, and only Receive(TimeSpan) states its result on timeout, which is
 * null. No buffer size appears in IChannel, so whether a channel couples synchronously or
 * asynchronously is left to each implementation.
 */
using System;
using System.Threading;

namespace ThreadMessaging
{
    /// <summary>
    /// the communication channel. Can be used for synchronous and asynchronous couplings depending on its buffer size
    /// asynchronous: buffersize > 1
    /// synchronous: buffersize = 1
    /// </summary>
    public interface IChannel : IReliability
    {
        /// <summary>
        /// sends an item; blocks until the item has been stored
        /// </summary>
        /// <param name="item">the item to store</param>
        void Send(object item);

        /// <summary>
        /// tries to send an item; blocks for maximally timeout before the item is stored
        /// </summary>
        /// <param name="item">the item to send</param>
        /// <param name="timeout">maximal length of the blocking before the item is stored</param>
        void Send(object item, TimeSpan timeout);

        /// <summary>
        /// receives an item from the channel; blocks until such an item has been received
        /// </summary>
        /// <returns>the received item</returns>
        object Receive();

        /// <summary>
        /// receives an item from the channel; blocks for maximally timeout
        /// </summary>
        /// <param name="timeout">maximally length to block if there is no item to be received</param>
        /// <returns>the item received or null (if no item was received)</returns>
        object Receive(TimeSpan timeout);

    }
    /// <summary>
    /// interface for a counting semaphore
    /// </summary>
    public interface ISemaphore
    {

        /// <summary>
        /// acquire this semaphore; blocks if the semaphore is not free
        /// </summary>
        void Acquire();
        /// <summary>
        /// acquire the semaphore; blocks if the semaphore is not free for maximally timeout
        /// </summary>
        /// <param name="timeout">the maximal length to block if the semaphore cannot be acquired immediately</param>
        void Acquire(TimeSpan timeout);
        /// <summary>
        /// release the semaphore
        /// </summary>
        void Release();
    }
    /// <summary>
    /// interface for a barrier synchronization construct
    /// </summary>
    public interface IBarrier
    {
        /// <summary>
        /// block until all thread have reached this barrier
        /// </summary>
        void Barrier();
    }
    /// <summary>
    /// interface for a bidirectional rendezvous
    /// </summary>
    public interface IRendezVous
    {
        /// <summary>
        /// wait for the (first) rendezvous partner to approach
        /// </summary>
        void RendezVous();
    }
    /// <summary>
    /// interface for a mailbox used for atomically modifying and swapping contents
    /// </summary>
    public interface IMailBox
    {
        /// <summary>
        /// gets or sets the mailbox contents
        /// </summary>
        object Content
        {
            // Reading returns the current contents. The summary speaks of atomic modification and
            // swapping, but the contract offers only this getter and a separate setter, so a read
            // followed by a write is two distinct calls.
            get;
            // Setting replaces the contents. Nothing in the interface couples this setter to the
            // getter, so any atomicity across a get-then-set sequence must come from the
            // implementing class.
            set;
        }
    }

    /// <summary>
    /// interface for reliability * soft real-time systems that can be disabled / overloaded. Used to implement a fail-safe mechanism
    /// </summary>
    public interface IReliability
    {
        /// <summary>
        /// gets whether this system has been disabled
        /// </summary>
        bool IsDumped { get; }

        /// <summary>
        /// disables the system; i.e., the system shuts itself down and takes its disabled action
        /// </summary>
        void Dump();

        /// <summary>
        /// gets the container controlling this system
        /// </summary>
        DumpContainer DumpContainer { get; }
    }

    /// <summary>
    /// interface for a runnable object
    /// </summary>
    public interface IRunnable
    {
        /// <summary>
        /// start the runnable object
        /// </summary>
        void Start();

        /// <summary>
        /// stop the runnable object
        /// </summary>
        void Stop();

        /// <summary>
        /// gracelessly abort the runnable object
        /// </summary>
        void ForceAbort();
    }

}
