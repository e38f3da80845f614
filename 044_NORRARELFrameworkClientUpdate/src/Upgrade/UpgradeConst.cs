/*
 * Shared read-only settings for the upgrade code: date formats, retry count, request timeout,
 * application identification, version-type strings, initial local-version defaults and file names.
 * MaxRetryCount 3 drives FileUtil's retry loops, giving four attempts per operation. QWVersion is
 * compared with the server's SoftwareType in Program to choose the full-network title. The values
 * are static readonly fields, not const, and the two lists are ordinary mutable List instances
 * shared by every caller.
 */
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    public class UpgradeConst
    {
        public UpgradeConst()
        {
        }

        /// <summary>
        /// 长时间格式化串
        /// </summary>
        public static readonly string DateFormatLong = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 含有毫秒的时间格式
        /// </summary>
        public static readonly string DateFormatMiliSeconds = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// 最大尝试次数
        /// </summary>
        public static readonly int MaxRetryCount = 3;

        /// <summary>
        /// 升级请求过期时间，单位为秒
        /// </summary>
        public static readonly int ReqTimeOutSeconds = 5;

        /// <summary>
        /// 升级应用密钥
        /// </summary>
        public static readonly string AppSecretKey = "YOUR_APP_SECRET_KEY";

        #region 升级系统认证信息

        /// <summary>
        /// Name and code pair identifying this application within the upgrade system.
        /// </summary>
        public static readonly string ApplicationName = "尊者PC";

        public static readonly string ApplicationCode = "ZUNZHE_PC";

        #endregion

        //以下为客户端读取数据库获得的各配置类别

        /// <summary>
        /// 全网版本
        /// </summary>
        public static readonly string QWVersion = "全网版本";
        /// <summary>
        /// 试点版本
        /// </summary>
        public static readonly string SDVersion = "试点版本";
        /// <summary>
        /// 区域组（但是组编码是驻地点编码），可以在区域组一览表里看到
        /// </summary>
        public static readonly string QYZRange = "QYZ";
        /// <summary>
        /// 网点组
        /// </summary>
        public static readonly string WDZRange = "WDZ";

        public static readonly string SavedFileName = "_LocalVersion.ini";

        public static readonly string InitVersion = "0.0.0";

        public static readonly string InitVersionNo = "0";

        public static readonly string InitVersionName = "最原始版本";

        public static readonly string InitRemark = "第一次初始化版本";

        public static readonly string UpdateXml = "update.xml";

        /// <summary>
        /// 升级程序可执行文件名
        /// </summary>
        public static readonly string UpdateZZExeName = "NORRAREL.Framework.Client.Update.exe";

        public static readonly string UpdateZZPdbName = "NORRAREL.Framework.Client.Update.pdb";

        /// <summary>
        /// 不符合当前方式命名、需要删除的原 update.exe 和 尊者.exe
        /// </summary>
        public static readonly List<string> OriginalZZFileNames = new List<string>() { "update.exe", "尊者.exe" };

        /// <summary>
        /// "update.exe" appears both here and in OriginalZZFileNames.
        /// </summary>
        public static readonly List<string> ToRemoveFileList = new List<string>() { "updater.ini", "update.exe", "update.pdb" };
    }
}
