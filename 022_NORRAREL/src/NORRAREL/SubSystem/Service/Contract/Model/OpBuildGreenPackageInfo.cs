/*
 * Defines the green package contracts: a detail row for a parent package, the built package
 * result, and a per-row upload reply. The detail type extends UpLoadContainerInfoBase, overriding
 * its CreateUserName and WaybillNo and adding site, operation, weight and destination fields.
 * Every member is an auto-property with no checks. The result type carries the package number,
 * destination and build time, and UploadGreenPackageDetailReturn reports one upload's Id, status
 * and message.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 本月存在待发明细的母包
    /// </summary>
    public class OpBuildGreenPackageDetailInfo:UpLoadContainerInfoBase
    {
         #region 母包基本信息

        /// <summary>
        /// 是否携带主记录
        /// </summary>
        [DataMember(Name = "WithMainRecord")]
        [DisplayName("是否携带主记录")]
        public bool WithMainRecord { set; get; }
        

        #region 父类属性
        /// <summary>
        /// 创建网点编号
        /// </summary>
        [DataMember(Name = "CreateOrgCode")]
        [DisplayName("创建网点编号")]	
            public string CreateOrgCode
            {
                // Auto-property with no validation; every string member of this type accepts null
                // and starts as null.
                get;
                set;
            }
        
        /// <summary>
        /// 创建网点名称
        /// </summary>
        [DataMember(Name = "CreateOrgName")]
        [DisplayName("创建网点名称")]	
            public string CreateOrgName
            {
                get;
                set;
            }
        
        /// <summary>
        /// 创建设备:IP + MAC
        /// </summary>
        [DataMember(Name = "CreateTerminal")]
        [DisplayName("创建设备:IP + MAC")]	
            public string CreateTerminal
            {
                get;
                set;
            }
        
        /// <summary>
        /// 建包员工编号
        /// </summary>
        [DataMember(Name = "CreateUserCode")]
        [DisplayName("建包员工编号")]	
            public string CreateUserCode
            {
                get;
                set;
            }
        
        /// <summary>
        /// 建包员工名称
        /// </summary>
        [DataMember(Name = "CreateUserName")]
        [DisplayName("建包员工名称")]	
        public override string CreateUserName
        {
            // Overrides the base member as an auto-property, so reads and writes made through
            // UpLoadContainerInfoBase land in this storage, and no accessor logic in the base
            // runs.
            get;
            set;
        }

        /// <summary>
        /// 操作网点类型
        /// </summary>
        [DataMember(Name = "OpOrgType")]
        [DisplayName("操作网点类型")]	
            public string OpOrgType
            {
                get;
                set;
            }
        
        /// <summary>
        /// 始发网点编号
        /// </summary>
        [DataMember(Name = "SourceOrgCode")]
        [DisplayName("始发网点编号")]	
            public string SourceOrgCode
            {
                get;
                set;
            }
        
        /// <summary>
        /// 操作网点
        /// </summary>
        [DataMember(Name = "OrgCode")]
        [DisplayName("操作网点")]	
            public string OrgCode
            {
                get;
                set;
            }
        
        /// <summary>
        /// 操作码
        /// </summary>
        [DataMember(Name = "OpCode")]
        [DisplayName("操作码")]	
            public int OpCode
            {
                // OpCode is a non-nullable int here, so an unset code reads as 0, unlike the
                // nullable OpCode on ModelBase.
                get;
                set;
            }
        
        /// <summary>
        /// 操作类型(New.Delete)
        /// </summary>
        [DataMember(Name = "AuxOpCode")]
        [DisplayName("操作类型(New.Delete)")]	
            public string AuxOpCode
            {
                get;
                set;
            }
        
        /// <summary>
        /// 单号
        /// </summary>
        [DataMember(Name = "WayBillNo")]
        [DisplayName("单号")]	
        public override string WaybillNo
        {
            // Same override pattern as CreateUserName; its DataMember name is spelled "WayBillNo",
            // unlike the property name WaybillNo.
            get;
            set;
        }

        /// <summary>
        /// 称入重
        /// </summary>
        [DataMember(Name = "Weight")]
        [DisplayName("称入重")]	
            public float Weight
            {
                // Weight is a float that starts at 0, so a row with no weight set reads as 0,
                // whereas ModelBase keeps weights as nullable doubles.
                get;
                set;
            }
             /// <summary>
        /// 目的网点编码
        /// </summary>
        [DataMember(Name = "DestOrgCode")]
        [DisplayName("目的网点编号")]	
            public string  DestOrgCode
            {
                // DestOrgCode, DestOrgName, NextOrgCode and NextOrgName are independent strings;
                // nothing checks that a code matches its name or that the next site differs from
                // the destination.
                get;
                set;
            }
        
        /// <summary>
        /// 目的网点名称
        /// </summary>
        [DataMember(Name = "DestOrgName")]
        [DisplayName("目的网点名称")]	
            public string DestOrgName
            {
                get;
                set;
            }
            
        
        /// <summary>
        /// 下一网点编号
        /// </summary>
        [DataMember(Name = "NextOrgCode")]
        [DisplayName("下一网点编号")]	
            public string NextOrgCode
            {
                get;
                set;
            }
        
        /// <summary>
        /// 下一网点名称
        /// </summary>
        [DataMember(Name = "NextOrgName")]
        [DisplayName("下一网点名称")]	
            public string NextOrgName
            {
                get;
                set;
            }
            #endregion
         
        #endregion 

    }

    /// <summary>
    /// 结果实体
    /// </summary>
    public class OpBuildGreenPackageInfo
    {
        #region Model
        /// <summary>
        /// 主键
        /// </summary>
        [DataMember(Name = "Id")]
        [DisplayName("主键")]	
        public   string  Id 
        {
            get;
            set;
        }
        
        /// <summary>
        /// 是否可用
        /// </summary>
        [DataMember(Name = "IsActivate")]
        [DisplayName("是否可用")]	
        public bool  IsActivate 
        {
            // IsActivate defaults to false, so a result built without setting it reads as not
            // usable.
            get;
            set;
        }
        
        /// <summary>
        /// 包签号
        /// </summary>
        [DataMember(Name = "PackageNo")]
        [DisplayName("包签号")]	
        public string PackageNo 
        {
            get;
            set;
        }
        
        /// <summary>
        /// 目的网点编码
        /// </summary>
        [DataMember(Name = "DestOrgCode")]
        [DisplayName("目的网点编码")]	
        public string DestOrgCode 
        {
            get;
            set;
        }
        
        /// <summary>
        /// 目的网点名称
        /// </summary>
        [DataMember(Name = "DestOrgName")]
        [DisplayName("目的网点名称")]	
        public string DestOrgName 
        {
            get;
            set;
        }
        
        /// <summary>
        /// 建包时间
        /// </summary>
        [DataMember(Name = "CreateTime")]
        [DisplayName("建包时间")]	
        public string  CreateTime 
        {
            // The build time is text, not a DateTime, so its format is whatever the producer
            // wrote.
            get;
            set;
        }
        #endregion
    }



    /// <summary>
    /// Has the same Id, UploadStatus and UploadResult shape as the first three members of
    /// OneKeyBillSendingInfo, so each reply is matched to its row by Id.
    /// </summary>
    public class  UploadGreenPackageDetailReturn
    {
        public string Id { get; set; }
        /// <summary>
        /// A non-nullable int that starts at 0; its status codes are not defined in this class.
        /// </summary>
        public int UploadStatus { get; set; }
        public string UploadResult { get; set; }
    }
}
