/*
 * XML model of the station configuration file, plus a static accessor for it. Cfgs is the root
 * element; each child class maps one element and its properties map attributes, so the names in
 * XmlElement and XmlAttribute must match the file exactly, including case. Most switches and
 * numbers are kept as strings that callers parse. Only BeltType, BaudRate, DelayStopCmd, SaveDay
 * and the two pipeline times are numeric, and non-numeric text in those attributes makes
 * deserialization fail. ConfigController rereads the whole file on every DWSCfg read and writes it
 * whenever DWSCfg is assigned.
 */
using System.Text;
using System.Xml.Serialization;

namespace BarcodeScaner
{
    /// <summary>
    /// The root element must be named Cfgs; XmlSerializer rejects a file with a different root.
    /// </summary>
    [XmlRoot("Cfgs")]
    public class Cfgs
    {
        /// <summary>
        /// A missing child element leaves its property null, so code reading any section such as
        /// UploadInfo must handle null.
        /// </summary>
        [XmlElement("UploadInfo")]
        public UploadInfo UploadInfo { get; set; }
        [XmlElement("LangDongController")]
        public LangDongController LangDongController { get; set; }
        [XmlElement("UploadDeviceStatus")]
        public UploadDeviceStatus UploadDeviceStatus { get; set; }
        [XmlElement("BRANENIXInfo")]
        public BRANENIXInfo BRANENIXInfo { get; set; }
        [XmlElement("ControlInfo")]
        public ControlInfo ControlInfo { get; set; }
        [XmlElement("ImageInfo")]
        public ImageInfo ImageInfo { get; set; }
        [XmlElement("LogInfo")]
        public LogInfo LogInfo { get; set; }
        [XmlElement("TalbevelInfo")]
        public TalbevelInfo TalbevelInfo { get; set; }
        [XmlElement("NewYTInfo")]
        public NewYTInfo NewYTInfo { get; set; }
        [XmlElement("ElveViaInfo")]
        public ElveViaInfo ElveViaInfo { get; set; }
        [XmlElement("SortingServerInfo")]
        public SortingServerInfo SortingServerInfo { get; set; }

        [XmlElement("TcpClientInfo")]
        public TcpClientInfo TcpClientInfo { get; set; }

        [XmlElement("AudioCue")]
        public AudioCue AudioCue { get; set; }
        [XmlElement("LedInfo")]
        public LedInfo LedInfo { get; set; }
        [XmlElement("DataCheckingInfo")]
        public DataCheckingInfo DataCheckingInfo { get; set; }
        [XmlElement("GEENKInfo")]
        public GEENKInfo GEENKInfo { get; set; }
        /// <summary>
        /// Element names are case-sensitive: velmeroInfo and preventTriggerError begin lower case
        /// in the file, unlike the other sections.
        /// </summary>
        [XmlElement("velmeroInfo")]
        public velmeroInfo velmeroInfo { get; set; }
        [XmlElement("HideMainForm")]
        public HideMainForm HideMainForm { get; set; }
        [XmlElement("preventTriggerError")]
        public preventTriggerError preventTriggerError { get; set; }

    }

