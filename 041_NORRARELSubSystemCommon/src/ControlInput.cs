/*
 * Binds form editors to input rules kept in one dictionary keyed by control Name. BindNumeric
 * checks every keystroke against a decimal Format and a Min/Max range, then trims the decimals of
 * a whole number when focus leaves. BindCheckBox fetches the business rules for all keys in one
 * call, then locks and ticks each checkbox whose rule is on. Every other checkbox can write Yes or
 * No into its EditValue. Handlers look up their settings by Name when they fire, so each Name must
 * be set before binding and must be unique, because Dictionary.Add throws on a duplicate key.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 输入规则
    /// </summary>
    public class ControlInput
    {
        /// <summary>
        /// 绑定对象
        /// </summary>
        private Dictionary<string, IBindProperties> m_BindProperties = new Dictionary<string, IBindProperties>();

        public Dictionary<string, IBindProperties> BindProperties
        {
            get { return m_BindProperties; }
            // Handlers read through this property when they fire, so assigning a new dictionary
            // makes already-bound controls look up their Name in the new one.
            set { m_BindProperties = value; }
        }

        /// <summary>
        /// 绑定数字能跟
        /// </summary>
        /// <param name="edit"></param>
        /// <param name="bind"></param>
        public void BindNumeric(TextEdit edit, IBindProperties bind)
        {
            // The mask is cleared so that the EditValueChanging handler below is the only filter
            // on typed text.
            edit.Properties.Mask.MaskType = MaskType.None;
            edit.Properties.Mask.EditMask = null;
            BindProperties.Add(edit.Name, bind);
            edit.EditValueChanging += delegate(object sender, ChangingEventArgs e)
            {
                TextEdit editer = (TextEdit)sender;
                NumericBindProperties item = BindProperties[editer.Name] as NumericBindProperties;
                string newValue = e.NewValue + string.Empty;
                // An empty value is let through so the field can be cleared; no range check runs
                // on it.
                if (string.IsNullOrEmpty(newValue))
                {
                    return;
                }

                if (newValue == "-" && item.MinValue < 0)
                {
                    return;
                }

                double num;
                // The second test rejects extra decimals. With Format 0.00, ToNumeric truncates
                // 1.234 to 1.23, which differs from the parsed value, so the keystroke is
                // cancelled; 1.23 comes back equal and goes on to the range check.
                if (double.TryParse(newValue, out num) && item.ToNumeric(newValue) == num)
                {
                    if ((num > item.MaxValue && num >= 0) || (num < item.MinValue && num <= 0))
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            };
            edit.Leave += delegate(object sender, EventArgs e)
            {
                TextEdit editer = (TextEdit)sender;
                double num;
                if (double.TryParse(editer.Text, out num))
                {
                    // Only whole values are rewritten, e.g. 5.0 becomes 5, while 5.5 stays as
                    // typed.
                    if (num == (int)num)
                    {
                        editer.Text = ((int)num).ToString();
                    }
                }
            };
        }

        public void BindCheckBox(params IBindProperties[] bind)
        {
            List<string> keys = new List<string>();
            for (int i = 0; i < bind.Length; i++)
            {
                if (bind[i] == null)
                {
                    continue;
                }
                keys.Add(((CheckBoxBindProperties)bind[i]).Key);
            }
            // All keys go into one batch lookup. The first loop casts every non-null entry to
            // CheckBoxBindProperties, so any other IBindProperties type throws
            // InvalidCastException there.
            Dictionary<string, OrgBusinessRuleInfo> businessRuleInfoDictionary = CommonDataService.FindOrgBusinessRuleByKeys(keys.ToArray());
            for (int i = 0; i < bind.Length; i++)
            {
                CheckBoxBindProperties item = bind[i] as CheckBoxBindProperties;
                if (item == null)
                {
                    continue;
                }
                // An item whose key gets no rule back is skipped entirely: its checkbox keeps its
                // state and is not added to BindProperties.
                if (!businessRuleInfoDictionary.ContainsKey(item.Key))
                {
                    continue;
                }
                bool isOperation = BaseCommon.GetBool(businessRuleInfoDictionary[item.Key].Value);
                // A rule that is on makes the box checked and disabled, with no handler attached.
                // A rule that is off leaves it enabled and unchecked, and only in that case is the
                // CheckedChanged handler attached.
                item.Item.Enabled = !isOperation;
                item.Item.Checked = isOperation;
                if (item.Item.Enabled)
                {
                    item.Item.CheckedChanged += delegate(object sender, EventArgs e)
                    {
                        CheckEdit edit = (CheckEdit)sender;
                        CheckBoxBindProperties bindProperties = BindProperties[edit.Name] as CheckBoxBindProperties;
                        // With IsCheck false the handler changes nothing, so EditValue stays
                        // whatever the checkbox itself sets.
                        if (bindProperties.IsCheck)
                        {
                            if (edit.Checked)
                                edit.EditValue = bindProperties.Yes;
                            else
                                edit.EditValue = bindProperties.No;
                        }
                    };
                }
                BindProperties.Add(item.Item.Name, item);
            }
        }
    }
    /// <summary>
    /// 数字绑定
    /// </summary>
    public class NumericBindProperties : IBindProperties
    {
        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue
        {
            get;
            set;
        }
        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue
        {
            get;
            set;
        }

        private string m_Format;
        private int m_PointLen;
        /// <summary>
        /// 格式化类型
        /// </summary>
        public string Format
        {
            get { return m_Format; }
            set
            {
                m_Format = value + string.Empty;
                string[] format = m_Format.Split('.');
                if (format.Length > 1)
                {
                    // m_PointLen is 10 raised to the number of digits after the dot, e.g. 0.00
                    // gives 100. A format without a dot leaves it at its default 0, so ToNumeric
                    // truncates to whole numbers.
                    m_PointLen = (int)Math.Pow(10, format[1].Length);
                }
            }
        }

        public double ToNumeric(string str)
        {
            double val;
            if (double.TryParse(str, out val))
            {
                if (m_PointLen > 0)
                {
                    // Moving 1/(m_PointLen*100) away from zero before truncating stops binary rounding from
                    // dropping a digit. For example, 0.29*100 is 28.999999999999996 and would
                    // truncate to 28, but (0.29+0.0001)*100 is about 29.01 and truncates to 29, so
                    // 0.29 survives.
                    val += Math.Sign(val) * (1.0 / (m_PointLen * 100));
                    val = (int)(val * (m_PointLen));
                    val /= m_PointLen;
                }
                else
                {
                    val = (int)val;
                }
            }
            // Unparsable text returns 0, the value TryParse leaves in val.
            return val;
        }
    }

    /// <summary>
    /// 复选框属性绑定
    /// </summary>
    public class CheckBoxBindProperties : IBindProperties
    {
        /// <summary>
        /// 控件
        /// </summary>
        public CheckEdit Item { get; set; }
        /// <summary>
        /// 启用的键
        /// </summary>
        public string EnableValue { get; set; }

        /// <summary>
        /// Yes and No are the objects written to EditValue when IsCheck is true and the box becomes
        /// checked or unchecked.
        /// </summary>
        public object Yes { get; set; }

        public object No { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 是检查参数
        /// </summary>
        public bool IsCheck { get; set; }
    }

    /// <summary>
    /// 窗体关闭前属性
    /// </summary>
    public class ClosingBindProperties : IBindProperties
    {
        public BindingSource Source
        {
            get;
            set;
        }

        public FrmBase Item
        {
            get;
            set;
        }

        public Type SourceType
        {
            get;
            set;
        }
    }
}
