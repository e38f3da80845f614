// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// labels, buttons, panels, list boxes and the error provider.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { Appearance = CreateAppearance(); AutoSize = true; }
        protected virtual AppearanceObject CreateAppearance() { return new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowHtmlString { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public bool LineVisible { get; set; }
        /// <summary>The text shown while the mouse rests on the label.</summary>
        public string ToolTip { get => tip?.GetToolTip(this) ?? ""; set { if (tip == null) tip = new System.Windows.Forms.ToolTip(); tip.SetToolTip(this, value); } }
        System.Windows.Forms.ToolTip tip;
        public new BorderStyles BorderStyle { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = Appearance.Alignment;
            base.OnPaint(e);
        }
    }

    public class HyperlinkAppearance : AppearanceObject
    {
        readonly Control owner;
        public HyperlinkAppearance(Control owner) : base(owner) { this.owner = owner; }
        public Color LinkColor { get => owner.ForeColor; set => ForeColor = value; }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; Font = new Font(Font, FontStyle.Underline); }
        protected override AppearanceObject CreateAppearance() { return new HyperlinkAppearance(this); }
        public new HyperlinkAppearance Appearance => (HyperlinkAppearance)base.Appearance;
        public event HyperlinkClickEventHandler HyperlinkClick;
        protected override void OnClick(EventArgs e) { base.OnClick(e); HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = Text }); }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Text { get; set; }
        public string Link { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ImageLocation ImageLocation { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public new Image Image { get => base.Image; set { base.Image = value; ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; } }
    }

    /// <summary>A panel; BeginInit/EndInit as the designer calls them.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with its caption drawn in a bar at the top.</summary>
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 22;
        bool showCaption = true;
        public GroupControl() { base.BorderStyle = BorderStyles.Simple; Padding = new Padding(1, CaptionHeight, 1, 1); SetStyle(ControlStyles.ResizeRedraw, true); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get => showCaption; set { showCaption = value; Padding = new Padding(1, value ? CaptionHeight : 1, 1, 1); Invalidate(); } }
        public Locations CaptionLocation { get; set; }
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
            var font = AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null ? AppearanceCaption.Font : Font;
            var color = AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(4, 0, Width - 8, CaptionHeight), color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public bool HotTrackItems { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance => appearance ?? (appearance = new AppearanceObject(this));
        AppearanceObject appearance;
        public int ItemCount => Items.Count;
        public object GetItemValue(int index) { return FilterItemOnProperty(Items[index], ValueMember); }
        public string GetItemText(int index) { return GetItemText(Items[index]); }
    }

    /// <summary>A checked list box; its ItemCheck comes after the check has changed.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public CheckedListBoxControl() { CheckOnClick = true; }
        public bool HotTrackItems { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance => appearance ?? (appearance = new AppearanceObject(this));
        AppearanceObject appearance;
        public int ItemCount => Items.Count;
        public object GetItemValue(int index) { return FilterItemOnProperty(Items[index], ValueMember); }
        public string GetItemText(int index) { return GetItemText(Items[index]); }
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            var args = new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue);
            if (IsHandleCreated) BeginInvoke((Action)(() => ItemCheck?.Invoke(this, args)));
            else ItemCheck?.Invoke(this, args);
        }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }

    /// <summary>A WinForms error provider taking the error type as well.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        public void SetError(Control control, string text, ErrorType errorType) { SetError(control, text); }
    }
}
