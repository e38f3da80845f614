/*
 * Holds the fixed operator texts the client shows when a scan, loading, unloading, routing or
 * data-entry check fails or succeeds. It also holds a few uppercase tokens used as status and
 * prompt-type values. Every member is a public string on MessageText and is read by name; nothing
 * here formats, checks or displays anything. Texts with a {0} slot expect one argument through
 * string.Format, and calling string.Format on them without an argument throws FormatException.
 */
namespace NORRAREL.SubSystem.Common
{
    public class MessageText
    {
        /// <summary>
        /// Public const values are copied into every compiled caller, so an edited text only
        /// reaches assemblies that are rebuilt against this one.
        /// </summary>
        public const string UnknowCode_Error = "未知条形码";
        public const string ScanBillCode_Error = "条码错误";
        public const string Delete_Msg = "你确定要删除该条记录吗？";
        public const string Save_Success = "保存成功";
        public const string Update_Success = "修改成功";
        public const string Upload_Success = "上传成功";
        public const string Upload_Error = "上传失败";
        public const string Save_Error = "保存本地失败";
        public const string NotUpload_Info = "未上传";
        public const string ToBeUploaded_Info = "待上传";
        /// <summary>
        /// The value begins with a space, as SourceOrgNotExist_Error also does; that space is part
        /// of the text a caller receives.
        /// </summary>
        public const string LoadDateClose_Info = " 数据正在上传中, 是否强制关闭窗口？";
        public const string Prompt_Info = "系统提示";
        public const string ContrastIncome_Info = "不存在该记录(对比收入)！";
        public const string HandonIncome_Info = "不存在该记录(派件检查收入)！";
        public const string Wanted_Info = "该件是通缉件！";
        public const string DeleteNull_Error = "请选择一条数据删除";
        public const string Delete_Error = "数据未上传不能删除";
        /// <summary>
        /// {0} takes the barcode of the record whose remote delete was refused because later steps
        /// already exist for it.
        /// </summary>
        public const string DeleteServer_Error = "远程删除失败：已经存在后续环节操作,不能删除(条码：{0})";
        /// <summary>
        /// The embedded \n splits the text into two lines. The first is the balance refusal; the
        /// second is the hint about the 30-minute wait after a head-office deposit and the
        /// basic-data sync under the Help menu.
        /// </summary>
        public const string BanTaking_Error = "账户余额不足，禁止揽收\n[提示]：总公司存款后30分钟，系统将开放客户端揽收功能，需要点击<帮助>菜单下<同步基础资料>功能";
        /// <summary>
        /// The 50 kg figure here and the 999 in WeightOverflow_Error exist only in the wording;
        /// nothing in this class compares against them, so a different limit elsewhere needs the
        /// text edited by hand.
        /// </summary>
        public const string Weight_Error = "重量大于了50公斤，请确认！";
        /// <summary>
        /// Weight_Null asks for at least one of weighed weight and input weight; Weight_Negative
        /// also covers volume weight.
        /// </summary>
        public const string Weight_Null = "称入重，输入重两个中必须有一个值";
        public const string Weight_Negative = "称入重，体积重，输入重不能为负数";
        public const string WeightOverflow_Error = "重量必须小于999";
        public const string ReturnBillBindOtherBill_Error = "该回单号码已绑定其他运单号码";
        public const string ChangeExpressContent_Error = "当前选择的文件类型与重量不符";
        public const string InValid_RutTime_Effective = "当前时效不在可用时效范围内";
        /// <summary>
        /// {0} takes a waybill number; the text reports that its collection data has an empty
        /// destination outlet.
        /// </summary>
        public const string TK_DATA_NOT_COMPLETE = "运单:{0} 的收件数据-目的网点为空！";
        /// <summary>
        /// From here on most inputs come as a triple: _Null for an empty field, _Error for a badly
        /// formatted value, and NotExist_Error for a well-formed value that is not found, e.g.
        /// EmpCode_Null, EmpCode_Error, EmpCodeNotExist_Error.
        /// </summary>
        public const string EmpCode_Null = "收派员不能为空";
        public const string EmpCode_Error = "收派员格式不合法";
        public const string EmpCodeNotExist_Error = "收派员不存在";

