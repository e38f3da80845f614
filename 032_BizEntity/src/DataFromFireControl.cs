/*
 * Defines the messages exchanged between the control program and the scanning component:
 * SendDataType names the kinds of request the control program sends and the matching _Data structs
 * carry each reply, while ReceiveDataType names what the component reports back, with one struct
 * per report. Every struct opens with a DataType string so a receiver can read that first and pick
 * the struct to fill; nothing here ties a string to an enum member. ReceiveDataType has no
 * explicit values, so its members count from CameraState 0 to KillFocusDll 8, and inserting one
 * shifts every later number.
 */
namespace BizEntity
{
    #region 总控向业务组件发送

    #region 服务通信交互协议

    /// <summary>
    /// 发送参数类型
    /// </summary>
    public enum SendDataType
    {
        /// <summary>
        /// Values are pinned explicitly, so reordering these members leaves their numbers
        /// unchanged; e.g. casting 6 gives CrazyResualt.
        /// </summary>
        CodeValid = 0,
        SuppleCode = 1,
        handleNumber = 2,
        /// <summary>
        /// EnumCamera and TestWeight also appear in ReceiveDataType, but as 5 and 6 rather than 3
        /// and 5, so casting between the two enums maps them to other kinds, e.g. 3 becomes
        /// CodeCheck; only TestCamera shares the value 4.
        /// </summary>
        EnumCamera = 3,
        TestCamera = 4,
        TestWeight = 5,
        CrazyResualt = 6,
        CloseServer = 7
    }

    /// <summary>
    /// 单号校验返回
    /// </summary>
    public struct CodeValid_Data
    {
        public string DataType;
        /// <summary>
        /// validState is text, so the set of accepted states is fixed by whoever fills it, not by a
        /// type here.
        /// </summary>
        public string validState;
    }

    /// <summary>
    /// 补录要求返回
    /// </summary>
    public struct SuppleCode_Data
    {
        public string DataType;
        public string code;
    }

    /// <summary>
    /// 处理单号返回
    /// </summary>
    public struct HandleNumber_Data
    {
        public string DataType;
        public string handleNumber;
    }

    /// <summary>
    /// 枚举相机返回
    /// </summary>
    public struct EnumCamera_Data
    {
        /// <summary>
        /// Carries nothing but its DataType, so the kind of message alone is the whole content.
        /// </summary>
        public string DataType;
    }

    /// <summary>
    /// 测试相机返回
    /// </summary>
    public struct TestCamera_Data
    {
        public string DataType;
        /// <summary>
        /// Holds the same camera fields as CameraInfo and DeviceInfo, except the serial is named
        /// SerialNum here and CamearSerial there, so copying between them must map that field by
        /// hand.
        /// </summary>
        public string CameraName;
        public string SerialNum;

        /// <summary>
        /// 相机类型
        /// </summary>
        public string CameraType;

        /// <summary>
        /// mac地址 高位
        /// </summary>
        public string CamMacHigh;

        /// <summary>
        /// mac地址 低位
        /// </summary>
        public string CamMacLow;
    }

    /// <summary>
    /// 测试称重返回
    /// </summary>
    public struct TestWeight_Data
    {
        /// <summary>
        /// com and BaudRate are text, like WeightCom and WeightBaudrate in WeigthInfo, so values
        /// can be copied across without conversion.
        /// </summary>
        public string DataType;

        /// <summary>
        /// 测试称重串口
        /// </summary>
        public string com;

        /// <summary>
        /// 比特率
        /// </summary>
        public string BaudRate;
    }

    /// <summary>
    /// 抓拍结果返回
    /// </summary>
    public struct CrazyResualt_Data
    {
        public string DataType;
        /// <summary>
        /// ErrorType is an int defaulting to 0, a value that has no member in ErrorCode, whose
        /// members run from 1 to 9.
        /// </summary>
        public string code;

        /// <summary>
        /// 错误类型
        /// </summary>
        public int ErrorType;
    }

    #endregion 服务通信交互协议

    #endregion 总控向业务组件发送

