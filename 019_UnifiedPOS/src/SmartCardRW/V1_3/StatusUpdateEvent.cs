/*
 * Data contract for a status change notice, with the same four members as DataEvent: source, id,
 * time stamp and an integer status, each serialized through its marked property.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class StatusUpdateEvent
	{
		private string _Source;
		private int _EventID;
		private DateTime _TimeStamp;
		/// <summary>
		/// Plain int, so it can hold Status constants such as SUE_POWER_ONLINE.
		/// </summary>
		private int _Status;

		[DataMember]
		public string Source
		{
			get { return _Source; }
			set { _Source = value; }
		}

		[DataMember]
		public int EventID
		{
			get { return _EventID; }
			set { _EventID = value; }
		}

		[DataMember]
		public DateTime TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}

		[DataMember]
		public int Status
		{
			get { return _Status; }
			set { _Status = value; }
		}
	}
}
