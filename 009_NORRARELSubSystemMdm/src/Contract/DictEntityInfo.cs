/*
 * Represents one data-dictionary entry in the datadict table, keyed by Id, with a type, code,
 * name, value, display order, scan code, locale and remarks. Its validity window is stored as two
 * long numbers and is never converted or checked here. Every property reads and writes its private
 * field through this., which matters for the value field because a setter's own argument is also
 * named value.
 */
using System;
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 数据字典实体
    /// </summary>
    [SugarTable("datadict")]
    public class DictEntityInfo : BaseDownloadInfo
    {
        #region 属性

        /// <summary>
        /// 主键
        /// </summary>
        private string id;

        /// <summary>
        /// 数据字典类型
        /// </summary>
        private string type;

        /// <summary>
        /// 排序
        /// </summary>
        private int displayOrder;

        /// <summary>
        /// 值
        /// </summary>
        private string value;

        /// <summary>
        /// 扫描码
        /// </summary>
        private string scanCode;

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;

        /// <summary>
        /// 本地化区分0 中文简体，1中文繁体，2英文
        /// </summary>
        private string locale;

        /// <summary>
        /// 生效日期
        /// </summary>
        private long startDate;

        /// <summary>
        /// 终止日期
        /// </summary>
        private long endDate;

        /// <summary>
        /// 扩展属性1
        /// </summary>
        private string extendAtt1;

        /// <summary>
        /// 编号是否可以修改
        /// </summary>
        private string canModifyCode;

        /// <summary>
        /// 编码
        /// </summary>
        private string code;

        /// <summary>
        /// 名称
        /// </summary>
        private string name;

        #endregion

        /// <summary>
        /// 描 述
        /// </summary>
        private string description;

        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;

        /// <summary>
        /// 状态:启用 禁用
        /// </summary>
        private string status;

        /// <summary>
        /// Primary key, so SqlSugar matches entries by this value when updating or deleting.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Free text; nothing here limits Type to a fixed set of dictionary types.
        /// </summary>
        public string Type
        {
            get
            {
                return this.type;
            }

            set
            {
                this.type = value;
            }
        }


        /// <summary>
        /// An int that reads 0 when never set, so entries left unset sort ahead of any with order 1
        /// when ordered ascending.
        /// </summary>
        public int DisplayOrder
        {
            get
            {
                return this.displayOrder;
            }

            set
            {
                this.displayOrder = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }

            // this.value is needed here: inside a setter the bare name value means the incoming
            // argument, so writing value = value would assign the argument to itself and leave the
            // field unchanged.
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// 扫描码
        /// </summary>
        public string ScanCode
        {
            get
            {
                return this.scanCode;
            }

            set
            {
                this.scanCode = value;
            }
        }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public string Remark
        {
            get
            {
                return this.remark;
            }

            set
            {
                this.remark = value;
            }
        }

        /// <summary>
        /// 获取或设置本地化区分0 中文简体，1中文繁体，2英文
        /// </summary>
        public string Locale
        {
            get
            {
                return this.locale;
            }

            set
            {
                this.locale = value;
            }
        }

        /// <summary>
        /// A long number rather than a DateTime; no conversion happens in this class, so readers
        /// must use the same unit as the sender.
        /// </summary>
        public long StartDate
        {
            get
            {
                return this.startDate;
            }

            set
            {
                this.startDate = value;
            }
        }

        /// <summary>
        /// Stored apart from StartDate with no check that it is later; reads 0 when never set.
        /// </summary>
        public long EndDate
        {
            get
            {
                return this.endDate;
            }

            set
            {
                this.endDate = value;
            }
        }

        public string ExtendAtt1
        {
            get
            {
                return this.extendAtt1;
            }

            set
            {
                this.extendAtt1 = value;
            }
        }

        /// <summary>
        /// A string flag kept as received; this class does not stop Code from being changed
        /// whatever it holds.
        /// </summary>
        public string CanModifyCode
        {
            get
            {
                return this.canModifyCode;
            }

            set
            {
                this.canModifyCode = value;
            }
        }

        /// <summary>
        /// Code, Name and Value are three separate strings; setting one leaves the others
        /// untouched.
        /// </summary>
        public string Code
        {
            get
            {
                return this.code;
            }

            set
            {
                this.code = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Description sits outside the region block but is mapped like the other properties.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// A long version number, 0 until set.
        /// </summary>
        public long VersionNo
        {
            get
            {
                return this.versionNo;
            }

            set
            {
                this.versionNo = value;
            }
        }

        /// <summary>
        /// Status is text, so the enabled and disabled states arrive and are stored as strings.
        /// </summary>
        public string Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }
    }
}
