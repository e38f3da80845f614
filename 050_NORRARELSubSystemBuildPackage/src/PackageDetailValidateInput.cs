/*
 * Request body for CheckPackageDetail. Callers fill ContainerNo, WaybillNo, IoType, InFlag and
 * ReturnOrForwardStr. OpCode is always DP111, and OrgCode is the current user's StationId, read
 * again on each access, including when the object is serialized. That means it reflects whoever is
 * logged in at send time, not at construction.
 */
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.BuildPackage
{
    public class PackageDetailValidateInput
    {
        /// <summary>
        /// 包签号
        /// </summary>
        public string ContainerNo
        {
            get; set;
        }

        /// <summary>
        /// 单号
        /// </summary>
        public string WaybillNo
        {
            get; set;
        }

        /// <summary>
        /// 大票操作码  DP111
        /// </summary>
        public OpCode OpCode { get { return  Mdm.Contract.OpCode.DP111; } }

        /// <summary>
        /// 当前操作网点
        /// </summary>
        public string OrgCode { get { return AuthManager.AuthUserInfo.StationId; } }

        /// <summary>
        /// 进出港类型
        /// </summary>
        public string IoType { get; set; }

        /// <summary>
        /// 判断转发标识
        /// </summary>
        public string InFlag { get; set; }

        /// <summary>
        /// 判断退件或是正向
        /// </summary>
        public string ReturnOrForwardStr { get; set; }
    }
}
