/*
 * Request body for the bag check. Callers set only ContainerNo, while OpCode is always DP110 and
 * OrgCode is read from the logged-in user's StationId on every access.
 */
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.BuildPackage
{
    public class PackageValidateInput
    {
        /// <summary>
        /// 包签号
        /// </summary>
        public string ContainerNo
        {
            get; set;
        }

        /// <summary>
        /// 大票操作码  DP110
        /// </summary>
        public OpCode OpCode { get { return Mdm.Contract.OpCode.DP110; } }

        /// <summary>
        /// 当前操作网点
        /// </summary>
        public string OrgCode { get { return AuthManager.AuthUserInfo.StationId; } }
    }
}
