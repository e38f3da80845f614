/*
 * Filter and data object for pickup records. It inherits ModelBase and implements IModelBase, but
 * declares none of IModelBase's WaybillNo, Id, OrgCode, ExpType, OpCode, Memo and Status, so those
 * must come from ModelBase. Each property has a DataMember name equal to the property name and a
 * DisplayName label. Code values sit in private backing fields, while the matching names, such as
 * PayTypeName beside PayType, are separate auto-properties with no link between the two.
 * SourceOrgCodeList is the only member kept out of JSON, and it is tagged as an IN condition for
 * paged queries.
 */
using System;
using NORRAREL.SubSystem.Service.Contract.Model;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Criterion
{
    /// <summary>
    /// Setting a code never fills its name. A caller that sets EffectiveTypeCode must also set
    /// EffectiveTypeName, or the name stays null. No property validates its value, so nulls and
    /// empty strings pass through unchanged.
    /// </summary>
    public class OpRecordTakingCriterion:ModelBase, IModelBase
    {
        /// <summary>
        /// Each backing field uses the camelCase form of its property and is touched only by that
        /// property's getter and setter. To callers, the field-backed members behave exactly like
        /// the auto-implemented ones.
        /// </summary>
        private string orgType;
        /// <summary>
        /// 网点类型
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "OrgType")]
        [System.ComponentModel.DisplayName("网点类型")]
        public string OrgType
        {
            get { return orgType; }
            set { orgType = value; }
        }
        private string empCode;
        /// <summary>
        /// 收派员编号
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "EmpCode")]
        [System.ComponentModel.DisplayName("收派员编号")]
        public string EmpCode
        {
            get { return empCode; }
            set { empCode = value; }
        }
        private string empName;
        /// <summary>
        /// 收派员姓名
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "EmpName")]
        [System.ComponentModel.DisplayName("收派员姓名")]
        public string EmpName
        {
            get { return empName; }
            set { empName = value; }
        }

        private string businessTypeCode;
        /// <summary>
        /// 业务类型
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "BusinessTypeCode")]
        [System.ComponentModel.DisplayName("业务类型")]
        public string BusinessTypeCode
        {
            get { return businessTypeCode; }
            set { businessTypeCode = value; }
        }
        /// <summary>
        /// ExpressContentCode and ExpressContentName are stored independently. Giving the code a
        /// new value leaves an earlier name in place, so the two can disagree.
        /// </summary>
        private string expressContentCode;
        /// <summary>
        /// 快件内容CODE
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ExpressContentCode")]
        [System.ComponentModel.DisplayName("快件内容CODE")]
        public string ExpressContentCode
        {
            get { return expressContentCode; }
            set { expressContentCode = value; }
        }
        /// <summary>
        /// 快件内容
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ExpressContentName")]
        [System.ComponentModel.DisplayName("快件内容")]
        public string ExpressContentName { get; set; }
        private string effectiveTypeCode;
        /// <summary>
        /// 时效CODE
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "EffectiveTypeCode")]
        [System.ComponentModel.DisplayName("时效CODE")]
        public string EffectiveTypeCode
        {
            get { return effectiveTypeCode; }
            set { effectiveTypeCode = value; }
        }
        /// <summary>
        /// 时效
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "EffectiveTypeName")]
        [System.ComponentModel.DisplayName("时效")]
        public string EffectiveTypeName { get; set; }
        /// <summary>
        /// Unlike the other code fields, TransportTypeCode has no companion name property.
        /// </summary>
        private string transportTypeCode;
        /// <summary>
        /// 运输方式
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "TransportTypeCode")]
        [System.ComponentModel.DisplayName("运输方式")]
        public string TransportTypeCode
        {
            get { return transportTypeCode; }
            set { transportTypeCode = value; }
        }
        /// <summary>
        /// PkgLength, PkgWidth and PkgHeight are separate double? values with no unit given and no
        /// check against zero or negatives. Nothing here computes a volume from them, and a null in
        /// any one of them stays null.
        /// </summary>
        private double? pkgLength;
        /// <summary>
        /// 长
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "PkgLength")]
        [System.ComponentModel.DisplayName("长")]
        public double? PkgLength
        {
            get { return pkgLength; }
            set { pkgLength = value; }
        }
        private double? pkgWidth;
        /// <summary>
        /// 宽
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "PkgWidth")]
        [System.ComponentModel.DisplayName("宽")]
        public double? PkgWidth
        {
            get { return pkgWidth; }
            set { pkgWidth = value; }
        }
        private double? pkgHeight;
        /// <summary>
        /// 高
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "PkgHeight")]
        [System.ComponentModel.DisplayName("高")]
        public double? PkgHeight
        {
            get { return pkgHeight; }
            set { pkgHeight = value; }
        }
        private string goods;
        /// <summary>
        /// 托寄物内容
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Goods")]
        [System.ComponentModel.DisplayName("托寄物内容")]
        public string Goods
        {
            get { return goods; }
            set { goods = value; }
        }
        /// <summary>
        /// AirForbidden, IeFlag and ParentchildFlag are strings, not bools, so the class accepts
        /// any text and gives no particular value a meaning.
        /// </summary>
        private string airForbidden;
        /// <summary>
        /// 航空禁运标识
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "AirForbidden")]
        [System.ComponentModel.DisplayName("航空禁运标识")]
        public string AirForbidden
        {
            get { return airForbidden; }
            set { airForbidden = value; }
        }
        /// <summary>
        /// CustomerCode and CustomerName are independent strings, and nothing keeps them in step.
        /// </summary>
        private string customerCode;
        /// <summary>
        /// 客户编号
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "CustomerCode")]
        [System.ComponentModel.DisplayName("客户编号")]
        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }
        private string customerName;
        /// <summary>
        /// 客户名称
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "CustomerName")]
        [System.ComponentModel.DisplayName("客户名称")]
        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }
        private string payType;
        /// <summary>
        /// 付款方式CODE
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "PayType")]
        [System.ComponentModel.DisplayName("付款方式CODE")]
        public string PayType
        {
            get { return payType; }
            set { payType = value; }
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "PayTypeName")]
        [System.ComponentModel.DisplayName("付款方式")]
        public string PayTypeName { get; set; }
        /// <summary>
        /// SourceOrgCode holds one code, while SourceOrgCodeList below can hold several. The class
        /// does not reconcile them, so both can be set at once with different values.
        /// </summary>
        private string sourceOrgCode;
        /// <summary>
        /// 始发网点CODE
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "SourceOrgCode")]
        [System.ComponentModel.DisplayName("始发网点CODE")]
        public string SourceOrgCode
        {
            get { return sourceOrgCode; }
            set { sourceOrgCode = value; }
        }
        /// <summary>
        /// 始发网点
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "SourceOrgName")]
        [System.ComponentModel.DisplayName("始发网点")]
        public string SourceOrgName { get; set; }
        /// <summary>
        /// 目的网点
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DesOrgName")]
        [System.ComponentModel.DisplayName("目的网点")]
        public string DesOrgName { get; set; }



        /// <summary>
        /// DesOrgCode is declared after DesOrgName but is otherwise an ordinary code field; only
        /// the caller pairs it with the name.
        /// </summary>
        private string desOrgCode;
        /// <summary>
        /// 目的网点CODE
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DesOrgCode")]
        [System.ComponentModel.DisplayName("目的网点CODE")]
        public string DesOrgCode
        {
            get { return desOrgCode; }
            set { desOrgCode = value; }
        }
        private string ieFlag;
        /// <summary>
        /// 国际件标识
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "IeFlag")]
        [System.ComponentModel.DisplayName("国际件标识")]
        public string IeFlag
        {
            get { return ieFlag; }
            set { ieFlag = value; }
        }
        /// <summary>
        /// ParentchildFlag, ParentWaybillNo and ReturnWaybillNo are independent strings, and
        /// nothing checks ParentWaybillNo against ParentchildFlag.
        /// </summary>
        private string parentchildFlag;
        /// <summary>
        /// 子母件标识
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ParentchildFlag")]
        [System.ComponentModel.DisplayName("子母件标识")]
        public string ParentchildFlag
        {
            get { return parentchildFlag; }
            set { parentchildFlag = value; }
        }
        private string returnWaybillNo;
        /// <summary>
        /// 回单号码
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ReturnWaybillNo")]
        [System.ComponentModel.DisplayName("回单号码")]
        public string ReturnWaybillNo
        {
            get { return returnWaybillNo; }
            set { returnWaybillNo = value; }
        }
        private string parentWaybillNo;
        /// <summary>
        /// 母件运单号码
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ParentWaybillNo")]
        [System.ComponentModel.DisplayName("母件运单号码")]
        public string ParentWaybillNo
        {
            get { return parentWaybillNo; }
            set { parentWaybillNo = value; }
        }
        /// <summary>
        /// DelegateOrgCode has no companion name and no link to SourceOrgCode or DesOrgCode.
        /// </summary>
        private string delegateOrgCode;
        /// <summary>
        /// 代取件委托网点编码
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DelegateOrgCode")]
        [System.ComponentModel.DisplayName("代取件委托网点编码")]
        public string DelegateOrgCode
        {
            get { return delegateOrgCode; }
            set { delegateOrgCode = value; }
        }
        private string orderNo;
        /// <summary>
        /// 订单编号
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "OrderNo")]
        [System.ComponentModel.DisplayName("订单编号")]
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
        /// <summary>
        /// DesProv, DesCity and DesCountry are free text; nothing checks that they agree with each
        /// other or with DesOrgCode.
        /// </summary>
        private string desProv;
        /// <summary>
        /// 目的省
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DesProv")]
        [System.ComponentModel.DisplayName("目的省")]
        public string DesProv
        {
            get { return desProv; }
            set { desProv = value; }
        }
        private string desCity;
        /// <summary>
        /// 目的城市
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DesCity")]
        [System.ComponentModel.DisplayName("目的城市")]
        public string DesCity
        {
            get { return desCity; }
            set { desCity = value; }
        }
        private string desCountry;
        /// <summary>
        /// 目的地区
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DesCountry")]
        [System.ComponentModel.DisplayName("目的地区")]
        public string DesCountry
        {
            get { return desCountry; }
            set { desCountry = value; }
        }
        /// <summary>
        /// Datasource is free text, and any value is accepted.
        /// </summary>
        private string datasource;
        /// <summary>
        /// 数据源
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Datasource")]
        [System.ComponentModel.DisplayName("数据源")]
        public string Datasource
        {
            get { return datasource; }
            set { datasource = value; }
        }
        /// <summary>
        /// SnNo is text, so nothing here derives it from a clock or limits it to three digits. The
        /// record's builder must set it, and a value such as 1234 would be kept unchanged.
        /// </summary>
        private string snNo;
        /// <summary>
        /// 时间后三位，毫秒数，供OCC使用
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "SnNo")]
        [System.ComponentModel.DisplayName("时间后三位，毫秒数，供OCC使用")]
        public string SnNo
        {
            get { return snNo; }
            set { snNo = value; }
        }
        /// <summary>
        /// Nothing in this class generates DataId. It stays null unless a caller assigns it, and
        /// any int, including 0 or a negative number, is kept.
        /// </summary>
        private int? dataId;
        /// <summary>
        /// 随机数
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "DataId")]
        [System.ComponentModel.DisplayName("随机数")]
        public int? DataId
        {
            get { return dataId; }
            set { dataId = value; }
        }
        /// <summary>
        /// JsonIgnore keeps this list out of Newtonsoft JSON output. The PageCriterionItem
        /// attribute tags it as an IN condition over SOURCE_ORG_CODE with DbType.String values, so
        /// a list of two codes stands for a match on either code.
        /// </summary>
        [JsonIgnore]
        [PageCriterionItem(Type=PageCriterionType.IN, BaseType= System.Data.DbType.String, Name="SOURCE_ORG_CODE")]
        public string[] SourceOrgCodeList { get; set; }
    }
}
