using System;
using System.Collections;
using C5.Common.Client;
using DevExpress.XtraEditors.Repository;
using NORRAREL.SubSystem.Common;
using Xunit;

namespace Tests.Model
{
    public class EnumBindHelperTests
    {
        [Fact]
        public void UploadStatusColumnListsEachStateOnceUnderItsText()
        {
            var lookUp = new RepositoryItemLookUpEdit();
            EnumBindHelper.InitRepositoryItemLookUpEdit(lookUp, typeof(UploadStatus));

            Assert.Equal(4, ((ICollection)lookUp.DataSource).Count);
            Assert.Equal("上传服务器中", lookUp.GetDisplayValueByKeyValue(1));
            Assert.Equal("成功", lookUp.GetDisplayValueByKeyValue(2));
            Assert.Equal("失败", lookUp.GetDisplayValueByKeyValue("4"));
        }
    }
}
