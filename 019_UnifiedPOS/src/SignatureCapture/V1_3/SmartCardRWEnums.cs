namespace UnifiedPOS.SmartCardRW.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The SmartCardRW enums that the SmartCardRW types of WSPOSContract-1.3.cs (beside this file)
	/// and SmartCardRW/V1_3/ErrorEvent.cs and ErrorEventResponse.cs use and no file defines, so that
	/// WSPOSContract-1.3.cs compiles with the SignatureCapture contract. Members in alphabetical
	/// order, numbered from 0, as the SignatureCapture ones. The SmartCardRW part may move them to
	/// its own contract folder.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public enum ErrorLocus
	{
		[EnumMember()]
		Input = 0,
		[EnumMember()]
		InputData = 1,
		[EnumMember()]
		Output = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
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
