/*
 * Request carrying a list of version records of type T.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class VersionRequest<T>
    {
        public List<T> VersionRecords { get; set; }
    }
}
