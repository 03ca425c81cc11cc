/*
 * Serializable data event made of a source, an event ID, a timestamp, an int status and a
 * name-keyed parameter dictionary, each a DataMember property over its own field. It fills the
 * DataContainedEvent slot of CoinAcceptorEvent.
 */
using System;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public class DataContainedEvent
   {
      private string source;
      private int eventID;
      /// <summary>
      /// Holds default(DateTime), which is MinValue with Kind Unspecified, until set; the
      /// serializer writes whatever Kind the assigned value carries.
      /// </summary>
      private System.DateTime timeStamp;
      private int status;
      /// <summary>
      /// Null unless assigned, so readers must handle an event that has no parameter dictionary.
      /// </summary>
      private ParameterList parameters;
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
      [System.Runtime.Serialization.DataMember]
      public ParameterList Parameters
      {
         get => parameters;
         set => parameters = value;
      }
   }
}
