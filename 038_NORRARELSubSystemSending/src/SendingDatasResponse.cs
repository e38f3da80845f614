/*
 * Plain data holder with no logic: callers set the last-page flag, the page number and two
 * separate record lists, one for handed-over parcels and one for parcels awaiting pickup.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    /// <summary>
    /// Both lists stay null until a caller assigns them, because nothing here initialises them.
    /// </summary>
    public class SendingDatasResponse
    {
        /// <summary>是否是最后一页</summary>
        public bool IsLastPage { get; set; }
        /// <summary>当前页</summary>
        public int CurrPage { get; set; }
        /// <summary>已交接寄件信息列表</summary>
        public List<OneKeyBillSendingInfo> HandonList { get; set; }
        /// <summary>待取件寄件信息列表</summary>
        public List<OneKeyBillSendingInfo> WantedList { get; set; }
    }
}
