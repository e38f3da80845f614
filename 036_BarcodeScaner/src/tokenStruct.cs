/*
 * Holds tokenStruct, a plain holder for an app id, session name and signature.
 */
namespace BarcodeScaner
{
    ////////////////////////////////////////////////////////////////////////////////////////
    //9.18 add:tokenStruct
    public class tokenStruct
    {
        public string appId { get; set; }
        public string sessionName { get; set; }
        public string sign { get; set; }
    }
}
