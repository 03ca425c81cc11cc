/*
 * Carries only an integer EventID as a data contract, in the same MotionSensor XML namespace as
 * StatusUpdateEvent.
 */
namespace UnifiedPOS.MotionSensor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
   public class StatusUpdateEventResponse
   {
      private int eventID;
      [System.Runtime.Serialization.DataMember]
      public int EventID
      {
         get => eventID;
         set => eventID = value;
      }
   }
}
