/*
 * Holds one record of a vehicle arriving and being unloaded for a waybill, stored by SqlSugar in
 * the table OpRecordArrivalDownCar. Each public property only reads and writes its private backing
 * field, with no validation or conversion, so any string, null included, passes through unchanged.
 * Properties without a SugarColumn attribute map to columns of the same name. IoTypeName and
 * IsHaveService are marked IsIgnore and exist only in memory. CreateUserName overrides a member of
 * UpLoadContainerInfoStrBase, so code working through the base type uses this record's own field.
 * Most values, including weight and package count, are kept as text; only the entered and weighed
 * weights are doubles.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 快件到车卸车实体
    /// </summary>
    [SugarTable("OpRecordArrivalDownCar")]
    public class OpRecordArrivalDownCarInfo : UpLoadContainerInfoStrBase
    {
        #region 属性
        /// <summary>
        /// 主键
        /// </summary>
        private string id;

        /// <summary>
        /// 辅助操作码
        /// </summary>
        private string auxOpCode;

        /// <summary>
        /// 创建网点编码
        /// </summary>
        private string createOrgCode;

        /// <summary>
        /// 创建设备:IP+MAC
        /// </summary>
        private string createTerminal;

        /// <summary>
        /// 创建时间
        /// </summary>
        private string createTime;

        /// <summary>
        /// 创建员工编号
        /// </summary>
        private string createUserCode;

        /// <summary>
        /// 创建员工名称
        /// </summary>
        private string createUserName;

        /// <summary>
        /// 操作网点类型
        /// </summary>
        private string opOrgType;

        /// <summary>
        /// 始发网点编号
        /// </summary>
        private string sourceOrgCode;

        /// <summary>
        /// 操作网点编号
        /// </summary>
        private string orgCode;

        /// <summary>
        /// 下一网点编号
        /// </summary>
        private string nextOrgCode;

        /// <summary>
        /// 下一网点名称
        /// </summary>
        private string nextOrgName;

        /// <summary>
        /// 操作码
        /// </summary>
        private string opCode;

        /// <summary>
        /// 单号
        /// </summary>
        private string waybillNo;

        /// <summary>
        /// 车牌号
        /// </summary>
        private string vehiclePlateNo;

        /// <summary>
        /// 到车操作类型
        /// </summary>
        private string ioType;

        /// <summary>
        /// 到车操作类型名称
        /// </summary>
        private string ioTypeName;

        /// <summary>
        /// 重量
        /// </summary>
        private string weight;

        /// <summary>
        /// 称量重量
        /// </summary>
        private double weighWeight;

        /// <summary>
        /// 输入重量
        /// </summary>
        private double inputWeight;

        /// <summary>
        /// 产品码
        /// </summary>
        private string expressContentCode;

        /// <summary>
        /// 时效码
        /// </summary>
        private string effectiveTypeCode;

        /// <summary>
        /// 设备类型
        /// </summary>
        private string deviceType;

        /// <summary>
        /// 站点触发频次
        /// </summary>
        private string frequencyNo;

        /// <summary>
        /// 上传时间
        /// </summary>
        private string uploadTime;

        /// <summary>
        /// 快件类型
        /// </summary>
        private string expType;

        /// <summary>
        /// 修改网点编号
        /// </summary>
        private string modifyOrgCode;

        /// <summary>
        /// 修改设备:IP+MAC
        /// </summary>
        private string modifyTerminal;

        /// <summary>
        /// 修改时间
        /// </summary>
        private string modifyTime;

        /// <summary>
        /// 修改员工编号
        /// </summary>
        private string modifyUserCode;

        /// <summary>
        /// 修改员工名称
        /// </summary>
        private string modifyUserName;

        /// <summary>
        /// 包装数量
        /// </summary>
        private string pkgQty;

        /// <summary>
        /// 状态
        /// </summary>
        private string status;

        /// <summary>
        /// 备注
        /// </summary>
        private string memo;

        /// <summary>
        /// 是否有七日签收服务
        /// </summary>
        private bool isHaveService;

        /// <summary>
        /// 上传状态
        /// </summary>
        private string uploadStatus;

        /// <summary>
        /// 上传结果
        /// </summary>
        private string uploadResult;

        /// <summary>
        /// 删除标记
        /// </summary>
        private string deleteTag;

        /// <summary>
        /// 辅助操作码
        /// </summary>
        public string AuxOpCode
        {
            // Stored exactly as assigned; nothing here relates the auxiliary code to OpCode or
            // checks it against a list of values.
            get { return auxOpCode; }
            set { auxOpCode = value; }
        }
        /// <summary>
        /// 创建网点编码
        /// </summary>
        public string CreateOrgCode
        {
            // The creating site is kept apart from OrgCode and SourceOrgCode; each is set on its
            // own and the class never copies one into another.
            get { return createOrgCode; }
            set { createOrgCode = value; }
        }
        /// <summary>
        /// 创建设备:IP+MAC
        /// </summary>
        public string CreateTerminal
        {
            get { return createTerminal; }
            set { createTerminal = value; }
        }
        /// <summary>
        /// 创建员工编号
        /// </summary>
        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }
        /// <summary>
        /// 创建员工名称
        /// </summary>
        public override string CreateUserName
        {
            // Overrides the base member, so code holding this record as an
            // UpLoadContainerInfoStrBase still reads and writes the createUserName field declared
            // here.
            get { return createUserName; }
            set { createUserName = value; }
        }
        /// <summary>
        /// 操作网点类型
        /// </summary>
        public string OpOrgType
        {
            get { return opOrgType; }
            set { opOrgType = value; }
        }
        /// <summary>
        /// 始发网点编号
        /// </summary>
        public string SourceOrgCode
        {
            get { return sourceOrgCode; }
            set { sourceOrgCode = value; }
        }
        /// <summary>
        /// 操作网点编号
        /// </summary>
        public string OrgCode
        {
            // No default is supplied for the operating site, so it is null until a caller sets it,
            // and it is not filled from CreateOrgCode.
            get { return orgCode; }
            set { orgCode = value; }
        }
        /// <summary>
        /// 下一网点编号
        /// </summary>
        public string NextOrgCode
        {
            get { return nextOrgCode; }
            set { nextOrgCode = value; }
        }
        /// <summary>
        /// 操作码
        /// </summary>
        public string OpCode
        {
            get { return opCode; }
            set { opCode = value; }
        }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string VehiclePlateNo
        {
            // The plate number is plain text with no format check, so spacing and letter case are
            // kept as the caller entered them.
            get { return vehiclePlateNo; }
            set { vehiclePlateNo = value; }
        }
        /// <summary>
        /// 到车操作类型
        /// </summary>
        public string IoType
        {
            // Only the type code is persisted; the matching name in IoTypeName is not, so after a
            // reload the name must be filled in again from the code.
            get { return ioType; }
            set { ioType = value; }
        }
        /// <summary>
        /// 到车操作类型名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string IoTypeName
        {
            // Marked IsIgnore, so SqlSugar leaves this property out of inserts and queries, and it
            // stays null on records read back from the table.
            get { return ioTypeName; }
            set { ioTypeName = value; }
        }
        /// <summary>
        /// 重量
        /// </summary>
        public string Weight
        {
            // Weight is text, unlike InputWeight and WeighWeight, so parsing, units and empty
            // values are left to whoever reads it.
            get { return weight; }
            set { weight = value; }
        }
        /// <summary>
        /// 产品码
        /// </summary>
        public string ExpressContentCode
        {
            get { return expressContentCode; }
            set { expressContentCode = value; }
        }
        /// <summary>
        /// 时效码
        /// </summary>
        public string EffectiveTypeCode
        {
            get { return effectiveTypeCode; }
            set { effectiveTypeCode = value; }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        /// <summary>
        /// 站点触发频次
        /// </summary>
        public string FrequencyNo
        {
            // The trigger frequency number is a string, so a value such as "2" is neither parsed
            // nor range-checked here.
            get { return frequencyNo; }
            set { frequencyNo = value; }
        }
        /// <summary>
        /// 快件类型
        /// </summary>
        public string ExpType
        {
            get { return expType; }
            set { expType = value; }
        }
        /// <summary>
        /// 修改网点编号
        /// </summary>
        public string ModifyOrgCode
        {
            get { return modifyOrgCode; }
            set { modifyOrgCode = value; }
        }
        /// <summary>
        /// 修改设备:IP+MAC
        /// </summary>
        public string ModifyTerminal
        {
            get { return modifyTerminal; }
            set { modifyTerminal = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime
        {
            // Modification time is a string, so its format is whatever the writer supplied; no
            // date conversion happens in this class.
            get { return modifyTime; }
            set { modifyTime = value; }
        }
        /// <summary>
        /// 修改员工编号
        /// </summary>
        public string ModifyUserCode
        {
            get { return modifyUserCode; }
            set { modifyUserCode = value; }
        }
        /// <summary>
        /// 修改员工名称
        /// </summary>
        public string ModifyUserName
        {
            get { return modifyUserName; }
            set { modifyUserName = value; }
        }
        /// <summary>
        /// 包装数量
        /// </summary>
        public string PkgQty
        {
            // Package count is also text; an unset count reads as null rather than 0, and a value
            // such as "3" must be parsed by the caller.
            get { return pkgQty; }
            set { pkgQty = value; }
        }
        /// <summary>
        /// 输入重量
        /// </summary>
        public double InputWeight
        {
            // A double defaults to 0, so a record whose input weight was never set reads 0 and
            // cannot be told apart from an entered zero.
            get { return inputWeight; }
            set { inputWeight = value; }
        }
        /// <summary>
        /// 称量重量
        /// </summary>
        public double WeighWeight
        {
            // Kept beside InputWeight so a scale reading and a typed-in weight can both be stored;
            // this class never chooses between them or copies either into Weight.
            get { return weighWeight; }
            set { weighWeight = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
        /// <summary>
        /// 下一网点名称
        /// </summary>
        public string NextOrgName
        {
            // Written in block form but behaves like the other accessors; the name is not looked
            // up from NextOrgCode and, unlike IoTypeName, it is persisted.
            get
            {
                return nextOrgName;
            }

            set
            {
                nextOrgName = value;
            }
        }
        /// <summary>
        /// 是否有七日签收服务
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool IsHaveService
        {
            // IsIgnore keeps this flag out of the table, so every record loaded through SqlSugar
            // has it false until code sets it.
            get { return isHaveService; }
            set { isHaveService = value; }
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        public string DeleteTag
        {
            // The delete marker is an ordinary string column; assigning it only changes the stored
            // value and removes no row.
            get { return deleteTag; }
            set { deleteTag = value; }
        }
        

        #endregion
    }
}
