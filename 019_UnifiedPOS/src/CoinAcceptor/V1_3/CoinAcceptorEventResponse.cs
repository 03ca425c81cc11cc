/*
 * Carries the reply to a polled event, mirroring CoinAcceptorEvent: three reference slots, one per
 * event kind, serialized as DataMembers in the CoinAcceptor contract namespace. Each of the three
 * reply types holds an EventID of its own, and the setters do no checking.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Argument of SetEventResponse: the member answering the polled event is set. A data event
   /// is answered with DataContainedEventData.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class CoinAcceptorEventResponse
   {
      /// <summary>
      /// The field and property are named Response while the type is DataContainedEventData.
      /// Without an explicit Name, the serialized element follows the property name
      /// DataContainedEventResponse, so renaming the property changes the wire form.
      /// </summary>
      private DataContainedEventData dataContainedEventResponse;
      private DirectIOEventResponse directIOEventResponse;
      private StatusUpdateEventResponse statusUpdateEventResponse;
      [System.Runtime.Serialization.DataMember]
      public DataContainedEventData DataContainedEventResponse
      {
         get => dataContainedEventResponse;
         set => dataContainedEventResponse = value;
      }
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
