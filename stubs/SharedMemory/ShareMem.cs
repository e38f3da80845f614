/*
 * Stand-in for the SharedMemory library: the station writes each parcel's record (block A) for
 * the AnNeng client and reads that client's verdict (block B). Here the two blocks are JSON files
 * in the folder named by the environment variable SHAREDMEMORY_DIR (default: the temp folder);
 * ReadB consumes the verdict it returns and gives null when none waits.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;

namespace SharedMemory
{
    public class SharedMemoryA
    {
        public long ewbNo { get; set; }
        public double Weight { get; set; }
        public double Long { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Vol { get; set; }
        public int isHaveVol { get; set; }
        public long Time { get; set; }
    }

    public class resultInfo
    {
        public string ewbNo { get; set; }
        public string result { get; set; }
        public string reason { get; set; }
        public string Time { get; set; }
    }

    public class ShareMem
    {
        private static readonly JavaScriptSerializer json = new JavaScriptSerializer();

        private static string Block(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("SHAREDMEMORY_DIR") ?? Path.GetTempPath(), "SharedMemory" + name + ".json");
        }

        public void WriteSharedMemoryA(SharedMemoryA data)
        {
            File.WriteAllText(Block("A"), json.Serialize(data));
        }

        public resultInfo ReadB()
        {
            string path = Block("B");
            if (!File.Exists(path)) return null;
            string text = File.ReadAllText(path);
            File.Delete(path);
            return json.Deserialize<resultInfo>(text);
        }
    }
}
