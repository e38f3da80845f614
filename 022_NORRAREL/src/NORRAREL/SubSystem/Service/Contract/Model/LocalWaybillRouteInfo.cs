/*
 * Carries one waybill's planned route as a data contract: arrival and departure times, the
 * departure line and its frequency, accompanying equipment, and a validity window from IssueTime
 * to DeadTime. Every property is a plain setter/getter pair over a private field with no checks,
 * so any mix of values, including all nulls, is accepted. The four time values are nullable and
 * pass through ConvertJsonDate whenever Json.NET reads or writes them. The [DataMember] names fix
 * the wire names, and the [DisplayName] values carry the column-style labels.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 本地运单信息表
    /// </summary>
    [DataContract]
    public class  LocalWaybillRouteInfo
    {
        #region Model
        /// <summary>
        /// Id and Waybill are plain strings; nothing here ties one to the other or checks that
        /// either is set.
        /// </summary>
        private string id;
        private string waybill;
        private string effective;
        /// <summary>
        /// The four times are nullable so a route can lack a planned time or a validity bound; a
        /// null assigned stays null when read back.
        /// </summary>
        private DateTime? arrvTime;
        private DateTime? deptTime;
        private string deptLine;
        private string deptFreq;
        private string followFacilities;
        private DateTime? issueTime;
        private DateTime? deadTime;
        private string orgCode;



        /// <summary>
        /// ID
        /// </summary>
        [DataMember(Name = "Id")]
     [DisplayName("ID")]	
        public string Id
        {
            set { id = value; }
            get { return id; }
        }
        /// <summary>
        /// 运单号
        /// </summary>
        [DataMember(Name = "Waybill")]
     [DisplayName("WAYBILL")]	
        public string Waybill
        {
            set { waybill = value; }
            get { return waybill; }
        }
        /// <summary>
        /// 路由有效性
        /// </summary>
        [DataMember(Name = "Effective")]
     [DisplayName("EFFECTIVE")]	
        public string Effective
        {
            set { effective = value; }
            get { return effective; }
        }
        /// <summary>
        /// 计划到达时间
        /// </summary>
        [DataMember(Name = "ArrvTime")]
     [DisplayName("ARRV_TIME")]		
      [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? ArrvTime
        {
            set { arrvTime = value; }
            get { return arrvTime; }
        }
        /// <summary>
        /// 计划发车时间
        /// </summary>
        [DataMember(Name = "DeptTime")]
     [DisplayName("DEPT_TIME")]		
      [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? DeptTime
        {
            set { deptTime = value; }
            get { return deptTime; }
        }
        /// <summary>
        /// 发车路由
        /// </summary>
        [DataMember(Name = "DeptLine")]
     [DisplayName("DEPT_LINE")]	
        public string DeptLine
        {
            set { deptLine = value; }
            get { return deptLine; }
        }
        /// <summary>
        /// 发车路由频次
        /// </summary>
        [DataMember(Name = "DeptFreq")]
     [DisplayName("DEPT_FREQ")]	
        public string DeptFreq
        {
            set { deptFreq = value; }
            get { return deptFreq; }
        }
        /// <summary>
        /// 随行设备
        /// </summary>
        [DataMember(Name = "FollowFacilities")]
     [DisplayName("FOLLOW_FACILITIES")]	
        public string FollowFacilities
        {
            set { followFacilities = value; }
            get { return followFacilities; }
        }
        /// <summary>
        /// 有效开始时间
        /// </summary>
        [DataMember(Name = "IssueTime")]
     [DisplayName("ISSUE_TIME")]		
      [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? IssueTime
        {
            set { issueTime = value; }
            get { return issueTime; }
        }
        /// <summary>
        /// 有效截至时间
        /// </summary>
        [DataMember(Name = "DeadTime")]
     [DisplayName("DEAD_TIME")]		
      [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? DeadTime
        {
            set { deadTime = value; }
            get { return deadTime; }
        }
        /// <summary>
        /// ORG_CODE
        /// </summary>
        public string OrgCode
        {
            // OrgCode has no [DataMember] while the class is marked [DataContract], so
            // DataContractSerializer leaves it out, and Json.NET, which honours the same opt-in
            // rule, leaves it out too; it only lives on the object in memory.
            set { orgCode = value; }
            get { return orgCode; }
        }
        #endregion Model

    }
}
