// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// layout control and items, tab controls, navigation tab pane, the picture gallery, the wait form and image layout.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.Utils.Drawing
{
    public static class ImageLayoutHelper
    {
        /// <summary>Where an image of the given size lands in bounds: ZoomInside fits it whole, ZoomOutside fills bounds, both centred and keeping its shape.</summary>
        public static Rectangle GetImageBounds(Rectangle bounds, Size imageSize, ImageLayoutMode mode)
        {
            if (imageSize.Width <= 0 || imageSize.Height <= 0) return bounds;
            if (mode == ImageLayoutMode.Stretch) return bounds;
            double sx = (double)bounds.Width / imageSize.Width, sy = (double)bounds.Height / imageSize.Height;
            // Every mode other than Stretch and ZoomOutside is scaled as ZoomInside here, so
            // DevExpress's positional modes such as MiddleCenter, which keep the image at its own
            // size, are not followed.
            double s = mode == ImageLayoutMode.ZoomOutside ? Math.Max(sx, sy) : Math.Min(sx, sy);
            int w = (int)Math.Round(imageSize.Width * s), h = (int)Math.Round(imageSize.Height * s);
            return new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        internal IEnumerable<LayoutControlItem> AllControlItems()
        {
            foreach (var i in Items)
            {
                if (i is LayoutControlItem c) yield return c;
                else if (i is LayoutControlGroup g) foreach (var x in g.AllControlItems()) yield return x;
            }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Places each item's control where the item stands in Root, stretched with the control's size.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; } = new LayoutControlGroup();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
        /// <summary>
        /// This stub draws no item captions and ignores TextVisible, TextSize, MinSize, MaxSize and
        /// SizeConstraintsType, all of which DevExpress honours; it only scales each item's
        /// rectangle by the control's size over Root.Size, so with Root 200 wide in a 400-wide
        /// control an item at x 50 lands at x 100 plus its left padding.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Root == null || Root.Size.Width <= 0 || Root.Size.Height <= 0) return;
            double sx = (double)Width / Root.Size.Width, sy = (double)Height / Root.Size.Height;
            var origin = Root.Location;
            foreach (var item in Root.AllControlItems())
            {
                if (item.Control == null) continue;
                var p = item.Padding;
                int x = (int)((item.Location.X - origin.X) * sx), y = (int)((item.Location.Y - origin.Y) * sy);
                int r = (int)((item.Location.X - origin.X + item.Size.Width) * sx), b = (int)((item.Location.Y - origin.Y + item.Size.Height) * sy);
                item.Control.Bounds = new Rectangle(x + p.Left, y + p.Top, Math.Max(0, r - x - p.Left - p.Right), Math.Max(0, b - y - p.Top - p.Bottom));
            }
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : TabPage
    {
        public string Caption { get => Text; set => Text = value; }
    }

    public class TabNavigationPage : NavigationPageBase
    {
        public System.Windows.Forms.Padding BackgroundPadding { get => Padding; set => Padding = value; }
    }

    /// <summary>A tab control whose pages are its navigation pages.</summary>
    public class TabPane : TabControl
    {
        public TabPane() { Pages = new PageCollection(this); }
        public PageCollection Pages { get; }
        public Size RegularSize { get; set; }
        public int SelectedPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public NavigationPageBase SelectedPage { get => SelectedTab as NavigationPageBase; set => SelectedTab = value; }

        public class PageCollection
        {
            readonly TabPane owner;
            internal PageCollection(TabPane owner) { this.owner = owner; }
            public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) if (!owner.TabPages.Contains(p)) owner.TabPages.Add(p); }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum GalleryItemAlignment { Near, Center, Far }
    public enum ItemCheckMode { None, SingleRadio }
    public enum GalleryScrollMode { Standard, Smooth }
    public enum ShowScrollBar { Auto, Show, Hide }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum GallerySizeMode { None }

    public class GalleryItem
    {
        bool isChecked;
        internal GalleryItemGroup Group;
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                var gallery = Group?.Gallery;
                if (value && gallery != null && gallery.ItemCheckMode == ItemCheckMode.SingleRadio)
                    foreach (var other in gallery.Groups.SelectMany(g => g.Items).Where(i => i != this)) other.isChecked = false;
                gallery?.Changed();
            }
        }
    }

    public class GalleryItemCollection : System.Collections.ObjectModel.Collection<GalleryItem>
    {
        readonly GalleryItemGroup group;
        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }
        protected override void InsertItem(int index, GalleryItem item) { base.InsertItem(index, item); item.Group = group; group.Gallery?.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.Gallery?.Changed(); }
        protected override void ClearItems() { base.ClearItems(); group.Gallery?.Changed(); }
    }

    public class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
        internal GalleryControlGallery Gallery;
        public GalleryItemCollection Items { get; }
    }

    public class GalleryItemGroupCollection : System.Collections.ObjectModel.Collection<GalleryItemGroup>
    {
        readonly GalleryControlGallery gallery;
        internal GalleryItemGroupCollection(GalleryControlGallery gallery) { this.gallery = gallery; }
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, GalleryItemGroup item) { base.InsertItem(index, item); item.Gallery = gallery; gallery.Changed(); }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public class GalleryControlGallery
    {
        readonly GalleryControl owner;
        internal GalleryControlGallery(GalleryControl owner) { this.owner = owner; Groups = new GalleryItemGroupCollection(this); }
        public GalleryItemGroupCollection Groups { get; }
        /// <summary>
        /// ColumnCount, AutoFitColumns, the alignment settings, ScrollMode and ShowScrollBar are
        /// stored but never read in this stub; items are packed by width with no scroll bar and no
        /// group captions, unlike DevExpress.
        /// </summary>
        public bool AutoFitColumns { get; set; }
        public GallerySizeMode AutoSize { get; set; }
        public int ColumnCount { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public GalleryItemAlignment FirstItemVertAlignment { get; set; }
        public GalleryItemAlignment LastItemVertAlignment { get; set; }
        public Size ImageSize { get; set; } = new Size(64, 64);
        public ItemCheckMode ItemCheckMode { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public Orientation Orientation { get; set; } = Orientation.Vertical;
        public GalleryScrollMode ScrollMode { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public event GalleryItemClickEventHandler ItemClick;
        internal void Changed() { owner.Client?.Invalidate(); owner.Invalidate(); }
        internal void RaiseItemClick(GalleryItem item) { ItemClick?.Invoke(owner, new GalleryItemClickEventArgs(item)); }

        /// <summary>Items laid out one after another along Orientation, each ImageSize plus a margin.</summary>
        internal IEnumerable<KeyValuePair<GalleryItem, Rectangle>> Layout(Size area)
        {
            const int gap = 4;
            int x = gap, y = gap;
            foreach (var item in Groups.SelectMany(g => g.Items))
            {
                yield return new KeyValuePair<GalleryItem, Rectangle>(item, new Rectangle(x, y, ImageSize.Width, ImageSize.Height));
                if (Orientation == Orientation.Horizontal) x += ImageSize.Width + gap;
                else
                {
                    x += ImageSize.Width + gap;
                    if (x + ImageSize.Width > area.Width) { x = gap; y += ImageSize.Height + gap; }
                }
            }
        }
    }

    /// <summary>Shows the gallery's items as pictures, marks the checked one, and reports clicks.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        internal GalleryControlClient Client;
        public GalleryControl() { Gallery = new GalleryControlGallery(this); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); BackColor = Color.White; }
        public GalleryControlGallery Gallery { get; }
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); if (Client == null) Draw(e.Graphics, ClientSize); }

        internal void Draw(Graphics g, Size area)
        {
            foreach (var pair in Gallery.Layout(area))
            {
                var item = pair.Key;
                var r = pair.Value;
                // ZoomOutside is drawn as ZoomInside here, so the picture is fitted whole inside
                // its tile rather than filling it and being cropped as in DevExpress.
                if (item.Image != null) g.DrawImage(item.Image, ImageLayoutHelper.GetImageBounds(r, item.Image.Size, Gallery.ItemImageLayout == ImageLayoutMode.ZoomOutside ? ImageLayoutMode.ZoomInside : Gallery.ItemImageLayout));
                g.DrawRectangle(item.Checked ? Pens.DodgerBlue : Pens.Silver, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
            }
        }

        internal void ClickAt(Point p, EventArgs e, Size area)
        {
            var hit = Gallery.Layout(area).FirstOrDefault(pair => pair.Value.Contains(p)).Key;
            if (hit != null)
            {
                if (Gallery.ItemCheckMode != ItemCheckMode.None) hit.Checked = true;
                Gallery.RaiseItemClick(hit);
            }
            OnClick(e);
        }

        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); if (Client == null) ClickAt(e.Location, EventArgs.Empty, ClientSize); }
        protected override void OnClick(EventArgs e) { if (!(e is MouseEventArgs) || Client != null) base.OnClick(e); }
    }

    public class GalleryControlClient : Control
    {
        GalleryControl gallery;
        public GalleryControlClient() { Dock = DockStyle.Fill; SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); }
        public GalleryControl GalleryControl { get => gallery; set { gallery = value; if (value != null) value.Client = this; } }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); gallery?.Draw(e.Graphics, ClientSize); }
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); gallery?.ClickAt(e.Location, e, ClientSize); }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows a small "please wait" window over the program until it is closed.</summary>
    public static class SplashScreenManager
    {
        static Form waitForm;
        /// <summary>
        /// This wait form lives on the caller's thread and only repaints when that thread handles
        /// messages, whereas DevExpress shows its wait form on a separate thread so it stays
        /// responsive during long work.
        /// </summary>
        public static void ShowWaitForm()
        {
            if (waitForm != null) return;
            waitForm = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, Size = new Size(240, 90), TopMost = true, ShowInTaskbar = false, ControlBox = false, Text = "" };
            waitForm.Controls.Add(new Label { Text = "请稍候...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            waitForm.Show();
            waitForm.Refresh();
        }
        public static void CloseWaitForm() { waitForm?.Close(); waitForm = null; }
    }
}
