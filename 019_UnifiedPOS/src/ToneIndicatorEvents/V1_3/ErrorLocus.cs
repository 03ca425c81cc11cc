/*
 * Tells an ErrorEvent handler whether the ToneIndicator error arose on input, on input data or on
 * output.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ToneIndicatorEvents.V1_3
{
    /// <summary>
    /// Where an ErrorEvent arose.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input,
        [EnumMember]
        InputData,
        [EnumMember]
        Output,
    }
}