        public const string DesOrg_Null = "目的网点不能为空";
        public const string DesOrg_Error = "目的网点不合法";
        public const string DesOrgNotExist_Error = "目的网点不存在";

        public const string SourceOrg_Null = "始发网点不能为空";
        public const string SourceOrg_Error = "始发网点不合法";
        public const string SourceOrgNotExist_Error = " 始发网点不存在";

        public const string PrevOrg_Null = "上一网点不能为空";
        public const string PrevOrg_Error = "上一网点格式错误";
        public const string PrevOrgNotExist_Error = "上一网点不存在";
        public const string NextOrg_Null = "下一网点不能为空";
        public const string NextOrg_Error = "下一网点格式错误";
        public const string NextOrgNotExist_Error = "下一网点不存在";
        /// <summary>
        /// The billing previous, billing next and billing outlets repeat the triple with their own
        /// wording, and BillingPrevOrg_UpdateError covers an attempt to change the billing previous
        /// outlet.
        /// </summary>
        public const string BillingPrevOrg_Null = "计费上一网点不能为空";
        public const string BillingPrevOrg_Error = "计费上一网点格式错误";
        public const string BillingPrevOrgNotExist_Error = "计费上一网点不存在";
        public const string BillingNextOrg_Null = "计费下一网点不能为空";
        public const string BillingNextOrg_Error = "计费下一网点格式错误";
        public const string BillingNextOrgNotExist_Error = "计费下一网点不存在";
        public const string BillingPrevOrg_UpdateError = "[错误]计费上一网点,计费上一网点不可修改";
        public const string BillingOrg_Null = "计费网点不能为空";
        public const string BillingOrg_Error = "计费网点格式错误";
        public const string BillingOrgNotExist_Error = "计费网点不存在";

        public const string DelegateOrg_Null = "委托网点不能为空";
        public const string DelegateOrg_Error = "委托网点格式错误";
        public const string DelegateOrgNotExist_Error = "委托网点不存在";
        public const string WayBillCode_Null = "运单号码不能为空";
        public const string WayBillCode_Error = "运单号码格式错误";
        /// <summary>
        /// The text says returned or redirected items cannot be collected.
        /// </summary>
        public const string WayBillCode_R02_NotIn = "退回转寄件不能揽收";
        public const string WayBillCode_Not_Norrarel = "非恒捷有效面单，请重新登陆尊者!";
        public const string ReturnBillCode_Null = "回单号码不能为空";
        public const string ReturnBillCode_Error = "回单号码格式错误";
        public const string ReturnBillCode_Repeat = "回单号码重复扫描";
        public const string ReturnBillCodeNotActivedMaterial_Error = "回单号码不存在于物料中";
        public const string BarcodeKind_Null = "实物条码不能为空";
        public const string BarcodeKink_Error = "实物条码格式错误";

        public const string CarSignCode_Null = "车签号码不能为空";
        public const string CarSignCode_Error = "车签号码格式错误";
        public const string CarSignCodeNotExist_Error = "车签号码不存在";
        public const string CarCode_Null = "车牌号不能为空";
        /// <summary>
        /// CarWeigh_Null rejects a whole-vehicle weight of zero or below, while CarWeigh_Max's
        /// text, despite its name, is about a negative net weight.
        /// </summary>
        public const string CarWeigh_Null = "[错误]整车重,整车重不能为零或者负值！";
        public const string CarWeigh_Max = "[错误]净重，净重不能为负值！";
        public const string DriverCode_Null = "司机编号不能为空";
        public const string DriverCode_Error = "司机编号格式错误";
        public const string DriverCodeNotExist_Error = "司机编号不存在";
        public const string CarCodeNotActivedMaterial_Error = "车签号码不存在于物料中";
        //车次信息
        public const string Line_Null = "线路不能为空";
        public const string Line_Error = "线路格式错误";
        public const string LineNotExist_Error = "线路不存在";
        public const string LineFrequency_Null = "请选择线路和线路频次";
        public const string LineFrequencyNoExist_Error = "线路频次不存在";

