/*
 * Reply to a direct I/O event that pairs an event id with a DirectIOData payload; both are plain
 * settable data members, and the payload stays null until assigned.
 */
namespace UnifiedPOS.BillAcceptor.V1_3
{
   [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/")]
   public class DirectIOEventResponse
   {
      private int eventID;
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
