/*
 * The provider pairs this reply with its event by EventID. DirectIOData carries the Data and Obj
 * values the consumer hands back, and these can differ from the ones the event delivered.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    /// <summary>
    /// Reply to a DirectIOEvent; EventID matches the event being answered.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        private DirectIOData directIOData;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DirectIOData DirectIOData
        {
            get { return this.directIOData; }
            set { this.directIOData = value; }
        }
    }
}
