/*
 * Holds a server reply whose data part stays raw text, plus a list form of rules in which each
 * Regular_Return_Body describes one scan rule by prefix, postfix, length and character type, with
 * record details such as version, status and creating and modifying users.
 */
using System.Collections.Generic;

namespace BizEntity
{
    public class Regular_Return_Data
    {
        public string respCode;
        public string respMessage;
        /// <summary>
        /// data is a plain string, so any structured payload inside it must be parsed separately by
        /// the caller.
        /// </summary>
        public string data;
    }

    public class Regular_Return_Info
    {
        /// <summary>
        /// 原始字符串前缀
        /// </summary>
        public List<Regular_Return_Body> Body;
    }

    public class Regular_Return_Body
    {
        //前缀
        public string prefix;
        //后缀
        public string postfix;
        //扫描长度
        public int scanLength;
        //编号
        public string remark;
        //数据有效
        public string used;
        //字符类型
        public string charType;
        //非法字符
        public string matCode;
        //中文
        public string code;
        public string name;
        //英文中文
        public string codeAndName;
        //英文
        public string englishName;

        public string description;
        //版本号
        public string versionNo;
        //状态
        public string status;
        //状态名称
        public string statusName;
        //创建时间
        public string createTime;
        //修改时间
        public string modifyTime;
        //创建人代码
        public string createUserCode;
        //修改人
        public string modifyUserCode;
        //创建单位代码
        public string createOrgCode;
        //修改单位代码
        public string modifyOrgCode;

        public string id;
    }
}
