/*
 * Holds a status update as four values: source text, event number, time stamp and an integer
 * status. It is a WCF data contract, so DataContractSerializer writes and reads it as XML in the
 * MotionSensor namespace.
 */
using System;

namespace UnifiedPOS.MotionSensor.V1_3
{
   /// <summary>
   /// Reports a device status change as a numeric code.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
   public class StatusUpdateEvent
   {
      private string source;
      private int eventID;
      private System.DateTime timeStamp;
      private int status;
      /// <summary>
      /// No Order is set, so the serializer writes members alphabetically as EventID, Source,
      /// Status, TimeStamp, whatever their order here.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public string Source
      {
         get => source;
         set => source = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int EventID
      {
         get => eventID;
         set => eventID = value;
      }
      [System.Runtime.Serialization.DataMember]
      public System.DateTime TimeStamp
      {
         get => timeStamp;
         set => timeStamp = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Status
      {
         get => status;
         set => status = value;
      }
   }
}
