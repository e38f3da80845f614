namespace NORRAREL.SubSystem.Model
{
    //下面这几个是短地址数据所需要的
    public class ShortAddressInfo
    {
        //大头笔数据项
        public string BigPen { get; set; }
        //第一、二段条码(13位)，生成条码的数据，让条码机打印
        public string FirstSecondCode { get; set; }
        //第三段条码(5位)，调用条码机打印
        public string ThirdCode { get; set; }
        //第一段数据项(4位)
        public string FirstCode { get; set; }
        //第二段数据项(9位)
        public string SecondCode { get; set; }
        //流水号
        public string WaterCode { get; set; }
    }
}
