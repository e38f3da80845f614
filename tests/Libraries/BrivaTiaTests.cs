/*
 * Writes a one-line number list and a one-line pattern list to a temporary folder, loads them into
 * BrivaTia and checks codes against them.
 */
using System.IO;
using Xunit;

namespace Tests.Libraries
{
    public class BrivaTiaTests
    {
        [Fact]
        public void ChecksCodesAgainstTheFreshWhiteList()
        {
            string dir = Path.Combine(Path.GetTempPath(), "brivatia-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "num.txt"), new[] { "A100" });
            File.WriteAllLines(Path.Combine(dir, "regu.txt"), new[] { "^B\\d{3}$" });

            Assert.True(BrivaTia.BrivaTia.NORRARELBaiMingDanFresh(Path.Combine(dir, "num.txt"), Path.Combine(dir, "regu.txt")));
            // C1 matches neither list and is left out of the answer, while A100 and B123 are kept
            // after 200.
            Assert.Equal("200-A100-B123", BrivaTia.BrivaTia.NORRARELBaiMingDanCheckCode("A100-C1-B123"));
            Assert.Equal("404-C1", BrivaTia.BrivaTia.NORRARELBaiMingDanCheckCode("C1"));
            // A missing list file makes loading return false.
            Assert.False(BrivaTia.BrivaTia.NORRARELBaiMingDanFresh(Path.Combine(dir, "missing.txt"), Path.Combine(dir, "regu.txt")));
        }
    }
}
