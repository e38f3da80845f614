/*
 * Static helpers for the workstation forms. They cover editor ranges for size and weight, name
 * lookups for scanned codes with a warning prompt, scanner validation set up by barcode type,
 * check-box binding by control Tag, common record fields and SQL filter text. GetValueByCode plays
 * Sounder.Warning and shows a message when a lookup fails. BindItemBaseValue fills a record from
 * GetOrgCode, GetExpType and GetOrgCodeValue. SetCriterion builds one filter term through
 * SetCriterionString or CombineSqlStringByList, and both of these escape each value with
 * SqlSafeTypeString.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors;

namespace NORRAREL.SubSystem.Common
{
    public class BaseCommon
    {
        public static bool Close { get; set; }

        public static bool Linked { get; set; }

        static BaseCommon()
        {
            // Linked starts as true; Close keeps its default of false.
            Common.BaseCommon.Linked = true;
        }

        /// <summary>
        /// 获取长宽高绑定
        /// </summary>
        /// <returns></returns>
        public static IBindProperties GetSizeBindProperties()
        {
            // Size editors accept 0 to 1999.99, and the format always shows at least one decimal,
            // so 5 displays as 5.0.
            return new NumericBindProperties()
            {
                Format = "###0.0#",
                MaxValue = 1999.99,
                MinValue = 0
            };
        }

        /// <summary>
        /// 获取当前扫描点
        /// </summary>
        /// <returns></returns>
        public static string GetOrgCode()
        {
            // The signed-in user's station serves as the organization code stamped on new records.
            return NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId;
        }

        /// <summary>
        /// 获取重量绑定
        /// </summary>
        /// <returns></returns>
        public static IBindProperties GetWeightBindProperties()
        {
            // Weight editors accept 0 to 999, with one or two decimals shown.
            return new NumericBindProperties()
            {
                Format = "##0.0#",
                MaxValue = 999,
                MinValue = 0
            };
        }

        /// <summary>
        /// 通过编号，获取对应的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetValueByCode(NORRAREL.SubSystem.Mdm.Contract.BarCodeType type, string code, out bool status)
        {
            // Delegates with showMsg set to true, so a failed lookup always warns.
            return GetValueByCode(type, code, true, out status);
        }
        /// <summary>
        /// 通过编码，获取
        /// </summary>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetValueByCode(NORRAREL.SubSystem.Mdm.Contract.BarCodeType type, string code, bool showMsg, out bool status)
        {
            string msg = string.Empty;
            string value = string.Empty;
            status = true;
            // Only the types listed below set a message. Any other type leaves msg and value
            // empty, so the call returns an empty string with status true and no prompt.
            switch (type)
            {
                case Mdm.Contract.BarCodeType.XDM:
                    msg = "无效的目的网点";
                    value = Mdm.Client.OrgDataService.FindOrgName(code);
                    break;
                case Mdm.Contract.BarCodeType.OPC:
                    msg = "不存在该收派员";
                    value = Mdm.Client.UserDataService.FindUserNameByCode(code);
                    break;
                case Mdm.Contract.BarCodeType.LLB:
                    msg = "不存在该线路";
                    value = Mdm.Client.LineDataService.FindLineNameByCode(code);
                    break;
                case Mdm.Contract.BarCodeType.BGM:
                    msg = "不存在该客户";
                    value = Mdm.Client.CustomerService.FindSendCustomerNameByCode(code);
                    break;
                // DC sets a message but performs no lookup, so value stays empty. With showMsg
                // true, the warning always appears and status becomes false.
                case Mdm.Contract.BarCodeType.DC:
                    msg = "不存在该司机";
                    break;
            }
            // Status turns false only when messages are enabled. With showMsg false, a failed
            // lookup still returns an empty value, but status stays true.
            if (showMsg && string.IsNullOrWhiteSpace(value) && !string.IsNullOrWhiteSpace(msg))
            {
                Sounder.Warning();
                Framework.Client.CoreManager.CommonUI.ShowMessageBox(msg, "提示", Framework.Client.CoreManager.MessageBoxStyle.Warber);
                status = false;
            }
            return value;
        }

        /// <summary>
        /// 获取Boolean值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool GetBool(string value)
        {
            // The comparison ignores case: TRUE, true and 1 give true, any other text gives false,
            // and null throws.
            string v = value.ToUpper();
            return "TRUE" == v || "1" == v;
        }

        /// <summary>
        /// 通过系列KEY获取对应的业务规则
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static Dictionary<string, Mdm.Contract.OrgBusinessRuleInfo> GetBusinessRuleEntity(params string[] keys)
        {
            return Mdm.Client.CommonDataService.FindOrgBusinessRuleByKeys(keys);
        }

        /// <summary>
        /// 扫描码类型.
        /// </summary>
        /// <returns></returns>
        public static Mdm.Contract.BarCodeType[] GetSacanBarCodeType()
        {
            // Unlike the taking list below, this list also accepts WAYBILLNO.
            return new Mdm.Contract.BarCodeType[]
                {
                    Mdm.Contract.BarCodeType.Waybill,
                    Mdm.Contract.BarCodeType.Bill,
                    Mdm.Contract.BarCodeType.WAYBILLNO,
                    Mdm.Contract.BarCodeType.refund
                };
        }

        /// <summary>
        /// 扫描取货条码类型.
        /// </summary>
        /// <returns></returns>
        public static Mdm.Contract.BarCodeType[] GetScanBarCodeTakingType()
        {
            return new Mdm.Contract.BarCodeType[]
                {
                    Mdm.Contract.BarCodeType.Waybill,
                    Mdm.Contract.BarCodeType.Bill,
                    Mdm.Contract.BarCodeType.refund
                };
        }

        /// <summary>
        /// 包裹类型
        /// </summary>
        /// <returns></returns>
        public static Mdm.Contract.BarCodeType[] GetPackageType()
        {
            // Package scanning accepts PackageNo in place of WAYBILLNO and refund.
            return new Mdm.Contract.BarCodeType[]
                {
                    Mdm.Contract.BarCodeType.Waybill,
                    Mdm.Contract.BarCodeType.Bill,
                    Mdm.Contract.BarCodeType.PackageNo,
                };
        }

        /// <summary>
        /// 扫描码类型
        /// </summary>
        /// <param name="scan"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static DataValidation GetSacanBarCodeType(TextEdit scan,string msg,ValidationHandle handle, TextEdit txt, Action<string> scandAction = null)
        {
            // All three scan overloads share the same format error text and differ only in their
            // type list.
            return GetDataValidationByType(scan,msg,handle, txt, "运单号码格式错误", scandAction, GetSacanBarCodeType());
        }

        /// <summary>
        /// 获取扫描取货需要验证的类型.
        /// </summary>
        /// <returns></returns>
        public static DataValidation GetScanBarCodeTakingType(TextEdit scan, string msg, ValidationHandle handle, TextEdit txt, Action<string> scandAction = null)
        {
            return GetDataValidationByType(scan,msg,handle, txt, "运单号码格式错误", scandAction, GetScanBarCodeTakingType());
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        /// <param name="scan"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static DataValidation GetSacanPackageType(TextEdit scan, string msg, ValidationHandle handle,TextEdit txt)
        {
            return GetDataValidationByType(scan, msg, handle, txt, "运单号码格式错误", null, GetPackageType());
        }

        /// <summary>
        /// 获取编码验证
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataValidation GetDataValidationByType(TextEdit scan, string msg, ValidationHandle handle, TextEdit txt, string error,Action<string> scanedAction = null, params Mdm.Contract.BarCodeType[] code)
        {
            DataValidation validation = null;
            // Without a target text box, no type is registered and the scan action is dropped, so
            // the validation checks no barcode types.
            if (txt == null)
            {
                validation = new DataValidation(scan, new Mdm.Contract.BarCodeType[] {}, msg, handle, null);
            }
            else
            {
                validation = new DataValidation(scan, code, msg, handle, scanedAction);
                for (int i = 0; i < code.Length; i++)
                {
                    // Each accepted type is bound to the same text box with the same error
                    // message.
                    validation.ValidationControl(code[i], txt, error);
                }
            }
            return validation;
        }

        /// <summary>
        /// 获取GUID
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetGuid<T>()
        {
            // The type argument does not affect the result; every call returns a fresh GUID
            // string.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 获取选中框绑定对象
        /// </summary>
        /// <param name="checkBox"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static CheckBoxBindProperties GetCheckBoxBindProperties(CheckEdit checkBox, string key)
        {
            // The box counts as checked when the bound value equals TRUE, and it starts unchecked.
            return new CheckBoxBindProperties() { Item = checkBox, EnableValue = "TRUE", Key = key, IsCheck = false };
        }

        /// <summary>
        /// 绑定选中框
        /// </summary>
        /// <param name="frm"></param>
        public static CheckBoxBindProperties[] BindCheckEdit(Framework.Client.CoreManager.FrmBase frm)
        {
            List<CheckEdit> checkEdit = new List<CheckEdit>();
            FindControl<CheckEdit>(frm, checkEdit);
            // The array has one slot for each CheckEdit found, but a box whose Tag is empty leaves
            // its slot null, so callers must skip null entries.
            CheckBoxBindProperties[] properties = new CheckBoxBindProperties[checkEdit.Count];
            for (int i = 0; i < properties.Length; i++)
            {
                // Appending string.Empty turns a null Tag into an empty string before the blank
                // check.
                if (!string.IsNullOrWhiteSpace(checkEdit[i].Tag + string.Empty))
                {
                    properties[i] = GetCheckBoxBindProperties(checkEdit[i], checkEdit[i].Tag.ToString());
                }
            }
            return properties;
        }


        /// <summary>
        /// 查找控件元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="control"></param>
        /// <param name="list"></param>
        public static void FindControl<T>(System.Windows.Forms.Control control,List<T> list)
            where T : System.Windows.Forms.Control
        {
            // Depth-first: each child is tested and then searched itself, so the children of a
            // matching control are also collected, in control-collection order.
            foreach (System.Windows.Forms.Control item in control.Controls)
            {
                if (item is T)
                {
                    list.Add((T)item);
                }
                FindControl<T>(item,list);
            }
        }

        /// <summary>
        /// 绑定基本数据
        /// </summary>
        /// <param name="model"></param>
        public static void BindItemBaseValue(SubSystem.Service.Contract.Model.ModelBase model)
        {
            // OrgCode is the user's station. ExpType is empty when the model does not implement
            // IModelBase or has a blank waybill number. OpOrgType is always BRANCH.
            model.OrgCode = GetOrgCode();
            model.ExpType = GetExpType(model as SubSystem.Service.Contract.Model.IModelBase);
            model.OpOrgType = GetOrgCodeValue<SubSystem.Service.Contract.Model.ModelBase>();
        }

        /// <summary>
        /// 获取机器信息
        /// </summary>
        /// <returns></returns>
        public static string GetCreateTerminal()
        {
            // The result has the form MAC/IP, with the colons in the MAC replaced by dashes.
            return string.Format("{0}/{1}", GetNetCardMAC(), Framework.Client.CoreManager.ComputerHelper.GetNetCardIP());
        }

        /// <summary>
        /// 获取网卡Mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMAC()
        {
            return Framework.Client.CoreManager.ComputerHelper.GetNetCardMac().Replace(":","-");
        }

        /// <summary>
        /// 获取机构代码类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetOrgCodeValue<T>()
        {
            // The type argument is ignored; every call returns BRANCH.
            return "BRANCH";
        }

        /// <summary>
        /// 获取当前单据的业务类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetBusinessTypeCode<T>()
        {
            // The type argument is ignored; every call returns EXP.
            return "EXP";
        }

        /// <summary>
        /// 获取exp_type
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GetExpType(SubSystem.Service.Contract.Model.IModelBase model)
        {
            if (model != null)
            {
                return GetExpType(model.WaybillNo);
            }
            return string.Empty;
        }

        /// <summary>
        /// 通过运输号码，获取贵重废品或回单的类型
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public static string GetExpType(string waybillNo)
        {
            if(!string.IsNullOrWhiteSpace(waybillNo))
            {
                // The barcode type is detected from the text of the number itself.
                Mdm.Contract.BarCodeType type = Mdm.Service.BarcodeHelper.GetBarCodeTypeSmall(waybillNo);
                // Waybill, Bill, refund and WAYBILLNO give 10, FP gives 20, FW 30 and HDKD 40. Any
                // other type, or a blank number, gives an empty string.
                switch (type)
                {
                    case Mdm.Contract.BarCodeType.Waybill:
                    case Mdm.Contract.BarCodeType.Bill:
                    case Mdm.Contract.BarCodeType.refund:
                    case Mdm.Contract.BarCodeType.WAYBILLNO:
                        return "10";
                    case Mdm.Contract.BarCodeType.FP:
                        return "20";
                    case Mdm.Contract.BarCodeType.FW:
                        return "30";
                    case Mdm.Contract.BarCodeType.HDKD:
                        return "40";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取下一级代码
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public static string GetNextOrgCodeByLineNo(string lineNo)
        {
            // The pattern is MOT, six digits, TO, the six-digit next code and two trailing digits,
            // ignoring case. For example, MOT123456TO65432101 returns 654321. Any other text
            // returns an empty string, and null throws.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^MOT\d{6}TO(\d{6})\d{2}$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (reg.IsMatch(lineNo))
            {
                return reg.Match(lineNo).Groups[1].Value;
            }
            return String.Empty;
        }

        /// <summary>
        /// 设置可用性
        /// </summary>
        /// <param name="value"></param>
        /// <param name="edit"></param>
        public static void SetEnabled(bool value, params BaseEdit[] edit)
        {
            // Every element must be a TextEdit, because the loop casts each one; other BaseEdit
            // types throw.
            foreach (TextEdit ed in edit)
            {
                //只读和可用冲突一个
                ed.Enabled = value;
                // For editors set to upper case, the text already present is forced to upper case
                // whenever the enabled state is set.
                if (System.Windows.Forms.CharacterCasing.Upper == ed.Properties.CharacterCasing)
                {
                    ed.Text = ed.Text.ToUpper();
                }
            }
        }

        /// <summary>
        /// 设置语句
        /// </summary>
        /// <param name="attr"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        protected static string SetCriterion(SubSystem.Service.Contract.Model.PageCriterionItemAttribute attr, System.Collections.IList list)
        {
            string criterion = string.Empty;
            // Flags are tested in this order and the first one set wins, so a type that combines
            // EqualTo and Like builds only the equality term.
            if (SubSystem.Service.Contract.Model.PageCriterionType.EqualTo == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.EqualTo))
            {
                criterion = SetCriterionString(attr.Name + " = {0}", attr, list);
            }
            else if (SubSystem.Service.Contract.Model.PageCriterionType.MoreThen == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.MoreThen))
            {
                criterion = SetCriterionString(attr.Name + " > {0}", attr, list);
            }
            else if (SubSystem.Service.Contract.Model.PageCriterionType.LessThen == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.LessThen))
            {
                criterion = SetCriterionString(attr.Name + " < {0}", attr, list);
            }
            else if (SubSystem.Service.Contract.Model.PageCriterionType.Like == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.Like))
            {
                criterion = SetCriterionString(attr.Name + " LIKE {0}", attr, list);
            }
            else if (SubSystem.Service.Contract.Model.PageCriterionType.In == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.In))
            {
                // In and Between join the escaped values directly. For example, In on Int32 values
                // 1 and 2 for Id gives Id IN (1,2), and Between on two dates gives the quoted
                // first date AND the quoted second date.
                criterion = string.Format("{0} IN ({1})", attr.Name, CombineSqlStringByList(",", attr.BaseType, list));
            }
            else if (SubSystem.Service.Contract.Model.PageCriterionType.Between == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.Between))
            {
                criterion = string.Format("{0} BETWEEN {1}", attr.Name, CombineSqlStringByList(" AND ", attr.BaseType, list));
            }

            // When no flag matches, the empty string is returned unchanged.
            if (!string.IsNullOrEmpty(criterion))
            {
                // IsNot can combine with any of the flags above. The result starts with a space,
                // as in NOT(Id IN (1,2)) or (Id IN (1,2)), so it can be appended directly to other
                // filter text.
                if (SubSystem.Service.Contract.Model.PageCriterionType.IsNot == (attr.Type & SubSystem.Service.Contract.Model.PageCriterionType.IsNot))
                {
                    criterion = string.Format(" NOT({0})", criterion);
                }
                else
                {
                    criterion = string.Format(" ({0})", criterion);
                }
            }

            return criterion;
        }

        /// <summary>
        /// 设置语句对象
        /// </summary>
        /// <param name="format"></param>
        /// <param name="attr"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        protected static string SetCriterionString(string format, SubSystem.Service.Contract.Model.PageCriterionItemAttribute attr, System.Collections.IList list)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                // Null items become empty strings and produce no term.
                string obj = list[i] + string.Empty;
                if (!string.IsNullOrEmpty(obj))
                {
                    if (sb.Length > 0)
                    {
                        // The Logic value's ToString text is placed between terms, with a space on
                        // each side.
                        sb.AppendFormat(" {0} ", attr.Logic);
                    }
                    sb.AppendFormat(format, SqlSafeTypeString(obj, attr.BaseType));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 组合语句
        /// </summary>
        /// <param name="split"></param>
        /// <param name="type"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string CombineSqlStringByList(string split, System.Data.DbType type, System.Collections.IList list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in list)
            {
                // A null item throws here, because ToString is called on each one.
                string value = SqlSafeTypeString(item.ToString(), type);
                if (!string.IsNullOrEmpty(value))
                {
                    if (sb.Length > 0)
                    {
                        // The separator goes only between non-empty values, so 1, 2 and 3 with a
                        // comma give 1,2,3.
                        sb.AppendFormat("{0}{1}", split, value);
                    }
                    else
                    {
                        sb.Append(value);
                    }
                }
            }
            return sb.ToString();
        }

        public static string SqlSafeTypeString(string str, System.Data.DbType type)
        {
            string value;
            switch (type)
            {
                case System.Data.DbType.Int16:
                case System.Data.DbType.Int32:
                case System.Data.DbType.Int64:
                    // Numbers are parsed and reprinted, so only numeric text reaches the SQL.
                    // Non-numeric text throws FormatException, and a value outside Int64 throws
                    // OverflowException.
                    value = Convert.ToInt64(str).ToString();
                    break;
                case System.Data.DbType.Double:
                case System.Data.DbType.Single:
                    value = Convert.ToDouble(str).ToString();
                    break;
                case System.Data.DbType.Decimal:
                    value = Convert.ToDecimal(str).ToString();
                    break;
                case System.Data.DbType.UInt16:
                case System.Data.DbType.UInt32:
                case System.Data.DbType.UInt64:
                    value = Convert.ToUInt64(str).ToString();
                    break;
                case System.Data.DbType.DateTime:
                case System.Data.DbType.DateTime2:
                    // The value is parsed only to reject text that is not a date, which throws;
                    // the original text, escaped, is what gets quoted.
                    Convert.ToDateTime(str);//防止SQL注入
                    value = string.Format("'{0}'", SqlSafeString(str));
                    break;
                default:
                    // Any other type is quoted as text, so O'Brien becomes 'O''Brien'.
                    value = string.Format("'{0}'", SqlSafeString(str));
                    break;
            }
            return value;
        }

        /// <summary>
        /// 转义单引号
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static string SqlSafeString(string sql)
        {
            // Doubling each single quote keeps it inside the SQL string literal; null throws.
            return sql.Replace("'", "''");
        }
    }
}
