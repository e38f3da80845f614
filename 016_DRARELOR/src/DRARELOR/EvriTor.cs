/*
 * Passes string-list messages between two processes through two named shared mailboxes. One side
 * reads the writer mailbox and writes the writeback mailbox, the other does the reverse, and the
 * constructor argument picks the side. Public enqueue methods build a List<string> and add it to
 * an in-process bag, and a background thread moves each bag entry into the outgoing mailbox. A
 * second background thread reads the incoming mailbox and raises one event per message, choosing
 * the event by list length for writer-mailbox traffic and by a leading tag string for writeback
 * traffic. Handlers must be attached before messages arrive, and Close stops both threads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ThreadMessaging;
using System.Collections.Concurrent;

namespace DRARELOR
{
    /// <summary>
    /// Both processes construct this class, so both open the same two mailbox names. The
    /// DRARELORWriter* methods feed events raised on the "DRARELOR" side, and the Writeback* and
    /// WriteBillCodeRegularExpress methods feed events raised on the other side.
    /// </summary>
    [Serializable()]
    public class EvriTor
    {
        

        #region 事件
        /// <summary>
        /// 上报重量体积
        /// </summary>
        public event AddMonitorSingleMessageHandler AddMonitorSingleMessage;

        /// <summary>
        /// 上报重量体积图片RFID备品备件
        /// </summary>
        public event AddMonitorSingleRfidSpareMessageHandler AddMonitorSingleImageRfidSpareMessage;

        /// <summary>
        /// 上报图片
        /// </summary>
        public event AddMonitorSingleImageMessageHandler AddMonitorSingleImageMessage;

        /// <summary>
        /// 上报下级公司
        /// </summary>
        public event AddHXMonitorDestinationMessageHandler AddHXMonitorDestinationMessage;

        /// <summary>
        /// 上报称重送大秤
        /// </summary>
        public event AddHXMonitorSingleStatusMessageHandler AddHXMonitorSingleStatusMessage;

        /// <summary>
        /// 上报授权设备信息
        /// </summary>
        public event AddMonitorDeviceAuthorizationHandler AddMonitorDeviceAuthorization;

        /// <summary>
        /// 上报授权设备状态
        /// </summary>
        public event AddMonitorDeviceAuthorizationStatusHandler AddMonitorDeviceAuthorizationStatus;

        /// <summary>
        /// 上报单号正则表达式
        /// </summary>
        public event AddMonitorBillCodeRegularExpressHandler AddMonitorBillCodeRegularExpress;
        #endregion

        #region 全局变量
        /// <summary>
        /// Carries the untagged weight, image, RFID and authorization lists; the non-"DRARELOR" side
        /// writes it and the "DRARELOR" side reads it.
        /// </summary>
        private IMailBox writerMB;
        /// <summary>
        /// Carries lists whose first element is a tag "1" to "4"; the "DRARELOR" side writes it and
        /// the other side reads it.
        /// </summary>
        private IMailBox writebackMB;
        /// <summary>
        /// Holds the incoming-mailbox reader in either mode.
        /// </summary>
        private Thread threadWriterPackage;
        /// <summary>
        /// Holds the bag-to-mailbox sender in either mode.
        /// </summary>
        private Thread threadWriterImagePackage;
        /// <summary>
        /// Outgoing queue shared by every enqueue method and the sending thread. ConcurrentBag
        /// keeps no insertion order, so pending messages may leave in a different order than they
        /// were added.
        /// </summary>
        private ConcurrentBag<List<string>> messagesBag;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EvriTor(string name = "")
        {
            //初始化消息队列
            this.messagesBag = new ConcurrentBag<List<string>>();

            //发送信息
            this.writerMB = new ProcessMailBox("DRARELORWriterBRANENIX", 4096);
            //写回信息
            this.writebackMB = new ProcessMailBox("DRARELORWritebackBRANENIX", 4096);

            // Only the exact name "DRARELOR" selects reading the writer mailbox and sending to
            // writeback. The default empty name and any other value select the opposite role, so
            // the two processes must pass different values.
            if (name == "DRARELOR")
            {
                this.threadWriterPackage = new Thread(this.WriterImageThreadMethodDRARELOR);

                this.threadWriterImagePackage = new Thread(this.WritebackThreadMethodDRARELOR);
            }
            else
            {
                this.threadWriterPackage = new Thread(this.WritebackThreadMethod);

                this.threadWriterImagePackage = new Thread(this.WriterThreadMethodDRARELOR);
            }

            // Neither loop returns on its own, and new threads are foreground by default, so they
            // keep the process alive until Close aborts them.
            if (this.threadWriterImagePackage != null)
            {
                this.threadWriterImagePackage.Start();
            }

            if (this.threadWriterPackage != null)
            {
                this.threadWriterPackage.Start();
            }
        }
        #endregion

        #region 结束收发线程
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Abort raises ThreadAbortException inside each loop, and the loops' catch-all blocks
            // cannot keep it, because the runtime rethrows it after the catch. Lists still in
            // messagesBag are never sent.
            try
            {
                if (this.threadWriterPackage != null)
                {
                    this.threadWriterPackage.Abort();
                }

                if (this.threadWriterImagePackage != null)
                {
                    this.threadWriterImagePackage.Abort();
                }
            }
            catch
            {

            }
        }
        #endregion

        #region 单个重量体积数据写入请求队列
        /// <summary>
        /// 向请求队列中添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DRARELORWriterSingle(string strcode, string weight, string imagepath)
        {

            // True when the whole outgoing bag empties within ten 10 ms sleeps; false on timeout
            // or exception. A false result does not withdraw the message, which stays queued.
            bool status = false;
            try
            {
                //参数校验
                if (string.IsNullOrEmpty(strcode))
                {
                    strcode = string.Empty;
                }

                if (string.IsNullOrEmpty(weight))
                {
                    weight = string.Empty;
                }

                if (string.IsNullOrEmpty(imagepath))
                {
                    imagepath = string.Empty;
                }

                // The reader recognises a weight-volume message by Count == 3, so adding or
                // removing a field changes which event fires; null inputs were turned into empty
                // strings above.
                List<string> message = new List<string>();

                message.Add(strcode);

                message.Add(weight);

                message.Add(imagepath);

                // Once more than 100 lists are pending, one arbitrary entry is discarded before
                // adding. For example, 101 pending becomes 100 after the take and 101 again after
                // the add; at exactly 100 nothing is dropped.
                if (this.messagesBag.Count > 100)
                {
                    List<string> messages = new List<string>();
                    this.messagesBag.TryTake(out messages);
                }

                this.messagesBag.Add(message);

                //等待队列处理
                int i = 0;
                // Waits for the bag to be empty, not just for this message, so other callers'
                // traffic can delay it. If the sender empties the bag during the third sleep, i =
                // 3 and the result is true; if it is still non-empty after ten sleeps, i = 10 and
                // the result is false; an already-empty bag gives i = 0 and true.
                while (this.messagesBag.Count >= 1 && i < 10)
                {
                    i++;
                    Thread.Sleep(10);
                }

                status = i < 10 || this.messagesBag.Count == 0;
            }
            catch
            {
                status = false;
            }
            return status;
        }
        #endregion





        #region 单个重量体积数据写入请求队列
        /// <summary>
        /// 向请求队列中添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DRARELORWriterSingle(string strcode, string weight, string imagepath, string rfid, string spare1, string spare2)
        {
            // Same normalisation, cap and wait rules as the three-field overload.
            bool status = false;

            try
            {
                //参数校验
                if (string.IsNullOrEmpty(strcode))
                {
                    strcode = string.Empty;
                }

                if (string.IsNullOrEmpty(weight))
                {
                    weight = string.Empty;
                }

                if (string.IsNullOrEmpty(imagepath))
                {
                    imagepath = string.Empty;
                }

                if (string.IsNullOrEmpty(rfid))
                {
                    rfid = string.Empty;
                }

                if (string.IsNullOrEmpty(spare1))
                {
                    spare1 = string.Empty;
                }

                if (string.IsNullOrEmpty(spare2))
                {
                    spare2 = string.Empty;
                }

                // Six elements select the image, RFID and spare-field event on the reader side.
                List<string> messages = new List<string>
                {
                    strcode,
                    weight,
                    imagepath,
                    rfid,
                    spare1,
                    spare2
                };

                if (this.messagesBag.Count > 100)
                {
                    List<string> message = new List<string>();
                    this.messagesBag.TryTake(out message);
                }

                this.messagesBag.Add(messages);

                //等待队列处理
                int i = 0;
                while (this.messagesBag.Count >= 1 && i < 10)
                {
                    i++;
                    Thread.Sleep(10);
                }

                status = i < 10 || this.messagesBag.Count == 0;
            }
            catch
            {
                status = false;
            }

            return status;
        }
        #endregion

        #region 单个图像信息写入
        /// <summary>
        /// 向请求队列中添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DRARELORWriterImage(string strcode, string imagepath)
        {
            // Returns without waiting for the sender and reports nothing. strcode is not
            // normalised, so a null code goes into the list as null.
            try
            {
                //参数校验
                if (string.IsNullOrEmpty(imagepath))
                {
                    imagepath = string.Empty;
                }

                // Two elements select the single-image event.
                List<string> message = new List<string>
                {
                    strcode,
                    imagepath
                };

                if (this.messagesBag.Count > 100)
                {
                    List<string> messages = new List<string>();
                    this.messagesBag.TryTake(out messages);
                }

                this.messagesBag.Add(message);
            }
            catch
            {

            }
        }
        #endregion

        #region 授权设备信息
        /// <summary>
        /// 写入授权设备信息
        /// </summary>
        /// <param name="snCode"></param>
        /// <param name="model"></param>
        /// <param name="manufacturer"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DRARELORWriterDeviceAuthorization(string snCode, string model, string manufacturer)
        {
            bool status = false;
            try
            {
                // The trailing empty string pads the list to four elements so the reader does not
                // take it for a three-field weight message; the reader ignores the fourth element.
                // The three values are not normalised.
                List<string> messages = new List<string>
                {
                    snCode,
                    model,
                    manufacturer,
                    string.Empty
                };

                if (this.messagesBag.Count > 100)
                {
                    List<string> message = new List<string>();
                    this.messagesBag.TryTake(out message);
                }

                this.messagesBag.Add(messages);

                //等待队列处理
                int i = 0;
                while (this.messagesBag.Count >= 1 && i < 10)
                {
                    i++;
                    Thread.Sleep(10);
                }

                status = i < 10 || this.messagesBag.Count == 0;
            }
            catch
            {
                status = false;
            }

            return status;
        }
        #endregion

        #region 单个重量体积数据写入线程方法处理
        /// <summary>
        /// 数据写入线程处理函数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriterThreadMethodDRARELOR()
        {
            // The try sits inside the loop, so an exception, including one from the mailbox
            // write, drops that message and sending goes on.
            while (true)
            {
                try
                {
                    if (this.messagesBag == null || this.messagesBag.Count <= 0)
                    {
                        Thread.Sleep(10);

                        continue;
                    }

                    List<string> messages = new List<string>();
                    bool status = this.messagesBag.TryTake(out messages);

                    // TryTake can fail when an enqueue method's over-100 take emptied the bag
                    // after the Count check; the loop then retries.
                    if (!status)
                    {
                        continue;
                    }

                    // Each assignment hands one list to the writer mailbox for the other process's
                    // reader.
                    this.writerMB.Content = messages;
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 图像数据写入线程方法处理
        /// <summary>
        /// 数据写入线程处理函数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriterImageThreadMethodDRARELOR()
        {
            // The try sits inside the loop, so a malformed message or a handler exception is
            // dropped and reading goes on.
            while (true)
            {
                try
                {
                    //取出消息
                    List<string> message = (List<string>)this.writerMB.Content;

                    // A null content is the only way this loop stops by itself; the thread then
                    // ends.
                    if (message == null)
                    {
                        break;
                    }

                    //授权设备信息
                    if (message.Count == 4)
                    {
                        // Dispatch is by count: 4 is authorization, 2 is image, 3 is weight-volume
                        // and 6 is image-RFID-spare, and any other length is skipped. Raising an
                        // event with no subscriber throws, and the catch drops that message.
                        this.AddMonitorDeviceAuthorization(message[0], message[1], message[2]);

                        continue;
                    }

                    //单条图片
                    if (message.Count == 2)
                    {
                        this.AddMonitorSingleImageMessage(message[0], message[1]);

                        continue;
                    }

                    //单条处理
                    if (message.Count == 3)
                    {
                        this.AddMonitorSingleMessage(message[0], message[1], message[2]);

                        continue;
                    }

                    //单条处理
                    if (message.Count == 6)
                    {
                        this.AddMonitorSingleImageRfidSpareMessage(message[0], message[1], message[2], message[3], message[4], message[5]);

                        continue;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 写回数据读取线程方法处理
        /// <summary>
        /// 写回数据读取线程处理函数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WritebackThreadMethod()
        {
            while (true)
            {
                try
                {
                    //取出消息
                    List<string> message = (List<string>)this.writebackMB.Content;

                    // A list shorter than two cannot hold a tag plus a value. Fuller lengths are
                    // not checked: a tag "1" list under five elements throws on indexing and is
                    // dropped. A null message also throws and is dropped, so this loop never stops
                    // by itself.
                    if (message.Count < 2)
                    {
                        continue;
                    }

                    //分单结果
                    if (message[0] == "1")
                    {
                        // The wire order is tag, code, flag, destination, text, which differs from
                        // WritebackDRARELORWriterDestination's parameter order. bool.Parse reads the
                        // "True"/"False" text from bool.ToString, so ["1","A1","True","D","ok"]
                        // raises the event with ("A1", true, "D", "ok").
                        this.AddHXMonitorDestinationMessage(message[1], bool.Parse(message[2]), message[3], message[4]);

                        continue;
                    }

                    //单条状态
                    if (message[0] == "2")
                    {
                        this.AddHXMonitorSingleStatusMessage(message[1], bool.Parse(message[2]), message[3]);

                        continue;
                    }

                    //设备授权状态
                    if (message[0] == "3")
                    {
                        // Convert.ToBoolean parses the same "True"/"False" text; any other text
                        // throws and the message is dropped.
                        this.AddMonitorDeviceAuthorizationStatus(Convert.ToBoolean(message[1]));

                        continue;
                    }

                    //单号正则表达式
                    if (message[0] == "4")
                    {
                        this.AddMonitorBillCodeRegularExpress(message[1]);

                        continue;
                    }
                }
                catch
                {

                }
            }
        }
        #endregion

        #region 写回数据写入线程方法处理
        /// <summary>
        /// 写回数据写入线程处理函数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WritebackThreadMethodDRARELOR()
        {
            // Works like the writer-mailbox sender but targets the writeback mailbox. An exception
            // from TryTake or the mailbox write drops that message and sending goes on.
            while (true)
            {
                try
                {
                    if (this.messagesBag == null || this.messagesBag.Count <= 0)
                    {
                        Thread.Sleep(10);

                        continue;
                    }

                    List<string> messages = new List<string>();

                    bool status = this.messagesBag.TryTake(out messages);

                    if (!status)
                    {
                        continue;
                    }

                    // The other process's WritebackThreadMethod reads this mailbox.
                    this.writebackMB.Content = messages;
                }
                catch
                {
                }
            }
        }
        #endregion

        #region 分单结果写入请求队列
        /// <summary>
        /// 分单结果写入请求
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WritebackDRARELORWriterDestination(string strcode, string destination, bool zt, string msg)
        {
            // Enqueues without waiting, so the caller learns nothing about delivery.
            try
            {
                //参数校验
                if (string.IsNullOrEmpty(strcode))
                {
                    strcode = string.Empty;
                }

                if (string.IsNullOrEmpty(destination))
                {
                    destination = string.Empty;
                }

                if (string.IsNullOrEmpty(msg))
                {
                    msg = string.Empty;
                }

                List<string> message = new List<string>();

                // Tag "1" marks a sorting result in a fixed five-element layout that the reader
                // indexes by position.
                message.Add("1");

                message.Add(strcode);

                message.Add(zt.ToString());

                message.Add(destination);

                message.Add(msg);

                if (this.messagesBag.Count > 100)
                {
                    List<string> messages = new List<string>();
                    this.messagesBag.TryTake(out messages);
                }

                this.messagesBag.Add(message);
            }
            catch
            {
            }
        }
        #endregion

        #region 单个状态信息写入请求队列
        /// <summary>
        /// 向请求队列中添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WritebackDRARELORWriterSingleStatus(string strcode, bool zt, string msg)
        {
            try
            {
                //参数校验
                if (string.IsNullOrEmpty(strcode))
                {
                    strcode = string.Empty;
                }

                if (string.IsNullOrEmpty(msg))
                {
                    msg = string.Empty;
                }

                List<string> message = new List<string>();

                // Tag "2" is followed by code, flag text and message; the reader parses element 2
                // with bool.Parse.
                message.Add("2");

                message.Add(strcode);

                message.Add(zt.ToString());

                message.Add(msg);

                if (this.messagesBag.Count > 100)
                {
                    List<string> messages = new List<string>();
                    this.messagesBag.TryTake(out messages);
                }

                this.messagesBag.Add(message);
            }
            catch
            {
            }
        }
        #endregion

        #region 单个设备状态信息写入请求队列
        /// <summary>
        /// 向请求队列中添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WritebackDeviceAuthorizationStatus(bool status)
        {
            try
            {
                List<string> messages = new List<string>();
                // The tag plus the flag text gives two elements, which passes the reader's
                // minimum-length check.
                messages.Add("3");
                messages.Add(status.ToString());

                if (this.messagesBag.Count > 100)
                {
                    List<string> message = new List<string>();
                    this.messagesBag.TryTake(out message);
                }

                this.messagesBag.Add(messages);

            }
            catch
            {

            }
        }
        #endregion

        #region 单号正则表达式写入请求队列
        /// <summary>
        /// 向请求队列中添加
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WriteBillCodeRegularExpress(string regularExpress)
        {
            try
            {
                List<string> messages = new List<string>();

                messages.Add("4");

                // The pattern is not replaced with an empty string when null.
                messages.Add(regularExpress);

                // Same over-100 cap as the other enqueue methods; this one does not wait for
                // delivery either.
                if (this.messagesBag.Count > 100)
                {
                    List<string> message = new List<string>();
                    this.messagesBag.TryTake(out message);
                }

                this.messagesBag.Add(messages);
                
            }
            catch
            {

            }
        }
        #endregion

    }
}
