/*
 * Defines the data contracts the MICR service exchanges: enums for error codes, error locus and
 * response, power, control state, firmware comparison, and check type and country, plus classes
 * for fault details, versions, direct I/O payloads and named statistics. Every type shares one XML
 * namespace. Enums are written by member name and classes by property name, so renaming a member
 * or property changes the wire format even when the numbers stay put.
 */
namespace UnifiedPOS.MICR.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The members are in alphabetical order, numbered from 0, as on the wire. PollForUPOSEvent
	/// casts the MICREvents copy of this enum to this one by number: keep the two in the same order.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum ErrorCode
	{
		/// <summary>
		/// EnumMember without a Value writes each member as its name, so renaming a member changes
		/// the XML, and a number with no named member cannot be serialized at all.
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
		[EnumMember()]
		Timeout = 15,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum ErrorLocus
	{
		[EnumMember()]
		Input = 0,
		[EnumMember()]
		InputData = 1,
		[EnumMember()]
		Output = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum ErrorResponse
	{
		[EnumMember()]
		Clear = 0,
		[EnumMember()]
		ContinueInput = 1,
		[EnumMember()]
		Retry = 2,
	}
	/// <summary>
	/// Zero is Advanced, so a PowerReporting field left at its default reads as Advanced, not None.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum PowerReporting
	{
		[EnumMember()]
		Advanced = 0,
		[EnumMember()]
		None = 1,
		[EnumMember()]
		Standard = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum PowerNotification
	{
		[EnumMember()]
		Disabled = 0,
		[EnumMember()]
		Enabled = 1,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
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
	/// <summary>
	/// Zero is Busy here as well, so a ControlState left at its default reads as Busy rather than
	/// Closed or Idle.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum HealthCheckLevel
	{
		[EnumMember()]
		External = 0,
		[EnumMember()]
		Interactive = 1,
		[EnumMember()]
		Internal = 2,
	}
	/// <summary>
	/// A value left at zero means Different, not Unknown.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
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
	/// The kind of the check last read (UnifiedPOS MICR_CT_ constants by name).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum CheckType
	{
		/// <summary>
		/// default(CheckType) is Business, so a field that was never set reports Business rather
		/// than Unknown.
		/// </summary>
		[EnumMember()]
		Business = 0,
		[EnumMember()]
		Personal = 1,
		[EnumMember()]
		Unknown = 2,
	}
	/// <summary>
	/// The country of the check last read (UnifiedPOS MICR_CC_ constants by name).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public enum CountryCode
	{
		/// <summary>
		/// default(CountryCode) is Canada, so an unset value reads as Canada, not Unknown.
		/// </summary>
		[EnumMember()]
		Canada = 0,
		[EnumMember()]
		Mexico = 1,
		[EnumMember()]
		Unknown = 2,
		[EnumMember()]
		Usa = 3,
	}
	/// <summary>
	/// The fault detail of every operation of the MICR contract.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class UposException
	{
		/// <summary>
		/// The serializer reads and writes these fields through the DataMember properties.
		/// Deserialization runs no constructor, so a fault whose XML has no ErrorCode element
		/// leaves errorCode at 0, which is ErrorCode.Busy, not Success.
		/// </summary>
		private ErrorCode errorCode;
		private int errorCodeExtended;
		/// <summary>
		/// With no Order set, data members are written alphabetically: ErrorCode comes before
		/// ErrorCodeExtended.
		/// </summary>
		[DataMember()]
		public ErrorCode ErrorCode
		{
			get
			{
				return this.errorCode;
			}
			set
			{
				this.errorCode = value;
			}
		}
		[DataMember()]
		public int ErrorCodeExtended
		{
			get
			{
				return this.errorCodeExtended;
			}
			set
			{
				this.errorCodeExtended = value;
			}
		}
	}
	/// <summary>
	/// On the wire the members appear alphabetically as Build, Major, Minor, not in declaration
	/// order, and an absent element leaves its number at 0.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class UposVersion
	{
		private int major;
		private int minor;
		private int build;
		[DataMember()]
		public int Major
		{
			get
			{
				return this.major;
			}
			set
			{
				this.major = value;
			}
		}
		[DataMember()]
		public int Minor
		{
			get
			{
				return this.minor;
			}
			set
			{
				this.minor = value;
			}
		}
		[DataMember()]
		public int Build
		{
			get
			{
				return this.build;
			}
			set
			{
				this.build = value;
			}
		}
	}
	/// <summary>
	/// Obj is typed object, so the serializer records the runtime type and handles only primitives
	/// or types it knows; any other value makes serialization fail.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DirectIOData
	{
		private int data;
		private object obj;
		[DataMember()]
		public int Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}
		[DataMember()]
		public object Obj
		{
			get
			{
				return this.obj;
			}
			set
			{
				this.obj = value;
			}
		}
	}
	/// <summary>
	/// Name and value are both strings, so numeric statistics travel as text and the receiver must
	/// parse them.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class Statistic
	{
		private string name;
		private string value;
		[DataMember()]
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		[DataMember()]
		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}
	/// <summary>
	/// Each entry is written as a Statistic element in the MICR namespace. As a List, it keeps
	/// entries in the order they were added.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/", ItemName="Statistic")]
	public class StatisticList : System.Collections.Generic.List<Statistic>
	{
	}
}
