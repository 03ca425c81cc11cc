using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.ToneIndicator.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
	public class UposException
	{
		/// <summary>
		/// ErrorCodeExtended only has meaning next to ErrorCode. It holds values such as
		/// ExtendedError.ESTATS_ERROR (280).
		/// </summary>
		private ErrorCode _ErrorCode;
		private int _ErrorCodeExtended;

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
	}
}
