/*
 * Wraps one slot for each of the six event-response types in a single data contract, so one
 * message type can carry a reply to any of these events. Every slot is a reference that stays null
 * until set, and the serializer writes each property in turn, null ones included. Nothing in the
 * class checks how many slots are filled.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class SmartCardRWEventResponse
	{
		/// <summary>
		/// Each of these response types holds its own EventID.
		/// </summary>
		private DataEventResponse _DataEventResponse;
		private DataContainedEventResponse _DataContainedEventResponse;
		private DirectIOEventResponse _DirectIOEventResponse;
		private ErrorEventResponse _ErrorEventResponse;
		private OutputCompleteEventResponse _OutputCompleteEventResponse;
		/// <summary>
		/// StatusUpdateEventResponse holds only an EventID.
		/// </summary>
		private StatusUpdateEventResponse _StatusUpdateEventResponse;

		[DataMember]
		public DataEventResponse DataEventResponse
		{
			get { return _DataEventResponse; }
			set { _DataEventResponse = value; }
		}

		[DataMember]
		public DataContainedEventResponse DataContainedEventResponse
		{
			get { return _DataContainedEventResponse; }
			set { _DataContainedEventResponse = value; }
		}

		[DataMember]
		public DirectIOEventResponse DirectIOEventResponse
		{
			get { return _DirectIOEventResponse; }
			set { _DirectIOEventResponse = value; }
		}

		[DataMember]
		public ErrorEventResponse ErrorEventResponse
		{
			get { return _ErrorEventResponse; }
			set { _ErrorEventResponse = value; }
		}

		[DataMember]
		public OutputCompleteEventResponse OutputCompleteEventResponse
		{
			get { return _OutputCompleteEventResponse; }
			set { _OutputCompleteEventResponse = value; }
		}

		[DataMember]
		public StatusUpdateEventResponse StatusUpdateEventResponse
		{
			get { return _StatusUpdateEventResponse; }
			set { _StatusUpdateEventResponse = value; }
		}
	}
}
