/*
 * Creates the material table in SubSystemOP.db if it is absent. It then drives ActivedMaterialBiz
 * through adds, paged and range lookups, a status update and deletes. A random org code keeps rows
 * left by other runs out of every query.
 */
using System;
using System.IO;
using System.Linq;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.LogicOperation;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Criterion;
using NORRAREL.SubSystem.Service.Contract.Model;
using Xunit;

namespace Tests.Libraries
{
    public class LogicOperationTests
    {
        [Fact]
        public void KeepsActivatedMaterialInTheOperationsDatabase()
        {
            // GetPath is written with backslashes, which are swapped for the platform separator
            // before the folder is created.
            Directory.CreateDirectory(SqlSugarClientFactory.GetPath.Replace('\\', Path.DirectorySeparatorChar));
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                db.Ado.GetInt("CREATE TABLE IF NOT EXISTS ActivedMaterialInfo (ActivedMaterialId TEXT PRIMARY KEY, MaterialCode TEXT, MaterialName TEXT, StartNo TEXT, EndNo TEXT, Qty INTEGER, SpecQty INTEGER, IsOpen INTEGER, ExpireTime DATETIME, OrgCode TEXT, OrgName TEXT, OrgType TEXT, ParentOrgCode TEXT, ActivedType TEXT, Steps INTEGER, InvalidType TEXT, Memo TEXT, UsedStatus TEXT, Status TEXT, VersionNo NUMERIC, TransferStatus TEXT)", null);
            }
            var biz = new ActivedMaterialBiz();
            string org = Guid.NewGuid().ToString("N");
            var first = new ActivedMaterialInfo { ActivedMaterialId = org + "1", MaterialCode = "PRT", OrgCode = org, StartNo = "YT1000", EndNo = "YT1999", Qty = 1000, Status = "1" };
            biz.AddActivedMaterial(first);
            biz.AddActivedMaterial(new ActivedMaterialInfo { ActivedMaterialId = org + "2", MaterialCode = "PRT", OrgCode = org, StartNo = "YT2000", EndNo = "YT2999", Qty = 1000, Status = "1" });

            // PageSize 1 keeps a single row in Data, while TotalCount still counts both rows of
            // the org.
            var byOrg = new PageCriterion<ActivedMaterialCriterion> { Criterion = new ActivedMaterialCriterion { OrgCode = org }, PageSize = 1 };
            var page = biz.FindActivedMaterialData(byOrg);
            Assert.Equal(2, page.TotalCount);
            Assert.Single(page.Data);
            // YT2500 lies between StartNo and EndNo of the second record only, so that record is
            // found; YT3000 is past both ranges and counts 0.
            Assert.Equal(org + "2", biz.FindActivedMaterialData("YT2500", byOrg).Single().ActivedMaterialId);
            Assert.Equal(0, biz.CountData("YT3000", byOrg));

            first.Status = "2";
            biz.UpdateActivedMaterial(first);
            var used = new PageCriterion<ActivedMaterialCriterion> { Criterion = new ActivedMaterialCriterion { OrgCode = org, Status = "2" } };
            // Filtering by status 2 finds the single record that was just updated.
            Assert.Equal(org + "1", biz.FindActivedMaterialData(used).Data.Single().ActivedMaterialId);

            biz.DeleteActivedMaterial(first);
            Assert.Equal(1, biz.CountActivedMaterial(byOrg));
            // Deleting needs only the id, as this bare record shows.
            biz.DeleteActivedMaterial(new ActivedMaterialInfo { ActivedMaterialId = org + "2" });
            Assert.Equal(0, biz.CountActivedMaterial(byOrg));
        }
    }
}
