/*
 * Has no members, so deserializing an upload reply into it keeps none of the reply's fields.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class UploadExpReturnResponse
    {
    }
}
