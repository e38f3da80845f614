/*
 * Request body for CheckPackage: the container number set by the caller plus two computed values.
 */
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    public class PackageValidateInput
    {
        public string ContainerNo { get; set; }
        public OpCode OpCode
        {
            get
            {
                // Fixed to the packaging-scan op code, so a caller cannot set it.
                return OpCode.包装扫描;
            }
        }
        public string OrgCode
        {
            get
            {
                // Read from the logged-in user's StationId on every access and never stored.
                return AuthManager.AuthUserInfo.StationId;
            }
        }
    }
}
