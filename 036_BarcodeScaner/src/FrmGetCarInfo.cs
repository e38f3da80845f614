/*
 * Asks for the truck being unloaded (site, plate, length, storage) for the unloading summary.
 */
using System;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class FrmGetCarInfo : Form
    {
        /// <summary>
        /// Set only when OK is clicked, so read it only after the dialog returns OK.
        /// </summary>
        public CommonStruct.CarDownLoadGoodsSummary _carSummary;

        private readonly TextBox site = new TextBox();
        private readonly TextBox plate = new TextBox();
        /// <summary>
        /// The numeric boxes start at "0", so a box the user leaves alone gives 0.
        /// </summary>
        private readonly TextBox length = new TextBox { Text = "0" };
        private readonly TextBox storage = new TextBox { Text = "0" };

        public FrmGetCarInfo()
        {
            Text = "车辆信息";
            Button ok = new Button { Text = "确定" };
            ok.Click += (s, e) =>
            {
                double l, st;
                // A text that does not parse gives 0 without any warning, e.g. "abc" becomes 0.
                // The decimal separator follows the current culture.
                double.TryParse(length.Text, out l);
                double.TryParse(storage.Text, out st);
                // startTime is the local clock at the moment OK is pressed, not the time the
                // dialog opened.
                _carSummary = new CommonStruct.CarDownLoadGoodsSummary { testSite = site.Text, plateNumber = plate.Text, carLength = l, carStorage = st, startTime = DateTime.Now };
                // Setting DialogResult closes the modal dialog.
                DialogResult = DialogResult.OK;
            };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "场地" }, site, new Label { Text = "车牌号" }, plate,
                new Label { Text = "车长" }, length, new Label { Text = "车容量" }, storage, ok });
            Controls.Add(panel);
            AcceptButton = ok;
        }
    }
}
