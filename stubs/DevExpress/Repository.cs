// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// the editors' Properties objects (repository items), which the editors read back when they change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        bool readOnly;
        public RepositoryItem() { Appearance = new AppearanceObject(); }
        /// <summary>
        /// Attaching replaces Appearance with a new object bound to the editor, so appearance set
        /// on the item before it is attached is dropped, unlike DevExpress, where it carries over.
        /// </summary>
        internal void Attach(BaseEdit edit) { OwnerEdit = edit; Appearance = new AppearanceObject(edit, true); }
        /// <summary>
        /// Only an item attached to an editor passes changes on, so an item used as a grid column's
        /// ColumnEdit has no owner and its changes do not repaint the grid, unlike DevExpress,
        /// where such changes refresh the grid.
        /// </summary>
        protected void Changed() { OwnerEdit?.OnPropertiesChanged(); }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public string Name { get; set; }
        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }

        /// <summary>
        /// Nothing is held back between BeginInit and EndInit, so each setter still notifies the
        /// editor, unlike DevExpress, which defers change notifications until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed(); }
        /// <summary>The editor that edits a grid cell of a column using this item.</summary>
        internal virtual BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public CharacterCasing CharacterCasing { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value ?? ""; Changed(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        string nullValuePrompt = "";
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(this); }
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; Changed(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void ButtonsChanged() { Changed(); }
        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(Changed); }
        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string valueMember = "", displayMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Changed(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Changed(); } }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;

        /// <summary>The row of DataSource whose ValueMember equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (var row in ListRows())
                if (Equals(GetField(row, ValueMember), keyValue) || (keyValue != null && Equals(GetField(row, ValueMember)?.ToString(), keyValue.ToString()))) return row;
            return null;
        }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : GetField(row, DisplayMember);
        }

        internal IEnumerable ListRows()
        {
            var list = ListBindingHelper.GetList(dataSource) as IEnumerable;
            return list ?? new object[0];
        }

        internal static object GetField(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? null : p.GetValue(row);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(); }
        public LookUpColumnInfoCollection Columns { get; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items = new CheckedListBoxItemCollection(Changed); }
        public CheckedListBoxItemCollection Items { get; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        /// <summary>
        /// This returns the date item itself, so settings made through it change the date editor's
        /// own properties, unlike DevExpress, where CalendarTimeProperties is a separate time-edit
        /// item.
        /// </summary>
        public RepositoryItemDateEdit CalendarTimeProperties => this;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; }
        internal override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;
        /// <summary>The control dropped down under the editor; hidden until then.</summary>
        public PopupContainerControl PopupControl { get => popupControl; set { popupControl = value; if (value != null) value.Visible = false; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value; Changed(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(Changed); }
        public RadioGroupItemCollection Items { get; }
        public int Columns { get => columns; set { columns = value; Changed(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100;
        public int Maximum { get => maximum; set { maximum = value; Changed(); } }
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }
}
