/*
 * Result of an address-change lookup for one waybill. It holds the split waybill, amount,
 * operating organisation, three-segment code, receiver and sender details, destination and weight.
 * Every value is a string read from an explicit JSON key, and several keys differ from the
 * property names: contactWay fills ReceiverTelephone, linkman fills Receiver, senderTel fills
 * SenderTelephone and desOrgCode fills DestOrgCode.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Amount and InputWeight arrive as text, but OpRecordChangeAddressBillDO holds both as
    /// decimal. Copying them into it needs parsing, and an empty or non-numeric string cannot be
    /// converted directly.
    /// </summary>
    [Serializable]
    public class GetExpChangeAddressBillResponse
    {
        /// <summary>
        /// 运单编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 母单号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("waybillNoSplit")]
        public string WaybillNoSplit { get; set; }
        /// <summary>
        /// 金额类型
        /// 01：现金 02：转帐 03：净额（替代于保价费）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amountType")]
        public string AmountType { get; set; }

        /// <summary>
        /// Read from the key amount as an unparsed string; AmountType above gives the kind of
        /// amount it is.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// 操作机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("opOrgCode")]
        public string OpOrgCode { get; set; }

        /// <summary>
        /// 操作日期
        /// </summary>
        [Newtonsoft.Json.JsonProperty("opTime")]
        public string OpTime { get; set; }

        /// <summary>
        /// 目标机构三段码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("threeCode")]
        public string ThreeCode { get; set; }

        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("receiverDetailAddress")]
        public string ReceiverDetailAddress { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contactWay")]
        public string ReceiverTelephone { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("linkman")]
        public string Receiver { get; set; }

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sender")]
        public string Sender { get; set; }
        /// <summary>
        /// 寄件人电话
        /// </summary>
        [Newtonsoft.Json.JsonProperty("senderTel")]
        public string SenderTelephone { get; set; }

        /// <summary>
        /// 寄件人详细地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("senderDetailAddress")]
        public string SenderDetailAddress { get; set; }

        /// <summary>
        /// 目的机构编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("desOrgCode")]
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 称重重量(kg)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inputWeight")]
        public string InputWeight { get; set; }

    }
}
