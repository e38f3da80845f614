/*
 * Declares PageCriterionItemAttribute, which tags a property or field with paging-query metadata:
 * a System.Data DbType, a criterion type, a logic operator and a name. It also declares
 * DigestInfo, a flat waybill summary of plain auto-properties with no logic. The summary holds
 * codes beside display names, sender and receiver regions, fee amounts and timestamps. Times are
 * long values and amounts are doubles, so both read 0 when absent and cannot be told apart from a
 * real zero.
 */
using System;
using System.Data;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Only properties and fields accept this attribute. AllowMultiple = false means a member can
    /// carry at most one instance, and a second application fails to compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class PageCriterionItemAttribute : Attribute
    {
        /// <summary>
        /// Logic defaults to OR, so a member tagged without setting Logic is combined with OR.
        /// BaseType and Type stay at their enums' zero value unless set.
        /// </summary>
        public PageCriterionItemAttribute()
        {
            Logic = PageCriterionLogic.OR;
        }
        /// <summary>
        /// 查询的数据类型
        /// </summary>
        public DbType BaseType { get; set; }
        /// <summary>
        /// 查询的类型 
        /// </summary>      
        public PageCriterionType Type { get; set; }
        /// <summary>
        /// 查询的条件逻辑
        /// </summary>        
        public PageCriterionLogic Logic { get; set; }
        public string Name { get; set; }
    }
    /// <summary>
    /// Code and name pairs such as ExpType and ExpTypeName are independent. Nothing fills a name
    /// from its code, so either can be null while the other is set.
    /// </summary>
    public class DigestInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo { get; set; }
        /// <summary>
        /// 产品类型
        /// </summary>
        public string ExpType { get; set; }
        public string ExpTypeName { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessType { get; set; }
        /// <summary>
        /// 快递产品时效
        /// </summary>
        public string EffectiveTypeCode { get; set; }
        public string EffectiveTypeName { get; set; }
        /// <summary>
        ///公斤
        /// </summary>
        public double CollectWeight { get; set; }
        /// <summary>
        /// Held as text, not a bool, so the sender's flag value passes through as given.
        /// </summary>
        public string AirForbidden { get; set; }
        /// <summary>
        /// 当前所在网点
        /// </summary>
        public string LastOpOrgCode { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }
        public string StatusName { get; set; }
        /// <summary>
        /// 原运单号
        /// </summary>
        public string ReturnWaybillNo { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string ExpressContentName { get; set; }
        /// <summary>
        /// 发件网点编码
        /// </summary>
        public string SourceOrgCode { get; set; }
        public string SourceOrgName { get; set; }
        /// <summary>
        /// 目的网点
        /// </summary>
        public string DesOrgCode { get; set; }
        public string DesOrgName { get; set; }
        /// <summary>
        /// 账单网点
        /// </summary>
        public string BillSourceOrgCode { get; set; }
        public string BillSourceOrgName { get; set; }
        /// <summary>
        /// 揽件员
        /// </summary>
        public string TakingEmpCode { get; set; }
        public string TakingEmpName { get; set; }
        /// <summary>
        /// 派件员
        /// </summary>
        public string deliveryEmpCode { get; set; }
        public string DeliveryEmpName { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo { get; set; }
        /// <summary>
        /// 订单渠道
        /// </summary>
        public string OrderChannel { get; set; }
        /// <summary>
        /// 定单信息
        /// </summary>
        public string OrderFlag { get; set; }
        /// <summary>
        /// OrderCustomerCode and OrderBusinessType describe the order side. They are separate from
        /// SenderCustomerCode and BusinessType, so the two sides can differ for one waybill.
        /// </summary>
        public string OrderCustomerCode { get; set; }
        public string OrderBusinessType { get; set; }
        /// <summary>
        /// 发货客户信息 
        /// </summary>
        public string SenderCustomerCode { get; set; }
        /// <summary>
        /// 省市区编码
        /// </summary>
        public string SenderProv { get; set; }
        /// <summary>
        /// Each sender region code sits next to its name. The receiver side uses DesProv, DesCity
        /// and DesCountry, with DesCountry in the slot where the sender has SenderTown.
        /// </summary>
        public string SenderProvName { get; set; }
        public string SenderCity { get; set; }
        public string SenderCityName { get; set; }
        public string SenderTown { get; set; }
        public string SenderTownName { get; set; }
        public string SenderName { get; set; }
        public string SenderDetailAddress { get; set; }
        public string SenderTel { get; set; }
        /// <summary>
        /// 收件省市区编码
        /// </summary>
        public string DesProv { get; set; }
        public string DesProvName { get; set; }
        public string DesCity { get; set; }
        public string DesCityName { get; set; }
        public string DesCountry { get; set; }
        public string DesCountryName { get; set; }
        /// <summary>
        /// 收货客户信息
        /// </summary>
        public string ReceiverCustomerCode { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverDetailAddress { get; set; }
        public string ReceiverTel { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 运单费用信息
        /// </summary>
        public double DfFee { get; set; }  // 到付费用
        /// <summary>
        /// 服务费
        /// </summary>
        public double CustomerTransferFee { get; set; }
        /// <summary>
        /// 保价费
        /// </summary>
        public double AssuranceAmt { get; set; }
        /// <summary>
        /// 代收货款
        /// </summary>
        public double DsAmt { get; set; }
        /// <summary>
        /// 短信服务费
        /// </summary>
        public double SmsAmt { get; set; }
        /// <summary>
        /// 其他费用
        /// </summary>
        public double OtherAmt { get; set; }
        /// <summary>
        /// 物品价值
        /// </summary>
        public double GoodsValue { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayType { get; set; }
        /// <summary>
        /// 收件时间
        /// </summary>
        public long CreateTime { get; set; }
        /// <summary>
        /// 派件时间
        /// </summary>
        public long DeliveryTime { get; set; }
        /// <summary>
        /// 期限表示（2-次晨 3-次日 4-隔日 5-当天）
        /// </summary>
        public string LimitTime { get; set; }
        /// <summary>
        /// Create——新增运单
        /// Query——管理系统查询
        /// Modify——修改运单
        /// FastCreate——快速录单
        /// </summary>
        public string InputType { get; set; }
        /// <summary>
        /// 标记位
        /// </summary>
        public string Flag { get; set; }
        /// <summary>
        /// 当前网点所属快递产品的部门编码
        /// </summary>
        public string DeliveryOrgCode { get; set; }
        /// <summary>
        /// 当前网点所属快递产品的部门名称
        /// </summary>
        public string DeliveryOrgName { get; set; }
        /// <summary>
        /// 最后操作时间
        /// </summary>
        public long LastOpTime { get; set; }
    }
}
