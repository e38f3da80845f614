// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// the editors, each a WinForms control inside, with EditValue and Properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>An editor: one WinForms control inside, whose keys, clicks and focus are the editor's own.</summary>
    public class BaseEdit : Control
    {
        RepositoryItem properties;
        object editValue;
        bool settingValue;
        protected Control Inner;

        public BaseEdit() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); properties = CreateRepositoryItem(); properties.Attach(this); }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        public RepositoryItem Properties => properties;
        /// <summary>The grid column's repository item this editor edits a cell for; it hears the editor's events.</summary>
        internal RepositoryItem Source;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                var e = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel) { OnValueRejected(); return; }
                editValue = e.NewValue;
                settingValue = true;
                try { ShowValue(editValue); } finally { settingValue = false; }
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
            Source?.RaiseEditValueChanged(this);
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Source?.RaiseKeyDown(this, e); }

        /// <summary>EditValueChanging cancelled a change: the inner control shows the kept value again.</summary>
        protected virtual void OnValueRejected() { ShowQuiet(editValue); }

        /// <summary>Puts the value into the inner control.</summary>
        protected virtual void ShowValue(object value) { }

        /// <summary>Shows the value again after Properties changed, taking nothing back from the inner control.</summary>
        protected void ShowQuiet(object value)
        {
            settingValue = true;
            try { ShowValue(value); } finally { settingValue = false; }
        }

        /// <summary>The inner control changed through the user: take its value.</summary>
        protected void TakeValue(object value) { if (!settingValue) EditValue = value; }

        protected internal virtual void OnPropertiesChanged() { }

        protected void Host(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Forward(inner);
        }

        internal void Forward(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseClick += (s, e) => OnMouseClick(e);
            c.GotFocus += (s, e) => OnGotFocus(e);
            c.LostFocus += (s, e) => OnLostFocus(e);
        }

        public new bool Focus() { return Inner != null ? Inner.Focus() : base.Focus(); }
        /// <summary>Focus given to the editor itself (through Control) goes on to its inner control, which takes the keys.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && !Inner.Focused && Inner.CanFocus) Inner.Focus();
        }
        public override bool Focused => Inner != null ? Inner.Focused : base.Focused;
    }

    public class TextEdit : BaseEdit
    {
        protected TextBox TextBox;
        public TextEdit()
        {
            Host(CreateInner());
            Inner.TextChanged += (s, e) => OnInnerTextChanged(e);
            Size = new Size(100, 20);
        }
        string lastValid = "";
        bool rejected, restoring, typing;
        /// <summary>Typed text is the value, as far as the mask and EditValueChanging let it stand.</summary>
        protected virtual void OnInnerTextChanged(EventArgs e)
        {
            if (restoring) return;
            if (!Properties.Mask.Accepts(Inner.Text)) { RestoreValid(); return; }
            rejected = false;
            typing = true;
            try { TakeValue(Inner.Text); } finally { typing = false; }
            if (rejected) { RestoreValid(); return; }
            lastValid = Inner.Text;
            OnTextChanged(e);
            ShowPrompt();
        }

        Label prompt;
        /// <summary>Shows Properties.NullValuePrompt in grey while the box is empty and has no focus.</summary>
        void ShowPrompt()
        {
            if (TextBox == null) return;
            bool show = Properties.NullValuePrompt.Length > 0 && TextBox.Text.Length == 0 && !TextBox.Focused;
            if (show && prompt == null)
            {
                prompt = new Label { ForeColor = Color.Gray, BackColor = TextBox.BackColor, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                prompt.Click += (s, e) => TextBox.Focus();
                TextBox.GotFocus += (s, e) => ShowPrompt();
                TextBox.LostFocus += (s, e) => ShowPrompt();
                TextBox.Controls.Add(prompt);
            }
            if (prompt == null) return;
            prompt.Text = Properties.NullValuePrompt;
            prompt.Bounds = TextBox.ClientRectangle;
            prompt.Visible = show;
        }
        protected override void OnValueRejected() { if (typing) rejected = true; else base.OnValueRejected(); }
        void RestoreValid()
        {
            var pos = Math.Max(0, SelectionStart - (Inner.Text.Length - lastValid.Length));
            restoring = true;
            try { Inner.Text = lastValid; } finally { restoring = false; }
            SelectionStart = Math.Min(pos, lastValid.Length);
        }

        protected virtual Control CreateInner() { return TextBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string Text { get => Inner?.Text ?? ""; set { if (Inner != null) Inner.Text = value ?? ""; } }
        protected override void ShowValue(object value) { Text = DisplayText(value); }
        protected string DisplayText(object value) { return Properties.DisplayFormat.GetDisplayText(value); }

        protected internal override void OnPropertiesChanged()
        {
            if (TextBox == null) return;
            TextBox.ReadOnly = Properties.ReadOnly;
            // A MaxLength of 0 becomes 32767, the WinForms text box limit, so longer text is cut
            // off; in DevExpress a MaxLength of 0 means no limit.
            TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            TextBox.CharacterCasing = Properties.CharacterCasing;
            ShowPrompt();
            if (Properties.Appearance.Options.UseTextOptions)
                TextBox.TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                    : Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        public TextBox MaskBox => TextBox;
        public int SelectionStart { get => TextBox?.SelectionStart ?? (Inner as ComboBox)?.SelectionStart ?? 0; set { if (TextBox != null) TextBox.SelectionStart = value; else if (Inner is ComboBox c) c.SelectionStart = value; } }
        public virtual string SelectedText { get => TextBox?.SelectedText ?? (Inner as ComboBox)?.SelectedText ?? ""; set { if (TextBox != null) TextBox.SelectedText = value; else if (Inner is ComboBox c) c.SelectedText = value; } }
        public void SelectAll() { if (TextBox != null) TextBox.SelectAll(); else (Inner as ComboBox)?.SelectAll(); }
        public void ScrollToCaret() { TextBox?.ScrollToCaret(); }
    }

    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttons); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Buttons whose work the inner control does itself are not drawn.</summary>
        protected virtual bool OwnButton(EditorButton b) { return true; }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (TextBox != null) TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            if (buttons == null) return;
            buttons.Controls.Clear();
            foreach (var b in Properties.Buttons)
            {
                if (!OwnButton(b)) continue;
                var eb = b;
                var btn = new Button { Text = b.Face(), Image = b.Image, Enabled = b.Enabled, Width = b.Width > 0 ? b.Width : 22, Height = Math.Max(20, Height), Margin = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false };
                btn.Click += (s, e) => { ButtonClick?.Invoke(this, new ButtonPressedEventArgs(eb)); Properties.RaiseButtonClick(this, eb); };
                buttons.Controls.Add(btn);
            }
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public event EventHandler Popup;
        protected void OnPopup() { Popup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnClosed() { }
        protected bool IsPopupOpen;
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }

        Control popup;
        /// <summary>
        /// Opens content under the editor, inside its form, so the editor keeps the keyboard; it closes by
        /// ClosePopup, Escape, or when the focus leaves both the editor and the content.
        /// </summary>
        protected void OpenPopup(Control content, Size size)
        {
            var form = FindForm();
            if (form == null || IsPopupOpen) return;
            if (popup != content)
            {
                popup = content;
                content.Parent?.Controls.Remove(content);
                content.Leave += (s, e) => CloseWhenFocusGone();
                Inner.LostFocus += (s, e) => CloseWhenFocusGone();
                Inner.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) ClosePopupCore(); };
            }
            // The content becomes a child control of the form, so it is clipped at the form's
            // edges; a DevExpress popup is a window of its own that may reach past them.
            if (content.Parent != form) form.Controls.Add(content);
            content.Bounds = new Rectangle(form.PointToClient(PointToScreen(new Point(0, Height))), size);
            content.Visible = true;
            content.BringToFront();
            IsPopupOpen = true;
            OnPopup();
        }

        void CloseWhenFocusGone()
        {
            if (IsHandleCreated) BeginInvoke((Action)(() => { if (IsPopupOpen && !ContainsFocus && !popup.ContainsFocus) ClosePopupCore(); }));
        }

        protected void ClosePopupCore()
        {
            if (!IsPopupOpen) return;
            popup.Visible = false;
            IsPopupOpen = false;
            OnClosed();
        }
        protected override bool OwnButton(EditorButton b) { return b.Kind != ButtonPredefines.Combo; }
    }

    /// <summary>A combo box of Properties.Items; EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected ComboBox Combo;
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => TakeValue(ItemValue(Combo.SelectedItem));
            Combo.DropDown += (s, e) => { IsPopupOpen = true; OnPopup(); };
            Combo.DropDownClosed += (s, e) => { IsPopupOpen = false; OnClosed(); };
        }
        protected override Control CreateInner() { return Combo = new ComboBox { FlatStyle = FlatStyle.Flat }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected virtual object ItemValue(object item) { return item; }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Combo == null) return;
            var value = EditValue;
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            // ReadOnly disables the combo box, which greys it and blocks focus and text selection;
            // a read-only DevExpress editor stays enabled and only refuses edits.
            Combo.Enabled = !Properties.ReadOnly;
            FillItems();
            ShowQuiet(value);
        }

        protected virtual void FillItems()
        {
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (var i in Properties.Items) Combo.Items.Add(i);
            Combo.EndUpdate();
        }

        protected override void ShowValue(object value)
        {
            if (Combo == null) return;
            for (int i = 0; i < Combo.Items.Count; i++)
                if (Equals(ItemValue(Combo.Items[i]), value)) { Combo.SelectedIndex = i; return; }
            Combo.SelectedIndex = -1;
            if (Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = value?.ToString() ?? "";
        }

        public object SelectedItem { get => Combo.SelectedItem; set => EditValue = ItemValue(value); }
        public int SelectedIndex { get => Combo.SelectedIndex; set { Combo.SelectedIndex = value; } }
        public override void ShowPopup() { Combo.DroppedDown = true; }
        public override void ClosePopup() { Combo.DroppedDown = false; }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ItemValue(object item) { return item is ImageComboBoxItem i ? i.Value : item; }
    }

    /// <summary>A drop-down of the rows of Properties.DataSource: shows DisplayMember, EditValue is ValueMember.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        protected ComboBox Combo;
        public LookUpEdit()
        {
            Combo.SelectedIndexChanged += (s, e) => { if (Combo.SelectedIndex >= 0) TakeValue(RepositoryItemLookUpEditBase.GetField(Combo.SelectedItem, Properties.ValueMember)); };
            Combo.DropDown += (s, e) => { IsPopupOpen = true; OnPopup(); };
            Combo.DropDownClosed += (s, e) => { IsPopupOpen = false; OnClosed(); };
        }
        protected override Control CreateInner() { return Combo = new ComboBox { FlatStyle = FlatStyle.Flat, DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Combo == null) return;
            var value = EditValue;
            var rows = Properties.ListRows().Cast<object>().ToArray();
            if (!rows.SequenceEqual(Combo.Items.Cast<object>()))
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                Combo.Items.AddRange(rows);
                Combo.EndUpdate();
            }
            Combo.DisplayMember = Properties.DisplayMember;
            // As in ComboBoxEdit, ReadOnly disables the box outright instead of only refusing
            // edits as DevExpress does.
            Combo.Enabled = !Properties.ReadOnly;
            ShowQuiet(value);
        }

        protected override void ShowValue(object value)
        {
            if (Combo == null) return;
            var row = value == null ? null : Properties.GetDataSourceRowByKeyValue(value);
            Combo.SelectedIndex = row == null ? -1 : Combo.Items.IndexOf(row);
            if (row == null) Combo.Text = value == null ? "" : Properties.NullText;
        }

        protected override void OnInnerTextChanged(EventArgs e)
        {
            if (Combo.Text.Length == 0 && Combo.SelectedIndex < 0) TakeValue(null);
            OnTextChanged(e);
        }

        public int ItemIndex { get => Combo.SelectedIndex; set { Combo.SelectedIndex = value; if (value < 0) EditValue = null; } }

        /// <summary>Text put into the box chooses the first row whose display or value text begins with it.</summary>
        public override string SelectedText
        {
            get => Combo.SelectedIndex >= 0 ? Combo.Text : Combo.SelectedText;
            set
            {
                Combo.SelectedText = value;
                var text = Combo.Text;
                foreach (var row in Combo.Items)
                    if ((RepositoryItemLookUpEditBase.GetField(row, Properties.DisplayMember)?.ToString() ?? "").StartsWith(text)
                        || (RepositoryItemLookUpEditBase.GetField(row, Properties.ValueMember)?.ToString() ?? "") == text)
                    { Combo.SelectedItem = row; Combo.Text = Combo.GetItemText(row); return; }
            }
        }
        public override void ShowPopup() { Combo.DroppedDown = true; }
        public override void ClosePopup() { Combo.DroppedDown = false; }
    }

    /// <summary>A drop-down list with a check box for each item; EditValue joins the checked values with ", ".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true };
        public CheckedComboBoxEdit()
        {
            TextBox.ReadOnly = true;
            TextBox.Click += (s, e) => ShowPopup();
            list.ItemCheck += (s, e) => BeginInvoke((Action)(() => TakeValue(Join(i => i.Value))));
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override bool OwnButton(EditorButton b) { return true; }

        string Join(Func<CheckedListBoxItem, object> part) { return string.Join(", ", list.CheckedItems.Cast<CheckedListBoxItem>().Select(i => part(i)?.ToString())); }

        protected override void ShowValue(object value)
        {
            var parts = (value?.ToString() ?? "").Split(',').Select(p => p.Trim()).ToList();
            list.Items.Clear();
            foreach (var i in Properties.Items) list.Items.Add(i, parts.Contains(i.Value?.ToString()));
            Text = Join(i => i.Description);
        }

        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (list != null) ShowQuiet(EditValue); }

        public override void ShowPopup()
        {
            ShowQuiet(EditValue);
            OpenPopup(list, new Size(Math.Max(Width, 120), Math.Min(200, list.ItemHeight * Math.Max(1, list.Items.Count) + 6)));
        }
        public override void ClosePopup() { ClosePopupCore(); }
        protected override void OnClosed() { Text = Join(i => i.Description); }
    }

    /// <summary>A button edit that drops down Properties.PopupControl.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() { ButtonClick += (s, e) => ShowPopup(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        protected override bool OwnButton(EditorButton b) { return true; }

        public override void ShowPopup()
        {
            var pc = Properties.PopupControl;
            if (pc != null) OpenPopup(pc, pc.Size);
        }
        public override void ClosePopup() { ClosePopupCore(); }
    }

    public class PopupContainerControl : PanelControl { }

    public class DateEdit : PopupBaseEdit
    {
        DateTimePicker picker;
        public DateEdit() { picker.ValueChanged += (s, e) => { TakeValue(picker.Value); }; }
        protected override Control CreateInner() { return picker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = " " }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        string Format()
        {
            var f = Properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) f = Properties.Mask.EditMask;
            // With neither a display format nor a mask the date shows as yyyy-MM-dd whatever the
            // culture, where DevExpress falls back to the culture's short date pattern.
            return string.IsNullOrEmpty(f) ? "yyyy-MM-dd" : f;
        }
        protected override void OnInnerTextChanged(EventArgs e) { }
        public override string Text { get => EditValue is DateTime d ? d.ToString(Format()) : ""; set { if (DateTime.TryParse(value, out var d)) EditValue = d; else if (string.IsNullOrEmpty(value)) EditValue = null; } }
        protected override void ShowValue(object value)
        {
            if (picker == null) return;
            if (Properties.MinValue > DateTimePicker.MinimumDateTime) picker.MinDate = Properties.MinValue;
            if (Properties.MaxValue < DateTimePicker.MaximumDateTime && Properties.MaxValue > DateTime.MinValue) picker.MaxDate = Properties.MaxValue;
            if (value is string s && DateTime.TryParse(s, out var parsed)) value = parsed;
            if (value is DateTime d && d >= picker.MinDate && d <= picker.MaxDate) { picker.Value = d; picker.CustomFormat = Format(); }
            else picker.CustomFormat = " ";
            OnTextChanged(EventArgs.Empty);
        }
        /// <summary>
        /// Here too ReadOnly disables the picker, greying it, unlike a read-only DevExpress
        /// DateEdit, which stays enabled.
        /// </summary>
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); if (picker != null) picker.Enabled = !Properties.ReadOnly; }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner()
        {
            var t = (TextBox)base.CreateInner(); t.Multiline = true; t.ScrollBars = ScrollBars.Vertical;
            // Mono gives the box's new window one line's height: it fills the editor again once the window is there.
            t.HandleCreated += (s, e) => t.BeginInvoke((Action)PerformLayout);
            return t;
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (TextBox == null) return;
            TextBox.WordWrap = Properties.WordWrap;
            TextBox.ScrollBars = Properties.ScrollBars;
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { AutoSize = false };
        public CheckEdit()
        {
            Host(box);
            box.CheckedChanged += (s, e) => { TakeValue(box.Checked); CheckedChanged?.Invoke(this, e); };
            base.EditValue = false;
            Size = new Size(75, 19);
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        public bool Checked { get => box.Checked; set => EditValue = value; }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        protected override void ShowValue(object value) { box.Checked = value is bool b && b; }
        protected internal override void OnPropertiesChanged() { box.Text = Properties.Caption; box.AutoCheck = !Properties.ReadOnly; }
    }

    /// <summary>Radio buttons for Properties.Items, laid out in Properties.Columns (0: all in one row).</summary>
    public class RadioGroup : BaseEdit
    {
        readonly TableLayoutPanel table = new TableLayoutPanel();
        readonly List<RadioButton> radios = new List<RadioButton>();
        int selectedIndex = -1;
        public RadioGroup() { Host(table); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get => selectedIndex;
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected override void ShowValue(object value)
        {
            var index = Properties.Items.GetItemIndexByValue(value);
            for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == index;
            selectedIndex = index;
        }

        protected internal override void OnPropertiesChanged()
        {
            if (table == null) return;
            table.SuspendLayout();
            table.Controls.Clear();
            radios.Clear();
            var items = Properties.Items;
            selectedIndex = items.GetItemIndexByValue(EditValue);
            int cols = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, items.Count);
            table.ColumnCount = cols;
            table.RowCount = Math.Max(1, (items.Count + cols - 1) / cols);
            table.ColumnStyles.Clear();
            for (int c = 0; c < cols; c++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                // ReadOnly disables every radio button, so they are drawn greyed; a read-only
                // DevExpress RadioGroup keeps its normal look and only ignores clicks.
                var r = new RadioButton { Text = items[i].Description, Enabled = items[i].Enabled && !Properties.ReadOnly, AutoSize = true, Checked = i == selectedIndex };
                r.CheckedChanged += (s, e) => { if (r.Checked) TakeValue(Properties.Items[index].Value); };
                Forward(r);
                radios.Add(r);
                table.Controls.Add(r, i % cols, i / cols);
            }
            table.ResumeLayout();
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar();
        public ProgressBarControl() { Host(bar); base.EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get => bar.Value; set => EditValue = value; }
        protected override void ShowValue(object value)
        {
            var v = value == null ? 0 : Convert.ToInt32(value);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, v));
            Refresh();
        }
        protected internal override void OnPropertiesChanged()
        {
            bar.Maximum = Properties.Maximum;
            if (!Properties.EndColor.IsEmpty) bar.ForeColor = Properties.EndColor;
        }
    }

    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage };
        public PictureEdit() { Host(box); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override void ShowValue(object value)
        {
            box.Image = value as Image ?? (value is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(bytes)) : null);
        }
    }
}
