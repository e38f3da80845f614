/*
 * Holds one pickup-to-truck loading record in table OpRecordTakingAndUpTruck. It extends
 * UpLoadInfoBase with customer, collector, destination, line, shift, next-hop and weight fields.
 * Only ExtraVehicleFlag and SwitchFlag name their columns; the other stored properties use their
 * own names. LineName is the one ignored field, so it is null after a read, while NextOrgName and
 * DesOrgName are stored. Both weights are doubles that default to 0, so a weight never set cannot
 * be told apart from zero. SwitchFlag starts at 0000, so a record saved without setting it is
 * stored with that value rather than null.
 */
using SqlSugar;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 揽件出仓上车
    /// </summary>
    [SugarTable("OpRecordTakingAndUpTruck")]
    public class OpRecordTakingAndUpTruckInfo: UpLoadInfoBase
    {
        /// <summary>
        /// Most private fields here back a public property further down that reads and writes them
        /// directly, with no checks or conversion. Renaming such a field is therefore invisible to
        /// the table and the JSON, but renaming its property changes the column name, since those
        /// properties set no ColumnName.
        /// </summary>
        private String id;


        /// <summary>
        /// 辅助操作码
        /// </summary>
        private String auxOpCode;

        /// <summary>
        /// 额外车标记
        /// </summary>
		[SugarColumn(ColumnName = "extraVehicleFlag")]
        public String ExtraVehicleFlag { get; set; }

        /// <summary>
        /// 集装箱号
        /// </summary>
        private String containerNo;

        /// <summary>
        /// 创建网点编号
        /// </summary>
        private String createOrgCode;
        /// <summary>
        /// 创建时间
        /// </summary>
        private String createTime;
        /// <summary>
        /// 创建人工号
        /// </summary>
        private String createUserCode;
        /// <summary>
        /// 创建人名称
        /// </summary>
        private String createUserName;

        /// <summary>
        /// 客户编码
        /// </summary>
        private String customerCode;

        /// <summary>
        /// 客户名称
        /// </summary>
        private String customerName;
        /// <summary>
        /// 目的转运中心
        /// </summary>
        private String desOrgCode;
        /// <summary>
        /// 揽件员工编号
        /// </summary>
        private String empCode;
        /// <summary>
        /// 揽件员姓名
        /// </summary>
        private String empName;
        /// <summary>
        /// 班次号
        /// </summary>
        private String frequencyNo;
        /// <summary>
        /// 录入称重(kg)
        /// </summary>
        private double inputWeight;
        /// <summary>
        /// 线路编码
        /// </summary>
        private String lineNo;

        /// <summary>
        /// 线路名称
        /// </summary>
        private String lineName;
        /// <summary>
        /// 下一跳网点编码
        /// </summary>
        private String nextOrgCode;
        /// <summary>
        /// 下一跳网点名称
        /// </summary>
        private String nextOrgName;
        /// <summary>
        /// 操作码
        /// </summary>
        private String opCode;
        /// <summary>
        /// 运单号
        /// </summary>
        private String waybillNo;
        /// <summary>
        /// 称重(g)
        /// </summary>
        private double weighWeight;
        /// <summary>
        /// 目的转运中心
        /// </summary>
        private String desOrgName;
        /// <summary>
        /// 操作终端
        /// </summary>
        private String createTerminal;

        private String uploadResult;

        private int uploadStatus;

        private String uploadTime;

        /// <summary>
        /// 开关状态<br />
        /// 0000-不处理<br />
        /// 1010-上车网点和大包上车网点不一致<br />
        /// 1110-牙签或签字出仓才弹窗并且上车网点和大包上车网点不一致<br />
        /// 0100- 已过当天截单时间且当前网点和大包上车网点不是同一网点<br />
        /// 0110-已过当天截单时间且当前网点和大包上车网点不是同一网点且是牙签或签字出仓才弹窗<br />
        /// 1000-上车网点和大包上车网点不一致且耗时大于1s<br />
        /// 1100-牙签或签字出仓才弹窗且上车网点和大包上车网点不一致且耗时大于1s<br />
        /// 0001- 已过当天截单时间且当前网点和大包上车网点不是同一网点且耗时大于1s<br />
        /// 0111- 已过当天截单时间且当前网点和大包上车网点不是同一网点且是牙签或签字出仓才弹窗且耗时大于1s<br />
        /// </summary>
        [SugarColumn(ColumnName = "SwitchFlag")]
        public string SwitchFlag { get; set; } = "0000";

        /// <summary>
        /// 是否有揽收服务 1-有 0-无
        /// </summary>
        private String isHaveService;

        /// <summary>
        /// 辅助操作码
        /// </summary>
        /// <returns></returns>
        public String AuxOpCode { get => auxOpCode; set => auxOpCode = value; }

        /// <summary>
        /// 集装箱号
        /// </summary>
        /// <returns></returns>
        public String ContainerNo { get => containerNo; set => containerNo = value; }

        /// <summary>
        /// 创建网点编号
        /// </summary>
        /// <returns></returns>
        public String CreateOrgCode { get => createOrgCode; set => createOrgCode = value; }

        /// <summary>
        /// 创建人工号
        /// </summary>
        /// <returns></returns>
        public String CreateUserCode { get => createUserCode; set => createUserCode = value; }

        /// <summary>
        /// 客户编码
        /// </summary>
        /// <returns></returns>
        public String CustomerCode { get => customerCode; set => customerCode = value; }

        /// <summary>
        /// 客户名称
        /// </summary>
        /// <returns></returns>
        public String CustomerName { get => customerName; set => customerName = value; }

        /// <summary>
        /// 目的转运中心
        /// </summary>
        /// <returns></returns>
        public String DesOrgCode { get => desOrgCode; set => desOrgCode = value; }

        /// <summary>
        /// 揽件员工编号
        /// </summary>
        /// <returns></returns>
        public String EmpCode { get => empCode; set => empCode = value; }

        /// <summary>
        /// 揽件员姓名
        /// </summary>
        /// <returns></returns>
        public String EmpName { get => empName; set => empName = value; }


        /// <summary>
        /// 班次号
        /// </summary>
        /// <returns></returns>
        public String FrequencyNo { get => frequencyNo; set => frequencyNo = value; }

        /// <summary>
        /// 录入称重(kg)
        /// </summary>
        /// <returns></returns>
        public double InputWeight { get => inputWeight; set => inputWeight = value; }



        /// <summary>
        /// 线路编码
        /// </summary>
        /// <returns></returns>
        public String LineNo { get => lineNo; set => lineNo = value; }

        /// <summary>
        /// 线路名称
        /// </summary>
        /// <returns></returns>
        [SugarColumn(IsIgnore = true)]
        public String LineName { get => lineName; set => lineName = value; }

        /// <summary>
        /// 下一跳网点编码
        /// </summary>
        /// <returns></returns>
        public String NextOrgCode { get => nextOrgCode; set => nextOrgCode = value; }

        /// <summary>
        /// 下一跳网点名称
        /// </summary>
        /// <returns></returns>
        public String NextOrgName { get => nextOrgName; set => nextOrgName = value; }

        /// <summary>
        /// 操作码
        /// </summary>
        /// <returns></returns>
        public String OpCode { get => opCode; set => opCode = value; }


        /// <summary>
        /// 称重(g)
        /// </summary>
        /// <returns></returns>
        public double WeighWeight { get => weighWeight; set => weighWeight = value; }

        /// <summary>
        /// 目的转运中心
        /// </summary>
        /// <returns></returns>
        public String DesOrgName { get => desOrgName; set => desOrgName = value; }

        /// <summary>
        /// 操作终端
        /// </summary>
        /// <returns></returns>
        public String CreateTerminal { get => createTerminal; set => createTerminal = value; }

        /// <summary>
        /// 是否有揽收服务 1-有 0-无
        /// </summary>
        /// <returns></returns>
        public String IsHaveService { get => isHaveService; set => isHaveService = value; }
    }

}
