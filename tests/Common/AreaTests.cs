using System.Linq;
using NORRAREL.SubSystem.Common.Helper;
using Xunit;

namespace Tests.Common
{
    public class AreaTests
    {
        [Fact]
        public void DistrictLeadsToItsCityAndProvinceAndTheCityTableFeedsThePicker()
        {
            var nanshan = AreaHelper.GetDistrictList().Single(a => a.AreaName == "南山区");
            var parents = AreaHelper.GetParentAreaList(nanshan.Id);

            Assert.Equal("深圳市", parents.Single(a => a.Level == 2).AreaName);
            Assert.Equal("广东省", parents.Single(a => a.Level == 1).AreaName);
            var cities = AreaHelper.GetDtCity();
            Assert.True(cities.Columns.Contains("Id") && cities.Columns.Contains("AreaName"));
            Assert.Contains(cities.Rows.Cast<System.Data.DataRow>(), r => (long)r["Id"] == parents.Single(a => a.Level == 2).Id);
        }
    }
}
