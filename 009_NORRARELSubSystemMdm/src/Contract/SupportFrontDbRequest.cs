/*
 * Generic envelope pairing a Type string with a payload of type T.
 */
using System;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class SupportFrontDbRequest<T>
    {
        public string Type { get; set; }

        public T Content { get; set; }
    }
}
