/*
 * Defines the request bodies for two tracking server operations, a GetOff scan and a ResolveCar
 * scan, as nested structs: an envelope with device mac and type holds a body with AVI and trace
 * switches, which holds the operation record, which holds the custom fields. All levels are value
 * types, so assigning any level copies it and everything below it; edits only stick when made
 * through one variable, e.g. input.body.opRecord.waybillNo = code. Unset fields default to null, 0
 * or 0L.
 */
namespace BizEntity
{
    public struct ScanForGetOff_Input
    {
        /// <summary>
        /// 设备号
        /// </summary>
        public string devMac;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string devType;

        //业务数据
        public Body_GetOff_input body;
    }

    /// <summary>
    /// Mirrors ScanForGetOff_Input field for field; only the body type differs.
    /// </summary>
    public struct ScanForResolveCar_Input
    {
        /// <summary>
        /// 设备号
        /// </summary>
        public string devMac;

        /// <summary>
        /// 设备类型
        /// </summary>
        public string devType;

        //业务数据
        public Body_ResolveCar_input body;
    }

    #region 接口体

    public struct Body_GetOff_input
    {
        public string mac;
        public int aviType; //AVI类型
        /// <summary>
        /// A new struct holds 0 in trace, so tracking is off unless 1 is written, and
        /// isFirstTransfer 0 marks a non-first transfer.
        /// </summary>
        public int trace; //轨迹跟踪, 0.关闭轨迹跟踪, 1.开启轨迹跟踪 默认开启
        public int isFirstTransfer; //轨迹跟踪类型, 0.非首次中转 1.首次中转
        public string mty; //模块条码
        /// <summary>
        /// Embedded by value: reading body.opRecord into a local and changing it leaves body
        /// unchanged until the local is assigned back.
        /// </summary>
        public ServerClass_GetOff opRecord;
    }

    public struct Body_ResolveCar_input
    {
        public string mac;
        public int aviType; //AVI类型
        public int trace; //轨迹跟踪, 0.关闭轨迹跟踪, 1.开启轨迹跟踪 默认开启
        public int isFirstTransfer; //轨迹跟踪类型, 0.非首次中转 1.首次中转
        public string mty; //模块条码
        public ServerClass_ResolveCar opRecord;
    }

    //服务类-下车扫描：ScanForLowerDomain
    public struct ServerClass_GetOff
    {
        /// <summary>
        /// Codes, weights and dimensions are strings while opCode, expType, feeFlag, transferStatus
        /// and pkgQty are ints, so numeric-looking text such as inputWeight is passed through
        /// unparsed.
        /// </summary>
        public string auxOpCode; //辅助一级操作代码
        public string auxRouteCode; //辅助走货路径
        public string containerNo; //容器编码
        public string createOrgCode; //创建单位代码
        public string createTerminal; //创建终端代码
        /// <summary>
        /// createTime, modifyTime and uploadTime are longs that stay 0 until set; the unit is not
        /// fixed here, so all three should be filled the same way.
        /// </summary>
        public long createTime; //创建时间，禁止客户端编辑
        public string createUserCode; //创建人代码
        public string createUserName; //创建人名称
        public string desOrgCode; //出发地代码
        public string deviceType; //设备类型
        public int expType; //快慢件类型
        public string expressContentCode; //快递内件品类dict:express_content
        public string feeAmt; //金额
        public int feeFlag; //代收货款标记
        public string frequencyNo; //班次
        public string inputWeight; //录入重量
        public string ioType; //进出港
        public string waybillNo; //运单编码
        public string modifyOrgCode; //修改单位代码
        public string modifyTerminal; //修改终端代码
        public long modifyTime; //修改时间
        public string modifyUserCode; //修改人代码
        public string modifyUserName; //修改人名称
        public string nextOrgCode; //下级单位代码
        public int opCode; //操作类型（一级操作代码）
        public string orgCode; //操作单位代码
        public long uploadTime; //上传时间
        public string transportTypeCode; //运输标识dict:transport_mode
        public int transferStatus; //中转状态
        public string remark; //手工录入备注
        public string sourceOrgCode; //原寄地
        public string weighWeight; //称重重量
        public string pkgWidth; //称重宽度
        public string pkgLength; //称重长度
        public string pkgHeight; //称重高度
        public string volumeWeight; //体积重量
        public int pkgQty; //件数
        public string lineNo; //路向代码
        public string previousOrgCode; //上级单位代码
        public string routeCode; //操作码（走货路径）

        //自定义字段
        public CustomData_GetOff customData;
    }

