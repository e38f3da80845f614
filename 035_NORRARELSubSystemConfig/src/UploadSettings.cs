/*
 * Lazily created settings object for the general upload. It names its config file, supplies a
 * default table for the base URL, batch size, wait values and online flag, and loads the file in
 * its constructor. Its key constants double as the row keys of that table.
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Config
{
    public class UploadSettings : Settings
    {
        /// <summary>
        /// 默认配置
        /// </summary>
        public class DefaultUploadSetting
        {
            #region Fileds

            /// <summary>
            /// 上传配置
            /// </summary>
            public static string[,] Values = new string[,]
            {
                {BaseUrl, string.Format("{0}/", ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress)},
                {MaxCount,"50"},
                {MaxWait,"3000"},
                {WaitNextTime,"200"},
                {IsOnLine,"Y"},
            };

            #endregion
        }

        #region Fileds

        public const string BaseUrl = "BaseUrl";
        public const string MaxCount = "MaxCount";
        public const string MaxWait = "MaxWait";
        public const string WaitNextTime = "WaitNextTime";
        public const string IsOnLine = "IsOnLine";

        private static volatile UploadSettings _instance;
        private static object locker = new object();
        #endregion

        #region constructor mothods

        private UploadSettings()
        {
            this.ConfigName = "UploadSettings.config";
            // The table's BaseUrl row is the baseURLForUpload service address plus a slash,
            // computed once when the nested type is initialized. An address A becomes A/; if no
            // such element exists, the ?. yields null, which string.Format writes as empty, giving
            // just /.
            this.m_defaultValues = DefaultUploadSetting.Values;
            this.m_filePath = this.GetFilePath();
            this.Read();
        }

        public static UploadSettings Settings
        {
            get
            {
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new UploadSettings();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
    }
}
