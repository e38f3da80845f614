// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// appearances, look-and-feel and the shared enums.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Colours and font of a control or grid part; when it belongs to a control it applies them to it.</summary>
    public class AppearanceObject
    {
        readonly Control owner;
        readonly bool toChildren;
        Font font;
        Color foreColor, backColor;
        public AppearanceObject() { }
        /// <summary>An appearance that colours its control, and the controls inside it when toChildren (an editor's box).</summary>
        public AppearanceObject(Control owner, bool toChildren = false) { this.owner = owner; this.toChildren = toChildren; }
        void Apply(Action<Control> set)
        {
            if (owner == null) return;
            set(owner);
            if (toChildren) foreach (Control c in owner.Controls) set(c);
        }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font ?? owner?.Font; set { font = value; Options.UseFont = true; if (owner != null && value != null) owner.Font = value; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; if (!value.IsEmpty) Apply(c => c.ForeColor = value); } }
        /// <summary>A transparent colour shows the parent's background: the control takes no colour of its own, as not every WinForms control accepts a transparent one.</summary>
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; if (!value.IsEmpty) Apply(c => c.BackColor = value.A == 0 ? Color.Empty : value); } }
        public Color BorderColor { get; set; }
        public ContentAlignment Alignment
        {
            get
            {
                var h = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
                var v = TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
                return (ContentAlignment)(1 << (v * 4 + h));
            }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is dropped and the shortcut has no members, unlike DevExpress, whose KeyShortcut
        /// keeps it as Key.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            // FormatType is never read, so the format string applies whenever it is set, whereas
            // DevExpress applies it only when FormatType is Numeric, DateTime or Custom.
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, ZoomOutside, ZoomInside, Stretch }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}
