/*
 * Wraps one polled coin acceptor event for data contract serialization as three reference slots,
 * one per event kind, each a DataMember property over a plain backing field. A consumer learns the
 * event kind by testing which property is non-null. The setters do no checking, so keeping the
 * other two null is left to whoever fills the object.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Result of PollForUPOSEvent: the member of the event that happened is set, the others are
   /// null.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class CoinAcceptorEvent
   {
      private DataContainedEvent dataContainedEvent;
      private DirectIOEvent directIOEvent;
      private StatusUpdateEvent statusUpdateEvent;
      [System.Runtime.Serialization.DataMember]
      public DataContainedEvent DataContainedEvent
      {
         get => dataContainedEvent;
         set => dataContainedEvent = value;
      }
      [System.Runtime.Serialization.DataMember]
      public DirectIOEvent DirectIOEvent
      {
         get => directIOEvent;
         set => directIOEvent = value;
      }
      [System.Runtime.Serialization.DataMember]
      public StatusUpdateEvent StatusUpdateEvent
      {
         get => statusUpdateEvent;
         set => statusUpdateEvent = value;
      }
   }
}
