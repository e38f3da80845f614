/*
 * Records the working team and its staff, and sends them to the DWS server (DWSSDK.staff).
 */
using System;
using System.Windows.Forms;
using HttpClient;

namespace BarcodeScaner
{
    public class FrmMemberInput : Form
    {
        public FrmMemberInput(DWSSDK sdk, string pipeline)
        {
            Text = "员工录入";
            TextBox team = new TextBox();
            TextBox names = new TextBox { Multiline = true, Height = 120 };
            Button ok = new Button { Text = "上传" };
            ok.Click += (s, e) =>
            {
                // Names may be split by line breaks or commas, and empty entries are dropped, e.g.
                // "A,B\r\nC" gives A, B and C. Entries are not trimmed, so "A, B" gives " B".
                string[] staff = names.Text.Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
                // The time is sent as Unix milliseconds computed from UtcNow.
                int ret = sdk.staff(team.Text, staff, "1", (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds, pipeline);
                MessageBox.Show(ret == 0 ? "上传成功" : "上传失败");
                // Only a return of 0 closes the dialog. On failure it stays open so the upload can
                // be tried again.
                if (ret == 0) DialogResult = DialogResult.OK;
            };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "班组" }, team, new Label { Text = "员工" }, names, ok });
            Controls.Add(panel);
        }
    }
}
