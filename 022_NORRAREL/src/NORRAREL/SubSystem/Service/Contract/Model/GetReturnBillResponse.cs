/*
 * Receives the return-bill lookup reply with sender, receiver, destination centre, collector and
 * charge details under camel-case keys. Unlike the return lookup reply, it carries sender name,
 * source org code and collector code but no input weight. The amount stays a string that callers
 * must parse.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// A key missing from the reply leaves its property null rather than empty, so code copying
    /// these values into local records has to allow for null.
    /// </summary>
    [Serializable]
    public class GetReturnBillResponse
    {
        //寄件客户编码
        [JsonProperty("destOrgCode")]
        public string DestOrgCode { get; set; }
        //始发地3段码
        [JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        //发件详细地址
        [JsonProperty("senderDetailAddress")]
        public string SenderDetailAddress { get; set; }
        //收件电话
        [JsonProperty("receiverTel")]
        public string ReceiverTel { get; set; }
        //寄件人
        [JsonProperty("senderName")]
        public string SenderName { get; set; }
        //收件人
        [JsonProperty("receiverName")]
        public string ReceiverName { get; set; }
        //目的转运中心名
        [JsonProperty("destOrgName")]
        public string DestOrgName { get; set; }
        //业务员名称
        [JsonProperty("empName")]
        public string EmpName { get; set; }
        //收件详细地址
        [JsonProperty("receiverDetailAddress")]
        public string ReceiverDetailAddress { get; set; }
        //市场部OrgCode
        [JsonProperty("sourceOrgCode")]
        public string SourceOrgCode { get; set; }
        //揽件员编号
        [JsonProperty("takingEmpCode")]
        public string TakingEmpCode { get; set; }
        //客户名
        [JsonProperty("customerName")]
        public string CustomerName { get; set; }
        //计费方式
        [JsonProperty("amountType")]
        public string AmountType { get; set; }
        //金额
        [JsonProperty("amount")]
        public string Amount { get; set; }

    }
}
