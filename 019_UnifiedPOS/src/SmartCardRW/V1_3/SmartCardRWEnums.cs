namespace UnifiedPOS.SmartCardRW.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The enums of the SmartCardRW contract. Members in alphabetical order, numbered from 0, as on
	/// the wire; the provider maps them to and from the POS for .NET enums through its Convert
	/// tables. The SmartCardRWEvents copies of ErrorCode, ErrorLocus and ErrorResponse keep the same
	/// order.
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public enum PowerReporting
	{
		[EnumMember()]
		Advanced = 0,
		[EnumMember()]
		None = 1,
		[EnumMember()]
		Standard = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public enum PowerNotification
	{
		[EnumMember()]
		Disabled = 0,
		[EnumMember()]
		Enabled = 1,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public enum HealthCheckLevel
	{
		[EnumMember()]
		External = 0,
		[EnumMember()]
		Interactive = 1,
		[EnumMember()]
		Internal = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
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
	/// <summary>
	/// The ReadData actions (UnifiedPOS SC_READ_DATA, SC_READ_PROGRAM, SC_EXECUTE_AND_READ_DATA,
	/// SC_XML_READ_BLOCK_DATA).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public enum SmartCardReadAction
	{
		[EnumMember()]
		ExecuteAndReadData = 0,
		[EnumMember()]
		ReadData = 1,
		[EnumMember()]
		ReadProgram = 2,
		[EnumMember()]
		XmlReadBlockData = 3,
	}
	/// <summary>
	/// The WriteData actions (UnifiedPOS SC_STORE_DATA, SC_STORE_PROGRAM, SC_EXECUTE_DATA,
	/// SC_XML_BLOCK_DATA, SC_SECURITY_FUSE, SC_RESET).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public enum SmartCardWriteAction
	{
		[EnumMember()]
		ExecuteData = 0,
		[EnumMember()]
		Reset = 1,
		[EnumMember()]
		SecurityFuse = 2,
		[EnumMember()]
		StoreData = 3,
		[EnumMember()]
		StoreProgram = 4,
		[EnumMember()]
		XmlBlockData = 5,
	}
}
