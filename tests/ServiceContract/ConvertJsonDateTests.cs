/*
 * Checks ActivedMaterialInfo's JSON dates: an ExpireTime given as an object of epoch milliseconds
 * reads as local time, and writing gives the yyyy-MM-dd HH:mm:ss text.
 */
using System;
using Newtonsoft.Json;
using NORRAREL.SubSystem.Service.Contract.Model;
using Xunit;

namespace Tests.ServiceContract
{
    public class ConvertJsonDateTests
    {
        [Fact]
        public void ReadsEpochMillisecondObjectsAndWritesTheShortFormat()
        {
            var info = JsonConvert.DeserializeObject<ActivedMaterialInfo>("{\"ExpireTime\":{\"time\":86400000},\"OrgCode\":\"S01\"}");

            // 86400000 ms is exactly one day after the epoch in UTC, compared after conversion to
            // local time.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), info.ExpireTime);
            Assert.Equal("S01", info.OrgCode);
            info.ExpireTime = new DateTime(2026, 12, 18, 9, 5, 7);
            Assert.Contains("\"ExpireTime\":\"2026-12-18 09:05:07\"", JsonConvert.SerializeObject(info));
        }
    }
}
