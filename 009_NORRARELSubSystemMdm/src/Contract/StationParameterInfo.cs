/*
 * Represents one supplier station entry in the StationParameter table: audit result, device
 * number, modify time, supplier code, name, status and type. It does not override Id, so Id is the
 * BaseDownloadInfo auto-property and carries no primary-key attribute. Every value here is a
 * string in a private field behind a pass-through property.
 */
using SqlSugar;


namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 供应商网点
    /// </summary>
    [SugarTable("StationParameter")]
   public class StationParameterInfo: BaseDownloadInfo
    {
        /// <summary>
        /// 审批结果，填写“成功”或“驳回”
        /// </summary>
        private string auditResult;
        /// <summary>
        /// 自助终端编号
        /// </summary>
        private string deviceNo;
        /// <summary>
        /// 更新时间
        /// </summary>
        private string modifyTime;
        /// <summary>
        /// 供应商网点编码
        /// </summary>
        private string supplierStationCode;
        /// <summary>
        /// 供应商网点名称
        /// </summary>
        private string supplierStationName;
        /// <summary>
        /// 供应商网点状态
        /// </summary>
        private string supplierStatus;
        /// <summary>
        /// 供应商网点类型
        /// </summary>
        private string supplierType;

        /// <summary>
        /// Stored as received; the two results named in the field comment are not checked, so any
        /// text is accepted.
        /// </summary>
        public string AuditResult
        {
            get
            {
                return auditResult;
            }

            set
            {
                auditResult = value;
            }
        }

        /// <summary>
        /// Device number as text; nothing links it to other records here.
        /// </summary>
        public string DeviceNo
        {
            get
            {
                return deviceNo;
            }

            set
            {
                deviceNo = value;
            }
        }

        /// <summary>
        /// Text rather than a DateTime or long, so no date parsing happens in this class.
        /// </summary>
        public string ModifyTime
        {
            get
            {
                return modifyTime;
            }

            set
            {
                modifyTime = value;
            }
        }

        /// <summary>
        /// Supplier code and name are stored independently, with no lookup between them.
        /// </summary>
        public string SupplierStationCode
        {
            get
            {
                return supplierStationCode;
            }

            set
            {
                supplierStationCode = value;
            }
        }

        public string SupplierStationName
        {
            get
            {
                return supplierStationName;
            }

            set
            {
                supplierStationName = value;
            }
        }

        /// <summary>
        /// SupplierStatus and SupplierType are free text.
        /// </summary>
        public string SupplierStatus
        {
            get
            {
                return supplierStatus;
            }

            set
            {
                supplierStatus = value;
            }
        }

        public string SupplierType
        {
            get
            {
                return supplierType;
            }

            set
            {
                supplierType = value;
            }
        }
    }
}
