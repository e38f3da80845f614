using System.IO;
using System.Xml.Serialization;
using BizEntity;
using Xunit;

namespace Tests.BizEntityTests
{
    public class HKApiEntityTests
    {
        [Fact]
        public void ReadsElementsWithTheirAttributesAndKeepsDefaultsForAbsentOnes()
        {
            const string xml = "<Root><BarcodeconnectIP Value=\"127.0.0.1\" IsShow=\"false\" Name=\"IP\"/></Root>";
            var entity = (HKApiEntity)new XmlSerializer(typeof(HKApiEntity)).Deserialize(new StringReader(xml));

            Assert.Equal("127.0.0.1", entity.BarcodeconnectIP.Value);
            Assert.Equal("false", entity.BarcodeconnectIP.IsShow);
            Assert.Equal("RW", entity.BarcodeconnectIP.AccessMode);
            Assert.Null(entity.FastHandOutputType);
        }

        [Fact]
        public void ImageFoldersFollowTheBasePath()
        {
            var param = new ImageParam { BaseImageSavePath = @"D:\Images" };
            Assert.Equal(@"D:\Images\SaveImage", param.ImageSavePath);
            param.BaseImageSavePath = @"E:\";
            Assert.Equal(@"E:\\FullViewImage", param.FullViewCamSavImgPath);
        }
    }
}
