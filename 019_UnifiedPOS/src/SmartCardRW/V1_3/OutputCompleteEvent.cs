/*
 * Data contract reporting a finished output: source, id and time stamp plus an OutputID number,
 * each serialized through its marked property.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class OutputCompleteEvent
	{
		private string _Source;
		private int _EventID;
		private DateTime _TimeStamp;
		/// <summary>
		/// Plain integer, zero when never assigned.
		/// </summary>
		private int _OutputID;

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
		public int OutputID
		{
			get { return _OutputID; }
			set { _OutputID = value; }
		}
	}
}
