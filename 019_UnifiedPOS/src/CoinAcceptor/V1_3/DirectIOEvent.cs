/*
 * DirectIO event as delivered by polling: source, event ID and timestamp, plus EventNumber, Data
 * and Obj. These are the same fields the DirectIOEvent callback operation takes, apart from
 * ConsumerID. Data and Obj form the same int-and-object pair that DirectIOData holds. The event
 * fills the DirectIOEvent slot of CoinAcceptorEvent.
 */
using System;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class DirectIOEvent
   {
      private string source;
      private int eventID;
      private System.DateTime timeStamp;
      private int eventNumber;
      private int data;
      /// <summary>
      /// Typed object, so whatever runtime type is stored here must be resolvable by the data
      /// contract serializer at both ends, or serialization fails.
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
}
