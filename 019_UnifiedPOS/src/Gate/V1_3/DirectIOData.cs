namespace UnifiedPOS.Gate.V1_3
{
   /// <summary>
   /// Pass-through values from a DirectIO exchange; Obj carries the string data.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/")]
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
