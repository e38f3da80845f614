/*
 * Plain data carrier for one order line. It holds barcode, waybill, item and carrier fields, a
 * print payload, sender and receiver address fields, and status, version and timestamps. Every
 * member is an auto-property with no validation or logic, so any value set is kept as it is, null
 * strings included. No JSON or SqlSugar attributes are declared, so serializers see the PascalCase
 * property names unchanged, unlike the camelCase-mapped request types beside it.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// [Serializable] opens the type to runtime serializers such as BinaryFormatter, which write
    /// every backing field. Value-type members are never null. Amount and Version default to 0, and
    /// GmtAssign, CreateTime and UpdateTime default to DateTime.MinValue when a payload or caller
    /// leaves them out. A zero or MinValue can therefore mean "not provided" rather than a real
    /// count or time. Datoubi is a string, so its 0/1 flag is compared as text.
    /// </summary>
    [Serializable]
    public class AlipayOrderItem
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode { set; get; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string LogisticsNo { set; get; }
        /// <summary>
        /// 物料池订单ID
        /// </summary>
        public string AssignItemId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Amount { set; get; }
        /// <summary>
        /// 物料ID
        /// </summary>
        public string ApplyOrderId { set; get; }
        /// <summary>
        /// 外部ID
        /// </summary>
        public string AssignOutOrderId { set; get; }
        /// <summary>
        /// 物料派发时间
        /// </summary>
        public DateTime GmtAssign { set; get; }
        /// <summary>
        /// 物品ID
        /// </summary>
        public string ItemId { set; get; }
        /// <summary>
        /// 物品名
        /// </summary>
        public string ItemName { set; get; }
        /// <summary>
        /// 天猫物料ID
        /// </summary>
        public string SupplierId { set; get; }
        /// <summary>
        /// 物流公司编码
        /// </summary>
        public string LogisticsCode { get; set; }
        /// <summary>
        /// 物流公司名
        /// </summary>
        public string LogisticsName { get; set; }
        /// <summary>
        /// 打印内容
        /// </summary>
        public string PrintData { get; set; }
        /// <summary>
        /// 发件人省
        /// </summary>
        public string FromProvince { get; set; }
        /// <summary>
        /// 发件人城市
        /// </summary>
        public string FromCity { get; set; }
        /// <summary>
        /// 发件人区域
        /// </summary>
        public string FromDistrict { get; set; }
        /// <summary>
        /// 发件人地址
        /// </summary>
        public string FromAddress { get; set; }
        /// <summary>
        /// 发件人姓名
        /// </summary>
        public string FromName { get; set; }
        /// <summary>
        /// 发货人手机
        /// </summary>
        public string FromPhone { get; set; }
        /// <summary>
        /// 发件人邮编
        /// </summary>
        public string FromZipCode { get; set; }
        /// <summary>
        /// 收货人省
        /// </summary>
        public string ToProvince { get; set; }
        /// <summary>
        /// 收获人城市
        /// </summary>
        public string ToCity { get; set; }
        /// <summary>
        /// 收货人区域
        /// </summary>
        public string ToDistrict { get; set; }
        /// <summary>
        /// 收货人地址
        /// </summary>
        public string ToAddress { get; set; }
        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string ToName { get; set; }
        /// <summary>
        /// 收货人手机
        /// </summary>
        public string ToPhone { get; set; }
        /// <summary>
        /// 收件人邮编
        /// </summary>
        public string ToZipCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public long Version { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 推送消息给发起者，pushInfo方法推送状态 
        /// </summary>
        public string PushStatus { get; set; }
        /// <summary>
        /// 散件机构码
        /// </summary>
        public string DesOrgcode { get; set; }
        /// <summary>
        /// 运单打印是否具有单独轨条,0无单独轨条,1有
        /// </summary>
        public string Datoubi { get; set; }
    }
}
