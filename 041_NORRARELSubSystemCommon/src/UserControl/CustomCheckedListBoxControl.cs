/*
 * Wraps a DevExpress popup text editor whose dropdown holds either a checked list for several
 * picks or a plain list for one pick; IsCheckedBox chooses which one when the control loads. Each
 * edit of the input text runs GetFilterTable over DataSource, binds the matching rows to the
 * visible list, opens the popup and writes a record count into the label under the list. Picking a
 * row, or ticking boxes, writes the chosen text back into the input and stores the value in
 * EditValue; ticked items are joined with commas. The handlers share the IsRefresh flag and the
 * listText/listValue lists so that text written back by a pick does not start a new search.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Common.UserControl {
  /// <summary>
  /// 自定义下拉控件
  /// </summary>
  public class CustomCheckedListBoxControl : DevExpress.XtraEditors.XtraUserControl {
    /// <summary>
    /// 数据源
    /// </summary>
    [Category("属性"), Browsable(false), Description("数据源")]
    public DataTable DataSource { get; set; }

    /// <summary>
    /// 显示成员
    /// </summary>
    [Category("属性"), Browsable(true), Description("显示成员")]
    public string DisplayMember { get; set; }

    /// <summary>
    /// 值成员
    /// </summary>
    [Category("属性"), Browsable(true), Description("值成员")]
    public string ValueMember { get; set; }

    /// <summary>
    /// 过滤成员
    /// </summary>
    [Category("属性"), Browsable(true), Description("过滤成员")]
    public string FilterMember { get; set; }

    /// <summary>
    /// 单选还是复选
    /// </summary>
    [Category("属性"), Browsable(true), Description("单选还是复选")]
    public bool IsCheckedBox { get; set; }

    /// <summary>
    /// 值
    /// </summary>
    [Category("属性"), Browsable(false), Description("值")]
    public object EditValue {
      get => _EditValue;
      set
      {
        // No event is raised here; EditValueChanged fires only from listData1_Click in single-pick
        // mode.
        _EditValue = value;
      }
    }

    /// <summary>
    /// Default text for ShowMsg, and the status shown when a search matches no rows.
    /// </summary>
    const string msgMessage = "没有查询到数据";
    /// <summary>
    /// 文本
    /// </summary>
    [Category("属性"), Browsable(false), Description("文本")]
    public string Text {
      get => _Text;
      // Writing pcEdit.Text raises pcEdit_EditValueChanging, so every assignment to this property
      // runs the search handler unless that handler is detached first, as DisplayData does.
      set { _Text = value; pcEdit.Text = _Text; }
    }

    /// <summary>
    /// 是否隐藏查询记录数
    /// </summary>
    [Category("属性"), Browsable(true), Description("显示查询记录数")]
    public bool ShowRecord { get; set; }

    /// <summary>
    /// 值
    /// </summary>
    private object _EditValue;

    /// <summary>
    /// 输入栏的值
    /// </summary>
    private string _Text = string.Empty;

    //判断值改变时,是不是刷新了下拉栏
    private bool IsRefresh = true;

    /// <summary>
    /// 下拉显示文本
    /// </summary>
    private List<string> listText = new List<string>();
    /// <summary>
    /// 下拉显示值
    /// </summary>
    private List<string> listValue = new List<string>();
   
    #region 事件

    /// <summary>
    /// 在输入栏值变化时触发
    /// </summary>
    public event ChangingEventHandler OnFilterChanged;

    /// <summary>
    /// 在输入栏值完成是触发
    /// </summary>
    public event EventHandler EditValueChanged;

    #endregion

    #region 初始化

    /// <summary>
    /// 构造
    /// </summary>
    public CustomCheckedListBoxControl() {
      // The child controls must exist before AddEvents attaches handlers to them.
      InitializeComponent();

      AddEvents();
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    private void AddEvents() {
      // 查询数据
      this.pcEdit.EditValueChanging += pcEdit_EditValueChanging;

      // 弹出框弹出时事件
      this.pcEdit.Popup += pcEdit_Popup;

      // All three controls share OnKeyDown, so Enter and the arrow keys drive the single-pick list
      // wherever the focus is.
      this.listData.KeyDown += OnKeyDown;

      this.listData1.KeyDown += OnKeyDown;

      this.pcEdit.KeyDown += OnKeyDown;

      this.lblRecord.Click += lblRecord_Click;

      // The two lists take input differently: rows are ticked in listData and clicked in
      // listData1.
      this.listData.ItemCheck += ListDataOnItemCheck;
      this.listData1.Click += listData1_Click;

      // 输入框光标始终在第一个栏位
      this.listData.MouseMove += (sender, args) => listData.Focus();
      // Leaving a list returns focus to the input, so typing goes on without an extra click.
      this.listData.MouseLeave += (sender, args) => pcEdit.Focus();
      this.listData1.MouseMove += (sender, args) => listData1.Focus();
      this.listData1.MouseLeave += (sender, args) => pcEdit.Focus();
      // pcEdit now has two KeyDown handlers: this one moves focus to listData on Up or Down, and
      // OnKeyDown moves the selection in listData1.
      this.pcEdit.KeyDown += pcEdit_KeyDown;
    }

    /// <summary>
    /// 改变下拉框选中项
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void pcEdit_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
        this.listData.Focus();
      }
    }

    /// <summary>
    /// 下拉框值改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="itemCheckEventArgs"></param>
    private void ListDataOnItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs itemCheckEventArgs) {
      var listData = sender as CheckedListBoxControl;
      // The row is taken from the event arguments, so it is the row whose tick changed.
      var selectindex = itemCheckEventArgs.Index;
      //发生人工改变
      IsRefresh = false;
      if (listData.GetItemChecked(selectindex)) {
        listText.Add(listData.GetItemText(selectindex));
        listValue.Add(listData.GetItemValue(selectindex).ToString());
      }
      else {
        // Remove drops only the first equal entry, so texts that appear twice stay in step by
        // count.
        listText.Remove(listData.GetItemText(selectindex));
        listValue.Remove(listData.GetItemValue(selectindex).ToString());
      }
      string text = string.Empty;
      foreach (var p in listText) {
        // Items are joined in tick order, e.g. ticking "A" then "B" gives "A,B", and then
        // unticking "A" gives "B".
        text += string.IsNullOrEmpty(text) ? p : ("," + p);
      }
      Text = text;
      var value = string.Empty;
      foreach (var p in listValue) {
        value += string.IsNullOrEmpty(value) ? p : ("," + p);
      }
      // EditValue ends as the comma-joined values, or an empty string when nothing is ticked.
      EditValue = value;
    }

    /// <summary>
    /// 加载时,初始化控件
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // Init runs only at load, so IsCheckedBox, the member names and ShowRecord must be set
      // before the control is shown; later changes are not applied.
      Init();
    }

    /// <summary>
    /// 初始化控件
    /// </summary>
    private void Init() {
      // The chosen list gets the column names to show and to return as values, and only that list
      // is made visible.
      if (IsCheckedBox) {
        listData.DisplayMember = DisplayMember;
        listData.ValueMember = ValueMember;
        listData.Visible = true;
        listData1.Visible = false;
      }
      else {
        listData1.DisplayMember = DisplayMember;
        listData1.ValueMember = ValueMember;
        listData.Visible = false;
        listData1.Visible = true;
      }

      // The popup takes the input's width as it is at load time.
      pcData.Width = pcEdit.Width;

      lblRecord.Visible = ShowRecord;

      OnFontChanged(EventArgs.Empty);
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
    }

    #endregion

    /// <summary>
    /// 显示提示信息
    /// </summary>
    /// <param name="strMsg"></param>
    private void ShowMsg(string strMsg = msgMessage) {
      lblRecord.Text = strMsg;
    }

    /// <summary>
    /// 获取过滤的数据
    /// </summary>
    /// <param name="strValue"></param>
    /// <param name="strKey"></param>
    /// <returns></returns>
    private DataTable GetFilterTable(object strValue, string strKey) {
      DataTable retValue = new DataTable();
      // Every early exit returns an empty table with no columns, so the bound list shows nothing.
      if (DataSource == null || DataSource.Rows.Count == 0) {
        return retValue;
      }

      if (strValue == null) {
        return retValue;
      }

      if (strKey == null) {
        return retValue;
      }

      // FilterMember may name several columns, separated by commas; they are tried in order and
      // the first that yields any row wins, e.g. "Code,Name" searches Name only when Code matches
      // nothing.
      string[] arrKey = strKey.Split(',');
      for (int i = 0; i < arrKey.Length; i++)
      {
        if (!DataSource.Columns.Contains(arrKey[i]))
        {
          // A key that is not a column of DataSource falls back to the column "Name"; if that
          // column is missing too, Select throws.
          arrKey[i] = "Name";
        }

        // The filter starts with an always-true term so each later part can begin with "and".
        string filter = " 1=1 ";
        string _strValue = strValue is string ? strValue as string : strValue.ToString();
        // '[' is dropped and ']' becomes a space, which sends such input down the space-split
        // branch; '*' is then wrapped as [*] so DataTable.Select reads it as a literal character.
        _strValue = _strValue.Replace("[", "").Replace("]", " ");
        if (_strValue.Contains("*")) {
          //如果查询关键字中包含满足外的，需要要转义
          _strValue = _strValue.Replace("*", "[*]");
        }

        // Text with spaces, e.g. "ab cd", gives one LIKE term per word joined by and, so a row
        // must contain every word in any order; empty pieces from repeated spaces are skipped, '%'
        // is escaped and quotes are doubled.
        if (_strValue.Contains(" "))
        {
          //扫描的情况
          var arrValue = _strValue.Split(' ');
          if (arrValue.Length > 0)
          {
            for (int j = 0; j < arrValue.Length; j++)
            {
              if (arrValue[j] != "")
              {
                filter += string.Format(@" and {0} like '%{1}%'", arrKey[i], arrValue[j].Replace("%", "[%]").Replace("'", "''"));
              }
            }
          }
        }
        else if (_strValue.Contains("'"))
        {
          //kbcode中包含了站点,重量和姓名的情况
          var arrValue = _strValue.Split('\'');
          // Without spaces, an apostrophe splits the text into words in the same way, so no quote
          // reaches the filter, e.g. "ab'cd" needs both "ab" and "cd".
          if (arrValue.Length > 0)
          {
            for (int j = 0; j < arrValue.Length; j++)
            {
              if (arrValue[j] != "")
              {
                filter += string.Format(@" and {0} like '%{1}%'", arrKey[i], arrValue[j].Replace("%", "[%]"));
              }
            }
          }
        }
        else
        {
          // Plain text becomes a single contains-match; an empty string gives '%%', which puts no
          // limit on the text, and ShowAllItems relies on this.
          filter += string.Format(@" and {0} like '%{1}%'", arrKey[i], _strValue.Replace("%", "[%]"));
        }

        var dataRow = DataSource.Select(filter);
        if (dataRow.Length > 0)
        {
          // Utils.CopyToDataTable builds the result from the matched rows and DataSource, and the
          // loop stops at the first key that has matches.
          retValue = Utils.CopyToDataTable(dataRow.ToList(), DataSource);
          break;
        }
      }

      return retValue;
    }

    /// <summary>
    /// 清除
    /// </summary>
    public void ClearDisplayData()
    {
        // Only the single-pick list is unbound; setting pcEdit.Text here runs
        // pcEdit_EditValueChanging with empty text.
        listData1.DataSource = null;
        this.pcEdit.Text = string.Empty;
    }

    /// <summary>
    /// 显示的数据
    /// </summary>
    /// <param name="editValue"></param>
    /// <param name="text"></param>
    public void DisplayData(string editValue, string text) {
      // The visible list for the active mode is filtered by the given text.
      if (IsCheckedBox) {
        listData.DataSource = GetFilterTable(text, FilterMember);
        listText = string.IsNullOrEmpty(text) ? new List<string>() : text.Split(',').ToList();
        listValue = string.IsNullOrEmpty(editValue) ? new List<string>() : editValue.Split(',').ToList();
      }
      else {
        listData1.DataSource = GetFilterTable(text, FilterMember);
      }
      this.EditValue = editValue;
      //文本发生变化,不弹出框框
      this.pcEdit.EditValueChanging -= pcEdit_EditValueChanging;
      this.pcEdit.Text = text;
      Text = text;
      this.pcEdit.EditValueChanging += pcEdit_EditValueChanging;
    }

    /// <summary>
    /// 显示所有数据
    /// </summary>
    public void ShowAllItems() {
      if (IsCheckedBox) {
        // After a pick (IsRefresh false), a filled list is kept as it is; otherwise the pick lists
        // are reset and every row is loaded.
        if (!IsRefresh && listData.ItemCount > 0 && listText.Count > 0) {
          return;
        }
      }
      else {
        if (!IsRefresh && listData1.ItemCount > 0) {
          return;
        }
      }
      listText = new List<string>();
      listValue = new List<string>();

      listData.DataSource = null;
      if (IsCheckedBox) {
        // An empty search text lists all rows, as the plain-text branch in GetFilterTable shows.
        listData.DataSource = GetFilterTable("", FilterMember);
      }
      else {
        listData1.DataSource = GetFilterTable("", FilterMember);
      }
    }

    #region 控件事件

    /// <summary>
    /// 单击查询结果行数时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void lblRecord_Click(object sender, EventArgs e) {
      this.pcEdit.Focus();  // 点击查询行,将焦点置于输入栏上
    }

    /// <summary>
    /// 弹出下拉框时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void pcEdit_Popup(object sender, EventArgs e) {
      // Keeps typing in the input while the popup opens.
      pcEdit.Focus();
    }

    /// <summary>
    /// 在下拉的时候选中一行
    /// </summary>
    /// <param name="e"></param>
    private void OnKeyDown(object sender, KeyEventArgs e) {
      // Keyboard handling here applies only to the single-pick list.
      if (IsCheckedBox) {
        return;
      }
      if (listData1.ItemCount > 0) {
        switch (e.KeyValue) {
          // Enter (13) commits the selected row as a click would; Up (38) and Down (40) move the
          // selection and return without passing the key on, and Up stops at the first row.
          case 13:
            listData1_Click(listData1, EventArgs.Empty);
            break;
          case 38:
            listData1.SelectedIndex--;
            if (listData1.SelectedIndex < 0) {
              listData1.SelectedIndex = 0;
            }
            return;
          case 40:
            listData1.SelectedIndex++;
            return;
          default:
            break;
        }
      }
      // Other keys, and Enter after the pick, go on to the control's own OnKeyDown handling.
      base.OnKeyDown(e);
    }

    /// <summary>
    /// 单击下拉框时赋值
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void listData1_Click(object sender, EventArgs e) {
      DataRowView row = listData1.SelectedItem as DataRowView;
      if (row != null && row.Row != null) {
        IsRefresh = false;
        // Setting Text fires the search handler, which returns early because IsRefresh was just
        // cleared and the list still has rows; a display value that is not a string becomes null
        // through the as cast. IsRefresh is set again at once, so the next typed text searches.
        this.Text = row.Row[this.DisplayMember] as string;
        IsRefresh = true;
        // EditValue takes the raw column value here, while multi-pick mode stores a comma-joined
        // string.
        this.EditValue = row.Row[this.ValueMember];
        this.pcEdit.ClosePopup();
        if (EditValueChanged != null) {
          EditValueChanged(sender, e);
        }
      }
    }

    /// <summary>
    /// 输入栏值发生改变后
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void pcEdit_EditValueChanging(object sender, ChangingEventArgs e) {
      string strMsg = "正在查询...";
      ShowMsg(strMsg);

      object newValue = e.NewValue;
      if (!Utils.IsNullOrEmpty(newValue)) {
        if (IsCheckedBox) {
          // While IsRefresh is false and the list has rows, the handler returns before the reset
          // at its end, so IsRefresh stays false and later typing does not refilter until the text
          // is cleared.
          if (!IsRefresh && listData.ItemCount > 0 && listText.Count > 0) {
            return;
          }
        }
        else {
          if (!IsRefresh && listData1.ItemCount > 0) {
            return;
          }
        }
        // A new search starts both pick lists afresh.
        listText = new List<string>();
        listValue = new List<string>();

        strMsg = msgMessage;
        // listData is unbound in both modes before the visible list is bound again.
        listData.DataSource = null;
        if (IsCheckedBox) {
          listData.DataSource = GetFilterTable(newValue, FilterMember);
          if (listData.ItemCount > 0) {
            // ItemCount is read after binding, e.g. three matches show "查询到:3条记录".
            strMsg = string.Format("查询到:{0}条记录", listData.ItemCount);
          }
        }
        else {
          listData1.DataSource = GetFilterTable(newValue, FilterMember);
          if (listData1.ItemCount > 0) {
            strMsg = string.Format("查询到:{0}条记录", listData1.ItemCount);
          }
        }
        pcEdit.ShowPopup();
        pcEdit.Focus();
        ShowMsg(strMsg);
      }
      else {
        // Empty input resets everything: the pick lists, the popup, EditValue and all ticks; the
        // line at the end then sets IsRefresh so the next text searches again.
        listText = new List<string>();
        listValue = new List<string>();
        ShowMsg(msgMessage);
        pcEdit.ClosePopup();
        this.EditValue = null;
        if (IsCheckedBox) {
          this.listData.ItemCheck -= ListDataOnItemCheck;
          for (int i = 0; i < listData.ItemCount; i++)
          {
            if (listData.GetItemChecked(i)) {
              listData.SetItemChecked(i, false);
            }
          }
          this.listData.ItemCheck += ListDataOnItemCheck;
        }
      }
      // Reached on every path except the early returns.
      IsRefresh = true;
    }

    /// <summary>
    /// Raises OnFilterChanged with this control as the sender when a handler is attached.
    /// </summary>
    protected virtual void OnOnFilterChanged(ChangingEventArgs e) {
      if (OnFilterChanged != null) {
        OnFilterChanged(this, e);
      }
    }
    #endregion

    #region 设计器

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.PopupContainerEdit pcEdit;
    private DevExpress.XtraEditors.PopupContainerControl pcData;
    private DevExpress.XtraEditors.CheckedListBoxControl listData;
    private DevExpress.XtraEditors.ListBoxControl listData1;
    private System.Windows.Forms.Label lblRecord;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the child controls: pcEdit fills the control and opens pcData as its popup, and
    /// pcData stacks the two lists over the record label; listData1 starts hidden until Init
    /// decides which list shows.
    /// </summary>
    private void InitializeComponent() {
      this.pcEdit = new DevExpress.XtraEditors.PopupContainerEdit();
      this.pcData = new DevExpress.XtraEditors.PopupContainerControl();
      this.listData = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.listData1 = new DevExpress.XtraEditors.ListBoxControl();
      this.lblRecord = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pcEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pcData)).BeginInit();
      this.pcData.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.listData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.listData1)).BeginInit();
      this.SuspendLayout();
      // 
      // pcEdit
      // 
      this.pcEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pcEdit.Location = new System.Drawing.Point(0, 0);
      this.pcEdit.Name = "pcEdit";
      this.pcEdit.Properties.AutoHeight = false;
      this.pcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.pcEdit.Properties.PopupControl = this.pcData;
      this.pcEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.pcEdit.Size = new System.Drawing.Size(229, 21);
      this.pcEdit.TabIndex = 1;
      // 
      // pcData
      // 
      this.pcData.Controls.Add(this.listData);
      this.pcData.Controls.Add(this.listData1);
      this.pcData.Controls.Add(this.lblRecord);
      this.pcData.Location = new System.Drawing.Point(3, 27);
      this.pcData.Name = "pcData";
      this.pcData.Size = new System.Drawing.Size(206, 100);
      this.pcData.TabIndex = 2;
      // 
      // listData
      // 
      this.listData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.listData.CheckOnClick = true;
      this.listData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listData.Location = new System.Drawing.Point(0, 0);
      this.listData.Name = "listData";
      this.listData.Size = new System.Drawing.Size(206, 86);
      this.listData.TabIndex = 0;
      this.listData.HotTrackItems = true;
      // 
      // listData1
      // 
      this.listData1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.listData1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listData1.Location = new System.Drawing.Point(0, 0);
      this.listData1.Name = "listData1";
      this.listData1.Size = new System.Drawing.Size(206, 86);
      this.listData1.Visible = false;
      this.listData1.TabIndex = 0;
      this.listData1.HotTrackItems = true;
      // 
      // lblRecord
      // 
      this.lblRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lblRecord.ForeColor = System.Drawing.Color.Blue;
      this.lblRecord.Location = new System.Drawing.Point(0, 86);
      this.lblRecord.Name = "lblRecord";
      this.lblRecord.Size = new System.Drawing.Size(206, 14);
      this.lblRecord.TabIndex = 1;
      this.lblRecord.Text = "没有查询到数据";
      this.lblRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // CustomCheckedListBoxControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pcData);
      this.Controls.Add(this.pcEdit);
      this.Name = "CustomCheckedListBoxControl";
      this.Size = new System.Drawing.Size(229, 21);
      ((System.ComponentModel.ISupportInitialize)(this.pcEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pcData)).EndInit();
      this.pcData.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.listData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.listData1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
