/*
 * Carries one event notice as a data contract. Each field has a public property marked as a data
 * member, so serialization reads and writes the properties rather than the fields. Unlike
 * DataEvent, it also carries a ParameterList dictionary of named values.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class DataContainedEvent
	{
		private string _Source;
		private int _EventID;
		private DateTime _TimeStamp;
		private int _Status;
		/// <summary>
		/// Stays null unless a caller assigns a ParameterList.
		/// </summary>
		private ParameterList _Parameters;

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

		[DataMember]
		public ParameterList Parameters
		{
			get { return _Parameters; }
			set { _Parameters = value; }
		}
	}
}
