namespace UnifiedPOS.CoinAcceptorEvents.V1_3
{
   /// <summary>
   /// Pass-through payload in the CoinAcceptorEvents namespace; a different contract type from the
   /// one in CoinAcceptor despite the same shape.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/")]
   public class DirectIOData
   {
      private int data;
      private object obj;
      [System.Runtime.Serialization.DataMember]
      public int Data
      {
         get => data;
         set => data = value;
      }
      [System.Runtime.Serialization.DataMember]
      public object Obj
      {
         get => obj;
         set => obj = value;
      }
   }
}
