/*
 * Reply to a status update, carrying nothing beyond the event's EventID.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class StatusUpdateEventResponse
   {
      private int eventID;
      [System.Runtime.Serialization.DataMember]
      public int EventID
      {
         get => eventID;
         set => eventID = value;
      }
   }
}
