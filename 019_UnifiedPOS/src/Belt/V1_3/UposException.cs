/*
 * Serves as fault detail, pairing an ErrorCode with an extended integer code. It doesn't derive
 * from Exception, so it can't be thrown itself; it travels as the detail of a SOAP fault.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class UposException
    {
        private ErrorCode errorCode;
        private int errorCodeExtended;

        [DataMember]
        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }
        [DataMember]
        public int ErrorCodeExtended
        {
            get { return this.errorCodeExtended; }
            set { this.errorCodeExtended = value; }
        }
    }
}
