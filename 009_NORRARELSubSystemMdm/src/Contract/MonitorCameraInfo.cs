/*
 * Represents one monitoring camera in the monitorcamera table: address, port, login, X and Y
 * position, owning organisation, code, order, type and flags. Id is an auto-property stored in the
 * CameraId column and filled from the cameraId JSON key, while every other value sits in a private
 * field behind a pass-through property. All values except versionNo are strings, including port
 * and coordinates.
 */
using SqlSugar;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    ///摄像头
    /// </summary>
    [SugarTable("monitorcamera")]
    public class MonitorCameraInfo : BaseDownloadInfo
    {
        /// <summary>
        /// 主建
        /// </summary>
        [SugarColumn(ColumnName = "CameraId")]
        [JsonProperty(PropertyName = "cameraId")]
        public override string Id { get; set; }

        /// <summary>
        /// 摄像头IP地址
        /// </summary>
        private string ip;
        /// <summary>
        /// 摄像头端口号
        /// </summary>
        private string port;
        /// <summary>
        /// 摄像头登录名
        /// </summary>
        private string userName;
        /// <summary>
        /// 摄像头密码
        /// </summary>
        private string password;
        /// <summary>
        ///X轴坐标
        /// </summary>
        private string x;
        /// <summary>
        /// Y轴坐标
        /// </summary>
        private string y;
        /// <summary>
        /// 安装摄像头所属机构
        /// </summary>
        private string orgCode;
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;
        /// <summary>
        /// 摄像头状态
        /// </summary>
        private string status;
        /// <summary>
        /// 摄像头编码
        /// </summary>
        private string cameraCode;
        /// <summary>
        /// 点位排序
        /// </summary>
        private string tunnelOrder;
        /// <summary>
        /// 摄像头机构名
        /// </summary>
        private string cameraOrgName;
        /// <summary>
        /// 摄像头类型
        /// </summary>
        private string cameraType;
        /// <summary>
        /// 是否删除 ‘Y’：是，‘N’：否
        /// </summary>
        private string isDel;

        /// <summary>
        /// Ip and Port are separate strings; nothing here checks their format or joins them into
        /// one address.
        /// </summary>
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }
        public string Port
        {
            get { return port; }
            set { port = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// Returned exactly as it was set; the class applies no conversion to it.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// X and Y are strings, so any arithmetic on them needs a parse first.
        /// </summary>
        public string X
        {
            get { return x; }
            set { x = value; }
        }
        public string Y
        {
            get { return y; }
            set { y = value; }
        }
        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        /// <summary>
        /// A long version number, 0 until set.
        /// </summary>
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// CameraCode is separate from Id, which comes from the cameraId key.
        /// </summary>
        public string CameraCode
        {
            get { return cameraCode; }
            set { cameraCode = value; }
        }
        /// <summary>
        /// An order value held as text, so sorting it as stored compares characters: "10" comes
        /// before "9".
        /// </summary>
        public string TunnelOrder
        {
            get { return tunnelOrder; }
            set { tunnelOrder = value; }
        }
        public string CameraOrgName
        {
            get { return cameraOrgName; }
            set { cameraOrgName = value; }
        }
        public string CameraType
        {
            get { return cameraType; }
            set { cameraType = value; }
        }
        /// <summary>
        /// Delete flag kept alongside Status; the two are independent strings.
        /// </summary>
        public string IsDel
        {
            get { return isDel; }
            set { isDel = value; }
        }
    }
}