    /// <summary>
    /// Upload connection settings; the test form fills Key, Secret, PipeLine, SortingMode and
    /// BaseUrl. Enable is text, so callers compare strings rather than reading a bool.
    /// </summary>
    public class UploadInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlAttribute("secret")]
        public string Secret { get; set; }
        [XmlAttribute("pipeline")]
        public string PipeLine { get; set; }
        [XmlAttribute("sortingmode")]
        public string SortingMode { get; set; }
        [XmlAttribute("baseurl")]
        public string BaseUrl { get; set; }
        /// <summary>
        /// The DWSnum and checktimeurl attributes must appear in the file with exactly this casing.
        /// </summary>
        [XmlAttribute("DWSnum")]
        public string DWSnum { get; set; }
        [XmlAttribute("checktimeurl")]
        public string checktimeurl { get; set; }
    }

    /// <summary>
    /// Serial belt-controller settings. BeltType, BaudRate and DelayStopCmd are ints and stay 0
    /// when their attributes are absent, while RunHeartTime is kept as text.
    /// </summary>
    public class LangDongController
    {
        [XmlAttribute("beltType")]
        public int BeltType { get; set; }
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("com")]
        public string Com { get; set; }
        [XmlAttribute("baudrate")]
        public int BaudRate { get; set; }
        [XmlAttribute("delayStopCmd")]
        public int DelayStopCmd { get; set; }
        [XmlAttribute("isContinueSendStop")]
        public string IsContinueSendStop { get; set; }
        [XmlAttribute("isRunHeart")]
        public string IsRunHeart { get; set; }
        [XmlAttribute("runHeartTime")]
        public string RunHeartTime { get; set; }
    }

    public class UploadDeviceStatus
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("baseurl")]
        public string BaseUrl { get; set; }
        [XmlAttribute("country")]
        public string Country { get; set; }
        [XmlAttribute("province")]
        public string Province { get; set; }
        [XmlAttribute("city")]
        public string City { get; set; }
        [XmlAttribute("center")]
        public string Center { get; set; }
        [XmlAttribute("line")]
        public string Line { get; set; }
        [XmlAttribute("deviceid")]
        public string DeviceID { get; set; }
        /// <summary>
        /// The attribute is named SI in the file but read into SystemIntegrator.
        /// </summary>
        [XmlAttribute("SI")]
        public string SystemIntegrator { get; set; }
    }

    public class GEENKInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
    }

    public class BRANENIXInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
    }

    /// <summary>
    /// triggerInterval is stored as text; any numeric use needs parsing by the caller.
    /// </summary>
    public class preventTriggerError
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("triggerInterval")]
        public string triggerInterval { get; set; }
    }

    /// <summary>
    /// Processing switches. CachingQueueCapacity and the begin and end upload-image hours are
    /// strings, so they must be parsed before any numeric comparison.
    /// </summary>
    public class ControlInfo
    {
        [XmlAttribute("ischeckvolume")]
        public string IsCheckVolume { get; set; }
        [XmlAttribute("ischeckweight")]
        public string IscheckWeight { get; set; }
        [XmlAttribute("isUploadImage")]
        public string IsUploadImage { get; set; }
        [XmlAttribute("isKuaiYunMode")]
        public string IsKuaiYunMode { get; set; }
        [XmlAttribute("CachingQueueCapacity")]
        public string CachingQueueCapacity { get; set; }
        [XmlAttribute("IsMeltetia")]
        public string IsMeltetia { get; set; }
        [XmlAttribute("BeginUploadImageHour")]
        public string BeginUploadImageHour { get; set; }
        [XmlAttribute("EndUploadImageHour")]
        public string EndUploadImageHour { get; set; }
        [XmlAttribute("IsOfflineMode")]
        public string IsOfflineMode { get; set; }
    }

    public class velmeroInfo
    {
        [XmlAttribute("enable")]
        public string enable { get; set; }
        [XmlAttribute("sortingIp")]
        public string sortingIp { get; set; }
        /// <summary>
        /// The attribute name sotringPort must match the file character for character, or the port
        /// stays null.
        /// </summary>
        [XmlAttribute("sotringPort")]
        public string sotringPort { get; set; }
        [XmlAttribute("sortingPipeline")]
        public string sortingPipeline { get; set; }

        [XmlAttribute("sortingEnable")]
        public string sortingEnable { get; set; }

        /// <summary>
        /// These bounds are longs, so an empty or non-numeric attribute fails the whole load rather
        /// than leaving a default.
        /// </summary>
        [XmlAttribute("minPipelineTime")]
        public long minPipelineTime { get; set; }

        [XmlAttribute("maxPipelineTime")]
        public long maxPipelineTime { get; set; }
    }

    public class ImageInfo
    {
        [XmlAttribute("isSaveOriginalImg")]
        public string isSaveOriginalImg { get; set; }
        [XmlAttribute("SaveOriginalPath")]
        public string SaveOriginalPath { get; set; }
        [XmlAttribute("isSaveWaybillImg")]
        public string isSaveWaybillImg { get; set; }
        [XmlAttribute("SaveWaybillPath")]
        public string SaveWaybillPath { get; set; }
        /// <summary>
        /// SaveDay is parsed as an int. The save paths and isSave flags are kept exactly as written
        /// in the file.
        /// </summary>
        [XmlAttribute("SaveDay")]
        public int SaveDay { get; set; }

    }
    public class LogInfo
    {
        [XmlAttribute("rootLogger")]
        public string rootLogger { get; set; }
    }

    public class TalbevelInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
    }

    public class HideMainForm
    {
        [XmlAttribute("enable")]
        public string enable { get; set; }
    }
    /// <summary>
    /// Port is a string here, unlike LangDongController.BaudRate, so callers convert it before use.
    /// </summary>
    public class NewYTInfo
    {
        [XmlAttribute("enable")]
        public string enable { get; set; }
        [XmlAttribute("Ip")]
        public string IP { get; set; }
        [XmlAttribute("Port")]
        public string Port { get; set; }
        [XmlAttribute("appId")]
        public string appId { get; set; }
        [XmlAttribute("imgsource")]
        public string imgsource { get; set; }
        [XmlAttribute("key")]
        public string key { get; set; }
        [XmlAttribute("httpGetTokenUrl")]
        public string httpGetTokenUrl { get; set; }
        [XmlAttribute("httpUploadUrl")]
        public string httpUploadUrl { get; set; }
    }
    public class ElveViaInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
    }

    /// <summary>
    /// Sorting server credentials and switches. The sort-code attributes and the isneverstop and
    /// isArrearage flags are all plain text.
    /// </summary>
    public class SortingServerInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlAttribute("secret")]
        public string Secret { get; set; }
        [XmlAttribute("baseurl")]
        public string BaseUrl { get; set; }
        [XmlAttribute("IsZhiTongMode")]
        public string IsZhiTongMode { get; set; }
        [XmlAttribute("YiChangSortCode")]
        public string YiChangSortCode { get; set; }
        [XmlAttribute("huiLiuSortCode")]
        public string HuiLiuSortCode { get; set; }
        [XmlAttribute("isneverstop")]
        public string isneverstop { get; set; }
        [XmlAttribute("isArrearage")]
        public string isArrearage { get; set; }
    }

    /// <summary>
    /// Server address, port, send switches and timing are all strings; their units are not fixed by
    /// this class.
    /// </summary>
    public class TcpClientInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("serverip")]
        public string serverip { get; set; }
        [XmlAttribute("port")]
        public string port { get; set; }
        [XmlAttribute("sendcode")]
        public string sendcode { get; set; }
        [XmlAttribute("sendweightvolumecode")]
        public string sendweightvolumecode { get; set; }

        [XmlAttribute("tcpsendinterval")]
        public string tcpsendinterval { get; set; }
        [XmlAttribute("tcpstartdelaytime")]
        public string tcpstartdelaytime { get; set; }
    }

    public class AudioCue
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("abnormalprompt")]
        public string abnormalprompt { get; set; }
        [XmlAttribute("codeprompt")]
        public string codeprompt { get; set; }
        [XmlAttribute("weightvolumecodeprompt")]
        public string weightvolumecodeprompt { get; set; }
    }

    /// <summary>
    /// Timing and rate values are strings and must be parsed by callers.
    /// </summary>
    public class LedInfo
    {
        [XmlAttribute("enable")]
        public string Enable { get; set; }
        [XmlAttribute("sendledtime")]
        public string sendledtime { get; set; }
        [XmlAttribute("selecetsqltime")]
        public string selecetsqltime { get; set; }
        [XmlAttribute("targetRate")]
        public string targetRate { get; set; }
    }

    /// <summary>
    /// The weight and length limits are kept as strings; this class does no comparison itself.
    /// </summary>
    public class DataCheckingInfo
    {
        [XmlAttribute("maxvalidweight")]
        public string Maxvalidweight { get; set; }
        [XmlAttribute("maxvalidlength")]
        public string Maxvalidlength { get; set; }
    }

    //configcontroller

    public class ConfigController
    {
        /// <summary>
        /// Both the DWSCfg getter and setter use this static path, so changing it redirects every
        /// later read and write. The default is relative and resolves against the process's current
        /// directory, not necessarily the executable's folder.
        /// </summary>
        public static string DWSCfgPath
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }
        /// <summary>
        /// _basecfg only remembers the last object assigned; the getter never returns it.
        /// </summary>
        private static Cfgs _basecfg;

        private static string path = ".\\Cfg\\DWSCfg.ini";
        public static Cfgs DWSCfg
        {
            get
            {
                // Each read deserializes the file again as UTF-8 XML, despite the .ini extension.
                // Changes to a returned object reach disk only when an object is assigned back to
                // DWSCfg.
                return XmlHelper.XmlDeserializeFormFile<Cfgs>(path, Encoding.UTF8); ;
            }
            set
            {
                // The assigned object is kept and then serialized straight to the same path.
                _basecfg = value;
                XmlHelper.XmlSerializeToFile(_basecfg, path, Encoding.UTF8);
            }
        }
    }
}
