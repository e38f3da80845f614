/*
 * Represents one section of a transport line in the linesection table: a start and end
 * organisation with code, name and type, a section code, name and order, and a status and version.
 * The section points back to its line by the text values lineId and lineNo, not by an object
 * reference. Every value sits in a public field wrapped by a property sharing the same storage,
 * and SqlSugar maps the properties.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// Table name for SqlSugar; columns follow the property names.
    /// </summary>
    [SugarTable("linesection")]
    public class LineSectionInfo : BaseDownloadInfo
    {
        /// <summary>
        /// Public storage for Id; writing id or Id changes the same value.
        /// </summary>
        public string id;
        //// <summary>
        //// 线路区域的始发地机构编码
        //// </summary>
        public string startOrgCode;
        //// <summary>
        //// 线路区域的始发地机构名称
        //// </summary>
        public string startOrgName;
        //// <summary>
        //// 线路区域的始发地机构类型
        //// </summary>
        public string startOrgType;
        //// <summary>
        //// 线路的区域的终点机构编码
        //// </summary>
        public string endOrgCode;
        //// <summary>
        //// 线路的区域的终点机构名称
        //// </summary>
        public string endOrgName;
        //// <summary>
        //// 线路的区域的终点机构类型
        //// </summary>
        public string endOrgType;
        //// <summary>
        //// 线路的区域代码
        //// </summary>
        public string lineSectionCode;
        //// <summary>
        //// 线路的区域名称
        //// </summary>
        public string lineSectionName;
        //// <summary>
        //// 线路区域顺序
        //// </summary>
        public int lineSectionOrder;
        //状态
        public string status;
        //版本号
        public long versionNo;
        //所属线路ID
        public string lineId;
        //线路编码 JMFS-切割时 用线路编码-班次号
        public string lineNo;
        ///线路状态，传-1  
        public int lineStatus;

        /// <summary>
        /// Pass-through override of the base Id; unlike LineFrequencyInfo and StationInfo it
        /// carries no primary-key attribute.
        /// </summary>
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string StartOrgCode
        {
            get
            {
                return startOrgCode;
            }

            set
            {
                startOrgCode = value;
            }
        }

        public string StartOrgName
        {
            get
            {
                return startOrgName;
            }

            set
            {
                startOrgName = value;
            }
        }

        public string StartOrgType
        {
            get
            {
                return startOrgType;
            }

            set
            {
                startOrgType = value;
            }
        }

        public string EndOrgCode
        {
            get
            {
                return endOrgCode;
            }

            set
            {
                endOrgCode = value;
            }
        }

        public string EndOrgName
        {
            get
            {
                return endOrgName;
            }

            set
            {
                endOrgName = value;
            }
        }

        public string EndOrgType
        {
            get
            {
                return endOrgType;
            }

            set
            {
                endOrgType = value;
            }
        }

        public string LineSectionCode
        {
            get
            {
                return lineSectionCode;
            }

            set
            {
                lineSectionCode = value;
            }
        }

        public string LineSectionName
        {
            get
            {
                return lineSectionName;
            }

            set
            {
                lineSectionName = value;
            }
        }

        /// <summary>
        /// An int that reads 0 when never set; nothing here keeps orders unique or consecutive
        /// within one line, so two sections may share an order.
        /// </summary>
        public int LineSectionOrder
        {
            get
            {
                return lineSectionOrder;
            }

            set
            {
                lineSectionOrder = value;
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

        /// <summary>
        /// A long version number, 0 until set.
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

        /// <summary>
        /// Holds the owning line's id as plain text; no check is made that a matching line record
        /// exists.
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
        /// Kept beside LineId as a second copy of the line's identity; the two are stored
        /// independently and stay consistent only if both are written together.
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

        /// <summary>
        /// The int default is 0, not the value named in the field comment, so a record whose
        /// LineStatus is never set carries 0.
        /// </summary>
        public int LineStatus
        {
            get
            {
                return lineStatus;
            }

            set
            {
                lineStatus = value;
            }
        }
    }

}