    //服务类-解车扫描
    public struct ServerClass_ResolveCar
    {
        /// <summary>
        /// Shares the audit, fee, organisation and route fields with ServerClass_GetOff but adds
        /// refId, status and vehiclePlateNo and drops the container, weight, dimension, volume
        /// weight and previous or source organisation fields.
        /// </summary>
        public string auxOpCode; //辅助一级操作代码
        public string auxRouteCode; //辅助走货路径
        public string createOrgCode; //创建单位代码
        public string createTerminal; //创建终端代码
        public long createTime; //创建时间，禁止客户端编辑
        public string createUserCode; //创建人代码
        public string createUserName; //创建人名称
        public string deviceType; //设备类型
        public int expType; //快慢件类型
        public string feeAmt; //金额
        public int feeFlag; //代收货款标记
        public string frequencyNo; //班次
        /// <summary>
        /// 来车号
        /// </summary>
        public string lineNo;

        /// <summary>
        /// 修改组织
        /// </summary>
        public string modifyOrgCode;

        /// <summary>
        /// 修改设备编码
        /// </summary>
        public string modifyTerminal;

        /// <summary>
        /// 修改时间
        /// </summary>
        public long modifyTime;

        /// <summary>
        /// 修改人编码
        /// </summary>
        public string modifyUserCode;

        /// <summary>
        /// 修改人姓名
        /// </summary>
        public string modifyUserName;

        /// <summary>
        /// 到达单位
        /// </summary>
        public string nextOrgCode;

        /// <summary>
        /// 操作编码
        /// </summary>
        public int opCode;

        /// <summary>
        /// 操作单位编码
        /// </summary>
        public string orgCode;

        /// <summary>
        /// 件数
        /// </summary>
        public int pkgQty;

        /// <summary>
        /// 关联id
        /// </summary>
        public string refId;

        /// <summary>
        /// 备注
        /// </summary>
        public string remark;

        /// <summary>
        /// 操作码
        /// </summary>
        public string routeCode;

        /// <summary>
        /// 状态
        /// </summary>
        public string status;

        /// <summary>
        /// 中转状态
        /// </summary>
        public int transferStatus;

        /// <summary>
        /// 上传时间
        /// </summary>
        public long uploadTime;

        /// <summary>
        /// 车牌
        /// </summary>
        public string vehiclePlateNo;

        /// <summary>
        /// waybillNo is the last field here but sits in the middle of ServerClass_GetOff; field
        /// order differs between the two records, so copy by name, not position.
        /// </summary>
        public string waybillNo;

        //自定义字段
        public CustomData_ResolveCar customData;
    }

    //下车扫描-自定义字段
    public struct CustomData_GetOff
    {
        public string effectiveTypeCode; //产品类型dict:expresss_product
        public string line; //路向代码
        /// <summary>
        /// A default struct holds 0 here, which reads as no.
        /// </summary>
        public int needArrTruck; //是否需要来车，1：是；0：否，揽件时需传入
        public string pdaNo; //包裹pda标记：#：PDA扫描上传, 非#：非手持上传。上传包裹信息是，需核查该字段
        public string repairCode; //补码来源：0：手工 2：扫描 3：DWS
        public string status; //状态
        /// <summary>
        /// Defaults to 0, the first of the two package kinds, so a bag must set 1 explicitly.
        /// </summary>
        public int type; //包裹类型：0一票多件，1为集包袋
        /// <summary>
        /// The plate number lives in the custom fields for GetOff but directly in the ResolveCar
        /// record.
        /// </summary>
        public string vehiclePlateNo; //车牌号
        public string extend1;
        public string extend2;
    }

    //解车扫描-自定义字段
    public struct CustomData_ResolveCar
    {
        /// <summary>
        /// Every field is a string, including volume and the three time texts, which sit beside the
        /// long createTime, modifyTime and uploadTime of the record and are not derived from them
        /// here.
        /// </summary>
        public string backGateSealNo; //后门铅封
        public string createTimeStr; //创建时间字符串
        public string driverNo; //车司码
        public string expCheckResults; //解车质检
        public string expOrgDbInfoDto; //网点库信息
        public string isSupportFrontDb; //是否支持前置库
        public string midGateSealNo; //中门铅封
        public string modifyTimeStr; //手机修改时间字符串
        public string newModule; //新模块
        public string opOrgType; //操作单位类型
        public string otFlag; //标记
        public string sealBreakReason; //施解封时异常原因
        public string sealStatus; //铅封状态
        public string snNo; //封签号
        public string traceStatus; //跟踪状态
        public string uploadTimeStr; //上传时间
        public string volume; //体积
        public string extend1;
        public string extend2;
    }

    #endregion 接口体
}
