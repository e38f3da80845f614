/*
 * Defines the JSON request and response shapes for querying package labels that are not yet
 * printed or already printed, and for uploading a print batch. Newtonsoft.Json attributes map each
 * property to the service's key names. Members without JsonProperty are matched by their own
 * property names. Page and Rows in the query requests are non-nullable longs, so they are always
 * serialized, as 0 when unset. Two computed properties split a package name into display parts,
 * the upload request derives its total from its entries, and the upload response entry reformats
 * its expiry text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 查询未打印生包清单集合请求信息
    /// </summary>
    [Serializable]
    public class GetNotPrintNumRequest
    {
        /// <summary>
        /// 封发部门编码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 当前页数（如果不传，默认查询1页）
        /// </summary>
        [JsonProperty("page")]
        public long Page { get; set; }
        /// <summary>
        /// 每页记录数（如果不传，默认查询10条记录）
        /// </summary>
        [JsonProperty("rows")]
        public long Rows { get; set; }

        /// <summary>
        /// 所在网点编码
        /// </summary>
        [JsonProperty("pageOrgCode")]
        public string PageOrgCode { get; set; }
        /// <summary>
        /// 包牌号，可复选
        /// </summary>
        [JsonProperty("packageName")]
        public string PackageName { get; set; }
        /// <summary>
        /// 包牌类型
        /// </summary>
        [JsonProperty("packageType")]
        public string PackageType { get; set; }

    }

    /// <summary>
    /// JSON keys differ from the property names here: totalNum fills Total and result fills Rows.
    /// If result is absent, Rows stays null.
    /// </summary>
    public class GetNotPrintNumResponse
    {
        /// <summary>
        /// 总数
        /// </summary>
        [JsonProperty("totalNum")]
        public long Total { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        [JsonProperty("pageSize")]
        public long PageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        [JsonProperty("page")]
        public long Page { get; set; }
        /// <summary>
        /// 生包清单
        /// </summary>
        [JsonProperty("result")]
        public List<PackageNotPrintNumInfo> Rows { get; set; }
    }

    /// <summary>
    /// One not-printed row. CheckState, PackageType and PackageTypeName have no JsonProperty, so
    /// Json.NET matches them by property name. CheckState is false on every freshly read row unless
    /// the payload includes it.
    /// </summary>
    public class PackageNotPrintNumInfo
    {
        /// <summary>
        /// CheckBox选择状态
        /// </summary>
        public bool CheckState { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }

        /// <summary>
        /// 包号①1°CN°U8-VB°051-2001:051
        /// </summary>
        [JsonProperty("packageName")]
        public string PackageName { get; set; }

        /// <summary>
        /// 拆解部门编码051
        /// </summary>
        [JsonProperty("websiteCode")]
        public string WebsiteCode { get; set; }
        /// <summary>
        /// 拆解部门名称201
        /// </summary>
        [JsonProperty("takeApartOrgName")]
        public string TakeApartOrgName { get; set; }
        /// <summary>
        /// 未打印数量
        /// </summary>
        [JsonProperty("NotprintNum")]
        public long NotPrintNum { get; set; }
        /// <summary>
        /// 已打印数量
        /// </summary>
        [JsonProperty("printNum")]
        public long PrintNum { get; set; }
        /// <summary>
        /// 包号①后面的流水号,用于显示
        /// </summary>
        public string OneSegNo
        {
            // Read-only and recomputed from PackageName on every read, so it never goes stale.
            // Json.NET writes it when serializing the row but ignores it when reading.
            get
            {
                // The getter returns an empty string, never null, when there is no trailing part.
                string one = "";
                // A null PackageName is treated as empty. Splitting on '-', '_' and ':' with empty
                // entries removed means separators at the edges or next to each other add no
                // parts. For "A-B:7" the parts are A, B and 7.
                string[] seg = (PackageName ?? string.Empty).Split(new char[] { '-', '_', ':' }, StringSplitOptions.RemoveEmptyEntries);
                // A name with only one part has no trailing number, so "ABC" gives "" here rather
                // than the whole name.
                if (seg.Length > 1)
                {
                    // The last part wins, so "A-B:7" yields "7".
                    one = seg[seg.Length - 1];
                }
                return one;
            }
        }

        /// <summary>
        /// Uses the same split as OneSegNo but takes the first part. "A-B:7" shows "A" and "ABC"
        /// shows "ABC". A name made only of separators, such as "-:", splits into nothing and gives
        /// "".
        /// </summary>
        public string PackageShowName
        {
            get
            {
                string one = "";
                string[] sArray = (PackageName ?? string.Empty).Split(new char[] { '-', '_', ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (sArray.Length > 0)
                {
                    one = sArray[0];
                }
                return one;
            }
        }

        /// <summary>
        /// 包牌类型编码
        /// </summary>
        public string PackageType { get; set; }

        /// <summary>
        /// 包牌类型名称
        /// </summary>
        public string PackageTypeName { get; set; }

    }
    /// <summary>
    /// 查询已打印生包清单响应信息
    /// </summary>
    [Serializable]
    public class GetHavePrintResponse
    {
        /// <summary>
        /// 总数
        /// </summary>
        [JsonProperty("totalNum")]
        public long Total { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        [JsonProperty("pageSize")]
        public long PageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        [JsonProperty("page")]
        public long Page { get; set; }
        /// <summary>
        /// 生包清单
        /// </summary>
        [JsonProperty("result")]
        public List<PackageHavePrintInfo> Rows { get; set; }
    }


    /// <summary>
    /// Several JSON keys are renamed: productType fills BuildPageKind, createTime fills OpTime,
    /// status fills PrintState, createOrgCode and createOrgName fill OpOrgCode and OpOrgName, and
    /// createUserName fills Operator. PackageTypeName and BuildPageKindName have no key and are
    /// matched by property name.
    /// </summary>
    public class PackageHavePrintInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 包牌号
        /// </summary>
        [JsonProperty("packageName")]
        public string PackageName { get; set; }
        /// <summary>
        /// 拆解部门编码
        /// </summary>
        [JsonProperty("takeApartOrgCode")]
        public string TakeApartOrgCode { get; set; }
        /// <summary>
        /// 拆解部门名称
        /// </summary>
        [JsonProperty("takeApartOrgName")]
        public string TakeApartOrgName { get; set; }
        /// <summary>
        /// 包牌类型
        /// </summary>
        [JsonProperty("packageType")]
        public string PackageType { get; set; }
        /// <summary>
        /// 包牌类型
        /// </summary>
        public string PackageTypeName { get; set; }
        /// <summary>
        /// 品类
        /// </summary>
        [JsonProperty("productType")]
        public string BuildPageKind { get; set; }
        /// <summary>
        /// 品类
        /// </summary>
        public string BuildPageKindName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string OpTime { get; set; }
        /// <summary>
        /// 失效时间
        /// </summary>
        [JsonProperty("expireTime")]
        public string ExpireTime { get; set; }
        /// <summary>
        /// 打印状态
        /// </summary>
        [JsonProperty("status")]
        public string PrintState { get; set; }
        /// <summary>
        /// 操作网点编码
        /// </summary>
        [JsonProperty("createOrgCode")]
        public string OpOrgCode { get; set; }
        /// <summary>
        /// 操作网点名称
        /// </summary>
        [JsonProperty("createOrgName")]
        public string OpOrgName { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("createUserName")]
        public string Operator { get; set; }
        /// <summary>
        /// 操作员编码
        /// </summary>
        [JsonProperty("createUserCode")]
        public string OperatorCode { get; set; }
    }
    /// <summary>
    /// 查询已打印生包清单请求信息
    /// </summary>
    [Serializable]
    public class GetHavePrintRequest
    {
        /// <summary>
        /// 封发部门编码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 当前页数（如果不传，默认查询1页）
        /// </summary>
        [JsonProperty("page")]
        public long Page { get; set; }
        /// <summary>
        /// 每页记录数（如果不传，默认查询10条记录）
        /// </summary>
        [JsonProperty("rows")]
        public long Rows { get; set; }



        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty("printStartDate")]
        public string PrintStartDate { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty("printEndDate")]
        public string PrintEndDate { get; set; }
        /// <summary>
        /// 包牌号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNos { get; set; }
        /// <summary>
        /// 包牌类型
        /// </summary>
        [JsonProperty("packageType")]
        public string PackageType { get; set; }
    }

    public class GetPrintDetailRequest
    {

    }

    public class GetPrintDetailResponse
    {

    }

    /// <summary>
    /// Serialized as the entry list under "list" plus the derived "totalNum".
    /// </summary>
    public class UploadPackageBillRequest
    {
        /// <summary>
        /// 上传记录集合
        /// </summary>
        [JsonProperty("list")]
        public List<UploadPackageBillReqEnt> EntList { get; set; }
        /// <summary>
        /// 总打印数量
        /// </summary>
        [JsonProperty("totalNum")]
        public long TotalNum
        {
            // Getter only and recomputed on each read, so the serialized total always matches the
            // current EntList. Having no setter, it does not store an incoming totalNum.
            get
            {
                long ret = 0;
                // A missing list counts as 0 printed labels instead of throwing.
                if (EntList == null)
                {
                    return ret;
                }
                // Null entries are skipped, so entries printing 3, null and 5 give 8, and an empty
                // list sums to 0. Enumerable.Sum over long is checked, so a total beyond
                // long.MaxValue throws OverflowException.
                ret = EntList.Where(x => x != null).Sum(y => y.PrintNum);
                return ret;
            }
        }

    }

    /// <summary>
    /// Plain data with no member validated. TakeApartOrgCode and PackageName can disagree unless
    /// the caller keeps them in step.
    /// </summary>
    public class UploadPackageBillReqEnt
    {
        /// <summary>
        /// 标签(绿牌)
        /// </summary>
        [JsonProperty("packageName")]
        public string PackageName { get; set; }
        /// <summary>
        /// 拆解部门编码，对应的packageName解析而来
        /// </summary>
        [JsonProperty("takeApartOrgCode")]
        public string TakeApartOrgCode { get; set; }
        /// <summary>
        /// 拆解部门名称
        /// </summary>
        [JsonProperty("takeApartOrgName")]
        public string TakeApartOrgName { get; set; }
        /// <summary>
        /// 包牌类型
        /// </summary>
        [JsonProperty("packageType")]
        public string PackageType { get; set; }
        /// <summary>
        /// 品类
        /// </summary>
        [JsonProperty("productType")]
        public string ProductType { get; set; }
        /// <summary>
        /// 打印数量
        /// </summary>
        [JsonProperty("printNum")]
        public long PrintNum { get; set; }
        /// <summary>
        /// 创建部门编码
        /// </summary>
        [JsonProperty("createOrgCode")]
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 创建部门名称
        /// </summary>
        [JsonProperty("createOrgName")]
        public string CreateOrgName { get; set; }
        /// <summary>
        /// 创建人编码
        /// </summary>
        [JsonProperty("createUserCode")]
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }
        /// <summary>
        /// 部门类别（0：网络；1：分拨中心）
        /// </summary>
        [JsonProperty("opOrgType")]
        public string OpOrgType { get; set; }
        /// <summary>
        /// 创建时间（格式yyyy-MM）
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
    }

    /// <summary>
    /// EntList has no JsonProperty, so Json.NET reads it from a key named EntList, matched
    /// case-insensitively.
    /// </summary>
    public class UploadPackageBillResponse
    {
        /// <summary>
        /// 上传记录集合
        /// </summary>
        public List<UploadPackageBillRespEnt> EntList { get; set; }
    }

    /// <summary>
    /// Pairs the returned PrintSequence with the label details. ExpireDateTime arrives as raw text,
    /// and ExpireTime derives a date-only form from it.
    /// </summary>
    public class UploadPackageBillRespEnt
    {
        /// <summary>
        /// 包牌号(黄)
        /// </summary>
        [JsonProperty("printSequence")]
        public string PrintSequence { get; set; }
        /// <summary>
        /// 标签(绿牌)
        /// </summary>
        [JsonProperty("packageName")]
        public string PackageName { get; set; }
        /// <summary>
        /// 拆解部门编码
        /// </summary>
        [JsonProperty("takeApartOrgCode")]
        public string TakeApartOrgCode { get; set; }
        /// <summary>
        /// 拆解部门名称
        /// </summary>
        [JsonProperty("takeApartOrgName")]
        public string TakeApartOrgName { get; set; }
        /// <summary>
        /// 包牌类型
        /// </summary>
        [JsonProperty("packageType")]
        public string PackageType { get; set; }
        /// <summary>
        /// 品类
        /// </summary>
        [JsonProperty("productType")]
        public string ProductType { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// 失效时间
        /// </summary>
        [JsonProperty("expireDateTime")]
        public string ExpireDateTime { get; set; }
        /// <summary>
        /// 失效时间
        /// </summary>
        public string ExpireTime
        {
            // Computed on each read and has no setter, so Json.NET writes it out but never fills
            // it.
            get
            {
                // TryParse overwrites this initial value either way, and on failure it leaves
                // DateTime.MinValue itself.
                DateTime one = DateTime.MinValue;
                // Parsing uses the current culture. Null, empty or unparsable text fails quietly
                // instead of throwing.
                DateTime.TryParse(ExpireDateTime, out one);
                // Drops the time of day, so a parsed value gives only its year, month and day. A
                // failed parse formats DateTime.MinValue, so bad input shows as the minimum date
                // rather than blank.
                return one.ToString("yyyy-MM-dd");
            }
        }
    }

}
