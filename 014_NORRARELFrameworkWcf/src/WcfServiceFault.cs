/*
 * Describes the error a remote service sends back when a call fails: a message text and a Guid
 * error ID. Both are data members, so they travel with the WCF fault.
 */
namespace NORRAREL.Framework.Wcf
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class WcfServiceFault
    {
        private string message;
        private Guid id;

        [DataMember]
        public string MessageText
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        [DataMember]
        public Guid Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    }
}
