/*
 * One camera entry in a camera status upload; the constructor's status argument is stored in
 * STATE.
 */
namespace HttpClient
{
    public class Device
    {
        public string NAME;
        public string STATE;
        public string TYPE;

        public Device(string name, string status, string type)
        {
            this.NAME = name;
            this.STATE = status;
            this.TYPE = type;
        }
    }
}
