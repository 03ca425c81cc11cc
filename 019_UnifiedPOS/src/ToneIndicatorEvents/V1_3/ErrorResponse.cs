/*
 * ErrorEvent both passes one of these values to the consumer and takes one back from it as the
 * answer.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ToneIndicatorEvents.V1_3
{
    /// <summary>
    /// How an ErrorEvent is answered.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Clear,
        [EnumMember]
        ContinueInput,
        [EnumMember]
        Retry,
    }
}
