using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.AliPayPrinter;
using NORRAREL.SubSystem.Service.Contract.Model;
using Xunit;

namespace Tests.AliPayPrinter
{
    public class AliPayPrinterTests
    {
        [Fact]
        public void TheClearThreadTrimsTheOldestRowsFromTheTail()
        {
            using (var main = new FrmMainBase())
            using (var form = new FrmPrinterNew { FrmMain = main })
            {
                main.CreateControl();
                var handle = main.Handle;
                FrmPrinterNew.OpRecordTakingList = Enumerable.Range(0, 1005).Select(i => new NewOpRecordTakingInfo { WaybillNo = i.ToString() }).ToList();

                typeof(FrmPrinterNew).GetMethod("DoClear", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 3 });

                Assert.Equal(Enumerable.Range(0, 1002).Select(i => i.ToString()), FrmPrinterNew.OpRecordTakingList.Select(r => r.WaybillNo));
            }
        }
    }
}
