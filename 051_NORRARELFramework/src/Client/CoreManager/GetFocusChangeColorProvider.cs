/*
 * An extender provider that adds an IsChangeColor property to controls in the designer and
 * recolours a control while it has focus. Setting the property subscribes the control's Enter and
 * Leave events once. Enter saves the current colour in _saved before changing it, and Leave puts
 * that colour back and drops the saved entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 获得焦点时变色：Yes 改背景色，Text 改文字色，离开时恢复
    /// </summary>
    [ProvideProperty("IsChangeColor", typeof(Control))]
    public class GetFocusChangeColorProvider : Component, IExtenderProvider
    {
        public enum IsChange
        {
            Yes = 1,
            No = 2,
            /// <summary>
            /// 否 is an alias of No; both compare equal and neither one changes colours.
            /// </summary>
            否 = No,
            Text = 3
        }

        private static readonly Color FocusColor = Color.FromArgb(255, 255, 192);
        private static readonly Color FocusTextColor = Color.Blue;
        /// <summary>
        /// Holds each control's setting for the provider's whole lifetime; entries are never
        /// removed.
        /// </summary>
        private readonly Dictionary<Control, IsChange> _controls = new Dictionary<Control, IsChange>();
        private readonly Dictionary<Control, Color> _saved = new Dictionary<Control, Color>();

        public GetFocusChangeColorProvider()
        {
        }

        public GetFocusChangeColorProvider(IContainer container)
        {
            container.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            // Forms are excluded; every other control gets the property.
            return extendee is Control && !(extendee is Form);
        }

        public IsChange GetIsChangeColor(Control control)
        {
            // An unset control reads as 0, which matches no member, so Enter leaves it unchanged.
            return _controls.TryGetValue(control, out var value) ? value : 0;
        }

        public void SetIsChangeColor(Control control, IsChange value)
        {
            // Handlers are attached only on the first set, so changing the value later does not
            // subscribe twice.
            if (!_controls.ContainsKey(control))
            {
                control.Enter += Control_Enter;
                control.Leave += Control_Leave;
            }
            _controls[control] = value;
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            var control = (Control)sender;
            switch (GetIsChangeColor(control))
            {
                case IsChange.Yes:
                    _saved[control] = control.BackColor;
                    control.BackColor = FocusColor;
                    break;
                case IsChange.Text:
                    _saved[control] = control.ForeColor;
                    control.ForeColor = FocusTextColor;
                    break;
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // A colour is restored only for a control whose Enter saved one.
            if (!_saved.TryGetValue(control, out var color))
            {
                return;
            }
            _saved.Remove(control);
            // Text restores ForeColor; every other value restores BackColor.
            if (GetIsChangeColor(control) == IsChange.Text)
            {
                control.ForeColor = color;
            }
            else
            {
                control.BackColor = color;
            }
        }
    }
}
