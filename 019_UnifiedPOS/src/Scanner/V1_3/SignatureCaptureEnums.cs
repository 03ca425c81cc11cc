namespace UnifiedPOS.SignatureCapture.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The SignatureCapture enums that POSOPOS_CookBook.cs (beside this file) and
	/// SignatureCapture/V1_3/WSPOSContract-1.3.cs use and no file defines.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum ErrorCode
	{
		[EnumMember()]
		Busy = 0,
		[EnumMember()]
		Claimed = 1,
		[EnumMember()]
		Closed = 2,
		[EnumMember()]
		Deprecated = 3,
		[EnumMember()]
		Disabled = 4,
		[EnumMember()]
		Exists = 5,
		[EnumMember()]
		Extended = 6,
		[EnumMember()]
		Failure = 7,
		[EnumMember()]
		Illegal = 8,
		[EnumMember()]
		NoExist = 9,
		[EnumMember()]
		NoHardware = 10,
		[EnumMember()]
		NoService = 11,
		[EnumMember()]
		NotClaimed = 12,
		[EnumMember()]
		Offline = 13,
		[EnumMember()]
		Success = 14,
		[EnumMember()]
		Timeout = 15,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum ErrorLocus
	{
		[EnumMember()]
		Input = 0,
		[EnumMember()]
		InputData = 1,
		[EnumMember()]
		Output = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum ErrorResponse
	{
		[EnumMember()]
		Clear = 0,
		[EnumMember()]
		ContinueInput = 1,
		[EnumMember()]
		Retry = 2,
	}
}
