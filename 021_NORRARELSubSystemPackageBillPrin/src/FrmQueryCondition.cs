/*
 * The dialogs of the printed-label queries: FrmQueryCondition asks for the print-time range and
 * the waybill numbers of the history, FrmQueryNumCondition for the range of the printed counts.
 * Times are handed back as text in AppConst.DateFormatLong; the numbers one a line, joined by
 * commas. OK closes with DialogResult.OK, Cancel with Cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.PackageBillPrinter
{
    /// <summary>
    /// Base dialog with the two print-time pickers and the OK/Cancel row; FrmQueryCondition reuses
    /// it and appends its own controls to the protected panel.
    /// </summary>
    public class FrmQueryNumCondition : Form
    {
        readonly DateTimePicker dtStart = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = AppConst.DateFormatLong, Width = 200 };
        readonly DateTimePicker dtEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = AppConst.DateFormatLong, Width = 200 };
        /// <summary>
        /// Top-down flow stacks controls in the order added, so anything a subclass adds after this
        /// constructor lands below the end picker.
        /// </summary>
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };

        public FrmQueryNumCondition()
        {
            Text = "查询条件";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(260, 170);
            // The default range runs from midnight seven days back to the last second of today: at
            // 14:00 on the 10th, start is the 3rd 00:00:00 and end is the 10th 23:59:59.
            dtStart.Value = CoreTime.SystemTime.Date.AddDays(-7);
            dtEnd.Value = CoreTime.SystemTime.Date.AddDays(1).AddSeconds(-1);
            panel.Controls.Add(new Label { Text = "打印开始时间", AutoSize = true });
            panel.Controls.Add(dtStart);
            panel.Controls.Add(new Label { Text = "打印结束时间", AutoSize = true });
            panel.Controls.Add(dtEnd);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            // Right-to-left flow puts the first-added Cancel at the right edge and OK to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(panel);
            Controls.Add(buttons);
            // Enter presses OK and Esc presses Cancel; each button's DialogResult closes a modally
            // shown dialog with that result.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string StartTime => dtStart.Value.ToString(AppConst.DateFormatLong);

        public string EndTime => dtEnd.Value.ToString(AppConst.DateFormatLong);
    }

    public class FrmQueryCondition : FrmQueryNumCondition
    {
        readonly TextBox txtWaybillNos = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Width = 200, Height = 80 };

        public FrmQueryCondition()
        {
            // Taller than the base's 170 to fit the waybill label and the 80-high text box.
            ClientSize = new Size(260, 280);
            panel.Controls.Add(new Label { Text = "运单号（一行一个）", AutoSize = true });
            panel.Controls.Add(txtWaybillNos);
        }

        /// <summary>
        /// Trims each line, drops blank ones and keeps the first of any duplicates in input order:
        /// lines " A ", "", "B", "A" give "A,B", and an empty box gives an empty string.
        /// </summary>
        public string WaybillNos => string.Join(",", txtWaybillNos.Lines.Select(x => x.Trim()).Where(x => x.Length > 0).Distinct());
    }
}