        /// <summary>
        /// Back-door and middle-door seal numbers each have their own empty and format texts.
        /// SealNoRepeat_Error, BackGateSealNo_Repeat and BackGateSealNo_Error cover repeated seals
        /// and the rule that the two doors' seals may not be equal.
        /// </summary>
        public const string SealBack_Null = "铅封号(后门)不能为空";
        public const string SealBack_Error = "铅封号(后门)格式错误";
        public const string SealMiddle_Null = "铅封号(中门)不能为空";
        public const string SealMiddle_Error = "铅封号(中门)格式错误";

        public const string SealNoRepeat_Error = "铅封号不能重复";
        //包信息+拆包点信息
        public const string UnPackage_Null = "拆包地不能为空";

        public const string UnGreenPackageCardNo_Null = "请扫描环保袋芯片号";
        public const string UnPackage_Error = "拆包地格式错误";
        public const string UnPackageNotExist_Error = "拆包地不存在";
        public const string UnPackageNoModify_Error = "拆包地不可修改";
        public const string UnPackageRepeat_Error = "重复拆包/拆笼/下车，请检查收发类型";
        public const string PackageCode_Null = "包签号码不能为空";
        public const string PackageCode_Error = "包签号码格式错误";
        public const string PackageCodeExistOtherContainer_Error = "该包已经上车或者已拆不能再建";


        public const string PackageBillCodeNoIncome_Error = "运单号码没有收入扫描";  //拆包运单没收入
        public const string PackageCodeNoIncome_Error = "未做下车或者拆笼扫描";//拆包包没有收入
        public const string PackageCodeNoExistActivedMaterial_Error = "包签号码不存在物料中";
        /// <summary>
        /// {0} in these two takes the item-count limit and the weight limit in KG for one package.
        /// </summary>
        public const string PackageNumberLimit_Error = "包内件数不能超过{0}件";
        public const string PackageWeightLimit_Error = "包的重量不能超过{0}KG";

        //笼信息
        public const string UnCage_Null = "拆笼地不能为空";
        public const string UnCage_Error = "拆笼地格式错误";
        public const string UnCageNotExist_Error = "拆笼地不存在";
        public const string UnCageNoModify_Error = "拆笼地不可修改";
        public const string CageCode_Null = "笼签号码不能为空";

        public const string CageCode_Error = "笼签号码格式错误";
        public const string CageCodeLoding_Error = "该笼已经上车或者已拆不能再建";
        public const string CageCodeNoIncome_Error = "该运单号码没有收入扫描";
        public const string CageCodeNotUnLoading_Error = "未做下车扫描";
        public const string CageCodeNotExistActivedMaterial_Error = "笼签号码不存在物料中";

        public const string WaybillNoNotExistActivedMaterial_Error = "实物条码不存在物料中";

