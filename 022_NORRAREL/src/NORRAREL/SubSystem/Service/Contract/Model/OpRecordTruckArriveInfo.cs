/*
 * Describes one truck-arrival scan record for the data-contract serializer, which writes only
 * members marked DataMember, each under the name that attribute gives. Every property wraps its
 * own backing field with no checks. Each also carries a DisplayName label that
 * System.ComponentModel consumers can show in place of the property name. Volume and DataId are
 * nullable, so an absent value stays null instead of becoming 0. The class extends ModelBase and
 * implements IModelBase.
 */
using System.Runtime.Serialization;


namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 扫描网点大部分操作记录信息实体。
    /// </summary>
    [DataContract]
    public class OpRecordTruckArriveInfo : ModelBase, IModelBase
    {
        /// <summary>
        /// Null means no volume was given. With DataMember's default EmitDefaultValue, the null is
        /// still written out.
        /// </summary>
        private double? volume;
        /// <summary>
        /// 装载立方数。
        /// </summary>
        [DataMember(Name = "Volume")]
        [System.ComponentModel.DisplayName("装载立方数")]
        public double? Volume
        {
            get { return volume; }
            set
            {
                volume = value;
            }
        }

        private string lineNo;
        /// <summary>
        /// 线路编码。
        /// </summary>
        [DataMember(Name = "LineNo")]
        [System.ComponentModel.DisplayName("线路编码")]
        public string LineNo
        {
            get { return lineNo; }
            set
            {
                lineNo = value;
            }
        }

        private string vehiclePlateNo;
        /// <summary>
        /// 车牌号。
        /// </summary>
        [DataMember(Name = "VehiclePlateNo")]
        [System.ComponentModel.DisplayName("车牌号")]
        public string VehiclePlateNo
        {
            get { return vehiclePlateNo; }
            set
            {
                vehiclePlateNo = value;
            }
        }

        private string driverNo;
        /// <summary>
        /// 司机编号。
        /// </summary>
        [DataMember(Name = "DriverNo")]
        [System.ComponentModel.DisplayName("司机编号")]
        public string DriverNo
        {
            get { return driverNo; }
            set
            {
                driverNo = value;
            }
        }

        /// <summary>
        /// The middle and back door seal numbers are separate values. Nothing here checks them
        /// against each other or against SealStatus.
        /// </summary>
        private string midGateSealNo;
        /// <summary>
        /// 中门铅封号。
        /// </summary>
        [DataMember(Name = "MidGateSealNo")]
        [System.ComponentModel.DisplayName("中门铅封号")]
        public string MidGateSealNo
        {
            get { return midGateSealNo; }
            set
            {
                midGateSealNo = value;
            }
        }

        private string backGateSealNo;
        /// <summary>
        /// 后门铅封号。
        /// </summary>
        [DataMember(Name = "BackGateSealNo")]
        [System.ComponentModel.DisplayName("后门铅封号")]
        public string BackGateSealNo
        {
            get { return backGateSealNo; }
            set
            {
                backGateSealNo = value;
            }
        }

        /// <summary>
        /// SealStatus holds the code and SealStatusName the text beside it. The two are set
        /// independently, so nothing keeps them in step.
        /// </summary>
        private string sealStatus;
        /// <summary>
        /// 铅封状态CODE
        /// </summary>
        [DataMember(Name = "SealStatus")]
        [System.ComponentModel.DisplayName("铅封状态CODE")]
        public string SealStatus
        {
            get { return sealStatus; }
            set
            {
                sealStatus = value;
            }
        }
        /// <summary>
        /// 铅封状态
        /// </summary>
        [DataMember(Name = "SealStatusName")]
        [System.ComponentModel.DisplayName("铅封状态")]
        public string SealStatusName { get; set; }

        private string sealBreakReason;
        /// <summary>
        /// 铅封状态变化原因。
        /// </summary>
        [DataMember(Name = "SealBreakReason")]
        [System.ComponentModel.DisplayName("铅封状态变化原因")]
        public string SealBreakReason
        {
            get { return sealBreakReason; }
            set
            {
                sealBreakReason = value;
            }
        }

        private string nextOrgCode;
        /// <summary>
        /// 下一网点.发车扫描。
        /// </summary>
        [DataMember(Name = "NextOrgCode")]
        [System.ComponentModel.DisplayName("下一网点.发车扫描")]
        public string NextOrgCode
        {
            get { return nextOrgCode; }
            set
            {
                nextOrgCode = value;
            }
        }

        /// <summary>
        /// Kept as a string, not a bool, so whatever flag text the sender uses passes through
        /// unchanged.
        /// </summary>
        private string otFlag;
        /// <summary>
        /// 是否是加班车。
        /// </summary>
        [DataMember(Name = "OtFlag")]
        [System.ComponentModel.DisplayName("是否是加班车")]
        public string OtFlag
        {
            get { return otFlag; }
            set
            {
                otFlag = value;
            }
        }

        private string waybillNo;
        /// <summary>
        /// 车签号码。
        /// </summary>
        [DataMember(Name = "WaybillNo")]
        [System.ComponentModel.DisplayName("车签号码")]
        public string WaybillNo
        {
            get { return waybillNo; }
            set
            {
                waybillNo = value;
            }
        }





        private string datasource;
        /// <summary>
        /// 数据源。
        /// </summary>
        [DataMember(Name = "Datasource")]
        [System.ComponentModel.DisplayName("数据源")]
        public string Datasource
        {
            get { return datasource; }
            set
            {
                datasource = value;
            }
        }

        /// <summary>
        /// Stored as text. Nothing in this class derives it from a time, so the value is whatever
        /// the caller assigns.
        /// </summary>
        private string snNo;
        /// <summary>
        /// 时间后三位，毫秒数，供OCC使用
        /// </summary>
        [DataMember(Name = "SnNo")]
        [System.ComponentModel.DisplayName("时间后三位，毫秒数，供OCC使用")]
        public string SnNo
        {
            get { return snNo; }
            set
            {
                snNo = value;
            }
        }

        /// <summary>
        /// A nullable int. Left unassigned it stays null and is emitted as null, because nothing
        /// here generates the number.
        /// </summary>
        private int? dataId;
        /// <summary>
        /// 随机数
        /// </summary>
        [DataMember(Name = "DataId")]
        [System.ComponentModel.DisplayName("随机数")]
        public int? DataId
        {
            get { return dataId; }
            set
            {
                dataId = value;
            }
        }
    }
}
