namespace UnifiedPOS.CoinAcceptorEvents.V1_3
{
   /// <summary>
   /// Callback contract a consumer serves at the endpoint it passes to OpenSession; the provider
   /// pushes the coin acceptor's events to it. The DataContainedEvent reply can ask for
   /// DataEventEnabled to be set again; the DirectIO reply carries the consumer's answer.
   /// </summary>
   [System.ServiceModel.ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/")]
   public interface CoinAcceptorEvent
   {
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/DataContainedEventResponse")]
      DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status, ParameterList Parameters);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/DirectIOEventResponse")]
      DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int EventNumber, int Data, object Obj);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/StatusUpdateEventResponse")]
      void StatusUpdateEvent(string ConsumerID, string Source, int EventID, System.DateTime TimeStamp, int Status);
   }
}
