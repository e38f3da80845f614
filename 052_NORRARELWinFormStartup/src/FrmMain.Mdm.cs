using System;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Utility;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.WinForm.Startup
{
    public partial class FrmMain
    {
        /// <summary>
        /// 基础资料：009 的 SqliteBasicDataManager 在后台下载，其消息显示在状态栏；下载完成后列出各类基础资料，点击打开 FrmBaseData。
        /// CheckTimeThread 由全局事务线程管理定时校准 CoreTime。
        /// </summary>
        partial void StartMasterData()
        {
            var manager = new SqliteBasicDataManager();
            manager.DownloadChanged += ShowMessage;
            manager.DownloadCompleted += (success, ex) => BeginInvoke(new Action(() =>
            {
                ShowMessage(success ? "基础资料下载完成" : ex.Message);
                var node = tvViews.Nodes.Add("基础资料");
                foreach (EnumDescription type in EnumDescription.GetFieldTexts(typeof(BasicDataType)))
                {
                    node.Nodes.Add(new TreeNode(type.EnumDisplayText) { Tag = new Func<FrmBase>(() => new FrmBaseData(type.FieldName)) });
                }
            }));
            new Thread(manager.DownloadAllByOneVersionRequestNoInThread) { IsBackground = true }.Start();
            new CheckTimeThread();
            GlobalCache.Instance.TransMgt.Start();
        }
    }
}
