namespace UnifiedPOS.Gate.V1_3
{
   /// <summary>
   /// Answer to a polled GateEvent: the response of the same kind as the event is set.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/")]
   public class GateEventResponse
   {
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
