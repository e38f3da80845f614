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
        public bool AllowHtmlString { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        /// <summary>Vertical auto-size: the label keeps its width and takes the height of its text (none when empty).</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                height = Text.Length == 0 ? 0 : TextRenderer.MeasureText(Text, Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            base.SetBoundsCore(x, y, width, height, specified);
        }
        void FitHeight() { if (autoSizeMode == LabelAutoSizeMode.Vertical) SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Height); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        /// <summary>The text shown while the mouse rests on the label.</summary>
        public string ToolTip { get => tip?.GetToolTip(this) ?? ""; set { if (tip == null) tip = new System.Windows.Forms.ToolTip(); tip.SetToolTip(this, value); } }
        System.Windows.Forms.ToolTip tip;
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = Appearance.Alignment;
            if (!AllowHtmlString) { base.OnPaint(e); return; }
            // The text without its formatting tags (<size=…>, <color=…>, <b>…).
            TextRenderer.DrawText(e.Graphics, System.Text.RegularExpressions.Regex.Replace(Text, "<[^>]*>", ""), Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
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
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }

        bool painting;
        public override string Text { get => painting ? "" : base.Text; set => base.Text = value; }
        /// <summary>The button's caption, centred in the whole button: Mono's Button leaves it blank on a button 20 high.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try { base.OnPaint(e); } finally { painting = false; }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A panel; BeginInit/EndInit as the designer calls them.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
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
        public GroupControl() { base.BorderStyle = BorderStyles.Simple; Padding = new Padding(1, CaptionHeight, 1, 1); SetStyle(ControlStyles.ResizeRedraw, true); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
            var font = AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null ? AppearanceCaption.Font : Font;
            var color = AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(4, 0, Width - 8, CaptionHeight), color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class XtraUserControl : UserControl { }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public bool HotTrackItems { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public int ItemCount => Items.Count;

        /// <summary>A mouse click comes with its mouse arguments, as DevExpress's list raises it (Mono's ListBox passes EventArgs.Empty).</summary>
        protected override void OnClick(EventArgs e)
        {
            var p = PointToClient(MousePosition);
            base.OnClick(e == EventArgs.Empty ? new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) : e);
        }
    }

    /// <summary>A checked list box; its ItemCheck comes after the check has changed.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public CheckedListBoxControl() { CheckOnClick = true; }
        public bool HotTrackItems { get; set; }
        public new BorderStyles BorderStyle { get; set; }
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
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>The WinForms error provider.</summary>
    public class DXErrorProvider : ErrorProvider { }
}
