// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// editor buttons, item collections, event arguments and enums of the editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Office2003 }
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, Plus, Minus, Delete }
    public enum TextEditStyles { Standard, HideTextEditor }
    public enum ProgressViewStyle { Solid }
    public enum CameraMenuItemVisibility { Auto }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool isDefaultButton, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            // Of the arguments only kind, caption, width, enabled and image are kept; isLeft, the
            // shortcut, appearance, tool tip, tag and the rest are dropped, so a button asked for
            // on the left still sits on the right, where DevExpress honours them.
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Image = image;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }
        public int Index { get; internal set; }
        /// <summary>The face a WinForms button shows for this kind.</summary>
        internal string Face()
        {
            if (!string.IsNullOrEmpty(Caption)) return Caption;
            switch (Kind)
            {
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Combo: return "▼";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Delete: return "×";
                default: return "";
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        readonly RepositoryItemButtonEdit owner;
        internal EditorButtonCollection(RepositoryItemButtonEdit owner) : base(null) { this.owner = owner; }
        protected override void OnChanged() { for (int i = 0; i < Count; i++) this[i].Index = i; owner.ButtonsChanged(); }
    }

    /// <summary>A list whose changes tell its owner (the editor's Properties).</summary>
    public class Collection<T> : System.Collections.ObjectModel.Collection<T>
    {
        readonly Action changed;
        public Collection(Action changed) { this.changed = changed; }
        public void AddRange(T[] items) { foreach (var i in items) Items.Add(i); OnChanged(); }
        protected virtual void OnChanged() { changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public ComboBoxItemCollection(Action changed) : base(changed) { }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// The image index is dropped in this stub, so no image is shown beside the item, unlike
        /// DevExpress, which keeps it as ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        /// <summary>
        /// The tag argument is dropped here, where DevExpress keeps it on the item.
        /// </summary>
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public RadioGroupItemCollection(Action changed) : base(changed) { }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public LookUpColumnInfoCollection() : base(null) { }
        public LookUpColumnInfo this[string fieldName] { get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; } }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description ?? Value?.ToString() ?? ""; }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public CheckedListBoxItemCollection(Action changed) : base(changed) { }
        public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
    }

    public enum StringId { DateEditToday, DateEditClear }

    /// <summary>The captions the editors show; Active may be replaced by a translated one.</summary>
    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
        public virtual string GetLocalizedString(StringId id) { return id == StringId.DateEditToday ? "Today" : "Clear"; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }

}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";

        /// <summary>Whether a text may stand in the editor: with a RegEx mask it must match the whole mask.</summary>
        internal bool Accepts(string text)
        {
            if (MaskType != MaskType.RegEx || string.IsNullOrEmpty(EditMask) || string.IsNullOrEmpty(text)) return true;
            // A beginning that could still grow into a match is refused too: with the mask \d{3}
            // the text "1" fails, while a DevExpress RegEx mask lets such a start stand as the
            // user types.
            return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + EditMask + ")$");
        }
    }
}
