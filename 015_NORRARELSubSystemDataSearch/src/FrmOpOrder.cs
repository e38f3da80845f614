/*
 * Opens the shipment tracking page at a fixed address. Unlike the volume screens, it builds no
 * login context or signature and reads nothing from service configuration.
 */
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using DevExpress.XtraEditors.Controls;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.EnterpriseLibrary.Exceptions;
using DevExpress.Utils;

namespace NORRAREL.SubSystem.DataSearch
{
    [View("/Sys/FrmOpOrder", true)]
    public partial class FrmOpOrder : FrmBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOpOrder()
        {
            InitializeComponent();
            // The whole address, query string included, is a literal, so pointing this screen
            // elsewhere means editing this string rather than the "indexURL" service entry.
            this.PageUrl = " http://opquery.example/opOrder?source=PORTAL&token=Bearer-<ACCESS_TOKEN>";

        }
    }
}
