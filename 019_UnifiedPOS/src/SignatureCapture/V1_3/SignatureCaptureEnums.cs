/*
 * Declares the enums used as parameter and result types of the signature capture service contract,
 * each marked for the data contract serializer in the service's XML namespace. The serializer
 * writes these values as member names, so renaming a member changes the wire format but
 * renumbering it does not. The numbers still matter to any code that casts between these enums and
 * the event enums of the same shape.
 */
namespace UnifiedPOS.SignatureCapture.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The SignatureCapture enums that Scanner/V1_3/POSOPOS_CookBook.cs, WSPOSContract-1.3.cs
	/// (beside this file) and the provider use and no file defines. The members are in alphabetical
	/// order, numbered from 0, as on the wire. PollForUPOSEvent casts the SignatureCaptureEvents copy
	/// of ErrorCode, ErrorLocus and ErrorResponse to these by number: keep the two in the same order.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum ErrorCode
	{
		/// <summary>
		/// Busy is zero, so default(ErrorCode) and any unset ErrorCode field read as Busy, not as
		/// Success (14).
		/// </summary>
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
		/// <summary>
		/// Casting an int above 15 or below 0 to ErrorCode gives a value with no EnumMember, and
		/// serializing that value fails.
		/// </summary>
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum PowerReporting
	{
		/// <summary>
		/// The zero member is Advanced, so an unset PowerReporting reads as Advanced rather than
		/// None.
		/// </summary>
		[EnumMember()]
		Advanced = 0,
		[EnumMember()]
		None = 1,
		[EnumMember()]
		Standard = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum PowerNotification
	{
		[EnumMember()]
		Disabled = 0,
		[EnumMember()]
		Enabled = 1,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum PowerState
	{
		[EnumMember()]
		Off = 0,
		[EnumMember()]
		Offline = 1,
		[EnumMember()]
		OffOffline = 2,
		[EnumMember()]
		Online = 3,
		[EnumMember()]
		Unknown = 4,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum ControlState
	{
		[EnumMember()]
		Busy = 0,
		[EnumMember()]
		Closed = 1,
		[EnumMember()]
		Error = 2,
		[EnumMember()]
		Idle = 3,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum HealthCheckLevel
	{
		[EnumMember()]
		External = 0,
		[EnumMember()]
		Interactive = 1,
		[EnumMember()]
		Internal = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public enum CompareFirmwareResult
	{
		[EnumMember()]
		Different = 0,
		[EnumMember()]
		Newer = 1,
		[EnumMember()]
		Older = 2,
		[EnumMember()]
		Same = 3,
		[EnumMember()]
		Unknown = 4,
	}
}
