/*
 * Data contracts for polled LineDisplay events and the answers to them. A LineDisplayEvent wraps
 * either a DirectIOEvent or a StatusUpdateEvent, and a LineDisplayEventResponse wraps the matching
 * DirectIOEventResponse or StatusUpdateEventResponse. Every class keeps a private field per
 * property and puts the DataMember attribute on the property, so the serializer reads and writes
 * through the accessors and the fields' own names never reach the wire. No member sets Order or
 * Name, so each element takes its property's name and, by the DataContractSerializer's default, is
 * written in alphabetical order within its class.
 */
namespace UnifiedPOS.LineDisplay.V1_3
{
   /// <summary>
   /// Result of PollForUPOSEvent: one of the two event kinds is set, the other left null.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class LineDisplayEvent
   {
      /// <summary>
      /// Both references start null and are independent: setting one does not clear the other, so a
      /// reader has to test each for null.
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

   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class DirectIOEvent
   {
      /// <summary>
      /// Source, EventID and TimeStamp have the same names and types in both event kinds; a
      /// TimeStamp left unset is serialized as DateTime.MinValue.
      /// </summary>
      private string source;
      private int eventID;
      private System.DateTime timeStamp;
      private int eventNumber;
      private int data;
      /// <summary>
      /// Obj is declared object, so the serializer writes the runtime type along with the value; a
      /// value whose type is neither a primitive nor a known type makes serialization throw.
      /// </summary>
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
      [System.Runtime.Serialization.DataMember]
      public object Obj
      {
         get => obj;
         set => obj = value;
      }
   }

   /// <summary>
   /// Reports a device status change as a numeric code.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class StatusUpdateEvent
   {
      private string source;
      private int eventID;
      private System.DateTime timeStamp;
      /// <summary>
      /// Status is a bare int with no enum behind it, so any value passes through unchecked.
      /// </summary>
      private int status;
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

   /// <summary>
   /// Answer to a polled LineDisplayEvent: the response of the same kind as the event is set.
   /// </summary>
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class LineDisplayEventResponse
   {
      /// <summary>
      /// As in the event wrapper, both fields default to null, and nothing in this class checks
      /// that exactly one is set.
      /// </summary>
      private DirectIOEventResponse directIOEventResponse;
      private StatusUpdateEventResponse statusUpdateEventResponse;
      [System.Runtime.Serialization.DataMember]
      public DirectIOEventResponse DirectIOEventResponse
      {
         get => directIOEventResponse;
         set => directIOEventResponse = value;
      }
      [System.Runtime.Serialization.DataMember]
      public StatusUpdateEventResponse StatusUpdateEventResponse
      {
         get => statusUpdateEventResponse;
         set => statusUpdateEventResponse = value;
      }
   }

   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class DirectIOEventResponse
   {
      /// <summary>
      /// EventID is the only field the two response kinds share, with the same name and type the
      /// events carry.
      /// </summary>
      private int eventID;
      /// <summary>
      /// Only the direct-IO answer returns data; its Obj follows the same object-serialization rule
      /// as DirectIOEvent.Obj.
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

   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
   public class StatusUpdateEventResponse
   {
      /// <summary>
      /// Beyond the EventID there is nothing here, so answering a status update returns no data.
      /// </summary>
      private int eventID;
      [System.Runtime.Serialization.DataMember]
      public int EventID
      {
         get => eventID;
         set => eventID = value;
      }
   }
}
