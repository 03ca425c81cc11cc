/*
 * Reply for a direct IO event, pairing an event ID with its DirectIOData; both are plain
 * serialized get/set members without checks.
 */
namespace UnifiedPOS.MotionSensor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
   public class DirectIOEventResponse
   {
      private int eventID;
      /// <summary>
      /// Stays null until DirectIOData is set.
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
