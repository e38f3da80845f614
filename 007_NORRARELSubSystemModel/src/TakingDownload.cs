/*
 * Row model for a downloaded waybill record, stored through SqlSugar and keyed on Id.
 */
using System;
using SqlSugar;

namespace NORRAREL.SubSystem.Model
{
    public class TakingDownload
    {
        /// <summary>
        /// CreateTime and UploadTime are Int64 values, not DateTime, so callers convert them
        /// themselves.
        /// </summary>
        public Int64 CreateTime { get; set; }
        public string CreateUserCode { get; set; }
        public string DesOrgCode { get; set; }
        public string EffectiveTypeCode { get; set; }
        public string EmpCode { get; set; }
        [SugarColumn(IsPrimaryKey = true)]
        public string Id { get; set; }
        public string OrgCode { get; set; }
        public string Remark { get; set; }
        public string Status { get; set; }
        public Int64 UploadTime { get; set; }
        public Int64 VersionNo { get; set; }
        public string WaybillNo { get; set; }
        public float Weight { get; set; }
    }
}
