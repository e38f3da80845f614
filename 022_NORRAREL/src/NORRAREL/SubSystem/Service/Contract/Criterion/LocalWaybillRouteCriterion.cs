/*
 * Filter object over local waybill route records, exchanged through data contract serialization.
 * Every public property reads and writes its own private field with no checks. The DataMember
 * names match the property names, so the serialized form uses PascalCase keys such as Waybill and
 * DeptLine.
 */
using System;
using System.Runtime.Serialization;

namespace NORRAREL.SubSystem.Service.Contract.Criterion
{
    /// <summary>
    /// Under DataContract only the DataMember properties are serialized, so the m_ fields never
    /// appear on the wire themselves.
    /// </summary>
    [DataContract()]
    public class LocalWaybillRouteCriterion
    {
        private string m_ID;
        private string m_WAYBILL;
        private string m_EFFECTIVE;
        /// <summary>
        /// ArrvTime, DeptTime, IssueTime and DeadTime are nullable, so each can be left unset on
        /// its own. Nothing here requires any order among them; for example, a DeptTime earlier
        /// than ArrvTime is accepted.
        /// </summary>
        private DateTime?  m_ARRV_TIME;
        private DateTime?   m_DEPT_TIME;
        private string m_DEPT_LINE;
        private string m_DEPT_FREQ;
        private string m_FOLLOW_FACILITIES;
        private DateTime?  m_ISSUE_TIME;
        private DateTime? m_DEAD_TIME;


        [DataMember(Name = "Id")]
        public string Id
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        [DataMember(Name = "Waybill")]
        public string Waybill
        {
            get
            {
                return m_WAYBILL;
            }
            set
            {
                m_WAYBILL = value;
            }
        }

        /// <summary>
        /// Effective is free text rather than a coded value, and any string is accepted.
        /// </summary>
        [DataMember(Name = "Effective")]
        public string Effective
        {
            get
            {
                return m_EFFECTIVE;
            }
            set
            {
                m_EFFECTIVE = value;
            }
        }

        [DataMember(Name = "ArrvTime")]
        public DateTime?  ArrvTime
        {
            get
            {
                return m_ARRV_TIME;
            }
            set
            {
                m_ARRV_TIME = value;
            }
        }

        [DataMember(Name = "DeptTime")]
        public DateTime?  DeptTime
        {
            get
            {
                return m_DEPT_TIME;
            }
            set
            {
                m_DEPT_TIME = value;
            }
        }

        [DataMember(Name = "DeptLine")]
        public string DeptLine
        {
            get
            {
                return m_DEPT_LINE;
            }
            set
            {
                m_DEPT_LINE = value;
            }
        }

        /// <summary>
        /// DeptLine and DeptFreq are independent strings; nothing here checks that the frequency
        /// belongs to the line.
        /// </summary>
        [DataMember(Name = "DeptFreq")]
        public string DeptFreq
        {
            get
            {
                return m_DEPT_FREQ;
            }
            set
            {
                m_DEPT_FREQ = value;
            }
        }

        [DataMember(Name = "FollowFacilities")]
        public string FollowFacilities
        {
            get
            {
                return m_FOLLOW_FACILITIES;
            }
            set
            {
                m_FOLLOW_FACILITIES = value;
            }
        }

        [DataMember(Name = "IssueTime")]
        public DateTime?  IssueTime
        {
            get
            {
                return m_ISSUE_TIME;
            }
            set
            {
                m_ISSUE_TIME = value;
            }
        }

        [DataMember(Name = "DeadTime")]
        public DateTime? DeadTime
        {
            get
            {
                return m_DEAD_TIME;
            }
            set
            {
                m_DEAD_TIME = value;
            }
        }

      
    }
}
