/*
 * Data contract for a device-specific event. Besides source, id and time stamp, it carries an
 * event number, an integer and an arbitrary object, each serialized through its marked property.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class DirectIOEvent
	{
		private string _Source;
		private int _EventID;
		private DateTime _TimeStamp;
		private int _EventNumber;
		private int _Data;
		/// <summary>
		/// Declared as object, so whatever runtime type is stored must be known to the data
		/// contract serializer, or serializing the event fails.
		/// </summary>
		private object _Obj;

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
		public int EventNumber
		{
			get { return _EventNumber; }
			set { _EventNumber = value; }
		}

		[DataMember]
		public int Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		[DataMember]
		public object Obj
		{
			get { return _Obj; }
			set { _Obj = value; }
		}
	}
}
