/*
 * Camera device record mapped by SqlSugar to table "camera", tying a device to an organisation
 * through OrgCode and OrgName. Every column is a private field behind a plain property. Unlike the
 * other download records here, the Id override carries no SugarColumn attribute.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 摄像头
    /// </summary>
    [SugarTable("camera")]
    public class CameraInfo : BaseDownloadInfo
    {
        private string id;

        /// <summary>
        /// Overrides the virtual Id of BaseDownloadInfo, so the value lives in this class's own id
        /// field.
        /// </summary>
        public override string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Code of the organisation the camera belongs to, stored next to its name with no check
        /// that the two agree.
        /// </summary>
        private string orgCode;

        public string OrgCode
        {
            get
            {
                return orgCode;
            }
            set
            {
                orgCode = value;
            }
        }

        private string orgName;
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName
        {
            get
            {
                return orgName;
            }
            set
            {
                orgName = value;
            }
        }

        /// <summary>
        /// DeviceType is a string code, not an enum, so a value outside the listed set is stored as
        /// given.
        /// </summary>
        private string deviceType;
        /// <summary>
        /// 设备类型（0IP摄像机，1枪动摄像机，2球机）
        /// </summary>
        public string DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                deviceType = value;
            }
        }

        private string deviceName;
        /// <summary>
        ///摄像机名称
        /// </summary>
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                deviceName = value;
            }
        }

        /// <summary>
        /// DeviceNo and DeviceName are separate columns, and nothing here makes either one unique.
        /// </summary>
        private string deviceNo;
        /// <summary>
        /// 摄像设备编号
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

        private string supplierName;
        /// <summary>
        ///厂家名称
        /// </summary>
        public string SupplierName
        {
            get
            {
                return supplierName;
            }
            set
            {
                supplierName = value;
            }
        }

        /// <summary>
        /// Version number as a long, 0 until set.
        /// </summary>
        private long versionNo;

        public long VersionNo
        {
            get
            {
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }

        private string status;

        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
    }
}
