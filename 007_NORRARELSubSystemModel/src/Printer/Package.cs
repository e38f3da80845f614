/*
 * Flat view models for package and slip labels, placed in the Printer sub-namespace unlike the
 * other models: a package label, the small JSON payload for a package, an address-change slip and
 * a return slip. The two slips share almost all fields; the return slip adds CustomerName and
 * BizUserName and has no SenderName. Values are plain strings except the print count and the
 * decimal amounts, and nothing is checked.
 */
namespace NORRAREL.SubSystem.Model.Printer
{
    public class View_PackageBillInfo
    {
        /// <summary>
        /// A long count that starts at 0 when unset.
        /// </summary>
        public long InputPrintNum { get; set; }//打印次数
        /// <summary>
        /// PrintTime and PackageEndTime are text, so their format is set by whoever fills them.
        /// </summary>
        public string PrintTime { get; set; }//打印时间
        public string PackageEndTime { get; set; }//封包时间
        public string Dtb { get; set; }//大头笔
        public string SendTag { get; set; }//发货口岸
        public string SendOrgCode { get; set; }//始发网点
        public string QRCode { get; set; }//二维码
        public string DestTag { get; set; }//大笔头
        public string DestAddress { get; set; }//目的地
        public string DestOrgCode { get; set; }//目的网点
        public string DestBigAddress { get; set; }//目的地合集
        public string BarCode { get; set; }//快递封面号
        public string PackageType { get; set; }//封包类型(五通)
        public string ProductType { get; set; }//产品类型(十通、示企、省际)
    }
    /// <summary>
    /// Lowercase names are kept as declared, so a serializer that writes names unchanged yields the
    /// keys mn, dtb, dest and src.
    /// </summary>
    public class View_PackageJsonInfo
    {
        /*
         * 八枪、JY2000、金易通
         */
        public string mn { get; set; }//封包号
        public string dtb { get; set; }//大头笔
        public string dest { get; set; }//目的组织编码（第二个json,即打包单）
        public string src { get; set; }//始发组织编码（第一个json,即周单）
    }

    public class View_ChangeAddressBillInfo
    {   
        /*
         *      改址签 
         */
        public string Title { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// RMBAmount is a decimal while InputWeight is text; only the amount is numeric.
        /// </summary>
        public decimal RMBAmount { get; set; }  
        public string PrintTime { get; set; }
        public string BarCode { get; set; }  
        public string ThreeSegmentCode { get; set; } 
        public string BillNo { get; set; }
        public string DestOrgCode { get; set; }
        public string DestOrgName { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverMobilePhone { get; set; }
        public string ReceiverAddress { get; set; }
        public string SenderName { get; set; }
        public string SenderDistrict { get; set; } 
        public string SourceOrgCode { get; set; }
        public string SourceOrgName { get; set; }
        public string InputWeight { get; set; }
    }

    public class View_ReturnBillInfo
    {
        /*
         *      退货签
         */
        public string Title { get; set; }
        public string Tag { get; set; }
        public decimal RMBAmount { get; set; }
        public string PrintTime { get; set; }
        public string BarCode { get; set; }
        public string ThreeSegmentCode { get; set; }
        public string BillNo { get; set; }
        public string DestOrgCode { get; set; }
        public string DestOrgName { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// ReceiverName and CustomerName are separate fields; nothing here links them.
        /// </summary>
        public string ReceiverName { get; set; }
        public string ReceiverMobilePhone { get; set; }
        public string BizUserName { get; set; }
        public string ReceiverAddress { get; set; }
        public string SenderDistrict { get; set; }
        public string SourceOrgCode { get; set; }
        public string SourceOrgName { get; set; }
        public string InputWeight { get; set; }
    }
}
