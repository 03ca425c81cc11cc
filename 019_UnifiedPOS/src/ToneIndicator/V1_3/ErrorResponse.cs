/*
 * Holds the three answers to an error, implicitly Clear 0, ContinueInput 1 and Retry 2, sent by
 * name.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ToneIndicator.V1_3
{
    /// <summary>
    /// How an ErrorEvent is answered.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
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
