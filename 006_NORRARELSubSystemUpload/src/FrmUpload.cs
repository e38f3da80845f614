/*
 * Lets staff pick operation types and a time range, then counts and uploads unsent records through
 * one uploader object per checkbox. On load the date defaults are set, the checkbox-to-uploader
 * map is built, and each uploader's messages are routed to the memo box. Search pushes the range
 * into every uploader and binds the checked ones to the grid. Upload runs the checked ones in
 * UploadIndex order and refreshes the grid through a callback. A click on the detail link opens
 * the pending records of one type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Upload.Servers;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Upload
{
    /// <summary>
    /// 操作数据上传
    /// </summary>
    [NORRAREL.Framework.Client.CoreManager.View("/Sys/UploadData", Title = "上传管理")]
    public partial class FrmUpload : FrmBase
    {

        /// <summary>
        /// Grid rows are the uploaders themselves, so the columns read TypeName, UnUploadTotal,
        /// HisFailNo, UploadedNo, ErrorNo and Status straight from them.
        /// </summary>
        private List<UploadInfoBaseData> datasource;

        public FrmUpload()
        {
            InitializeComponent();
            datasource = new List<UploadInfoBaseData>();
        }

        private void FrmUpload_Load(object sender, EventArgs e)
        {
            // Init runs before any uploader exists and touches only the grid and the date editors.
            Init();

            InitUploader();
        }

        /// <summary>
        /// Maps each operation checkbox to its uploader; these keys are the boxes that chkAll
        /// toggles and that search and upload filter on.
        /// </summary>
        private Dictionary<CheckEdit, BaseUploader> dic = new Dictionary<CheckEdit, BaseUploader>();

        private void InitUploader()
        {
            PickupInfoUploader pick = new PickupInfoUploader();
            TakingInfoUploader take = new TakingInfoUploader();
            TakingAndUpTruckInfoUploader takeandup = new TakingAndUpTruckInfoUploader();
            BuildPackageUploader bulid = new BuildPackageUploader();
            UpTrackInfoUploader up = new UpTrackInfoUploader();
            DownCarOutInfoUploader downOut = new DownCarOutInfoUploader();
            StartCarInfoUploader start = new StartCarInfoUploader();
            ArriveCarUploader arrive = new ArriveCarUploader();
            DownCarInInfoUploader downIn = new DownCarInInfoUploader();
            UpInTrackInfoUploader upin = new UpInTrackInfoUploader();
            SendInfoUploader send = new SendInfoUploader();
            SignUploader sign = new SignUploader();
            TakingAndBuildUploader takeANDbuild = new TakingAndBuildUploader();
            dic[chkPickUp] = pick;
            dic[chkTaking] = take;
            dic[chkTakingAndUpTrack] = takeandup;
            dic[chkBuildPackage] = bulid;
            dic[chkUpCar] = up;
            dic[chkOutDownCar] = downOut;
            dic[chkStartCar] = start;
            dic[chkArriveCar] = arrive;
            dic[chkInDownCar] = downIn;
            dic[chkInUpCar] = upin;
            dic[chkSending] = send;
            dic[chkSign] = sign;
            dic[chkTakingAngBuild] = takeANDbuild;

            // Subscribed only after all thirteen uploaders are in the map, since InitMessage walks
            // dic.Values.
            InitMessage();
        }

        public void Init()
        {
            NORRAREL.Framework.Client.CoreManager.GridViewHelper.Readonly(grvUploadInfo);//将列表设为只读

            grvUploadInfo.OptionsBehavior.Editable = false;

            dateStart.Properties.MaxValue = DateTime.Today;
            dateEnd.Properties.MinValue = DateTime.Today.AddDays(-6);
            // Assigning Text fires the TextChanged handlers, which replace the limits set just
            // above. The start becomes midnight seven days back, so the end minimum becomes that
            // same midnight and the end maximum becomes today 23:59:59.
            dateStart.Text = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            // Midnight tomorrow minus one second is today 23:59:59, so the default range spans
            // eight calendar days. Its handler sets the start minimum to seven days back and the
            // start maximum to this end time.
            dateEnd.Text = DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
        }


        public void InitMessage()
        {
            foreach (BaseUploader uploader in dic.Values)
            {
                uploader.OnMessage += new Action<string>(Uploader_OnMessage);
            }
        }
        private void Uploader_OnMessage(string msg)
        {
            // A null message still adds an empty line; the caret then moves to the end so the
            // newest line stays visible.
            this.medMsg.MaskBox.AppendText(string.Format("{0}\r\n", msg?? ""));
            this.medMsg.SelectionStart = this.medMsg.Text.Length;
            this.medMsg.ScrollToCaret();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The range goes into every uploader, checked or not, before the rows are rebound.
            SetUploaderTime();
            datasource.Clear();
            // Rows follow the dictionary's insertion order, not UploadIndex.
            datasource = dic.Where(data => data.Key.Checked).Select(data => data.Value).ToList<UploadInfoBaseData>();
            RefreshView();
        }

        private void SetUploaderTime()
        {
            // Parsed from the editors' values, so the uploaders get full date and time, not just
            // dates.
            DateTime startDate = DateTime.Parse(dateStart.EditValue.ToString());
            DateTime endDate = DateTime.Parse(dateEnd.EditValue.ToString());
            foreach (BaseUploader uploader in dic.Values)
            {
                uploader.InitDate(startDate, endDate);
            }

        }

        private void btnStartUpload_Click(object sender, EventArgs e)
        {
            btnSearch.Enabled = false;
            btnStartUpload.Enabled = false;

            // Only checked types run, in ascending UploadIndex order. Dates are not re-read here,
            // so each uploader keeps the range from the last search.
            foreach (BaseUploader uploader in dic.Where(uploader => uploader.Key.Checked).OrderBy(uploader => uploader.Value.UploadIndex).Select(uploader => uploader.Value).ToList())
            {
                // RefreshView is handed in so the uploader can redraw the grid as its counts
                // change.
                uploader.Start(this.RefreshView);
            }

            // The buttons come back as soon as the last Start call returns.
            btnStartUpload.Enabled = true;
            btnSearch.Enabled = true;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var item in this.dic.Keys)
            {
                // Sets every mapped box, so unchecking chkAll clears them all.
                item.Checked = chkAll.Checked;
            }
        }

        private void RefreshView()
        {
            // Re-assigning and refreshing makes the grid re-read the uploaders' changed
            // properties.
            grdUploadDatas.DataSource = datasource;
            grdUploadDatas.RefreshDataSource();
        }

        private void dateStart_TextChanged(object sender, EventArgs e)
        {
            DateTime current = DateTime.Now;
            // On a parse failure the end minimum keeps its last value, while the maximum is reset
            // either way.
            if (DateTime.TryParse(dateStart.Text, out current))
            {
                dateEnd.Properties.MinValue = current.Date;
            }
            dateEnd.Properties.MaxValue = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private void dateEnd_TextChanged(object sender, EventArgs e)
        {
            DateTime current = DateTime.Now;
            // The start may go back at most seven days from today and may not pass the chosen end.
            dateStart.Properties.MinValue = DateTime.Today.AddDays(-7);
            if (DateTime.TryParse(dateEnd.Text, out current))
            {
                dateStart.Properties.MaxValue = current;
            }
        }

        private void grvUploadInfo_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.Name == "colDetail")
            {
                // The detail column is bound to TypeName, so the cell value names the uploader to
                // show.
                string detailType = e.CellValue.ToString();
                BaseUploader uploader = dic.Values.First<BaseUploader>(u => u.TypeName == detailType);
                if (uploader == null)
                {
                    return;
                }
                FrmUnUploadDetail detail = new FrmUnUploadDetail(uploader);
                detail.StartPosition = FormStartPosition.CenterParent;
                // Opens modally over the main frame and is given the uploader object itself.
                detail.ShowDialog(base.FrmMain);
            }
        }
    }
}
