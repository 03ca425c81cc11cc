using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel.Channels;
namespace UnifiedPOS.MotionSensor.V1_3
{
	/// <summary>
	/// DirectIOData
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class DirectIOData {
		/// <summary>
		/// This type is distinct from the MICR DirectIOData because its contract namespace differs.
		/// </summary>
		private int _Data;
		
		private object _Obj;
		
		
		[DataMember]
		public  int Data {
			get { return _Data; }
			set {
				_Data = value;
			}
		}
		
		[DataMember]
		public  object Obj {
			get { return _Obj; }
			set {
				_Obj = value;
			}
		}
		
		
				public DirectIOData () {
		}
	}
	
	/// <summary>
	/// UposException
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class UposException {
		private ErrorCode _ErrorCode;
		
		/// <summary>
		/// When ErrorCode needs more detail, this holds a value from ExtendedError below, for
		/// example ESTATS_DEPENDENCY (282).
		/// </summary>
		private int _ErrorCodeExtended;
		
		
		[DataMember]
		public  ErrorCode ErrorCode {
			get { return _ErrorCode; }
			set {
				_ErrorCode = value;
			}
		}
		
		[DataMember]
		public  int ErrorCodeExtended {
			get { return _ErrorCodeExtended; }
			set {
				_ErrorCodeExtended = value;
			}
		}
		
		
				public UposException () {
		}
	}
	
	/// <summary>
	/// UposVersion
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class UposVersion {
		private int _Major;
		
		private int _Minor;
		
		/// <summary>
		/// Each part is a separate int, so a version such as 1.13.5 is carried as Major 1, Minor
		/// 13, Build 5.
		/// </summary>
		private int _Build;
		
		
		[DataMember]
		public  int Major {
			get { return _Major; }
			set {
				_Major = value;
			}
		}
		
		[DataMember]
		public  int Minor {
			get { return _Minor; }
			set {
				_Minor = value;
			}
		}
		
		[DataMember]
		public  int Build {
			get { return _Build; }
			set {
				_Build = value;
			}
		}
		
		
				public UposVersion () {
		}
	}
	
	/// <summary>
	/// Statistic
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class Statistic {
		private string _Name;
		
		/// <summary>
		/// The value is always a string, even for counters and dates, so the receiver parses it
		/// according to the kind given in StatisticProperties.
		/// </summary>
		private string _Value;
		
		
		[DataMember]
		public  string Name {
			get { return _Name; }
			set {
				_Name = value;
			}
		}
		
		[DataMember]
		public  string Value {
			get { return _Value; }
			set {
				_Value = value;
			}
		}
		
		
				public Statistic () {
		}
	}
	
