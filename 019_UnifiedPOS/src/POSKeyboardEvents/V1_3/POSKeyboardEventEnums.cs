using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboardEvents.V1_3
{
    /// <summary>
    /// Shares its member names with the POSKeyboard namespace's types but sits in the
    /// POSKeyboardEvents XML namespace, so the two do not collide on the wire.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/")]
	public enum ErrorCode
	{
		/// <summary>
		/// Numbering runs 0 to 14 with no gaps. Each EnumMember serializes by name, so renaming one
		/// breaks peers while renumbering does not.
		/// </summary>
		[EnumMember]
		E_CLOSED = 0,

		[EnumMember]
		E_CLAIMED = 1,

		[EnumMember]
		E_NOTCLAIMED = 2,

		[EnumMember]
		E_NOSERVICE = 3,

		[EnumMember]
		E_DISABLED = 4,

		[EnumMember]
		E_ILLEGAL = 5,

		[EnumMember]
		E_NOHARDWARE = 6,

		[EnumMember]
		E_OFFLINE = 7,

		[EnumMember]
		E_NOEXIST = 8,

		[EnumMember]
		E_EXISTS = 9,

		[EnumMember]
		E_FAILURE = 10,

		[EnumMember]
		E_TIMEOUT = 11,

		[EnumMember]
		E_BUSY = 12,

		[EnumMember]
		E_EXTENDED = 13,

		[EnumMember]
		E_DEPRECATED = 14
	}

    /// <summary>
    /// Tells where the error arose, whether in input, in input data or in output.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/")]
    public enum ErrorLocus
	{
		[EnumMember]
		EL_INPUT = 0,

		[EnumMember]
		EL_INPUT_DATA = 1,

		[EnumMember]
		EL_OUTPUT = 2,
	}
}
