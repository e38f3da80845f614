/*
 * Stand-in for the GEENKDW SDK, through which the station hands each parcel's code, weight and
 * picture to the Xi'an company's desktop assistant. Here each write appends one tab-separated
 * line to "<name>.txt" in the folder named by GEENKDW_DIR (default: the temp folder). The
 * assistant's status and destination messages never arrive, as no assistant runs.
 */
using System;
using System.IO;

namespace GEENKDW
{
    public delegate void SingleStatusMessage(string strcode, bool strzt, string msg);
    public delegate void DestinationMessage(string strcode, bool strzt, string mdd, string msg);

    public class GEENKCommissioned
    {
        private readonly string path;

        public event SingleStatusMessage AddHXMonitorSingleStatusMessage;
        public event DestinationMessage AddHXMonitorDestinationMessage;

        public GEENKCommissioned(string name)
        {
            path = Path.Combine(Environment.GetEnvironmentVariable("GEENKDW_DIR") ?? Path.GetTempPath(), name + ".txt");
        }

        private void Append(params string[] fields)
        {
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + string.Join("\t", fields) + Environment.NewLine);
        }

        public void GEENKDWWriterSingle(string code, string weight, string picPath) { Append(code, weight, picPath); }
        public void GEENKDWWriterSingle(string code, string weight, string picPath, string rfid, string spare1, string spare2) { Append(code, weight, picPath, rfid, spare1, spare2); }
        public void GEENKDWWriterImage(string code, string picPath) { Append(code, "", picPath); }
        public void Close() { }
    }
}

namespace GEENKCommissioned
{
    /// <summary>Only imported by 036.</summary>
    internal static class NamespaceMarker { }
}
