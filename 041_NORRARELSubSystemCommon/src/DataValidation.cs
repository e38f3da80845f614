/*
 * Ties a scan TextEdit to a set of registered input TextEdits. Each scanned code is cut at its
 * separators, typed by BarcodeHelper, checked with BaseCommon.GetValueByCode and written into a
 * free input of that barcode type. The constructors store the scan control, the warning message,
 * the trigger types and one result callback, then DataValidationBind hooks Enter on the scan
 * control. The ValidationControl overloads register inputs into two maps, one by barcode type and
 * one by edit, and give each edit its own Enter, Leave and EnabledChanged handling. After a scan
 * fills an input, ValidationAll checks every non-empty input and the outcome goes to the stored
 * callback. Failures set MsgPlace text and sound Sounder.Warning.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using DevExpress.XtraEditors;

namespace NORRAREL.SubSystem.Common
{
    /// <returns>处理到哪一步为止</returns>
    public delegate bool  PreScanHandle(BarCodeType type);

    /// <summary>
    /// 前置方法
    /// </summary>
    public delegate bool PreValidationHandle();

    /// <summary>
    /// A CheckEventHandle that returns false stops the current scan or Enter press, and the edit's
    /// text is selected so it can be typed again.
    /// </summary>
    public delegate bool CheckEventHandle(TextEdit edit, BarCodeType type);

    /// <summary>
    /// 数据校验方法
    /// </summary>
    /// <param name="status">返回true代表校验通过，false表示校验未通过</param>
    public delegate void ValidationHandle(bool status);

    /// <summary>
    /// 数据校验方法
    /// </summary>
    /// <param name="status">校验状态</param>
    public delegate void ValidationReturnHandle(ValidationStatus status);

    /// <summary>
    /// 数据校验
    /// </summary>
    public class DataValidation
    {
        /// <summary>
        /// 前置方法
        /// </summary>
        public event PreValidationHandle PreValidation;

        /// <summary>
        /// Raised only while IsAutoCheck is true, both for scans and for Enter in a registered
        /// input, with that edit and its barcode type.
        /// </summary>
        public event CheckEventHandle CheckEvent;

        /// <summary>
        /// 前置方法
        /// </summary>
        public event PreScanHandle PreScan;


        private readonly TextEdit m_ScanControl;
        private readonly string m_msg;
        /// <summary>
        /// Barcode types whose scan triggers ValidationAll and the result callback; a scan of any
        /// other registered type only fills its input.
        /// </summary>
        private readonly BarCodeType[] m_type;
        /// <summary>
        /// Each constructor sets exactly one of m_handle and m_ReturnHandle, and that choice
        /// decides how the validation result is reported.
        /// </summary>
        private readonly ValidationHandle m_handle;
        private readonly ValidationReturnHandle m_ReturnHandle;

        /// <summary>
        /// Receives the part of a scan after the first comma; only the constructor that takes
        /// scanedAction sets it, so only that form splits comma scans.
        /// </summary>
        private Action<string> _scanedAction;

        /// <summary>
        /// 是否启用状态检查
        /// </summary>
        public bool IsAutoCheck { get; set; }

        /// <summary>
        /// 提醒消息框
        /// </summary>
        public Control MsgPlace;

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="scan">扫描光标控件</param>
        /// <param name="msg">需要提醒的消息</param>
        /// <param name="handle">数据校验方法</param>
        /// <param name="type">验证条码类型，可同时验证多种类型</param>
        public DataValidation(TextEdit scan, string msg, ValidationHandle handle, params BarCodeType[] type)
        {
            IsAutoCheck = true;
            m_type = type;
            m_ScanControl = scan;
            m_msg = msg;
            m_handle = handle;
            // Binding comes last because the scan handler reads m_ScanControl, m_type and the
            // stored callbacks.
            DataValidationBind();
        }
        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="scan">扫描光标控件</param>
        /// <param name="msg">需要提醒的消息</param>
        /// <param name="handle">数据校验方法</param>
        /// <param name="type">验证条码类型，可同时验证多种类型</param>
        public DataValidation(TextEdit scan, BarCodeType[] type, string msg, ValidationHandle handle, Action<string> scanedAction = null)
        {
            IsAutoCheck = true;
            m_type = type;
            m_ScanControl = scan;
            m_msg = msg;
            m_handle = handle;
            _scanedAction = scanedAction;
            DataValidationBind();
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="scan">扫描光标控件</param>
        /// <param name="msg">需要提醒的消息</param>
        /// <param name="handle">数据校验方法</param>
        /// <param name="type">验证条码类型，可同时验证多种类型</param>
        public DataValidation(TextEdit scan, string msg, ValidationReturnHandle handle, params BarCodeType[] type)
        {
            IsAutoCheck = true;
            m_type = type;
            m_ScanControl = scan;
            m_msg = msg;
            m_ReturnHandle = handle;
            DataValidationBind();
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="scan">扫描光标控件</param>
        /// <param name="msg">需要提醒的消息</param>
        /// <param name="handle">数据校验方法</param>
        /// <param name="type">验证条码类型，可同时验证多种类型</param>
        public DataValidation(TextEdit scan, BarCodeType[] type, string msg, ValidationReturnHandle handle)
        {
            IsAutoCheck = true;
            m_type = type;
            m_ScanControl = scan;
            m_msg = msg;
            m_ReturnHandle = handle;
            DataValidationBind();
        }
        /// <summary>
        /// Registered inputs grouped by barcode type; BindValue picks its target from the list for
        /// the scanned type, and a type with no entry counts as an unexpected scan.
        /// </summary>
        readonly Dictionary<BarCodeType, List<ValidationItem>> m_dic = new Dictionary<BarCodeType, List<ValidationItem>>();
        /// <summary>
        /// The same items grouped by edit control, so one edit can accept several barcode types;
        /// ValidationAll, HasVaild and FindItemByList walk these lists.
        /// </summary>
        readonly Dictionary<Control, List<ValidationItem>> m_NameByType = new Dictionary<Control, List<ValidationItem>>();

        /// <summary>
        /// One registration: the input edit, its accepted type, the message shown when its text
        /// fails, an optional edit that echoes the looked-up value, and the Enter handler run after
        /// a value lands.
        /// </summary>
        protected class ValidationItem
        {
            public TextEdit Edit { get; set; }
            public BarCodeType Type { get; set; }
            public string Message { get; set; }
            public TextEdit ValueEdit { get; set; }
            public KeyEventHandler KeyEvent { get; set; }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="type">验证的类型</param>
        /// <param name="control">验证的当前控件</param>
        /// <param name="msg">出错返回的信息</param>
        /// <param name="handler">出错处理</param>
        public void ValidationControl(BarCodeType type, TextEdit control, string msg, KeyEventHandler handler)
        {
            // Registers with no echo edit, so the caller's handler is used as the Enter handler
            // unchanged.
            ValidationItem info = new ValidationItem
            {
                Type = type,
                KeyEvent = handler,
                Edit = control,
                Message = msg,
                ValueEdit = null
            };
            ValidationControl(info);
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="type">验证的类型</param>
        /// <param name="control">验证的当前控件</param>
        /// <param name="msg">出错返回的信息</param>
        /// <param name="valueControl">控件回显的值</param>
        public void ValidationControl(BarCodeType type, TextEdit control, string msg, TextEdit valueControl)
        {
            // An empty handler is passed so the looked-up value is still echoed into valueControl
            // without further action.
            ValidationControl(type, control, msg, valueControl, (sender, e) =>
            {
                
            });
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="type">验证的类型</param>
        /// <param name="control">验证的当前控件</param>
        /// <param name="msg">出错返回的信息</param>
        /// <param name="valueControl">控件回显的值</param>
        public void ValidationControl(BarCodeType type, TextEdit control, string msg,
            TextEdit valueControl, KeyEventHandler handler)
        {
            ValidationItem info = new ValidationItem
            {
                Type = type,
                KeyEvent = (sender, e) =>
                {
                    if (MsgPlace != null)
                    {
                        MsgPlace.Text = null;
                    }
                    bool baseExist;
                    // GetValueByCode returns the display value and reports through baseExist
                    // whether the code was found.
                    ValidationItem item = FindItem((BaseEdit)sender);
                    string value = BaseCommon.GetValueByCode(item.Type, item.Edit.Text, out baseExist);
                    
                    // Only a found code reaches the caller's handler; an unknown code clears both
                    // the input and its echo so the user enters it again.
                    if (baseExist)
                    {
                        item.ValueEdit.Text = value;
                        handler(sender, e);
                    }
                    else
                    {
                        item.Edit.Text = string.Empty;
                        item.ValueEdit.Text = string.Empty;
                    }
                },
                Edit = control,
                Message = msg,
                ValueEdit = valueControl
            };
            ValidationControl(info);
        }

        /// <summary>
        /// Runs the caller's handler first and looks up and echoes the value only while the edit is
        /// still enabled, so a handler that disables the edit skips the lookup.
        /// </summary>
        public void ValidationControlEnable(BarCodeType type, TextEdit control, string msg,
            KeyEventHandler handler, TextEdit valueControl)
        {
            ValidationItem info = new ValidationItem
            {
                Type = type,
                KeyEvent = (sender, e) =>
                {
                    bool baseExist;
                    ValidationItem item = FindItem((BaseEdit)sender);
                    handler(sender, e);
                    if (((BaseEdit)sender).Enabled)
                    {
                        string value = BaseCommon.GetValueByCode(item.Type, item.Edit.Text, out baseExist);

                        if (baseExist)
                        {
                            item.ValueEdit.Text = value;
                        }
                        else
                        {
                            item.Edit.Text = string.Empty;
                            item.ValueEdit.Text = string.Empty;
                        }
                    }
                    else
                    {
                        handler(sender, e);
                    }

                },
                Edit = control,
                Message = msg,
                ValueEdit = valueControl
            };
            ValidationControl(info);
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="control">验证的当前控件</param>
        public void ValidationControl(BarCodeType type, TextEdit control, string msg)
        {
            // Registers with an empty handler and no echo edit, so Enter in this input only runs
            // the checks and moves focus back to the scan control.
            ValidationControl(type, control, msg, (sender, e) =>
            {
                
            });
        }

        /// <summary>
        /// Typed input is limited to letters, digits, '*', ',' and '.', which includes the ',' and
        /// '*' separators the scan handler cuts at, and is forced to upper case.
        /// </summary>
        protected void SetValidationMask(TextEdit edit)
        {
            edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            edit.Properties.Mask.EditMask = @"[a-zA-Z0-9\*\,\.]+";
            edit.Properties.CharacterCasing = CharacterCasing.Upper;
        }

        protected void DataValidationBind()
        {
            SetValidationMask(m_ScanControl);
            // Only an Enter that is not yet handled is processed; the finally block returns focus
            // to the scan control with its text selected on every exit, including the early
            // returns.
            m_ScanControl.KeyDown += (sender, e) =>
            {
                if (Keys.Return == e.KeyCode && !e.Handled)
                {
                    try
                    {
                        if (MsgPlace != null)
                        {
                            MsgPlace.Text = null;
                        }
                        // With a scan action set, 'A1,B2' leaves 'A1' in the scan control and
                        // passes 'B2' to the action; every later comma is dropped from the passed
                        // part, so 'A1,B2,C3' passes 'B2C3'.
                        if (_scanedAction != null && m_ScanControl.Text.Contains(","))
                        {
                            var upper = m_ScanControl.Text.ToUpper();
                            m_ScanControl.Text = upper.Substring(0,
                               m_ScanControl.Text.ToUpper().IndexOf(",", StringComparison.Ordinal));
                            var scanedTemp = upper.Substring(upper.IndexOf(",")).Replace(",", "");
                            _scanedAction?.Invoke(scanedTemp);
                        }
                        // Everything from the first '*' on is cut off, so 'A1*5' becomes 'A1'.
                        if (m_ScanControl.Text.Contains("*"))
                        {
                            m_ScanControl.Text = m_ScanControl.Text.ToUpper().Substring(0,
                                m_ScanControl.Text.ToUpper().IndexOf("*", StringComparison.Ordinal));
                        }

                        // A scan that is blank after cutting is rejected with a fixed message and
                        // a warning sound.
                        if (string.IsNullOrWhiteSpace(m_ScanControl.Text))
                        {
                            if (MsgPlace != null)
                            {
                                MsgPlace.Text = "条码错误！";
                            }
                            Sounder.Warning();
                            return;
                        }
                        // The detected type picks both the target inputs and whether validation
                        // runs.
                        var type = BarcodeHelper.GetBarCodeTypeSmall(m_ScanControl.Text.Trim());

                        // A PreScan veto stops without any message, and the scan text stays
                        // selected.
                        if (PreScan != null && !PreScan(type))
                        {
                            return;
                        }
                        if (m_dic.ContainsKey(type))
                        {
                            if (IsAutoCheck && CheckEvent != null && !CheckEvent.Invoke(m_ScanControl, type))
                            {
                                m_ScanControl.SelectAll();
                                return;
                            }
                            //绑定值
                            if (BindValue(type))
                            {
                                if (PreValidation != null && !PreValidation())
                                {
                                    return;
                                }
                                // Validation and reporting happen only when the scanned type is a
                                // trigger type; the loop stops at the first match, so duplicates
                                // in m_type do not report twice.
                                foreach (var t in m_type)
                                {
                                    if (t == type)
                                    {
                                        //效验所有的数据名称
                                        bool validateResult = ValidationAll();
                                        // The bool callback wins when it is set; the status
                                        // callback can set Handled to return early and keep the
                                        // scan text instead of clearing it.
                                        if (m_handle != null)
                                        {
                                            m_handle(validateResult);
                                            break;
                                        }
                                        if (m_ReturnHandle != null)
                                        {
                                            var status = new ValidationStatus() { Status = validateResult, Handled = false };
                                            m_ReturnHandle(status);
                                            m_ScanControl.SelectAll();

                                            if (!status.Handled)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        break;
                                    }
                                }
                                // Reached after every successful bind, whether or not the type
                                // triggered validation, so the scan control is empty for the next
                                // code.
                                m_ScanControl.Text = string.Empty;
                            }
                        }
                        else
                        {
                            // A type with no registered input shows the message given to the
                            // constructor.
                            if (MsgPlace != null)
                            {
                                MsgPlace.Text = m_msg;
                            }
                            Sounder.Warning();
                        }
                    }
                    finally
                    {
                        m_ScanControl.Focus();
                        m_ScanControl.SelectAll();
                    }
                }
            };
            // Puts the cursor into the scan control as soon as the binding is created.
            m_ScanControl.Select();
        }

        protected void ValidationControl(ValidationItem itemValue)
        {
            SetValidationMask(itemValue.Edit);
            // Removing before adding keeps one EventKeyDown subscription per edit even when the
            // edit is registered for several types.
            itemValue.Edit.KeyDown -= EventKeyDown;
            itemValue.Edit.KeyDown += EventKeyDown;
            // On leaving, the echo edit receives the looked-up value, and a blank result clears
            // the input as well; FindItemAll returns the first registration with this edit's name,
            // so that item's type is used.
            itemValue.Edit.Leave += (sender, e) =>
            {
                ValidationItem item = FindItemAll((BaseEdit)sender);
                if (item != null && item.ValueEdit != null)
                {
                    bool baseExist;
                    item.ValueEdit.Text = BaseCommon.GetValueByCode(item.Type, item.Edit.Text, false, out baseExist);
                    if (string.IsNullOrWhiteSpace(item.ValueEdit.Text))
                    {
                        item.Edit.Text = string.Empty;
                    }
                }
            };

            itemValue.Edit.EnabledChanged += (sender, e) =>
            {
                Control edit = (BaseEdit)sender;
                edit.Text = edit.Text.ToUpper();
            };

            // Lists are created on first use, so every list in both maps holds at least one item.
            if (!m_dic.ContainsKey(itemValue.Type))
            {
                m_dic.Add(itemValue.Type, new List<ValidationItem>());
            }
            m_dic[itemValue.Type].Add(itemValue);

            if (!m_NameByType.ContainsKey(itemValue.Edit))
            {
                m_NameByType.Add(itemValue.Edit, new List<ValidationItem>());
            }
            m_NameByType[itemValue.Edit].Add(itemValue);
        }

        //实际的操作回车。
        protected void EventKeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                BaseEdit edit = (BaseEdit)sender;
                // Enter on an empty input only reselects the scan control's text.
                if (string.IsNullOrEmpty(edit.Text))
                {
                    m_ScanControl.SelectAll();
                    return;
                }
                // The registration whose type accepts the current text is used, so an edit
                // registered for several types reacts according to the code actually entered.
                ValidationItem item = FindItemByList(edit);
                if (item == null)
                {
                    // When no registered type accepts the text, a warning is shown and focus stays
                    // on the input; the text is then cleared below.
                    if (MsgPlace != null)
                    {
                        MsgPlace.Text = "条码错误！";
                    }
                    Sounder.Warning();
                    edit.Focus();
                }
                else
                {
                    // A CheckEvent veto marks the key handled and keeps the text selected in this
                    // input.
                    if (IsAutoCheck && CheckEvent != null && !CheckEvent.Invoke(item.Edit, item.Type))
                    {
                        item.Edit.SelectAll();
                        e.Handled = true;
                        return;
                    }
                    // A handler that leaves Handled false keeps the text and sends focus back to
                    // the scan control; a handler that sets Handled lets the text be cleared
                    // below.
                    if (item.KeyEvent != null)
                    {
                        item.KeyEvent(sender, e);
                        if (!e.Handled)
                        {
                            m_ScanControl.Focus();
                            return;
                        }
                    }
                }
                // Reached after a rejected code or a handler that set Handled: the input is
                // emptied and Handled reset to false.
                edit.Text = string.Empty;
                e.Handled = false;
            }
        }

        protected ValidationItem FindItemByList(BaseEdit edit)
        {
            // Returns the first registration on this edit whose type BarcodeHelper.Vaildate
            // accepts for the current text, or null when none does.
            foreach (var item in m_NameByType[edit])
            {
                if (!string.IsNullOrWhiteSpace(item.Edit.Text) && BarcodeHelper.Vaildate(item.Edit.Text, item.Type))
                {
                    return item;
                }
            }

            return null;

        }

        /// <summary>
        /// 扫描条码之后自动绑定控件
        /// </summary>
        /// <param name="type">条码类型</param>
        protected bool BindValue(BarCodeType type)
        {
            // The loop stops at the first empty input, or at the last one when all are filled:
            // with X1 filled and X2 empty, X2 is chosen; with both filled, X2 is overwritten.
            ValidationItem itemSelected = null;
            //需要绑定的值
            foreach (var item in m_dic[type])
            {
                itemSelected = item;
                if (string.IsNullOrWhiteSpace(itemSelected.Edit.Text))
                {
                    break;
                }
            }

            //检碼，只读的时候支持换行
            if (itemSelected.Edit.Properties.ReadOnly)
            {
                return false;
            }

            // An unknown code is not written into the input at all.
            if (!CheckBaseValue(m_ScanControl.Text, itemSelected))
            {
                return false;
            }
            itemSelected.Edit.Text = m_ScanControl.Text;
            
            // A synthetic Enter runs the item's handler directly, not through EventKeyDown, so
            // CheckEvent is not asked again; a handler that sets Handled makes the bind fail.
            KeyEventArgs k = new KeyEventArgs(Keys.Return);
            //回车
            if (itemSelected.KeyEvent != null)
            {
                itemSelected.KeyEvent(itemSelected.Edit, k);
            }
            return !k.Handled;
        }

        /// <summary>
        /// Only the found flag is used; the looked-up value is discarded.
        /// </summary>
        protected bool CheckBaseValue(string code, ValidationItem item)
        {
            bool baseExist;
            BaseCommon.GetValueByCode(item.Type, code, out baseExist);
            return baseExist;

        }

        /// <summary>
        /// 根据当前键查找item
        /// </summary>
        /// <returns>当前控件的类型</returns>
        protected ValidationItem FindItem(BaseEdit edit)
        {
            // Blank text yields null without searching.
            if (!string.IsNullOrWhiteSpace(edit.Text))
            {
                return FindItemAll(edit);
            }

            return null;
        }

        /// <summary>
        /// 根据当前键查找item
        /// </summary>
        /// <returns>当前控件</returns>
        protected ValidationItem FindItemAll(BaseEdit edit)
        {
            // Matching is by Name rather than by reference, so registered edits need distinct
            // names; the first match across all types is returned.
            foreach (KeyValuePair<BarCodeType, List<ValidationItem>> pair in m_dic)
            {
                foreach (ValidationItem item in pair.Value)
                {
                    if (edit.Name == item.Edit.Name)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 检验所有编辑框的提示信息
        /// </summary>
        public bool ValidationAll()
        {
            // Empty inputs always pass; the first non-empty input whose text no registered type
            // accepts gets its first item's message, a warning and focus, and the method returns
            // false.
            foreach (KeyValuePair<Control, List<ValidationItem>> kv in m_NameByType)
            {
                // A text starting with R02 loses its first four characters, and the shortened text
                // is written back into the control, so 'R02X456' becomes '456'.
                if (!string.IsNullOrWhiteSpace(kv.Key.Text) && kv.Key.Text.StartsWith("R02"))
                {
                    kv.Key.Text = kv.Key.Text.Substring(4);
                }

                if (!string.IsNullOrWhiteSpace(kv.Key.Text) && kv.Value.Count > 0 && !HasVaild(kv.Value))
                {
                    if (MsgPlace != null)
                    {
                        MsgPlace.Text = kv.Value[0].Message;
                    }
                    Sounder.Warning();
                    kv.Value[0].Edit.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when at least one registration on the edit accepts its text for its type.
        /// </summary>
        protected bool HasVaild(List<ValidationItem> list)
        {
            foreach (ValidationItem item in list)
            {
                if (!string.IsNullOrWhiteSpace(item.Edit.Text) && BarcodeHelper.Vaildate(item.Edit.Text, item.Type))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Asks CheckEvent about every non-empty registered edit, using the type BarcodeHelper
        /// detects from the text rather than the registered type, and returns false at the first
        /// veto; with IsAutoCheck off it returns true.
        /// </summary>
        protected bool CheckEventAll()
        {
            if (IsAutoCheck)
            {
                foreach (KeyValuePair<Control, List<ValidationItem>> kv in m_NameByType)
                {
                    if (CheckEvent != null && !string.IsNullOrWhiteSpace(kv.Key.Text.Trim()) && !CheckEvent.Invoke(kv.Key as TextEdit, BarcodeHelper.GetBarCodeTypeSmall(kv.Key.Text.Trim())))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

    }
    /// <summary>
    /// Status carries the ValidationAll result and Handled starts false; a ValidationReturnHandle
    /// that sets Handled makes the scan handler return without clearing the scan text.
    /// </summary>
    public class ValidationStatus
    {
        /// <summary>
        /// 效验结果
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 是否被处理过了
        /// </summary>
        public bool Handled { get; set; }
    }
}
