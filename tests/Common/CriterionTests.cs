using System.Collections.Generic;
using System.Data;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using Xunit;

namespace Tests.Common
{
    public class CriterionTests : BaseCommon
    {
        [Fact]
        public void CriterionJoinsItsTermsWithTheLogicSpacedAndEscapesTheValues()
        {
            var attr = new PageCriterionItemAttribute { Name = "WaybillNo", Type = PageCriterionType.EqualTo, BaseType = DbType.String, Logic = PageCriterionLogic.OR };

            Assert.Equal(" (WaybillNo = 'A1' OR WaybillNo = 'O''B')", SetCriterion(attr, new List<string> { "A1", "O'B" }));
        }
    }
}
