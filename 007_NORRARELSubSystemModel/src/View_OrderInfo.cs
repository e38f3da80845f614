/*
 * Flat holder for one order's label data: the three waybill numbers, item, buyer and seller
 * contact and address, amounts, routing codes and platform details. Every property wraps a private
 * field with no checks or conversion, so values come out exactly as they went in. Nothing keeps
 * related fields in step, such as an amount and its written form.
 */
namespace NORRAREL.SubSystem.Model
{
    public class View_OrderInfo
    {
        //任务板需要
        //1：子单号
        private string tx_logistic_id;
        /// <summary>
        /// Tx_logistic_id, MailNo and DeliverNo are stored independently; nothing here ties a
        /// sub-waybill to its parent.
        /// </summary>
        public string Tx_logistic_id
        {
            get { return tx_logistic_id; }
            set { tx_logistic_id = value; }
        }
        //2：母单号
        private string mailNo;
        public string MailNo
        {
            get { return mailNo; }
            set { mailNo = value; }
        }
        //3：物流单号
        private string deliverNo;
        public string DeliverNo
        {
            get { return deliverNo; }
            set { deliverNo = value; }
        }
        //4：物品名称
        private string item_name;
        public string Item_name
        {
            get { return item_name; }
            set { item_name = value; }
        }
        //5：物品数量
        private int item_number;
        /// <summary>
        /// Item_number is an int and starts at 0 when not set.
        /// </summary>
        public int Item_number
        {
            get { return item_number; }
            set { item_number = value; }
        }
        //6：买家信息
        private string buy_name;
        public string Buy_name
        {
            get { return buy_name; }
            set { buy_name = value; }
        }
        private string buy_prov;
        public string Buy_prov
        {
            get { return buy_prov; }
            set { buy_prov = value; }
        }
        private string buy_city;
        public string Buy_city
        {
            get { return buy_city; }
            set { buy_city = value; }
        }
        private string buy_district;
        public string Buy_district
        {
            get { return buy_district; }
            set { buy_district = value; }
        }
        private string buy_address;
        public string Buy_address
        {
            get { return buy_address; }
            set { buy_address = value; }
        }
        private string buy_mobile;
        /// <summary>
        /// Mobile and telephone are separate fields; either may be empty while the other is set.
        /// </summary>
        public string Buy_mobile
        {
            get { return buy_mobile; }
            set { buy_mobile = value; }
        }
        private string buy_telphone;
        public string Buy_telphone
        {
            get { return buy_telphone; }
            set { buy_telphone = value; }
        }
        //7：备注
        private string remark;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        //8：是否代收货款
        private double agency_fund;
        /// <summary>
        /// Agency_fund is a double amount, not a flag: it is 0 when unset, and any other value is
        /// kept as given, negatives included.
        /// </summary>
        public double Agency_fund
        {
            get { return agency_fund; }
            set { agency_fund = value; }
        }
        //9：大头笔
        private string big_pen;
        /// <summary>
        /// Big_pen has no link to ShortAddressInfo.BigPen; the two are filled separately.
        /// </summary>
        public string Big_pen
        {
            get { return big_pen; }
            set { big_pen = value; }
        }
        //10:大写金额
        private string upperMoney;
        /// <summary>
        /// UpperMoney is a separate string and is not derived here from Agency_fund or
        /// InsuranceValue; whoever fills one must fill the other to match.
        /// </summary>
        public string UpperMoney
        {
            get { return upperMoney; }
            set { upperMoney = value; }
        }
        //11:邮编
        private string buy_postcode;
        public string Buy_postcode
        {
            get { return buy_postcode; }
            set { buy_postcode = value; }
        }
        //12:计费重量
        private string cost_weight;
        /// <summary>
        /// Cost_weight is text, not a number, so its format and unit depend on whoever sets it.
        /// </summary>
        public string Cost_weight
        {
            get { return cost_weight; }
            set { cost_weight = value; }
        }
        //客户信息
        private string sale_name;
        /// <summary>
        /// Seller property names mix styles: Sale_name and Sale_mobile use underscores, while
        /// SaleProv, SaleCity and SaleDistrict don't. Code that looks up properties by name must
        /// use these exact spellings.
        /// </summary>
        public string Sale_name
        {
            get { return sale_name; }
            set { sale_name = value; }
        }
        private string sale_prov;
        public string SaleProv
        {
            get { return sale_prov; }
            set { sale_prov = value; }
        }
        private string sale_city;
        public string SaleCity
        {
            get { return sale_city; }
            set { sale_city = value; }
        }
        private string sale_district;
        public string SaleDistrict
        {
            get { return sale_district; }
            set { sale_district = value; }
        }
        private string sale_mobile;
        public string Sale_mobile
        {
            get { return sale_mobile; }
            set { sale_mobile = value; }
        }
        private string sale_telphone;
        public string Sale_telphone
        {
            get { return sale_telphone; }
            set { sale_telphone = value; }
        }
        private string sale_address;
        public string Sale_address
        {
            get { return sale_address; }
            set { sale_address = value; }
        }
        //中心仓编码
        private string _center_code;
        public string CenterCode
        {
            get { return _center_code; }
            set { _center_code = value; }
        }
        //中心仓名称
        private string _center_name;
        public string CenterName
        {
            get { return _center_name; }
            set { _center_name = value; }
        }
        //特殊标识
        private string _special;
        /// <summary>
        /// Special is free text; the class puts no limit on its values.
        /// </summary>
        public string Special
        {
            get { return _special; }
            set { _special = value; }
        }
        //平台
        private string _platform;
        public string Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        //订单号
        private string _trade_no;
        public string TradeNo
        {
            get { return _trade_no; }
            set { _trade_no = value; }
        }
        //平台发货时间
        private string _sender_time;
        /// <summary>
        /// SenderTime is a string, so no date parsing or validation happens here.
        /// </summary>
        public string SenderTime
        {
            get { return _sender_time; }
            set { _sender_time = value; }
        }
        //保价金额
        private double _insurance_value;
        /// <summary>
        /// InsuranceValue, like Agency_fund, is a double and defaults to 0.
        /// </summary>
        public double InsuranceValue
        {
            get { return _insurance_value; }
            set { _insurance_value = value; }
        }
        //订单类型
        private int orderType;
        /// <summary>
        /// OrderType is a bare int; its allowed values are not defined in this class.
        /// </summary>
        public int OrderType
        {
            get { return orderType; }
            set { orderType = value; }
        }
        //目的编码
        private string des_org_code;
        /// <summary>
        /// Des_Org_Code is stored separately from CenterCode and CenterName; no relation between
        /// them is kept here.
        /// </summary>
        public string Des_Org_Code
        {
            get { return des_org_code; }
            set { des_org_code = value; }
        }
    }
}
