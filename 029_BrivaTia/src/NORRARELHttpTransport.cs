/*
 * Holds the white list (白名单) that BrivaTia checks waybill numbers against: the numbers file, one
 * number a line, and the rules file, one regular expression a line. Fresh reads both anew;
 * CheckCodes groups the codes into "200" (listed or matching a rule) and "404" (neither), each
 * group's codes joined by '-'.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace NORRAREL.Automation.AcceptData
{
    public static class NORRARELHttpTransport
    {
        private static HashSet<string> numbers = new HashSet<string>();
        private static List<Regex> rules = new List<Regex>();

        public static void Fresh(string numPath, string reguPath)
        {
            var freshNumbers = new HashSet<string>(ReadLines(numPath));
            var freshRules = ReadLines(reguPath).Select(r => new Regex(r)).ToList();
            numbers = freshNumbers;
            rules = freshRules;
        }

        public static Dictionary<string, string> CheckCodes(string[] codes)
        {
            var result = new Dictionary<string, string>();
            foreach (var group in codes.GroupBy(c => numbers.Contains(c) || rules.Any(r => r.IsMatch(c)) ? "200" : "404"))
            {
                result[group.Key] = string.Join("-", group);
            }
            return result;
        }

        private static IEnumerable<string> ReadLines(string path)
        {
            return File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0);
        }
    }
}
