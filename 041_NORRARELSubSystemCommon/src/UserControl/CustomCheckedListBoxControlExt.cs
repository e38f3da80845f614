/*
 * Provides a popup text box whose dropdown filters a DataTable as the user types. It shows either
 * a single-pick list (listData1) or a checked multi-pick list (listData), chosen by IsCheckedBox
 * when the control loads. Every edit in pcEdit runs pcEdit_EditValueChanging, which calls
 * GetFilterTable, rebinds the visible list, reports the row count in lblRecord and reopens the
 * popup. Picks flow back the other way: listData1_Click sets Text and EditValue from one row and
 * raises EditValueChanged, while ListDataOnItemCheck keeps _listText and _listValue in step and
 * joins them with commas into Text and EditValue. Because Text writes pcEdit.Text, any write to it
 * refilters the list unless the changing handler is detached first, as DisplayData does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace NORRAREL.SubSystem.Common.UserControl
{
    /// <summary>
    /// 自定义下拉自动填充
    /// </summary>
    public partial class CustomCheckedListBoxControlExt : DevExpress.XtraEditors.XtraUserControl
    {

        #region 私有变量

        /// <summary>
        /// Backing field for DataSource: the full, unfiltered table that every filter pass selects
        /// rows from.
        /// </summary>
        private DataTable dataSource;
        /// <summary>
        /// Last text shown in the edit box; in multi-select mode it holds the comma-joined checked
        /// texts.
        /// </summary>
        private string _text = string.Empty;
        /// <summary>
        /// Starts true and is set to false by the first item check; while false, refiltering is
        /// skipped as long as the active list still has items (and, in checked mode, checked
        /// texts), so writing the joined text back into the box does not wipe the checks.
        /// </summary>
        private bool _isRefresh = true;
        /// <summary>
        /// Display texts of checked items, kept parallel to _listValue so both gain and lose
        /// entries from the same item; replaced with empty lists whenever the list is refiltered or
        /// cleared.
        /// </summary>
        private List<string> _listText = new List<string>();

        private List<string> _listValue = new List<string>();
        

        #endregion 私有变量
        #region 公共属性

        /// <summary>
        /// 数据来源
        /// </summary>
        [Category("属性")]
        [Browsable(false)]
        [Description("数据源")]
        public DataTable DataSource { set{ dataSource = value;DataSourceChanged ();}
            get { return dataSource; } }

        /// <summary>
        /// 默认显示下拉数据
        /// </summary>
        [Category("属性")]
        [Browsable(true)]
        [Description("默认显示下拉数据")]
        public bool DisplayDataSource { set; get; }

        /// <summary>
        /// 显示成员
        /// </summary>
        [Category("属性")]
        [Browsable(true)]
        [Description("显示成员")]
        public string DisplayMember { set; get; }

        /// <summary>
        /// 值成员
        /// </summary>
        [Category("属性")]
        [Browsable(true)]
        [Description("值成员")]
        public string ValueMember { set; get; }

        /// <summary>
        /// 过滤成员
        /// </summary>
        [Category("属性")]
        [Browsable(true)]
        [Description("过滤成员")]
        public string FilterMember { set; get; }

        /// <summary>
        /// 是单选还多选 单选为false,多选为true
        /// </summary>
        [Category("属性")]
        [Browsable(true)]
        [Description("单选还是复选")]
        public bool IsCheckedBox { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [Category("属性")]
        [Browsable(false)]
        [Description("值")]
        public object EditValue { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        [Category("属性")]
        [Browsable(false)]
        [Description("文本")]
        public string Text
        {
            get { return _text; }
            // The setter also writes pcEdit.Text, which raises EditValueChanging and so refilters
            // and reopens the list; DisplayData detaches that handler around its writes to avoid
            // this.
            set
            {
                _text = value;
                pcEdit.Text = _text;
            }
        }

        /// <summary>
        /// 显示记录
        /// </summary>
        [Category("属性")]
        [Browsable(true)]
        [Description("显示查询记录数")]
        public bool ShowRecord { get; set; }
        #endregion 公共属性


        #region 事件

        /// <summary>
        /// 过滤改变
        /// </summary>
        public event DevExpress.XtraEditors.Controls.ChangingEventHandler OnFilterChanged;

        /// <summary>
        /// 値改变事件 
        /// </summary>
        public event EventHandler EditValueChanged;

        #endregion 事件


        #region 构造

        public CustomCheckedListBoxControlExt()
        {
            InitializeComponent();
            // Handlers are wired once here, before OnLoad; Init only later decides which list is
            // visible, so both lists get handlers.
            AddEvents();
        }

        #endregion 构造


        #region 相应事件

        /// <summary>
        /// 窗体载入事件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Init runs at load, so IsCheckedBox, DisplayMember, ValueMember and ShowRecord must
            // be set before the control loads to take effect.
            Init();
        }

        /// <summary>
        /// 事件处理
        /// </summary>
        private void AddEvents()
        {
            pcEdit.EditValueChanging += pcEdit_EditValueChanging;
            pcEdit.Popup += pcEdit_Popup;
            //查询到记录
            this.listData.KeyDown += OnKeyDown;
            // Both lists and the edit box share OnKeyDown, which acts only in single-select mode.
            this.listData1.KeyDown += OnKeyDown;
            pcEdit.KeyDown += OnKeyDown;
            lblRecord.Click += lblRecord_Click;
            //listBox控件值被修改后执行的事件
            this.listData.ItemCheck += ListDataOnItemCheck;
            this.listData1.Click += listData1_Click;
            // Hovering a list gives it focus so keys reach it; leaving returns focus to the edit
            // box so typing can go on.
            listData.MouseMove += delegate(object sender, System.Windows.Forms.MouseEventArgs args) { listData.Focus(); };
            listData.MouseLeave += delegate(object sender, EventArgs args) { pcEdit.Focus(); };

            listData1.MouseMove +=
                delegate(object sender, System.Windows.Forms.MouseEventArgs args) { listData1.Focus(); };
            listData1.MouseLeave += delegate(object sender, EventArgs args) { pcEdit.Focus(); };

            // Handlers run in the order they were added, so for the edit box OnKeyDown runs before
            // this one.
            pcEdit.KeyDown += pcEdit_KeyDown;

        }

        #region 滚动键和下拉框文本框按键选择

        void pcEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Up or Down in the edit box moves focus to the checked list so arrow keys can walk
            // its items.
            if (e.KeyCode == System.Windows.Forms.Keys.Down || (e.KeyCode == System.Windows.Forms.Keys.Up))
            {
                listData.Focus();
            }
        }

        #endregion

        /// <summary>
        /// 响应数据选中值被修改后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="itemCheckEventArgs"></param>
        private void ListDataOnItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs itemCheckEventArgs)
        {
            var checkedListBoxControl = sender as DevExpress.XtraEditors.CheckedListBoxControl;
            if (null != checkedListBoxControl)
            {
                // Reads the item whose check changed, as reported by the event arguments.
                var selectedIndex = itemCheckEventArgs.Index;
                // Marks that checks exist, so the refilter caused by writing Text below returns
                // early and keeps them.
                _isRefresh = false;
                if (checkedListBoxControl.GetItemChecked(selectedIndex))
                {
                    _listText.Add(checkedListBoxControl.GetItemText(selectedIndex));
                    _listValue.Add(checkedListBoxControl.GetItemValue(selectedIndex).ToString());
                }
                else
                {
                    // Remove deletes only the first matching string, so duplicate texts or values
                    // are removed one occurrence per uncheck.
                    _listText.Remove(checkedListBoxControl.GetItemText(selectedIndex));
                    _listValue.Remove(checkedListBoxControl.GetItemValue(selectedIndex).ToString());
                }
            }
            // Joins with commas, adding no separator while the result is still empty: texts A and
            // B give "A,B"; no checks give an empty string.
            var text = _listText.Aggregate(string.Empty, (current, _text) => current + (string.IsNullOrEmpty(current) ? _text : "," + _text));
            // Sets the field and then the property, whose setter pushes the joined text into
            // pcEdit.
            Text = _text = text;
            var editValue = _listValue.Aggregate(string.Empty, (current, value) => current + (string.IsNullOrEmpty(current) ? value : "," + value));
            // EditValue becomes the comma-joined value string, e.g. values 3 and 7 give "3,7";
            // this path raises no EditValueChanged.
            EditValue = editValue;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Init()
        {
            // Only the list for the chosen mode is made visible and bound to DisplayMember and
            // ValueMember; the other stays hidden.
            if (IsCheckedBox)
            {
                listData.DisplayMember = DisplayMember;
                listData.ValueMember = ValueMember;
                listData.Visible = true;
                listData1.Visible = false;
            }
            else
            {

                listData1.DisplayMember = DisplayMember;
                listData1.ValueMember = ValueMember;
                listData.Visible = false;
                listData1.Visible = true;
            }
            // Keeps the popup as wide as the edit box it drops from.
            pcData.Width = pcEdit.Width;
            lblRecord.Visible = ShowRecord;
            OnFontChanged(EventArgs.Empty);
        }
        #endregion 相应事件

        #region 方法

        /// <summary>
        /// 窗体字体改变事件
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        private void ShowMsg(string strMsg = "没有查询到数据")
        {

            // lblRecord is the only place status and row counts appear, and it is visible only
            // when ShowRecord is true.
            lblRecord.Text = strMsg;



        }

        /// <summary>
        /// 过滤数据
        /// </summary>
        /// <param name="strValue">数值</param>
        /// <param name="strKey">字段名</param>
        private DataTable GetFilterTable(Object strValue, string strKey)
        {
            // With no DataSource the result is null, which leaves the bound list empty.
            if (DataSource == null)
            {
                return null;
            }
            var dtResult = new DataTable();
            // strKey is a comma list of column names tried in order, and the first column that
            // yields any match decides the result; it must not be null.
            var keys = strKey.Split(',');
            for (var j = 0; j < keys.Length; j++)
            {
                if (!DataSource.Columns.Contains(keys[j]))
                {
                    // Unknown column names fall back to a column called Name.
                    keys[j] = "Name";
                }
                var strFilter = " 1=1 ";
                var inputName = Utils.ReplaceSpecial(strValue);
                // Space-separated words must all match the same column: input "ab cd" on column
                // Code gives " 1=1  and Code like '%ab%' and Code like '%cd%'"; empty words from
                // repeated spaces are skipped.
                if (inputName.Contains(" "))
                {
                    var query = inputName.Split(' ');
                    if (query != null && query.Length > 0)
                    {
                        strFilter = query.Where(t => t != "").Aggregate(strFilter, (current, t) => current + string.Format(@" and {0} like '%{1}%'", keys[j], t));
                    }
                }
                else
                {
                    // Empty input gives a like '%%' condition, which ShowAllItems relies on to
                    // list the table without narrowing by text.
                    strFilter += string.Format(@" and {0} like '%{1}%'", keys[j], inputName);
                }

                // Matches are ordered by the length of their text in that column, so shorter,
                // closer matches come first: for input "ab", "ab" sorts before "abc".
                var dataRows = DataSource.Select(strFilter).OrderBy(e => (e[keys[j]] == null ? "" : e[keys[j]].ToString()).Length).ToArray();


                if (dataRows.Length > 0)
                {
                    // Copies the ordered rows into a new table shaped like DataSource and stops
                    // trying further columns.
                    dtResult = Utils.CopyToDataTable(dataRows.ToList(), DataSource);
                    break;
                }
            }
            // If no column matched, this is an empty table with no columns, so the bound list
            // shows nothing.
            return dtResult;
        }

        /// <summary>
        /// 清空数据 
        /// </summary>
        public void ClearDisplayData()
        {
            listData1.DataSource = null;
            // Writing empty text runs the empty branch of pcEdit_EditValueChanging, which sets
            // EditValue to null and rebinds the full DataSource, so the list cleared above is
            // refilled.
            pcEdit.Text = string.Empty;
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="editValue">编辑的值</param>
        /// <param name="text">文本</param>
        public void DisplayData(string editValue, string text)
        {
            // Fills the list of the active mode with rows matching text, without opening the
            // popup.
            if (IsCheckedBox)
            {
                listData.DataSource = GetFilterTable(text, FilterMember);
                _listText = string.IsNullOrEmpty(text) ? new List<string>() : text.Split(',').ToList();
                _listValue = string.IsNullOrEmpty(editValue) ? new List<string>() : editValue.Split(',').ToList();
            }
            else
            {
                listData1.DataSource = GetFilterTable(text, FilterMember);
            }
            EditValue = editValue;
            // The changing handler is detached while the text is written, so showing a saved value
            // does not refilter, reset selections or open the popup; it must be reattached
            // afterwards, as the last line does.
            pcEdit.EditValueChanging -= pcEdit_EditValueChanging;
            pcEdit.Text = text;
            Text = text;
            pcEdit.EditValueChanging += pcEdit_EditValueChanging;
        }

        /// <summary>
        /// 显示全部数据 
        /// </summary>
        public void ShowAllItems()
        {
            // Same guard as pcEdit_EditValueChanging: while _isRefresh is false and the active
            // list still has items (and, in checked mode, checks), the current list is kept.
            if (IsCheckedBox)
            {
                if (!_isRefresh && listData.ItemCount > 0 && _listText.Count > 0)
                {
                    return;
                }
            }
            else
            {
                if (!_isRefresh && listData1.ItemCount > 0)
                {
                    return;
                }
            }
            // Drops the remembered checks before rebinding, since the new items start unchecked.
            _listText = new List<string>();
            _listValue = new List<string>();
            listData.DataSource = null;
            if (IsCheckedBox)
            {
                listData.DataSource = GetFilterTable("", FilterMember);
            }
            else
            {
                listData1.DataSource = GetFilterTable("", FilterMember);

            }
        }
        /// <summary>
        /// 过滤改变
        /// </summary>
        /// <param name="e">改变事件</param>
        protected virtual void OnOnFilterChanged(DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Raises OnFilterChanged only when a handler is attached.
            if (OnFilterChanged != null)
            {
                OnFilterChanged(this, e);
            }
        }

        /// <summary>
        /// 数据改变
        /// </summary>
        protected virtual void DataSourceChanged()
        {
            // The new table is shown at once only when DisplayDataSource is true; otherwise the
            // lists fill on the first edit or on ShowAllItems.
            if (DisplayDataSource && DataSource != null)
            {
                if (IsCheckedBox)
                {
                    listData.DataSource = DataSource;
                }
                else
                {
                    listData1.DataSource = DataSource;
                }
            }
        }
        #endregion 方法


        #region ui事件

        /// <summary>
        /// ui
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRecord_Click(object sender, EventArgs e)
        {
            // Clicking the status label sends focus back to the edit box.
            pcEdit.Focus();
        }

        /// <summary>
        /// 下拉菜单获取焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pcEdit_Popup(object sender, EventArgs e)
        {
            // Keeps focus in the edit box when the dropdown opens so typing can go on.
            pcEdit.Focus();
        }

        /// <summary>
        /// 按键改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keyboard selection applies only to the single-select list; in checked mode this
            // returns at once without raising the control's KeyDown.
            if (IsCheckedBox)
                return;
            if (listData1.ItemCount > 0)
            {
                switch (e.KeyValue)
                {
                    case (char)System.Windows.Forms.Keys.Up:
                        // Up moves the highlight one row up, held at the first row.
                        listData1.SelectedIndex--;
                        if (listData1.SelectedIndex < 0)
                        {
                            listData1.SelectedIndex = 0;
                        }
                        return;
                    case (char)System.Windows.Forms.Keys.Down:
                        listData1.SelectedIndex++;
                        // Up and Down return without calling base.OnKeyDown, so while the list has
                        // items the control's own KeyDown handlers do not see them.
                        return;
                    case (char)System.Windows.Forms.Keys.Enter:
                        // Enter picks the highlighted row through the click handler, passing
                        // EventArgs.Empty to mark the keyboard path.
                        listData1_Click(listData1, EventArgs.Empty);
                        break;
                }
            }
            // Raises this control's KeyDown so a form can react to Enter and other keys.
            base.OnKeyDown(e);
        }


        /// <summary>
        /// 选中列表值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listData1_Click(object sender, EventArgs e)
        {
            // On the keyboard path (EventArgs.Empty) nothing is picked while the edit box is
            // empty; a mouse click passes other args and skips this check.
            if (e.Equals(EventArgs.Empty) && Utils.IsNullOrEmpty(pcEdit.EditValue))
            {
                return;
            }
            var item = listData1.SelectedItem as DataRowView;
            if (item == null || item.Row == null)
            {
                return;
            }
            // A non-string display value gives null text; writing Text refilters with the chosen
            // text, and the popup that opens is closed just below.
            Text = item.Row[DisplayMember] as String;
            EditValue = item.Row[ValueMember];
            pcEdit.ClosePopup();
            if (EditValueChanged != null)
            {
                // EditValueChanged is raised only from here, that is only for single-select picks,
                // with the sender and args of the click or key path.
                EditValueChanged(sender, e);
            }
        }

        #endregion ui事件

        #region ui事件
        /// <summary>
        /// 编辑数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pcEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Every edit first shows the querying message, then replaces it with the row count or
            // the no-data message.
            string strMsg = "正在查询...";
            ShowMsg(strMsg);
            var editValue = e.NewValue;
            if (editValue != null && editValue.ToString() != "")
            {
                if (IsCheckedBox)
                {
                    // While checks exist, typing does not refilter, so the box can show the joined
                    // checked text without losing the checks.
                    if (!_isRefresh && listData.ItemCount > 0 && _listText.Count > 0)
                    {
                        return;
                    }
                }
                else
                {
                    if (!_isRefresh && listData1.ItemCount > 0)
                    {
                        return;
                    }
                }
                // From here on the previous picks are dropped and the list is rebuilt from the new
                // text.
                _listText = new List<string>();
                _listValue = new List<string>();
                strMsg = "没有查询到数据";
                listData.DataSource = null;
                if (IsCheckedBox)
                {
                    listData.DataSource = GetFilterTable(editValue, FilterMember);
                    if (listData.ItemCount > 0)
                    {
                        strMsg = string.Format("查询到:{0}条记录", listData.ItemCount);
                    }
                }
                else
                {
                    listData1.DataSource = GetFilterTable(editValue, FilterMember);
                    if (listData1.ItemCount > 0)
                    {
                        strMsg = string.Format("查询到:{0}条记录", listData1.ItemCount);
                    }
                }
                // Opens the popup and returns focus to the edit box so the user keeps typing while
                // seeing matches.
                pcEdit.ShowPopup();
                pcEdit.Focus();
                ShowMsg(strMsg);
            }
            else
            {
                // Clearing the box clears every pick (remembered checks, EditValue and check
                // marks) and rebinds the full unfiltered table.
                _listText = new List<string>();
                _listValue = new List<string>();
                ShowMsg("没有查询到数据");
                pcEdit.ClosePopup();
                EditValue = null;
                if (IsCheckedBox)
                {
                    listData.DataSource = DataSource;
                    // Unchecks every item still shown as checked after the rebind.
                    for (var i = 0; i < listData.ItemCount; i++)
                    {
                        if (listData.GetItemChecked(i))
                        {
                            listData.SetItemChecked(i, false);
                        }
                    }
                }
                else
                {
                    listData1.DataSource = DataSource;
                }
            }
        }
        #endregion ui事件
    }
}
