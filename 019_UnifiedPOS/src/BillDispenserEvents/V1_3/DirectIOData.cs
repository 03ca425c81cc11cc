/*
 * Same int-and-object payload as the dispenser one, but under its own contract namespace, so the
 * serializer treats the two as different types.
 */
namespace UnifiedPOS.BillDispenserEvents.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenserEvents/")]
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
