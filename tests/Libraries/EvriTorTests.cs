/*
 * Opens two EvriTor endpoints, one named and one unnamed, and checks that a message written on one
 * side raises the matching event on the other, in both directions.
 */
using System.IO;
using System.Threading;
using DRARELOR;
using Xunit;

namespace Tests.Libraries
{
    public class EvriTorTests
    {
        [Fact]
        public void MessagesCrossBetweenTheTwoSidesAndRaiseTheirEvents()
        {
            // Mailbox files left over in the temp folder are removed first, so no stale message
            // can raise an event.
            foreach (var f in Directory.GetFiles(Path.GetTempPath(), "DRARELORW*.mailbox*")) File.Delete(f);
            var station = new EvriTor("DRARELOR");
            var monitor = new EvriTor();
            try
            {
                string weighed = null, sorted = null, pattern = null;
                // Three events are expected in all; the countdown only reaches zero once each
                // handler has signalled.
                var got = new CountdownEvent(3);
                station.AddMonitorSingleMessage += (code, weight, image) => { weighed = code + "|" + weight + "|" + image; got.Signal(); };
                monitor.AddHXMonitorDestinationMessage += (code, ok, destination, msg) => { sorted = code + "|" + ok + "|" + destination + "|" + msg; got.Signal(); };
                monitor.AddMonitorBillCodeRegularExpress += p => { pattern = p; got.Signal(); };

                monitor.DRARELORWriterSingle("A1", "1.5", null);
                station.WritebackDRARELORWriterDestination("A1", "D9", true, "ok");
                // The pattern is written only after the destination reply has arrived.
                Assert.True(SpinWait.SpinUntil(() => sorted != null, 5000));
                station.WriteBillCodeRegularExpress("^A\\d+$");

                Assert.True(got.Wait(5000));
                // A null image arrives as an empty string, leaving the line ending in a bare
                // separator.
                Assert.Equal("A1|1.5|", weighed);
                Assert.Equal("A1|True|D9|ok", sorted);
                Assert.Equal("^A\\d+$", pattern);
            }
            finally
            {
                station.Close();
                monitor.Close();
            }
        }
    }
}