        public const string Customer_Null = "寄件客户不能为空";
        public const string Customer_Error = "寄件客户格式错误";
        public const string CustomerNotExist_Error = "寄件客户不存在";
        public const string Forward_Null = "货代号码不能为空";
        public const string Forward_Error = "货代号码格式错误";
        public const string ForwardNotExist_Error = "货代号码不存在";
        public const string MoneyTaking_Null = "应收资费确定金额不能为空";
        public const string MoneyTaking_Error = "应收资费确定金额格式错误";
        public const string MoneyPay_Null = "应付资费金额确定金额不能为空";
        public const string MoneyPay_Error = "应付资费金额确定金额格式错误";
        public const string Address_Null = "地址不能为空";
        public const string Carrier_Null = "承运商不能为空";
        public const string Carrier_Error = "承运商格式错误";
        public const string CarrierNotExist_Error = "承运商不存在";
        public const string Destination_Null = "目的地不能为空";
        public const string Destination_Error = "目的地格式错误";
        public const string DestinationNotExist_Error = "目的地不存在";
        public const string WaybillNoNotExist_Error = "运单号码不存在于发票数据中";
        public const string InputWeigh_Null = "输入重不能为空";
        public const string InputWeigh_Error = "输入重格式不正确";
        public const string Amount_NULL = "数量不能为空";
        public const string Amount_Error = "数量格式错误";
        public const string txtLength_Error = "长格式不正确";
        public const string txtWidth_Error = "宽格式不正确";
        public const string txtHeight_Error = "高格式不正确";
        public const string SignName_Null = "签收人姓名不能为空";
        public const string Sign_Success = "已经签收成功，不能再进行派件！";
        public const string SignBind_Null = "[错误]请先查询出来未录入签收人姓名的记录，再做绑定操作";
        public const string OperatingF_Null = "操作频次不能为空";
        public const string OrderBill_Null = "订单号不能为空";
        /// <summary>
        /// These read as tokens rather than operator sentences; any exact comparison against them
        /// depends on every letter, including the spelling COMFIRM.
        /// </summary>
        public const string Parent_Close = "PARENT_CLOSE";
        public const string Close = "CLOSE";
        public const string UnClose = "UNCLOSE";
        public const string BlackName = "此件为通缉件，是否继续上传？";
        public const string VALID = "VALID";
        public const string ALERT = "ALERT";
        public const string COMFIRM = "COMFIRM";
        public const string LABEL = "LABEL";
        /// <summary>
        /// The three route-check texts share the prefix 路由检查: (route check) and name wrong
        /// dispatch, late arrival and late departure. Next_Org_Name reuses the prefix and adds the
        /// suggested next outlet through {0}.
        /// </summary>
        public const string Send_Error = "路由检查:错发";
        public const string Arr_Error = "路由检查:晚到";
        public const string Dep_Error = "路由检查:晚发";
        /// <summary>
        /// {0} takes whoever the waybill was already issued to; the \" escapes put that value
        /// inside quotation marks.
        /// </summary>
        public const string Emp_Error = "当前运单已经发放给\"{0}\"";

        /// <summary>
        /// These texts cover loading and centre-dispatch conflicts: an item already in a cage or
        /// package, an empty or missing cage or package, or a vehicle tag already dispatched by air
        /// or road.
        /// </summary>
        public const string CageRepeat_Error = "该件已经在笼里面，不能上车！";
        public const string PackageRepeat_Error = "该件已经在包里面，请确认！";
        public const string CageRepeatCentreSend_Error = "该件已经在笼里面，不能进行中心发出！";
        public const string PackageRepeatCentreSend_Error = "该件已经在包里面，不能进行中心发出！";
        public const string PackageCageRepeat_Error = "该包已经在笼里面，请确认！";
        public const string AviationSend_Error = "该车签号航空已经发出，不能上车！";
        public const string CageNum_Error = "笼内件数为零，不能上车！";
        public const string CageNull_Error = "不存在该笼，不能上车！";
        public const string PackageNum_Error = "包内件数为零，不能上车！";
        public const string PackageNull_Error = "不存在该包，不能上车！";
        public const string LoadingSend_Error = "该车签号已经汽运上车，不能进行中心发出！";
        public const string AviationSendCar_Error = "该车签中心未建，请确认！";
        public const string CentreSendCar_Error = "该实物条码未装入车，请确认！";
        public const string CentreSendAviationCar_Error = "航空没有收入，不能发出！";
        public const string SendCar_Error = "该车已发，不能再上车或者修改上车数据！";
        public const string AviationReceive_Error = "航空已经收入，不能下车！";
        public const string CarNull_Error = "没有到车，不能下车！";
        public const string CarNullUnload_Error = "没有到车，不能卸车！";
        public const string UnCageRepeat_Error = "已经拆笼，不能下车！";
        public const string UnCageRepeatAviation_Error = "已经拆笼，不能进行中心收入交接！";
        public const string UnPackageRepeatAviation_Error = "已经拆包，不能进行中心收入交接！";
        public const string UnLoadingReceive_Error = "该车签号已经汽运下车，不能进行中心收入！";

