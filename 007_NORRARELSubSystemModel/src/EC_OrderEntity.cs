/*
 * Carries one order's receiver, sender, goods and money details. Most values, piece count and
 * weight included, are strings; the order type is an int, and the postage, collect-on-delivery and
 * insured amounts are decimals, so a new object holds zero for those and null for the rest.
 * Property names keep their source spelling, such as Recever_name, and renaming one changes what
 * name-based serializers such as Json.NET match.
 */
using System;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 同时处理收件和取号信息
    /// </summary>
    public class EC_OrderEntity
    {
        /// <summary>
        /// Kept as plain text with no format check here, and null until assigned like every string
        /// field in the class.
        /// </summary>
        public string Three_segment_code { get; set; }

        public string Package_centerCode { get; set; }



        /// <summary>
        /// 收件姓名
        /// </summary>
        public string Recever_name { get; set; }

        /// <summary>
        /// 收件电话
        /// </summary>
        public string Recever_phone { get; set; }

        /// <summary>
        /// 收件省
        /// </summary>
        public string Recever_prov { get; set; }

        /// <summary>
        /// 收件市
        /// </summary>
        public string Recever_city { get; set; }

        /// <summary>
        /// 收件区域
        /// </summary>
        public string Recever_area { get; set; }

        /// <summary>
        /// 收件地址
        /// </summary>
        public string Recever_address { get; set; }

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        public string Sender_name { get; set; }

        /// <summary>
        /// 寄件人电话
        /// </summary>
        public string Sender_phone { get; set; }

        /// <summary>
        /// 寄件人省
        /// </summary>
        public string Sender_prov { get; set; }

        /// <summary>
        /// 寄件人市
        /// </summary>
        public string Sender_city { get; set; }

        /// <summary>
        /// 寄件人区域
        /// </summary>
        public string Sender_area { get; set; }

        /// <summary>
        /// 寄件人地址
        /// </summary>
        public string Sender_address { get; set; }

        /// <summary>
        /// 商品件数
        /// </summary>
        public string Product_number { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public string Order_weight { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Order_remark { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string Order_id { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string Waybill_no { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string Product_name { get; set; }

        /// <summary>
        /// 目的地部门编码
        /// </summary>
        public string Destination_branch_code { get; set; }

        /// <summary>
        /// 揽件部门编码
        /// </summary>
        public string OriginateOrgCode { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public Int32 Order_type { get; set; }

        /// <summary>
        /// 邮费
        /// </summary>
        public decimal Postage_money { get; set; }

        /// <summary>
        /// 到付款 金额
        /// </summary>
        public decimal Cod_money { get; set; }

        /// <summary>
        /// 保价金额
        /// </summary>
        public decimal Insurance_money { get; set; }
    }
}
