/*
 * Combines normal and abnormal signature uploads under one entry. It owns a SignInfoUploader and a
 * SignErrorInfoUploader, passes the date range and the start request to both, and keeps its own
 * counters as the sums of theirs. Its own database client is used only to list pending records for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{

    /// <summary>
    /// 签收（正常+异常）
    /// </summary>
    public class SignUploader : BaseUploader
    {
        GenericSqlSugarClient<SignatureInfo> dbClient;
        SignInfoUploader normalUploader;
        SignErrorInfoUploader abnormalUploader;
        private UploadOptions Options;

        protected Object UploadDatas { get; set; }
        protected IList<SignatureInfo> UploadList { get; set; }


        public SignUploader()
        {
            TypeName = "签收";
            UploadIndex = 10;
            Options = new UploadOptions();
            dbClient = new GenericSqlSugarClient<SignatureInfo>("SubSystemOP.db");
            normalUploader = new SignInfoUploader();
            abnormalUploader = new SignErrorInfoUploader();
            normalUploader.OnMessage += SendMessage;
            abnormalUploader.OnMessage += SendMessage;
            FreshTotal();
        }

        public override BaseUploader InitDate(DateTime startTime, DateTime endTime)
        {
            ActionTime = DateTime.Now;
            Options.StartTime = startTime;
            Options.EndTime = endTime;
            normalUploader.InitDate(startTime, endTime);
            abnormalUploader.InitDate(startTime, endTime);
            // Counters are sums taken after both children have the range. The chained assignments
            // below also reset each child's UploadedNo and ErrorNo to 0, so each new range starts
            // a fresh tally.
            UnUploadTotal = normalUploader.UnUploadTotal + abnormalUploader.UnUploadTotal;
            HisFailNo = normalUploader.HisFailNo + abnormalUploader.HisFailNo;
            UploadedNo = normalUploader.UploadedNo = abnormalUploader.UploadedNo = 0;
            ErrorNo = normalUploader.ErrorNo = abnormalUploader.ErrorNo = 0;
            // When the pending and HisFailNo totals are both zero, the status reports that there
            // is nothing to upload.
            Status = (UnUploadTotal + HisFailNo) != 0 ? "等待上传" : "已无需要上传的数据";
            return this;
        }

        protected override void DoUpload(Action action)
        {
            if (UnUploadTotal + HisFailNo > 0)
            {
                Status = "上传中......";
                // This callback is given to both children. It runs the caller's action and then
                // recomputes the summed counters, so progress from either child is reflected here.
                Action freshAndSend = () => {
                    action?.Invoke();
                    FreshTotal();
                };
                normalUploader.Start(freshAndSend);
                abnormalUploader.Start(freshAndSend);
                Status = "上传完成";
            }
        }

        private void FreshTotal()
        {
            UnUploadTotal = normalUploader.UnUploadTotal + abnormalUploader.UnUploadTotal;
            HisFailNo = normalUploader.HisFailNo + abnormalUploader.HisFailNo;
            UploadedNo = normalUploader.UploadedNo + abnormalUploader.UploadedNo;
            ErrorNo = normalUploader.ErrorNo + abnormalUploader.ErrorNo;
        }


        /// <summary>
        /// 前端展示数据
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public override IList<UploadBaseInfo> GetUnUploadDataSource(SearchOptions option)
        {
            // Returns at most AppConst.GroupRecordCount rows. An empty WaybillNo matches every
            // waybill. A row qualifies if its UploadStatus is 1, or if its UploadStatus is 4, its
            // UploadTime is before ActionTime (set in InitDate) and its CreateTime falls in
            // [StartTime, EndTime).
            return
                dbClient.FindListByClause(
                    o => (option.WaybillNo == "" || o.WaybillNo == option.WaybillNo) &&
                        (o.UploadStatus == 1 ||
                        (o.UploadStatus == 4 && DateTime.Parse(o.UploadTime) < ActionTime &&
                            (DateTime.Parse(o.CreateTime) >= Options.StartTime && DateTime.Parse(o.CreateTime) < Options.EndTime))),
                    takeNo: AppConst.GroupRecordCount).ToList<UploadBaseInfo>();
        }
    }
}