        public const string Black_Message = "此件为通缉件";
        public const string Next_Org_Error = "无法从路由接口取得理论下一网点！";
        public const string Next_Org_Name = "路由检查:错发,建议的下一个网点为({0})";
        public const string In_Bound_Null = "没有收入，不能发出";
        public const string LoadingNoExist_Error = "未做上车扫描";
        public const string BackGateSealNo_Repeat = "铅封号重复";
        public const string BackGateSealNoNotExistActivedMaterial_Error = "铅封号(后门)不存在于物料中";
        public const string MidGateSealNoNotExistActivedMaterial_Error = "铅封号(中门)不存在于物料中";
        public const string BackGateSealNo_Error = "铅封号,中门铅封号和后门铅封号不能相同";
        /// <summary>
        /// Unlike the const members, these seven are static fields, so callers read the current
        /// field value at run time instead of a literal copied in at build time.
        /// </summary>
        public static string WaybillSign_Error = "该运单未做过派件，不能进行签收！";
        public static string WaybillNoExist_Error = "重复扫描";
        public static string WaybillNoHandonExist_Error = "该运单已正常签收，不能进行再次签收！";
        public static string WaybillNoTaking_Error = "运单号码没有揽收！";
        public static string WaybillNoUnLoading_Error = "运单号码没有下车！";
        public static string WaybillNoUnPackage_Error = "运单号码没有拆包！";
        public static string WaybillNoHandon_Error = "运单号码没有派件！";
        /// <summary>
        /// PDA_TK and ORD_ONLNE are source tokens kept exactly as spelled; any match against them
        /// is by the exact text.
        /// </summary>
        public const string DataSourcePDA_TK = "PDA_TK";
        public const string DataSourceORD_ONLNE = "ORD_ONLNE";
        public const string Not_In_Out = "没有揽收不能发出";
        public const string Not_Change_Out = "没有中转收入，不能发出";
        public const string Not_Actived_Material = "运单号码不存于物料中";
        public const string DelegateOrgCode_Error = "委托网点不可以是本网点";
        public const string ScanText_Null = "条码错误！";
        public const string No_Rec_No_Send = "没有收件不能收入";
        public const string No_Air_Actived_Material = "民航运单";
        //拆包点，拆笼地不可修改
        public const string Not_Edit_Station = "拆包点，拆包地不可修改";
        public const string PDA_Not_Find_Type = "未找到处理类型";
        public const string NONE_ERROR = "未知错误";
        public const string Download_Success = "修改成功";
        public const string Download_None = "未找到下载数据";
        /// <summary>
        /// Success is the Chinese display text, while LINK_SUCCESS_STATUS is the uppercase token
        /// SUCCESS; the two are different strings.
        /// </summary>
        public const string Success = "成功";
        public const string LINK_SUCCESS_STATUS = "SUCCESS";
        public const string Non_AuxOpCode = "未找到AuxOpCode类型";
        public const string Upload_finally = "上传完成";

        /// <summary>
        /// QFNo_Null covers a vehicle with no departure scan; QFNo_Error covers departure and
        /// arrival seal numbers that differ, so the seal is not reported as intact.
        /// </summary>
        public const string QFNo_Null = "该车辆未做发车扫描";
        public const string QFNo_Error = "发车/到车的铅封号不一致，不是完好状态";
        public const string ThreeCode_Null = "三段码不能为空";
    }
}
