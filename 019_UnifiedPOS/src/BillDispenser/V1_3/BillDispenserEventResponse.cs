/*
 * Envelope for replies that mirrors the event envelope, with one slot for a direct I/O reply and
 * one for a status update reply, both null until set.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/")]
   public class BillDispenserEventResponse
   {
      /// <summary>
      /// Each slot is independent; setting one does not clear the other.
      /// </summary>
      private DirectIOEventResponse directIOEventResponse;
      private StatusUpdateEventResponse statusUpdateEventResponse;
      [System.Runtime.Serialization.DataMember]
      public DirectIOEventResponse DirectIOEventResponse
      {
         get => directIOEventResponse;
         set => directIOEventResponse = value;
      }
      [System.Runtime.Serialization.DataMember]
      public StatusUpdateEventResponse StatusUpdateEventResponse
      {
         get => statusUpdateEventResponse;
         set => statusUpdateEventResponse = value;
      }
   }
}
