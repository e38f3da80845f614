/*
 * Represents one transport line kept in the local line table through SqlSugar, running from a
 * start organisation to an end organisation with a code, name, property, status, transport type
 * and version. Each value lives in a public field and is wrapped by a property that reads and
 * writes that same field, so a change made through either route is seen by the other. Column names
 * come from the properties, while the lowercase fields only hold the storage.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// SqlSugar reads the table name from this attribute; renaming the class leaves the table
    /// unchanged, but renaming a property changes the column it maps to.
    /// </summary>
    [SugarTable("line")]
    public class LineInfo : BaseDownloadInfo
    {
        /// <summary>
        /// Public storage behind Id; setting id directly has the same effect as setting Id.
        /// </summary>
        public string id;
        //// <summary>
        //// 1、C# ：主干报班始发点
        //// 2、B ：主线一段报班始发点
        //// 3、D|E|F|G|H|I|J|K|L ：城市报班始发点
        //// 4、P ：国际报班始发点，
        //// </summary>
        public string orgCode;
        /// <summary>
        /// Start organisation code and name; their end-side counterparts are endOrgCode and
        /// endOrgName further down, and no check ties the two sides together.
        /// </summary>
        public string startOrgCode;
        public string startOrgName;
        public string orgType;
        //线路编码 JMFS-切割时 用线路编码-班次号
        public string lineNo;
        //线路名称 线路名称中不能包括|
        public string lineName;
        //对外 线路性质 TEMP定期,FICTITIOUS虚拟,TRUNK主干
        public string lineProperty;
        //线路状态 
        public int lineStatus;
        //线路属性 zhiying   zhuanyun yetai
        public string province;
        //// <summary>
        //// 1、[进出港限制]的为空
        //// 2、对应[目的地]的为C#
        //// </summary>
        public string fictitionusLineId;
        public string endOrgCode;
        public string endOrgName;
        public string endOrgType;
        //运输类型
        public string transType;
        //版本号
        public long versionNo;
        //状态
        public string status;

        /// <summary>
        /// Overrides the base Id with a pass-through to the id field, so the base class's own
        /// storage is not used for this record; no primary-key attribute is set here.
        /// </summary>
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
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

        public string OrgType
        {
            get
            {
                return orgType;
            }

            set
            {
                orgType = value;
            }
        }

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

        public string LineName
        {
            get
            {
                return lineName;
            }

            // Stores the name as given; the rule in the field comment about the '|' character is
            // not checked here.
            set
            {
                lineName = value;
            }
        }

        public string LineProperty
        {
            get
            {
                return lineProperty;
            }

            set
            {
                lineProperty = value;
            }
        }

        /// <summary>
        /// lineStatus is an int and status a string; they are separate values and no property
        /// converts one into the other.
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

        public string Province
        {
            get
            {
                return province;
            }

            set
            {
                province = value;
            }
        }

        /// <summary>
        /// The property keeps the field's spelling, and SqlSugar names the column after the
        /// property, so correcting the spelling would point at a different column.
        /// </summary>
        public string FictitionusLineId
        {
            get
            {
                return fictitionusLineId;
            }

            set
            {
                fictitionusLineId = value;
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
        /// A long that reads 0 on a record whose version was never set.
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
    }
}
