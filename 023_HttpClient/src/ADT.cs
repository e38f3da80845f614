/*
 * Defines the common reply envelope. Every request body derives from DWSReq. Every reply type
 * derives from DWSResp, whose Parse reads status and then either hands the data field's JSON text
 * to the subclass's parse_data or copies the error fields. DWSClient calls Parse only after an
 * HTTP 200 with a non-empty body, and any exception Parse throws makes that call return -1.
 */
namespace HttpClient
{
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;
    using System;

    public abstract class DWSReq
    {
        protected DWSReq()
        {
        }
    }

    public abstract class DWSResp
    {
        public int status;
        public string errCode;
        public string errInfo;
        public object data;
        public string listData;
        public string attachInfo;

        public abstract object parse_data(string data);

        public void Parse(string respString)
        {
            JObject jo = (JObject)JsonConvert.DeserializeObject(respString);

            // status must be present and numeric; a missing key or a non-number throws out of
            // Parse.
            this.status = Convert.ToInt16(jo["status"].ToString());
            if (this.status == 1)
            {
                string json = jo["data"].ToString();
                this.data = this.parse_data(json);

                try
                {
                    if (jo["listData"] != null)
                    {
                        string jsonListData = jo["listData"].ToString(Formatting.None);
                        // Flattens the listData array into plain text by deleting quotes and
                        // brackets, so entries stay comma-separated. Only CR and LF at the two
                        // ends are trimmed, and errors here are swallowed so a bad listData never
                        // fails the parse.
                        jsonListData = jsonListData.Replace("\"", "");
                        jsonListData = jsonListData.Replace("[", "");
                        jsonListData = jsonListData.Replace("]", "");
                        listData = jsonListData.Trim(new char[] { '\n', '\r' });
                    }
                    else
                    {
                       
                        listData = string.Empty;
                    }
                    
                }
                catch
                { }
            }
            else
            {
                
                this.errCode = jo["errorCode"].ToString();
                this.errInfo = jo["errorInfo"].ToString();
            }
        }
    }
}
