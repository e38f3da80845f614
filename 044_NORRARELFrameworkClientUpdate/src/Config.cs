/*
 * Loads the updater's settings once, when the Instance property is first touched. If updater.ini
 * is missing from the application directory, the constructor first writes it out from an embedded
 * resource. It then reads each value from the [Updater] section through the Win32
 * GetPrivateProfileString call. AppPath and TempPath are taken from FileHelper, not from the file.
 * The int and bool parses throw on an empty or malformed value.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace NORRAREL.Framework.Client.Update
{
    public class Config
    {
        /// <summary>
        /// Built by the static initializer, so an exception in the constructor, such as a failed
        /// parse, reaches callers as a TypeInitializationException on first access.
        /// </summary>
        public static Config Instance { get; } = new Config();

        public string NeedLoadUserCode { get; set; }

        public string NeedLoadStationId { get; set; }

        public string StationId { get; set; }

        public string DownloadUrl { get; set; }

        public string UnicomDownloadUrl { get; set; }

        public string AppPath { get; set; }

        public int DownloadTimout { get; set; }

        public int DownloadThread { get; set; }

        public string TempPath { get; set; }

        public string ProcessName { get; set; }

        public string AppName { get; set; }

        public bool SilentSetup { get; set; }

        public bool ShowDescription { get; set; }

        public bool Compress { get; set; }

        /// <summary>
        /// Name of the version manifest. FileHelper appends it to DownloadUrl as the path query and
        /// also combines it with the base and temp directories.
        /// </summary>
        public string UpdateConfigFileName;

        public string VersionUpgradeApiUrl { get; set; }

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private Config()
        {
            // initial config
            string configFile = Path.Combine(FileHelper.BaseDirectory, "updater.ini");
            // A missing ini is recreated from the embedded copy so that the reads below have a
            // file to read.
            if (!File.Exists(configFile))
            {
                using (Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("NORRAREL.Framework.Client.Update.updater.ini"))
                {
                    using (FileStream fs = new FileStream(configFile, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        byte[] bt = new byte[1024];
                        int int32;
                        // If the resource is not found, stream is null and the loop never runs, so
                        // an empty file is created. Every later read then returns an empty string
                        // and the first int.Parse throws.
                        while ((stream != null) && (int32 = stream.Read(bt, 0, 1024)) > 0)
                        {
                            fs.Write(bt, 0, int32);
                        }
                        fs.Close();
                        if (stream != null) stream.Close();
                    }
                }
            }

            StationId = IniReadValue("Updater", "StationId", configFile);
            DownloadUrl = IniReadValue("Updater", "DownloadUrl", configFile);
            UnicomDownloadUrl = IniReadValue("Updater", "UnicomDownloadUrl", configFile);
            AppPath = FileHelper.BaseDirectory;
            // An empty or non-numeric value makes int.Parse throw a FormatException. bool.Parse
            // likewise accepts only "True" or "False", in any case.
            DownloadTimout = int.Parse(IniReadValue("Updater", "DownloadTimout", configFile));
            DownloadThread = int.Parse(IniReadValue("Updater", "DownloadThread", configFile));
            UpdateConfigFileName = IniReadValue("Updater", "UpdateConfigFileName", configFile);
            TempPath = FileHelper.TempDirectoryPath;
            ProcessName = IniReadValue("Updater", "ProcessName", configFile);
            AppName = IniReadValue("Updater", "AppName", configFile);
            SilentSetup = bool.Parse(IniReadValue("Updater", "SilentSetup", configFile));
            ShowDescription = bool.Parse(IniReadValue("Updater", "ShowDescription", configFile));
            Compress = bool.Parse(IniReadValue("Updater", "Compress", configFile));
            // Only this read is wrapped; if it fails, the error is logged and VersionUpgradeApiUrl
            // stays null.
            try
            {
                VersionUpgradeApiUrl = IniReadValue("Updater", "VersionUpgradeApiUrl", configFile);
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex.ToString());

            }
        }

        //读INI文件
        public static string IniReadValue(string section, string key, string inipath)
        {
            // The buffer holds 500 characters and the API truncates longer values. A missing key
            // yields the default, so the caller gets an empty string.
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(section, key, "", temp, 500, inipath);
            return temp.ToString();
        }


    }
}
