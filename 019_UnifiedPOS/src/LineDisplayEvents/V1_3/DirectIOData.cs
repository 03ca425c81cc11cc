namespace UnifiedPOS.LineDisplayEvents.V1_3
{
   /// <summary>
   /// DirectIO answer of a consumer to a pushed DirectIOEvent, under the LineDisplayEvents namespace.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplayEvents/")]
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
