/*
 * What the two inbound-unloading views (进港下车扫描, plain and camera line) share beyond
 * FrmContainerScanBase: their records are DownCarInInfo, and a delete is sent as AuxOpCode DELETE,
 * which a failed delete turns back to NEW.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// (none)
    /// </summary>
    public abstract class FrmDownCarInBase : FrmContainerScanBase<DownCarInInfo>
    {
        protected FrmDownCarInBase(string title) : base(title, "已下车扫描")
        {
        }

        /// <summary>
        /// 在服务器和本地删除下车记录
        /// </summary>
        protected abstract bool DeleteDownCarInDetail(DownCarInInfo info, ref string msg);

        /// <summary>
        /// Each call builds a fresh unsent record with a new GUID Id for the container now in
        /// containerNo. It is stamped with the signed-in user and station and marked AuxOpCode NEW
        /// with UploadStatus 1, the value for a record still to send.
        /// </summary>
        protected override DownCarInInfo NewInfo(string opCode)
        {
            return new DownCarInInfo
            {
                Id = Guid.NewGuid().ToString(),
                ContainerNo = containerNo,
                OpCode = opCode,
                AuxOpCode = "NEW",
                UploadStatus = (int)UploadStatus.NotUpload,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                OrgCode = AuthManager.AuthUserInfo.StationId,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                ExpressContentCode = ExpressContentConst.PKG,
                IsHaveService = HaveService
            };
        }

        protected override bool Delete(DownCarInInfo info, ref string msg)
        {
            // The mark is set before DeleteDownCarInDetail runs, so the record it handles on the
            // server and locally already carries DELETE.
            info.AuxOpCode = "DELETE";
            if (DeleteDownCarInDetail(info, ref msg))
            {
                return true;
            }
            // Only a true result lets HotKeyF2 drop the row from the list. On false the row stays,
            // so its mark goes back to NEW, whatever it held before the call.
            info.AuxOpCode = "NEW";
            return false;
        }
    }
}
