/*
 * Holds the key names for package upload settings as string constants and exposes one lazily
 * created instance through Settings. The instance carries no state of its own; callers use the
 * constants as keys, and DefaultPackageSettings maps some of them to defaults.
 */
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Config
{
    public class PackageUpLoadSettings
    {
        #region fields

        private static volatile PackageUpLoadSettings _instance = null;
        private static object locker = new object();

        public const string PackageUrl = "PackageUrl";
        public const string PackageAddUrl = "PackageAddUrl";
        public const string PackageDeleteUrl = "PackageDeleteUrl";
        public const string PackageMaxCount = "PackageMaxCount";
        public const string PackageMaxWait = "PackageMaxWait";
        public const string PackageWaitNextTime = "PackageWaitNextTime";
        public const string IsOnLine = "IsOnLine";
        public const string ValidPackageUrl = "ValidPackageUrl";
        public const string ValidPackageDetailUrl = "ValidPackageDetailUrl";
        #endregion

        #region contructor methods

        private PackageUpLoadSettings()
        {
        }

        /// <summary>
        /// 配置文件
        /// </summary>
        public static PackageUpLoadSettings Settings
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // the inner test stops two threads that both saw null from each creating one, and
                // volatile makes the stored reference visible to other threads.
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new PackageUpLoadSettings();
                        }
                    }
                }
                return _instance;
            }
        }


        #endregion
    }
}
