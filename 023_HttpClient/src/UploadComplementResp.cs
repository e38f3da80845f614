/*
 * Complement reply; data stays raw, and DWSSDK.UploadComplement reads the flattened listData
 * instead.
 */
namespace HttpClient
{
    using System.Runtime.CompilerServices;

    public class UploadComplementResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
