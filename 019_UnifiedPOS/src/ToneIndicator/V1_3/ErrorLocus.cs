/*
 * Lists the three places an error can be reported from, implicitly 0 to 2, sent by member name.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ToneIndicator.V1_3
{
    /// <summary>
    /// Where an ErrorEvent arose.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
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
