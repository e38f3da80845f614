/*
 * Whether the station reaches the DWS server.
 */
namespace HttpClient
{
    public enum ConnStatus
    {
        Disconnected = 0,
        Connected = 1
    }
}
