/*
 * Holds the JSON reply of a return-waybill lookup. Newtonsoft maps each camel-case key to the
 * property named in its JsonProperty attribute, and a key absent from the reply leaves its
 * property null. Weight and amount arrive as strings, so any numeric use needs a parse first, and
 * an empty or missing value must be handled before parsing.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Serializable only lets runtime formatters copy the object. It has no effect on the JSON
    /// mapping, which goes by the JsonProperty names alone.
    /// </summary>
    [Serializable]
    public class GetExpReturnResponse
    {
        //始发地3段码
        [JsonProperty("threeCode")]
        public string ThreeCode { get; set; }
        //业务编码
        [JsonProperty("destOrgCode")]
        public string DestOrgCode { get; set; }
        //市场部门
        [JsonProperty("sourceOrgName")]
        public string SourceOrgName { get; set; }
        //收件人姓名
        [JsonProperty("receiverName")]
        public string ReceiverName { get; set; }
        //收件人电话
        [JsonProperty("receiverTel")]
        public string ReceiverTel { get; set; }
        //寄件人详细地址
        [JsonProperty("senderDetailAddress")]
        public string SenderDetailAddress { get; set; }
        //收件人地址
        [JsonProperty("receiverDetailAddress")]
        public string ReceiverDetailAddress { get; set; }
        //录入单重
        [JsonProperty("inputWeight")]
        public string InputWeight { get; set; }
        //运单号
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        //目的地名称
        [JsonProperty("destOrgName")]
        public string DestOrgName { get; set; }
        //费用类型
        [JsonProperty("amountType")]
        public string AmountType { get; set; }
        //费用
        [JsonProperty("amount")]
        public string Amount { get; set; }
        //客户姓名
        [JsonProperty("customerName")]
        public string CustomerName { get; set; }
        //业务员名称
        [JsonProperty("empName")]
        public string EmpName { get; set; }
    }
}
