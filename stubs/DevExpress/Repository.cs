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
        internal void Attach(BaseEdit edit) { OwnerEdit = edit; Appearance = new AppearanceObject(edit, true); }
        protected void Changed() { OwnerEdit?.OnPropertiesChanged(); }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public string Name { get; set; }
        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        public void BeginInit() { }
        public void EndInit() { Changed(); }
        public virtual BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; Changed(); } }
        public bool UseSystemPasswordChar { get; set; }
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
        public event ButtonPressedEventHandler ButtonPressed;
        internal void ButtonsChanged() { Changed(); }
        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(button));
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
        public override BaseEdit CreateEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public int DropDownRows { get; set; } = 7;
        public bool ShowPopupShadow { get; set; }
        public Size PopupFormSize { get; set; }
        public int PopupWidth { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(Changed); }
        public ComboBoxItemCollection Items { get; }
        public bool ImmediatePopup { get; set; }
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public object SmallImages { get; set; }
        public override BaseEdit CreateEditor() { return new ImageComboBoxEdit(); }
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
        public bool ShowLines { get; set; } = true;
        public TextEditStyles TextEditStyleDefault { get; set; }
        public SearchMode SearchMode { get; set; }
        public bool AutoSearchColumnIndex { get; set; }
        public BestFitMode BestFitMode { get; set; }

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
        public override BaseEdit CreateEditor() { return new LookUpEdit(); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        object dataSource;
        public RepositoryItemCheckedComboBoxEdit() { Items = new CheckedListBoxItemCollection(Changed); }
        public CheckedListBoxItemCollection Items { get; }
        public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public RepositoryItemDateEdit CalendarTimeProperties => this;
        public override BaseEdit CreateEditor() { return new DateEdit(); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() { return new SpinEdit(); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; }
        public override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) { OpenLink?.Invoke(sender, e); }
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public Color LinkColor { get; set; }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;
        /// <summary>The control dropped down under the editor; hidden until then.</summary>
        public PopupContainerControl PopupControl { get => popupControl; set { popupControl = value; if (value != null) value.Visible = false; } }
        public bool ShowPopupCloseButton { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public override BaseEdit CreateEditor() { return new PopupContainerEdit(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override BaseEdit CreateEditor() { return new CheckEdit(); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(Changed); }
        public RadioGroupItemCollection Items { get; }
        public int Columns { get => columns; set { columns = value; Changed(); } }
        public bool EnableFocusRect { get; set; }
        public override BaseEdit CreateEditor() { return new RadioGroup(); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get => minimum; set { minimum = value; Changed(); } }
        public int Maximum { get => maximum; set { maximum = value; Changed(); } }
        public int Step { get => step; set { step = value; Changed(); } }
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override BaseEdit CreateEditor() { return new ProgressBarControl(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public DevExpress.Utils.Drawing.ImageLayoutMode PictureStoreMode { get; set; }
        public override BaseEdit CreateEditor() { return new PictureEdit(); }
    }
}
