/*
 * Data contract for an error notice. The error code, locus and response are typed values, while
 * the extended code is a plain integer. Each field is serialized through its marked property.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class ErrorEvent
	{
		private string _Source;
		private int _EventID;
		private DateTime _TimeStamp;
		private ErrorCode _ErrorCode;
		/// <summary>
		/// A plain integer, so any extended code value, such as the ExtendedError constants, fits
		/// here.
		/// </summary>
		private int _ErrorCodeExtended;
		private ErrorLocus _ErrorLocus;
		/// <summary>
		/// ErrorEventResponse carries a member of this same type alongside an EventID.
		/// </summary>
		private ErrorResponse _ErrorResponse;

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
		public ErrorCode ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}

		[DataMember]
		public int ErrorCodeExtended
		{
			get { return _ErrorCodeExtended; }
			set { _ErrorCodeExtended = value; }
		}

		[DataMember]
		public ErrorLocus ErrorLocus
		{
			get { return _ErrorLocus; }
			set { _ErrorLocus = value; }
		}

		[DataMember]
		public ErrorResponse ErrorResponse
		{
			get { return _ErrorResponse; }
			set { _ErrorResponse = value; }
		}
	}
}
