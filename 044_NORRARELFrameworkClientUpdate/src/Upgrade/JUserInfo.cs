/*
 * Serializable holder for user code and name plus station id and name, with no logic.
 */
using System;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    [Serializable]
    public class JUserInfo
    {
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string StationId { get; set; }
        public string StationName { get; set; }
    }
}
