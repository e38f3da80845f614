/*
 * Shows one of three fixed sample parcel numbers as a Code 128 barcode turned 270 degrees. The
 * number is picked at random each time the form is built, while the other two barcode controls
 * keep only their layout settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cobainsoft.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.BarCode;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    [View("/Printer/FrmReturnBill1")]
    public class BarCodeTestForm : FrmBase
    {
        private IContainer components;
        private BarCodeControl barCodeControl1;
        private BarcodeControl barcodeControl3;
        private BarcodeControl vBarCode;

        public BarCodeTestForm()
        {
            InitializeComponent();


            List<string> list = new List<string>();
            list.Add("R02T800000001642005260");
            list.Add("R02TYT1136845698524");
            list.Add("YT1136845698524");


            // Each form gets a fresh seed from a new Guid's hash. Next's upper bound is exclusive,
            // so index is 0, 1 or 2, one per list entry.
            int index = new Random(Guid.NewGuid().GetHashCode()).Next(0, 3);
            string text = list[index];

            vBarCode.Text = text;
            vBarCode.Data = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            Code128Generator code128Generator = new Code128Generator();
            this.barCodeControl1 = new BarCodeControl();
            this.barcodeControl3 = new BarcodeControl();
            this.vBarCode = new BarcodeControl();
            this.SuspendLayout();
            // 
            // barCodeControl1
            // 
            this.barCodeControl1.AutoModule = true;
            this.barCodeControl1.BorderStyle = BorderStyles.Office2003;
            this.barCodeControl1.Location = new Point(543, 12);
            this.barCodeControl1.Name = "barCodeControl1";
            this.barCodeControl1.Orientation = BarCodeOrientation.RotateLeft;
            this.barCodeControl1.Padding = new Padding(12, 2, 12, 0);
            this.barCodeControl1.ShowText = false;
            this.barCodeControl1.Size = new Size(71, 366);
            this.barCodeControl1.Symbology = code128Generator;
            this.barCodeControl1.TabIndex = 0;
            this.barCodeControl1.Text = "R02T800000001642005260";
            // 
            // barcodeControl3
            // 
            this.barcodeControl3.AddOnCaption = null;
            this.barcodeControl3.AddOnData = null;
            this.barcodeControl3.AddOnTextPosition = BarcodeTextPosition.Below;
            this.barcodeControl3.BackColor = Color.White;
            this.barcodeControl3.BarcodeType = BarcodeType.CODE128;
            this.barcodeControl3.CopyRight = "";
            this.barcodeControl3.Data = "";
            this.barcodeControl3.Font = new Font("Arial", 9f);
            this.barcodeControl3.ForeColor = Color.Black;
            this.barcodeControl3.InvalidDataAction = InvalidDataAction.DisplayInvalid;
            this.barcodeControl3.Location = new Point(143, 12);
            this.barcodeControl3.LowerTopTextBy = 0f;
            this.barcodeControl3.Name = "barcodeControl3";
            this.barcodeControl3.RaiseBottomTextBy = 0f;
            this.barcodeControl3.Size = new Size(338, 73);
            this.barcodeControl3.TabIndex = 2;
            this.barcodeControl3.TextPosition = BarcodeTextPosition.Below;
            // 
            // vBarCode
            // 
            this.vBarCode.AddOnCaption = null;
            this.vBarCode.AddOnData = null;
            this.vBarCode.AddOnTextPosition = BarcodeTextPosition.Below;
            this.vBarCode.BackColor = Color.White;
            this.vBarCode.BarcodeType = BarcodeType.CODE128;
            this.vBarCode.CopyRight = "";
            this.vBarCode.Data = "";
            this.vBarCode.Font = new Font("Arial", 9f);
            this.vBarCode.ForeColor = Color.Black;
            this.vBarCode.InvalidDataAction = InvalidDataAction.DisplayInvalid;
            this.vBarCode.Location = new Point(24, 12);
            this.vBarCode.LowerTopTextBy = 0f;
            this.vBarCode.Name = "vBarCode";
            this.vBarCode.Orientation = BarcodeOrientation.Rotate270;
            this.vBarCode.RaiseBottomTextBy = 0f;
            this.vBarCode.Size = new Size(75, 343);
            this.vBarCode.TabIndex = 4;
            this.vBarCode.TextPosition = BarcodeTextPosition.Below;
            // 
            // BarCodeTestForm
            // 
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(709, 435);
            this.Controls.Add(this.vBarCode);
            this.Controls.Add(this.barcodeControl3);
            this.Controls.Add(this.barCodeControl1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
    }
}
