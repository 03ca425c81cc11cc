/*
 * Carries an error code and an integer extended code as a data contract; it does not derive from
 * Exception, so it cannot be thrown.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_UposException
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class UposException
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorCode ErrorCode {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCodeExtended {get; set;}
    }
    // TAG_END_UposException
}
