/*
 * Data contract for one event notice with source, id, time stamp and status. The fields are
 * serialized through their marked properties.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class DataEvent
	{
		private string _Source;
		private int _EventID;
		/// <summary>
		/// A DateTime left unassigned holds DateTime.MinValue, and that value is what gets
		/// serialized.
		/// </summary>
		private DateTime _TimeStamp;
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
