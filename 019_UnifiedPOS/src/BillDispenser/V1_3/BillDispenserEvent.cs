/*
 * Wraps either kind of dispenser event in one serializable envelope that has a slot for each; both
 * slots start null.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/")]
   public class BillDispenserEvent
   {
      /// <summary>
      /// Nothing here stops both slots from being set, so a reader must check each one for null.
      /// </summary>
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
