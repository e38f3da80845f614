/*
 * Holds the key names for sending-record upload settings and exposes one lazily created, stateless
 * instance through Settings.
 */
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Config
{
    public class SendingUploadSettings
    {
        #region Fileds

        /// <summary>
        /// Unlike the other settings classes this field is public, so outside code can read or
        /// replace it without going through the Settings getter.
        /// </summary>
        public static volatile SendingUploadSettings _instance = null;
        private static object locker = new object();


        public const string SendUrl = "SendUrl";
        public const string SendAddUrl = "SendAddUrl";
        public const string SendDeleteUrl = "SendDeleteUrl";
        public const string ValidSendUrl = "ValidSendUrl";
        #endregion

        #region contructor methods
        private SendingUploadSettings()
        {
        }

        /// <summary>
        /// 配置文件
        /// </summary>
        public static SendingUploadSettings Settings
        {
            get
            {
                // Checked again under the lock so two threads that both saw null create only one
                // instance.
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new SendingUploadSettings();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion
    }
}
