/*
 * The station's process-wide state: switches read from the settings at start, the sort codes in
 * force, the OSS upload credentials and the LED efficiency figures.
 */
using System.Collections.Generic;

namespace BarcodeScaner
{
    /// <summary>
    /// Plain static fields with no locking, written by the settings code and the admittance logic,
    /// and read by the worker loops.
    /// </summary>
    public static class GlobalInfo
    {
        /// <summary>
        /// Set for each parcel by the admittance check.
        /// </summary>
        public static string CurrentSortCode = "";
        /// <summary>
        /// The chute for rejected parcels and for parcels handled while the server is marked
        /// unreachable.
        /// </summary>
        public static string HuiLiuSortCode = "";
        /// <summary>
        /// The chute used when the complement upload returns no code, or for unweighed parcels in
        /// through mode.
        /// </summary>
        public static string YiChangSortCode = "";
        /// <summary>
        /// Null until the first sort code request returns; after that it is replaced every ten
        /// minutes.
        /// </summary>
        public static HttpClient.SortCodesRespData SortCodeData;
        public static string DWSnum = "";
        public static bool IsAnneng;
        public static bool IsArrearage;
        public static bool IsCheckWeight;
        public static bool IsEnableSortCode;
        public static bool IsKuaiYunMode;
        public static bool IsMeltetia;
        public static bool IsNeverStop;
        public static bool IsOfflineMode;
        /// <summary>
        /// Defaults to true, so the upload loop updates SQLite unless the settings turn it off.
        /// </summary>
        public static bool IsSave2SQLite = true;
        public static bool IsSaveImg;
        /// <summary>
        /// Starts true. In offline mode each upload result sets it, and false makes admittance
        /// permit parcels without asking the server.
        /// </summary>
        public static bool IsUnblockedSer = true;
        public static bool IsUploadImage = true;
        public static bool IsZhiTongMode;
        public static bool Isabnormalprompt;
        public static bool Iscodeprompt;
        public static bool Isjiuli;
        public static bool Isweightvolumecodeprompt;
        public static bool isKuangSao;
        public static bool isNorrarelIpc;
        public static bool _IsNorrarelIpc;
        public static string SortingPepiline = "";
        public static int TcpSendInterval;
        public static int Tcpstartdelaytime;
        public static string YtoutputType = "";
        public static string ipcKey = "";
        public static List<string> cameraKeyList = new List<string>();
        public static string checkTimeUrl = "";
        public static string isUplaodImage = "";
        public static string siteCode = "";
        public static string operationType = "";
        public static List<string> ruleJson = new List<string>();
        /// <summary>Weight (g) and length (mm) limits of a valid parcel, the defaults MainForm gives the settings.</summary>
        public static int maxvalidweight = 50000;
        /// <summary>
        /// Only the length is compared, and a length equal to this value is already rejected.
        /// </summary>
        public static int maxvalidlength = 1200;
        public static int numOfCode;
        public static int selecetsqltime;
        public static int sendledtime;
        public static int targetRate;
        public static int timeRate;
        public static string sessionName;
        public static string endPoint;
        public static string bucketName;
        public static string accessKeyId;
        public static string secretAccessKey;
        public static string securityToken;
        public static string expirationTime;
    }
}
