/*
 * Holds the IP, name and port of a DWS TCP server, with the port kept as a string rather than a
 * number.
 */
namespace NORRAREL.SubSystem.BaseSetting
{
    public class DwsTcpConfig
    {
        /// <summary>
        /// TCP服务器IP
        /// </summary>
        public string DWStcpIP { get; set; }
        /// <summary>
        /// TCP服务器名称
        /// </summary>
        public string DWStcpName { get; set; }
        /// <summary>
        /// TCP服务器端口
        /// </summary>
        public string DWStcpPort { get; set; }
    }
}
