/*
 * Row model for a station record, stored through SqlSugar.
 */
using SqlSugar;
using System;

namespace NORRAREL.SubSystem.Model
{
    public class Station
    {
        /// <summary>
        /// SqlSugar treats Id as the primary key, so updates and deletes by entity match rows on
        /// Id; two records with the same Id address the same row.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string IsStopSend { get; set; }
        public string DistrictId { get; set; }
        public string ChangWaybillNo { get; set; }
        public string RegularChain { get; set; }
        public string ParentOrgId { get; set; }
        public int Level { get; set; }
        public string Type { get; set; }
        public string WholeOrgId { get; set; }
        public string DistinctId { get; set; }
        public string Used { get; set; }
        public string Status { get; set; }
        public Int64 VersionNo { get; set; }

    }

}
