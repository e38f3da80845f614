/*
 * Big number range record mapped by SqlSugar to table "bigmaterial". Every backing field is
 * public, so a value can be changed either through the field or through its property, and both see
 * the same storage. The range bounds StartNo and EndNo are strings, CompressQty and WaybillLength
 * are ints, and the two timestamps are non-nullable DateTime values.
 */
using System;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 大号段
    /// </summary>
    [SugarTable("bigmaterial")]
    public class BigMaterialInfo : BaseDownloadInfo
    {
        /// <summary>
        /// Public backing field of the overridden Id; assigning id directly bypasses the property
        /// but changes the same value.
        /// </summary>
        public string id;
        /// <summary>
        /// 唯一标识
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string materialCode;
        /// <summary>
        /// 物料编码
        /// </summary>
        public string MaterialCode
        {
            get
            {
                return materialCode;
            }
            set
            {
                materialCode = value;
            }
        }

        /// <summary>
        /// The range start is kept as text, so leading zeros survive; the class itself never
        /// compares StartNo with EndNo.
        /// </summary>
        public string startNo;
        /// <summary>
        /// 号段起始值
        /// </summary>
        public string StartNo
        {
            get
            {
                return startNo;
            }
            set
            {
                startNo = value;
            }
        }

        /// <summary>
        /// End of the range, stored as text like StartNo; nothing here ensures that it is not below
        /// StartNo.
        /// </summary>
        public string endNo;
        /// <summary>
        /// 号段截至值
        /// </summary>
        public string EndNo
        {
            get
            {
                return endNo;
            }
            set
            {
                endNo = value;
            }
        }

        /// <summary>
        /// Count of numbers for the range as a plain int; it is not derived from StartNo and EndNo.
        /// </summary>
        public int compressQty;
        /// <summary>
        /// 数量
        /// </summary>
        public int CompressQty
        {
            get
            {
                return compressQty;
            }
            set
            {
                compressQty = value;
            }
        }

        public string activateType;
        /// <summary>
        /// 激活状态，未使用、正常使用、激活、冻结、单号停止使用
        /// </summary>
        public string ActivateType
        {
            get
            {
                return activateType;
            }
            set
            {
                activateType = value;
            }
        }


        /// <summary>
        /// Expected waybill length as an int, 0 on a new instance until set.
        /// </summary>
        public int waybillLength;
        /// <summary>
        /// 面单长度
        /// </summary>
        public int WaybillLength
        {
            get
            {
                return waybillLength;
            }
            set
            {
                waybillLength = value;
            }
        }

        public string transferStatus;
        /// <summary>
        /// 下载状态 0未下载 1已下载
        /// </summary>
        public string TransferStatus
        {
            get
            {
                return transferStatus;
            }
            set
            {
                transferStatus = value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unset time reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime createTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }

        public DateTime modifiedTime;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifiedTime
        {
            get
            {
                return modifiedTime;
            }
            set
            {
                modifiedTime = value;
            }
        }

        /// <summary>
        /// Stored as a string, not a DateTime, so no date parsing happens in this class.
        /// </summary>
        public string rptDate;
        /// <summary>
        /// 备用日期
        /// </summary>
        public string RptDate
        {
            get
            {
                return rptDate;
            }
            set
            {
                rptDate = value;
            }
        }

        public string status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public long versionNo;
        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            get
            {
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }
    }
}
