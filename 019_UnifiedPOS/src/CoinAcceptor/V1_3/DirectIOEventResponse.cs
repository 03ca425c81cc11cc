namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// The client's reply to a DirectIOEvent, matched to it by EventID.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class DirectIOEventResponse
   {
      private int eventID;
      /// <summary>
      /// The consumer's answer, which the provider writes back into the device's DirectIO event.
      /// </summary>
      private DirectIOData directIOData;
      [System.Runtime.Serialization.DataMember]
      public int EventID
      {
         get => eventID;
         set => eventID = value;
      }
      [System.Runtime.Serialization.DataMember]
      public DirectIOData DirectIOData
      {
         get => directIOData;
         set => directIOData = value;
      }
   }
}
