/*
 * Connection settings for one organisation's database: alias, organisation code, name and id,
 * driver, user name, password, host, port, sid, pool minimum and maximum, and status. Each public
 * property reads and writes its own private field with no checks. Every value is a string, the
 * numeric ones included. Each DataMember name equals its property name, and JsonProperty keeps
 * that name as the JSON key, so both sets of member names match.
 */
using System.CodeDom;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Port and pool sizes are strings, so callers must parse them before use, and null or
    /// non-numeric text passes through this class untouched. Dbpssword is serialized like every
    /// other property.
    /// </summary>
    public class ExpOrgDbInfo
    {
        /// <summary>
        /// JsonProperty with no name keeps the property name as the key, and it also includes the
        /// member when a serializer runs in opt-in mode.
        /// </summary>
        [DataMember(Name="Id")]
        [JsonProperty]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        ///<summary>
        ///连接别名
        ///</summary>
        [DataMember(Name="Datasource")]
        [JsonProperty]
        public string Datasource
        {
            get { return datasource; }
            set { datasource = value; }
        }

        ///<summary>
        ///机构编码
        ///</summary>
        [DataMember(Name="Orgcode")]
        [JsonProperty]
        public string Orgcode
        {
            get { return orgcode; }
            set { orgcode = value; }
        }

        ///<summary>
        ///机构名称
        ///</summary>
        [DataMember(Name="Orgname")]
        [JsonProperty]
        public string Orgname
        {
            get { return orgname; }
            set { orgname = value; }
        }

        ///<summary>
        ///驱动
        ///</summary>
        [DataMember(Name="DriverClassName")]
        [JsonProperty]
        public string DriverClassName
        {
            get { return driverClassName; }
            set { driverClassName = value; }
        }

        ///<summary>
        ///用户名
        ///</summary>
        [DataMember(Name="Dbusername")]
        [JsonProperty]
        public string Dbusername
        {
            get { return dbusername; }
            set { dbusername = value; }
        }

        ///<summary>
        ///密码
        ///</summary>
        [DataMember(Name="Dbpssword")]
        [JsonProperty]
        public string Dbpssword
        {
            get { return dbpssword; }
            set { dbpssword = value; }
        }

        ///<summary>
        ///地址
        ///</summary>
        [DataMember(Name="Dbip")]
        [JsonProperty]
        public string Dbip
        {
            get { return dbip; }
            set { dbip = value; }
        }

        ///<summary>
        ///端口
        ///</summary>
        [DataMember(Name="Dbport")]
        [JsonProperty]
        public string Dbport
        {
            get { return dbport; }
            set { dbport = value; }
        }

        ///<summary>
        ///sid
        ///</summary>
        [DataMember(Name="Dbsid")]
        [JsonProperty]
        public string Dbsid
        {
            get { return dbsid; }
            set { dbsid = value; }
        }

        ///<summary>
        ///连接池最小连接数
        ///</summary>
        [DataMember(Name="Minconn")]
        [JsonProperty]
        public string Minconn
        {
            get { return minconn; }
            set { minconn = value; }
        }

        ///<summary>
        ///最大连接数
        ///</summary>
        [DataMember(Name="Maxconn")]
        [JsonProperty]
        public string Maxconn
        {
            get { return maxconn; }
            set { maxconn = value; }
        }

        ///<summary>
        ///状态
        ///</summary>
        [DataMember(Name="Status")]
        [JsonProperty]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        ///<summary>
        ///机构ID
        ///</summary>
        [DataMember(Name="Orgid")]
        [JsonProperty]
        public string Orgid
        {
            get { return orgid; }
            set { orgid = value; }
        }

        /// <summary>
        /// The backing fields carry no attributes, and Newtonsoft does not serialize private fields
        /// without one, so only the properties above appear in JSON.
        /// </summary>
        private string id;
        private string datasource;
        private string orgcode;
        private string orgname;
        private string driverClassName;
        private string dbusername;
        private string dbpssword;
        private string dbip;
        private string dbport;
        private string dbsid;
        private string minconn;
        private string maxconn;
        private string status;
        private string orgid;
    }
}
