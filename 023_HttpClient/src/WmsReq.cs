/*
 * Request body for the WMS upload sent by DWSSDK.wmsRestful. All values are strings, so weight and
 * size go out exactly as the caller formatted them, and the caller supplies sign ready-made.
 */
using System;

namespace HttpClient
{
    public class WmsReq:DWSReq
    {
        public String appId;
        public String no;
        public String weigh;
        public String size;
        public String datetime;
        public String sign;
        

        public WmsReq(string _appId,string _no,string _weigh,string _size,string _datetime,string _sign)
        {
            this.appId = _appId;
            this.no = _no;
            this.weigh = _weigh;
            this.size = _size;
            this.datetime = _datetime;
            this.sign = _sign;
            

        }
    }
}
