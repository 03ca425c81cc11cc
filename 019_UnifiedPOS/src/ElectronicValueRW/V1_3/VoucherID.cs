/*
 * Pairs an integer count with a string ticket ID as a data contract; when their elements are
 * missing, the ID stays null and the count stays 0.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_VoucherID
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class VoucherID
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Count {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TicketID {get; set;}
    }
    // TAG_END_VoucherID
}
