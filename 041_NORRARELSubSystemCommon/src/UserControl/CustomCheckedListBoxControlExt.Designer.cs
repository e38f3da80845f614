using System.ComponentModel;

namespace NORRAREL.SubSystem.Common.UserControl
{
    partial class CustomCheckedListBoxControlExt
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pcEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pcData = new DevExpress.XtraEditors.PopupContainerControl();
            this.listData = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.listData1 = new DevExpress.XtraEditors.ListBoxControl();
            this.lblRecord = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcData)).BeginInit();
            this.pcData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listData1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcEdit
            // 
            this.pcEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcEdit.Location = new System.Drawing.Point(0, 0);
            this.pcEdit.Name = "pcEdit";
            this.pcEdit.Properties.AutoHeight = false;
            this.pcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pcEdit.Properties.PopupControl = this.pcData;
            this.pcEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pcEdit.Size = new System.Drawing.Size(229, 21);
            this.pcEdit.TabIndex = 1;
            // 
            // pcData
            // 
            this.pcData.Controls.Add(this.listData);
            this.pcData.Controls.Add(this.listData1);
            this.pcData.Controls.Add(this.lblRecord);
            this.pcData.Location = new System.Drawing.Point(3, 27);
            this.pcData.Name = "pcData";
            this.pcData.Size = new System.Drawing.Size(206, 100);
            this.pcData.TabIndex = 2;
            // 
            // listData
            // 
            this.listData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listData.CheckOnClick = true;
            this.listData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listData.HotTrackItems = true;
            this.listData.Location = new System.Drawing.Point(0, 0);
            this.listData.Name = "listData";
            this.listData.Size = new System.Drawing.Size(206, 86);
            this.listData.TabIndex = 0;
            // 
            // listData1
            // 
            this.listData1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listData1.HotTrackItems = true;
            this.listData1.Location = new System.Drawing.Point(0, 0);
            this.listData1.Name = "listData1";
            this.listData1.Size = new System.Drawing.Size(206, 86);
            this.listData1.TabIndex = 0;
            this.listData1.Visible = false;
            // 
            // lblRecord
            // 
            this.lblRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRecord.ForeColor = System.Drawing.Color.Blue;
            this.lblRecord.Location = new System.Drawing.Point(0, 86);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(206, 14);
            this.lblRecord.TabIndex = 1;
            this.lblRecord.Text = "没有查询到数据";
            this.lblRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CustomCheckedListBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcData);
            this.Controls.Add(this.pcEdit);
            this.Name = "CustomCheckedListBoxControl";
            this.Size = new System.Drawing.Size(229, 21);
            ((System.ComponentModel.ISupportInitialize)(this.pcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcData)).EndInit();
            this.pcData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listData1)).EndInit();
            this.ResumeLayout(false);

        }

  

        #endregion

        private DevExpress.XtraEditors.PopupContainerEdit pcEdit;
        private DevExpress.XtraEditors.PopupContainerControl pcData;
        private DevExpress.XtraEditors.CheckedListBoxControl listData;
        private DevExpress.XtraEditors.ListBoxControl listData1;
        private System.Windows.Forms.Label lblRecord;
    }
}