    #region 服务回传信息

    /// <summary>
    /// 接收参数类型
    /// </summary>
    public enum ReceiveDataType
    {
        /// <summary>
        /// 相机状态信息
        /// </summary>
        CameraState,

        /// <summary>
        /// 抓拍数据
        /// </summary>
        PackageData,

        /// <summary>
        /// 抓拍状态
        /// </summary>
        ErrorState,

        /// <summary>
        /// 单号校验
        /// </summary>
        CodeCheck,

        /// <summary>
        /// 测试相机信息
        /// </summary>
        TestCamera,

        /// <summary>
        /// 执行相机初始化信息
        /// </summary>
        EnumCamera,

        /// <summary>
        /// 测试称重信息
        /// </summary>
        TestWeight,

         /// <summary>
        /// 错误信息
        /// </summary>
        ErrorInfo,

        /// <summary>
        /// 失去焦点
        /// </summary>
        KillFocusDll
    }

    /// <summary>
    /// 相机状态信息交互协议
    /// </summary>
    public struct Camera_State
    {
        public string DataType;
        /// <summary>
        /// Camera_State nests Camera_State_Out, which holds the list; both structs are copied on
        /// assignment, but the List inside is a reference, so copies share the same camList.
        /// </summary>
        public Camera_State_Out cameraState;
    }

    public struct Camera_State_Out
    {
        /// <summary>
        /// Null in a default struct; a receiver must allocate it before adding camera entries.
        /// </summary>
        public System.Collections.Generic.List<Camera_State_Body> camList;
    }

    public struct Camera_State_Body
    {
        /// <summary>
        /// 相机mac
        /// </summary>
        public string camMac;

        /// <summary>
        /// 相机序号
        /// </summary>
        public string camNo;

        /// <summary>
        /// 相机模组
        /// </summary>
        public string camModel;

        /// <summary>
        /// 相机状态
        /// </summary>
        public string camStatus;
    }

    /// <summary>
    /// 包裹抓拍信息交互协议
    /// </summary>
    public struct Package_Data
    {
        /// <summary>
        /// All measures are text here, whereas TestWeight carries its weight as a double and the
        /// websocket volume body uses doubles, so values need parsing when moved between them.
        /// </summary>
        public string DataType;
        public string code;
        public string height;
        public string length;
        public string weight;
        public string width;
        public string mac;
    }

    /// <summary>
    /// 错误代码
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 需要补录运单号
        /// </summary>
        NeedSuppleCode = 1,

        /// <summary>
        /// 扫描序列量方过大，请检查是否错序量方
        /// </summary>
        TooMuchCode = 2,

        /// <summary>
        /// 未称重
        /// </summary>
        NoWeight = 3,

        /// <summary>
        /// 包裹过重
        /// </summary>
        OverWeight = 4,

        /// <summary>
        /// 未测量体积
        /// </summary>
        NoVolumn = 5,

        /// <summary>
        /// 尺寸过大，超出测量范围
        /// </summary>
        TooLong = 6,

        /// <summary>
        /// 扫描未进入视图
        /// </summary>
        NoEntry = 7,

        /// <summary>
        /// 清空状态
        /// </summary>
        ClearState = 8,

