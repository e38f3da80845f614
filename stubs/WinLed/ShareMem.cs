/*
 * Stand-in for the WinLed library: a named block of ints shared with the LED display program.
 * Here the block is a file "<name>.led" in the temp folder holding one int per line. Init and
 * Write answer 0 on success, as the station expects.
 */
using System;
using System.IO;
using System.Linq;

namespace WinLed
{
    public class ShareMem
    {
        private string path;
        private int[] block;

        public int Init(string name, int size)
        {
            try
            {
                path = Path.Combine(Path.GetTempPath(), name + ".led");
                block = new int[size];
                File.WriteAllLines(path, block.Select(v => v.ToString()));
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int Write(int[] data, int offset, int count)
        {
            if (block == null || offset + count > block.Length) return -1;
            Array.Copy(data, 0, block, offset, count);
            File.WriteAllLines(path, block.Select(v => v.ToString()));
            return 0;
        }

        public void Close()
        {
            block = null;
        }
    }
}
