/*
 * Request body for uploading a work team's staff names, login type and login time; DWSSDK.staff
 * posts it.
 */
namespace HttpClient
{
    public class StaffReq : DWSReq
    {
        public string workTeam;
        /// <summary>
        /// Serialized as staffNameList, filled from the constructor argument _staffName.
        /// </summary>
        public string[] staffNameList;
        public string loginType;
        public long loginTime;
        public string pipeline;
        

        public StaffReq(string _workTeam, string[] _staffName, string _loginType, long _loginTIme, string _pipeline)
        {
            this.workTeam = _workTeam;
            this.staffNameList = _staffName;
            this.loginType = _loginType;
            this.loginTime = _loginTIme;
            this.pipeline = _pipeline;
       }
    }
}
