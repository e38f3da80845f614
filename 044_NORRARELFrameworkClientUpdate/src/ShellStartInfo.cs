/*
 * Plain data holder with two settable strings and an integer, and no logic.
 */
namespace NORRAREL.Framework.Client.Update
{
    public class ShellStartInfo
    {
        public string MainAppExePath { get; set; }

        public string MainStartSign { get; set; }

        public int Timeout { get; set; }
    }
}