        /// <summary>
        /// 需要重置包裹类型
        /// </summary>
        Reset = 9
    }

    /// <summary>
    /// 错误代码返回
    /// </summary>
    public struct ErrorCode_Data
    {
        public string DataType;
        /// <summary>
        /// ErrorCode defines the numbers 1 to 9 while this field is text; converting needs a parse
        /// one way, and enum ToString the other way gives the name, e.g. NoWeight, not 3.
        /// </summary>
        public string errorCode;
    }

    /// <summary>
    /// 错误信息代码返回
    /// </summary>
    public struct ErrorInfo_Data
    {
        public string DataType;
        public string ErrorString;
    }

    /// <summary>
    /// 处理单号校验交互类
    /// </summary>
    public struct CodeCheck_Data
    {
        public string DataType;
        public string code;
    }

    /// <summary>
    /// 测试相机信息交互协议
    /// </summary>
    public struct TestCamera
    {
        public string DataType;
        public string CameraName;
        public string SerialNum;
        /// <summary>
        /// ConnectStatus is an int whose meaning is not set by any enum here; a default struct
        /// reports 0.
        /// </summary>
        public int ConnectStatus;
    }

    /// <summary>
    /// 枚举设备信息交互协议
    /// </summary>
    public struct EnumCamera
    {
        public string DataType;
        /// <summary>
        /// List of CameraInfo structs; since CameraInfo is a value type, changing an element means
        /// reading it out, editing the copy and writing it back by index.
        /// </summary>
        public System.Collections.Generic.List<CameraInfo> CameraList;
    }

    /// <summary>
    /// 相机信息
    /// </summary>
    public struct CameraInfo
    {
        /// <summary>
        /// 相机名称
        /// </summary>
        public string CameraName;

        /// <summary>
        /// 相机序列号
        /// </summary>
        public string CamearSerial;

        /// <summary>
        /// 相机类型
        /// </summary>
        public string CameraType;

        /// <summary>
        /// mac地址 高位
        /// </summary>
        public string CamMacHigh;

        /// <summary>
        /// mac地址 低位
        /// </summary>
        public string CamMacLow;
    }

    /// <summary>
    /// 测试称重信息交互协议
    /// </summary>
    public struct TestWeight
    {
        /// <summary>
        /// This report carries its weight as a double, unlike the package structs; a default struct
        /// holds 0 for Weight.
        /// </summary>
        public string DataType;

        /// <summary>
        /// 测试称重
        /// </summary>
        public double Weight;
    }

    /// <summary>
    /// 包裹操作第三方提供完整信息
    /// </summary>
    public struct Package_DataByQueue
    {
        /// <summary>
        /// Package_DataByQueue and Package_DataByQueueGetOn declare the same fields in the same
        /// order, while Package_DataByQueueAcceptPacket keeps the first seven fields and the
        /// weight, product, fee and spare fields but swaps the vehicle and point codes for
        /// customer, destination and employee details plus daTouBi.
        /// </summary>
        public string DataType;

        /// <summary>
        /// 运单
        /// </summary>
        public string code;

        /// <summary>
        /// 高
        /// </summary>
        public string height;

        /// <summary>
        /// 长
        /// </summary>
        public string length;

        /// <summary>
        /// 重
        /// </summary>
        public string weight;

        /// <summary>
        /// 宽
        /// </summary>
        public string width;

        /// <summary>
        /// 序列号
        /// </summary>
        public string mac;

        /// <summary>
        /// 码头车牌号
        /// </summary>
        public string CarSignNum;

        /// <summary>
        /// 上一点编码
        /// </summary>
        public string PreviousWebPoint;

        /// <summary>
        /// 下一点编码
        /// </summary>
        public string NextWebPoint;

        /// <summary>
        /// 称重重量（有称就走称重重量）
        /// </summary>
        public string PutinWeight;

        /// <summary>
        /// 体积重量
        /// </summary>
        public string VolumnWeight;

        /// <summary>
        /// 产品类型
        /// </summary>
        public string EffectiveTypeCode;

        /// <summary>
        /// 揽收方式
        /// </summary>
        public string RecvType;

        /// <summary>
        /// 代收货款
        /// </summary>
        public string cbxFee;

        /// <summary>
        /// 预留字段1
        /// </summary>
        public string Str9;

        /// <summary>
        /// 预留字段2
        /// </summary>
        public string Str10;
    }

    /// <summary>
    /// 包裹揽件扫描
    /// </summary>
    public struct Package_DataByQueueAcceptPacket
    {
        public string DataType;

        /// <summary>
        /// 运单
        /// </summary>
        public string code;

        /// <summary>
        /// 高
        /// </summary>
        public string height;

        /// <summary>
        /// 长
        /// </summary>
        public string length;

        /// <summary>
        /// 重
        /// </summary>
        public string weight;

        /// <summary>
        /// 宽
        /// </summary>
        public string width;

        /// <summary>
        /// 序列号
        /// </summary>
        public string mac;

        /// <summary>
        /// 客户名称
        /// </summary>
        public string strCustomerName;

        /// <summary>
        /// 客户Id
        /// </summary>
        public string strCustomerId;

        /// <summary>
        /// 收件网点
        /// </summary>
        public string strDestOrgName;

        /// <summary>
        /// 收件网点编码
        /// </summary>
        public string strDestOrgCode;

        /// <summary>
        /// 扫描员工名称
        /// </summary>
        public string strEmployeeName;

        /// <summary>
        /// 扫描员工ID
        /// </summary>
        public string strEmployeeId;

        /// <summary>
        /// 称重重量（有称就走称重重量）
        /// </summary>
        public string PutinWeight;

        /// <summary>
        /// 体积重量
        /// </summary>
        public string VolumnWeight;
        public string daTouBi;

        /// <summary>
        /// 产品类型
        /// </summary>
        public string EffectiveTypeCode;

        /// <summary>
        /// 揽收方式
        /// </summary>
        public string RecvType;

        /// <summary>
        /// 代收货款
        /// </summary>
        public string cbxFee;

        /// <summary>
        /// 预留字段1
        /// </summary>
        public string Str9;

        /// <summary>
        /// 预留字段2
        /// </summary>
        public string Str10;
    }

    /// <summary>
    /// 包裹下车
    /// </summary>
    public struct Package_DataByQueueGetOn
    {
        /// <summary>
        /// Same field set as Package_DataByQueue, so one can be filled from the other field by
        /// field.
        /// </summary>
        public string DataType;

        /// <summary>
        /// 运单
        /// </summary>
        public string code;

        /// <summary>
        /// 高
        /// </summary>
        public string height;

        /// <summary>
        /// 长
        /// </summary>
        public string length;

        /// <summary>
        /// 重
        /// </summary>
        public string weight;

        /// <summary>
        /// 宽
        /// </summary>
        public string width;

        /// <summary>
        /// 序列号
        /// </summary>
        public string mac;

        /// <summary>
        /// 码头车牌号
        /// </summary>
        public string CarSignNum;

        /// <summary>
        /// 上一点编码
        /// </summary>
        public string PreviousWebPoint;

        /// <summary>
        /// 下一点编码
        /// </summary>
        public string NextWebPoint;

        /// <summary>
        /// 称重重量（有称就走称重重量）
        /// </summary>
        public string PutinWeight;

        /// <summary>
        /// 体积重量
        /// </summary>
        public string VolumnWeight;

        /// <summary>
        /// 产品类型
        /// </summary>
        public string EffectiveTypeCode;

        /// <summary>
        /// 揽收方式
        /// </summary>
        public string RecvType;

        /// <summary>
        /// 代收货款
        /// </summary>
        public string cbxFee;

        /// <summary>
        /// 预留字段1
        /// </summary>
        public string Str9;

        /// <summary>
        /// 预留字段2
        /// </summary>
        public string Str10;
    }

    #endregion 服务回传信息

    #region 暂不使用

    public struct KillFocus_Data
    {
        /// <summary>
        /// Data and EnData are both strings; nothing here relates one to the other.
        /// </summary>
        public string DataType;
        public string Data;
        public string EnData;
    }

    public enum ScanSysType
    {
        /// <summary>
        /// Numbers match ModeType: FastHand 1, DWS 2, CrazeScan 3 and ManuScan 4 equal
        /// FastHandOutputType, DWSOutputType, CrazeScanOutputType and ManualScanOutputType, so a
        /// cast by number maps one to the other.
        /// </summary>
        FastHand = 1,
        DWS = 2,
        CrazeScan = 3,
        ManuScan = 4
    }

    #endregion 暂不使用

    #region 设备连接状态反馈

    public struct Device_Close_Data
    {
        /// <summary>
        /// Like EnumCamera_Data, only DataType is carried.
        /// </summary>
        public string DataType;
    }

    #endregion 设备连接状态反馈
}