	/// <summary>
	/// StatisticList
	/// </summary>
	[CollectionDataContract(ItemName="Statistic", Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class StatisticList : List<Statistic> {
		
		
				/// <summary>
				/// The list keeps duplicate names and their order exactly as sent.
				/// </summary>
				public StatisticList () {
		}
	}
	
	/// <summary><para>
	/// This class contains the StatisticCategories constants that are used in
	/// 	conjunction with the RetrieveStatistics method.
	///                                This type is implemented by all Services and
	/// 	Pos For .NET Assemblies for the MotionSensor device category.</para></summary>
	public class StatisticCategories {
		/// <summary>
		/// This value refers to all supported statistic categories.
		/// </summary>
		public  const  string All = "";
		/// <summary>
		/// This value refers to vendor-specific statistic categories.
		/// </summary>
		public  const  string Manufacturer = "M_";
		/// <summary>
		/// This value refers to UnifiedPOS-specific statistic categories.
		/// </summary>
		public  const  string Upos = "U_";
	}
	
	/// <summary><para>
	/// This type contains MotionSensor specific error codes that are placed into
	/// 	the ErrorCodeExtended property. These error codes are implemented by all
	/// 	Services and Pos For .NET Assemblies for the MotionSensor device
	/// 	category.</para></summary>
	public class ExtendedError {
		/// <summary>
		/// This indicates that the file chosen for an UpdateFirmware call is not a
		/// 	valid file for this device.
		/// </summary>
		public  const  int EFIRMWARE_BAD_FILE = 281;
		
		/// <summary>
		/// This indicates that this device has been discontinued or has failed to
		/// 	initialize.
		/// </summary>
		public  const  int ESTATS_ERROR = 280;
		/// <summary>
		/// This indicates that vendor software from another device category is
		/// 	loaded in the vendor applications folder or a missing dependency
		/// 	required for normal device operation.
		/// </summary>
		public  const  int ESTATS_DEPENDENCY = 282;
	}
	
	/// <summary><para>
	/// This class contains the StatisticPropertties constants that define the
	/// 	available statistics.
	///                                This type is implemented by all Services and
	/// 	Pos For .NET Assemblies for the MotionSensor device category.</para></summary>
	public class StatisticProperties {
		///<summary>
		/// Total number of communication errors that have occurred for this devices
		/// 	interface to the computer. A counter value.
		///
		/// </summary>
		public  const  string CommunicationErrorCount = "CommunicationErrorCount";
		///<summary>
		/// Device category that this device belongs to. A text value.
		///
		/// </summary>
		public  const  string DeviceCategory = "DeviceCategory";
		///<summary>
		/// Version of the firmware in this device. A text value.
		///
		/// </summary>
		public  const  string FirmwareRevision = "FirmwareRevision";
		///<summary>
		/// Total number of hours that this device has been powered on. A counter value.
		///
		/// </summary>
		public  const  string HoursPoweredCount = "HoursPoweredCount";
		///<summary>
		/// Date that this device was installed. A date value.
		///
		/// </summary>
		public  const  string InstallationDate = "InstallationDate";
		///<summary>
		/// Computer interface that is being used to communicate between the
		/// 	application and this device. A text value.
		///
		/// </summary>
		public  const  string Interface = "Interface";
		///<summary>
		/// Date that this device was manufactured. A date value.
		///
		/// </summary>
		public  const  string ManufactureDate = "ManufactureDate";
		///<summary>
		/// Name of the company that manufactured this device. A text value.
		///
		/// </summary>
		public  const  string ManufacturerName = "ManufacturerName";
		///<summary>
		/// Version of the mechanical mechanism for this device. A text value.
		///
		/// </summary>
		public  const  string MechanicalRevision = "MechanicalRevision";
		///<summary>
		/// Model number or name for this device. A text value.
		///
		/// </summary>
		public  const  string ModelName = "ModelName";
		///<summary>
		/// Number of times a motion event has occurred. A counter value.
		///
		/// </summary>
		public  const  string MotionEventCount = "MotionEventCount";
		///<summary>
		/// Serial number for this device. A text value.
		///
		/// </summary>
		public  const  string SerialNumber = "SerialNumber";
		///<summary>
		/// Version of the UnifiedPOS specification that this device conforms to. A
		/// 	text value.
		///
		/// </summary>
		public  const  string UnifiedPOSVersion = "UnifiedPOSVersion";
	}
	
	/// <summary><para>
	/// This class contains the Wait constants that are used in conjunction with
	/// 	check methods.
	///                                This type is implemented by all Services and
	/// 	Pos For .NET Assemblies for the MotionSensor device category.</para></summary>
	public class Wait {
		/// <summary>
		/// This value indicates that a method should not return until the device
		/// 	returns Interdevice.POSIO.OperationResult.SUCCESS.
		/// </summary>
		public  const  int FOREVER = -1;
	}
	
	/// <summary>
	/// MotionSensorEvent
	/// <para>
	/// Implemented by: All
	/// </para>
	/// 
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class MotionSensorEvent {
		/// <summary>
		/// A motion sensor envelope carries only direct-I/O and status events and has no data or
		/// error slots.
		/// </summary>
		private DirectIOEvent _DirectIOEvent;
		
		private StatusUpdateEvent _StatusUpdateEvent;
		
		
		[DataMember]
		public  DirectIOEvent DirectIOEvent {
			get { return _DirectIOEvent; }
			set {
				_DirectIOEvent = value;
			}
		}
		
		[DataMember]
		public  StatusUpdateEvent StatusUpdateEvent {
			get { return _StatusUpdateEvent; }
			set {
				_StatusUpdateEvent = value;
			}
		}
		
		
				public MotionSensorEvent () {
		}
	}
	
	/// <summary>
	/// MotionSensorEventResponse
	/// <para>
	/// Implemented by: All
	/// </para>
	/// 
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MotionSensor/")]
	public class MotionSensorEventResponse {
		/// <summary>
		/// Reply slots pair with MotionSensorEvent; fill the one matching the event received.
		/// </summary>
		private DirectIOEventResponse _DirectIOEventResponse;
		
		private StatusUpdateEventResponse _StatusUpdateEventResponse;
		
		
		[DataMember]
		public  DirectIOEventResponse DirectIOEventResponse {
			get { return _DirectIOEventResponse; }
			set {
				_DirectIOEventResponse = value;
			}
		}
		
		[DataMember]
		public  StatusUpdateEventResponse StatusUpdateEventResponse {
			get { return _StatusUpdateEventResponse; }
			set {
				_StatusUpdateEventResponse = value;
			}
		}
		
		
				public MotionSensorEventResponse () {
		}
	}
	
}
