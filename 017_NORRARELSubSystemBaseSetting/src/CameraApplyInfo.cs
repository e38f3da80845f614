/*
 * Request models for device registration. CameraApplyInfo is one camera entry, which
 * CameraSetUpServices.CameraSetUpInfo wraps in a scanDeviceList. ApplySortingInfo is the
 * sorting-machine application that SortingSetUpInfo posts as the whole body. Every field is a
 * string, apart from the image array, and is sent as set, including nulls.
 */
namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// The whole entry is uploaded, while CheckCameraSetUp sends only the device number and the
    /// logged-in station id.
    /// </summary>
    public class CameraApplyInfo
    {
        /// <summary>
        /// 操作组织编码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 操作组织名称
        /// </summary>
        public string OrgName { get; set; }
        /// <summary>
        /// 设备类型(1:称重设备2:电子面单设备 3 :工业相机 4:分拣机 5:智能摄像头 6:语音播报机)
        /// </summary>
        public string DeviceType { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 设备编号 
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 操作名称
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 操作编码
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 校验状态：PASS 校验通过
        /// </summary>
        public string Status { get; set; }
    }
    /// <summary>
    /// 申请分拣机cls
    /// </summary>
    public class ApplySortingInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 设备编号 
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        public string DeviceType { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string DeviceSupplier { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceCategory { get; set; }
        /// <summary>
        /// 信息维护人
        /// </summary>
        public string ContactPerson { get; set; }
        /// <summary>
        /// 固定电话
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string ContactMobile { get; set; }
        /// <summary>
        /// 设备图片列表
        /// </summary>
        public string[] DeviceImage { get; set; }
        /// <summary>
        /// 申请人工号
        /// </summary>
        public string SupplierUserCode { get; set; }
        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string SupplierUserName { get; set; }
        /// <summary>
        /// 供应商网点编码
        /// </summary>
        public string SupplierStationCode { get; set; }
        /// <summary>
        /// 供应商网点名称
        /// </summary>
        public string SupplierStationName { get; set; }
        /// <summary>
        /// Has no description and is sent next to Status, with whatever string value it holds.
        /// </summary>
        public string SupplierStatus { get; set; }
        /// <summary>
        /// 校验状态：PASS 校验通过
        /// </summary>
        public string Status { get; set; }
    }
}
