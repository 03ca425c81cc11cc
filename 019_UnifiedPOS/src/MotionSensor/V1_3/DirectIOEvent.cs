/*
 * Carries one direct IO event as a data contract: only the properties marked DataMember are
 * serialized, not the private fields, and each accessor just stores or returns its backing field
 * with no checks.
 */
using System;

namespace UnifiedPOS.MotionSensor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
   public class DirectIOEvent
   {
      private string source;
      private int eventID;
      /// <summary>
      /// Stays at DateTime.MinValue, the default, until TimeStamp is set.
      /// </summary>
      private System.DateTime timeStamp;
      private int eventNumber;
      private int data;
      private object obj;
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
      public int EventNumber
      {
         get => eventNumber;
         set => eventNumber = value;
      }
      [System.Runtime.Serialization.DataMember]
      public int Data
      {
         get => data;
         set => data = value;
      }
      /// <summary>
      /// Typed as object, so the serializer must know Obj's runtime type, or serializing fails.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public object Obj
      {
         get => obj;
         set => obj = value;
      }
   }
}
