/*
 * What the truck views whose records are StartCarInfo (发车、解封车、到车解封扫描) share beyond
 * FrmTruckTagScanBase: the record of a scanned tag, with the seals held for it and the view's
 * operation code.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Common
{
    public abstract class FrmStartCarScanBase : FrmTruckTagScanBase<StartCarInfo>
    {
        /// <summary>
        /// The operation code that every record of this view is stored with, fixed when the view is
        /// built.
        /// </summary>
        private readonly string opCode;

        protected FrmStartCarScanBase(string title, bool takesSeals, string opCode) : base(title, takesSeals)
        {
            this.opCode = opCode;
        }

        protected override StartCarInfo NewInfo(string tag)
        {
            // The tag fills both WaybillNo and ContainerNo. The seals are the ones held for this
            // tag, and they stay null when none were scanned or the view takes no seals.
            // txtScan_KeyDown clears them only after Store has saved this record. Id is a new GUID
            // and UploadStatus is 1, still to send.
            return new StartCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = tag,
                ContainerNo = tag,
                BackGateSealNo = backGateSealNo,
                MidGateSealNo = midGateSealNo,
                OpCode = opCode,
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
    }
}
