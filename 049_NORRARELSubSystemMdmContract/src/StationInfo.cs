/*
 * Holds one station (organisation) record from master data as a SqlSugar entity: the class maps to
 * table station, Id is its primary key, and every other property is a plain backing-field pair
 * with no checks. Values are kept exactly as set, including null strings and zero numbers. Id
 * overrides the member declared on BaseDownloadInfo, so code written against that base can read
 * the key of any download type.
 */
using System;
using SqlSugar;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// SugarTable binds the class to the table named station. Renaming the class does not move its
    /// rows, but changing this name does.
    /// </summary>
    [SugarTable("station")]
    public class StationInfo : BaseDownloadInfo
    {
        private string id;

        /// <summary>
        /// SqlSugar treats this column as the primary key, so entity inserts, updates and deletes
        /// match rows on Id. Two records with the same Id address one row.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string code;

        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string name;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string shortName;

        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }
        /// <summary>
        /// Kept as a string rather than a bool, so whatever flag text the source sends is stored as
        /// is. Used below is a second flag with a similar label.
        /// </summary>
        private string isStopSend;

        /// <summary>
        /// 停运
        /// </summary>
        public string IsStopSend
        {
            get { return isStopSend; }
            set { isStopSend = value; }
        }
        private string districtId;

        /// <summary>
        /// 行政区域ID
        /// </summary>
        public string DistrictId
        {
            get { return districtId; }
            set { districtId = value; }
        }
        private string changWaybillNo;

        /// <summary>
        /// 长途面单号
        /// </summary>
        public string ChangWaybillNo
        {
            get { return changWaybillNo; }
            set { changWaybillNo = value; }
        }
        private string regularChain;

        /// <summary>
        /// 正式加盟网点
        /// </summary>
        public string RegularChain
        {
            get { return regularChain; }
            set { regularChain = value; }
        }
        private string parentOrgId;

        /// <summary>
        /// 上级机构Id
        /// </summary>
        public string ParentOrgId
        {
            get { return parentOrgId; }
            set { parentOrgId = value; }
        }
        /// <summary>
        /// Defaults to 0 when the source leaves it out, as do VersionNo and the other numeric
        /// fields here.
        /// </summary>
        private int level;

        /// <summary>
        /// 层级
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        private string type;

        /// <summary>
        /// 机构类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string wholeOrgId;

        /// <summary>
        /// 根机构Id
        /// </summary>
        public string WholeOrgId
        {
            get { return wholeOrgId; }
            set { wholeOrgId = value; }
        }
        private string distinctId;

        /// <summary>
        /// 加密账号
        /// </summary>
        public string DistinctId
        {
            get { return distinctId; }
            set { distinctId = value; }
        }
        private string used;

        /// <summary>
        /// 是否停运
        /// </summary>
        public string Used
        {
            get { return used; }
            set { used = value; }
        }
        private string status;

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// A long, so values beyond int range are held without overflow.
        /// </summary>
        private long versionNo;

        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
    }
}
