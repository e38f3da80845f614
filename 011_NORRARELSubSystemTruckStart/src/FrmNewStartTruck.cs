/*
 * 发车扫描: the start of the departure part (the scan itself: FrmTruckTagScanBase). A truck tag is
 * checked with the server (StartCarBiz.CheckTruck), stored locally and put at the top of
 * ScanedList, which the UploadStartCarThread worker uploads in the background; ClearStartTruck
 * trims the list. Delete (F2 or the button) deletes the selected tag on the server and marks it
 * deleted locally.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckStart
{
    [View("/TruckStart/FrmNewStartTruck", Title = "发车扫描")]
    public class FrmNewStartTruck : FrmTruckTagScanBase<StartCarInfo>
    {
        /// <summary>
        /// 本次扫描的发车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<StartCarInfo> ScanedList { get; private set; }

        private readonly StartCarBiz startCarBiz = new StartCarBiz();

        /// <summary>
        /// 校验通过的车签的下一站
        /// </summary>
        private string nextOrgCode;

        public FrmNewStartTruck() : base("发车扫描", false)
        {
        }

        protected override IList<StartCarInfo> ScanList { get => ScanedList; set => ScanedList = value; }

        protected override void StartWorkers()
        {
            StartWorker<UploadStartCarThread>(1, DoRefresh);
            StartWorker<ClearStartTruck>(600, DoClear);
        }

        protected override bool ExistTag(string tag) => startCarBiz.ExistContainerNo(tag);

        protected override string Check(string tag)
        {
            IDictionary<string, string> truck = startCarBiz.CheckTruck(tag, out string msg, true);
            if (!string.IsNullOrEmpty(msg))
            {
                return msg;
            }
            truck.TryGetValue("nextOrgCode", out nextOrgCode);
            return null;
        }

        protected override StartCarInfo NewInfo(string tag)
        {
            return new StartCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = tag,
                ContainerNo = tag,
                NextOrgCode = nextOrgCode,
                OpCode = "140",
                AuxOpCode = "NEW",
                UploadStatus = (int)UploadStatus.NotUpload,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                OrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                ExpressContentCode = ExpressContentConst.PKG,
                ExpType = "40",
                DeleteTag = 0
            };
        }

        protected override void Store(StartCarInfo info) => startCarBiz.Stroe(info);

        protected override bool Delete(StartCarInfo info, ref string msg) => startCarBiz.DeleteStartCarInfo(info, true, ref msg);
    }
}
