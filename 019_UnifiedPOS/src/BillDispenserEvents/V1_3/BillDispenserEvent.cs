namespace UnifiedPOS.BillDispenserEvents.V1_3
{
   /// <summary>
   /// Callback contract a consumer serves at the endpoint it passes to OpenSession; the provider
   /// pushes the bill dispenser's events to it. The DirectIO reply carries the consumer's answer.
   /// </summary>
   [System.ServiceModel.ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenserEvents/")]
   public interface BillDispenserEvent
   {
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenserEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenserEvents/DirectIOEventResponse")]
      DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenserEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenserEvents/StatusUpdateEventResponse")]
      void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
   }
}
