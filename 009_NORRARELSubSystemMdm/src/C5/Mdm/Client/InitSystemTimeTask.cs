/*
 * The time service's reply as CheckTimeThread reads it: {"data": {"ServerTime": "yyyy-MM-dd HH:mm:ss"}}.
 */
namespace C5.Mdm.Client
{
    public class InitSystemTimeTask
    {
        public class DateServerTime
        {
            public ServerTimeData Data { get; set; }
        }

        public class ServerTimeData
        {
            public string ServerTime { get; set; }
        }
    }
}
