/*
 * Holds one customer record mapped by SqlSugar, with the string Id marked as its primary key.
 */
using System;

namespace NORRAREL.SubSystem.Model
{
    public  class Customer
    {

        [SqlSugar.SugarColumn(IsPrimaryKey = true)]
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Used { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public string BelongOrg { get; set; }
        public string OperateOrgCode { get; set; }
        /// <summary>
        /// Starts at zero on a new object; nothing here changes it.
        /// </summary>
        public long VersionNo { get; set; }


    }
}
