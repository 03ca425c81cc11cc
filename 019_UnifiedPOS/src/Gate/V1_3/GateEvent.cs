namespace UnifiedPOS.Gate.V1_3
{
   /// <summary>
   /// Result of PollForUPOSEvent: one of the two event kinds is set, the other left null.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/")]
   public class GateEvent
   {
      private DirectIOEvent directIOEvent;
      private StatusUpdateEvent statusUpdateEvent;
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
