/*
 * Represents one scheduled run of a transport line in the linefrequency table, keyed by Id. Start
 * and end times are kept as text while the validity period uses DateTime, and lineId plus lineNo
 * tie the run back to its line as plain values. Each public field is wrapped by a property sharing
 * its storage.
 */
using System;
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// Table name for SqlSugar; column names follow the properties.
    /// </summary>
    [SugarTable("linefrequency")]
    public class LineFrequencyInfo : BaseDownloadInfo
    {
        public string id;
        /// <summary>
        /// 线路报班名称
        /// </summary>
        public string lineFrequencyName;
        /// <summary>
        /// 线路报班编码
        /// </summary>
        public string lineFrequencyNo;
        /// <summary>
        /// 线路报班的班次
        /// </summary>
        public string shift;
        /// <summary>
        /// 线路报班的运输类型
        /// </summary>
        public string transType;
        /// <summary>
        /// 线路报班的开始时间
        /// </summary>
        public string startTime;
        /// <summary>
        /// 线路报班的结束时间
        /// </summary>
        public string endTime;
        /// <summary>
        /// 线路报班的跨天数
        /// </summary>
        public int daySpan;
        /// <summary>
        /// 线路报班的开始日期
        /// </summary>
        public DateTime startDate;
        /// <summary>
        /// 线路报班的结束日期
        /// </summary>
        public DateTime endDate;
        /// <summary>
        /// 状态
        /// </summary>
        public string status;
        /// <summary>
        /// 版本号
        /// </summary>
        public long versionNo;
        /// <summary>
        /// 所属的线路的ID
        /// </summary>
        public string lineId;
        ///线路编码 JMFS-切割时 用线路编码-班次号
        public string lineNo;

        /// <summary>
        /// Marks Id as the primary key, so SqlSugar updates and deletes a run by matching this
        /// value.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string LineFrequencyName
        {
            get
            {
                return lineFrequencyName;
            }

            set
            {
                lineFrequencyName = value;
            }
        }

        public string LineFrequencyNo
        {
            get
            {
                return lineFrequencyNo;
            }

            set
            {
                lineFrequencyNo = value;
            }
        }

        public string Shift
        {
            get
            {
                return shift;
            }

            set
            {
                shift = value;
            }
        }

        public string TransType
        {
            get
            {
                return transType;
            }

            set
            {
                transType = value;
            }
        }

        /// <summary>
        /// Kept as text exactly as received; nothing in this class parses it or compares it with
        /// EndTime.
        /// </summary>
        public string StartTime
        {
            get
            {
                return startTime;
            }

            set
            {
                startTime = value;
            }
        }

        public string EndTime
        {
            get
            {
                return endTime;
            }

            set
            {
                endTime = value;
            }
        }

        /// <summary>
        /// An int that is 0 when never set; this class never combines it with StartTime or EndTime,
        /// so no day rollover is computed here.
        /// </summary>
        public int DaySpan
        {
            get
            {
                return daySpan;
            }

            set
            {
                daySpan = value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unset StartDate reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }

            set
            {
                startDate = value;
            }
        }

        /// <summary>
        /// Same MinValue default as StartDate; no check is made that EndDate falls after StartDate.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }

            set
            {
                endDate = value;
            }
        }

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

        /// <summary>
        /// Owning line's id as text, matching how LineSectionInfo links to its line; no object
        /// reference is kept.
        /// </summary>
        public string LineId
        {
            get
            {
                return lineId;
            }

            set
            {
                lineId = value;
            }
        }

        /// <summary>
        /// Line code kept beside LineId; the two are set independently.
        /// </summary>
        public string LineNo
        {
            get
            {
                return lineNo;
            }

            set
            {
                lineNo = value;
            }
        }
    }
}
