/*
 * Forwards each member of the WSPOS Biometrics interface to the Microsoft.PointOfService
 * Biometrics device that ConcretizationDevice resolves from the session context. Each member puts
 * its device access in a lambda handed to ExecuteDeviceMethod, and the UposError returned to the
 * client is that helper's result cast to UposError. Values headed for ref or out parameters are
 * captured in locals inside the lambda and copied back after the helper returns. Enum values that
 * cross between the two APIs are looked up in the Convert indexer in whichever direction the call
 * needs. Biometric information records are rebuilt field by field when they cross, and
 * CheckProperty leaves its validated property names on the session context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.Biometrics;
using UnifiedPOS.Biometrics.V1_3;
using TorteRo.Common;
using EnumMapKey = System.Tuple<System.Type, System.Type>;
using EnumMap = System.Collections.Generic.Dictionary<System.Tuple<System.Type, System.Type>, System.Type>;

namespace TorteRo.Biometrics
{
	using Biometrics = UnifiedPOS.Biometrics.V1_3.Biometrics;
	using BiometricsInformationRecord = UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord;
	using ControlState = UnifiedPOS.Biometrics.V1_3.ControlState;
	using PowerNotification = UnifiedPOS.Biometrics.V1_3.PowerNotification;
	using PowerReporting = UnifiedPOS.Biometrics.V1_3.PowerReporting;
	using PowerState = UnifiedPOS.Biometrics.V1_3.PowerState;
	using SensorColor = UnifiedPOS.Biometrics.V1_3.SensorColor;
	using SensorOrientation = UnifiedPOS.Biometrics.V1_3.SensorOrientation;
	using SensorType = UnifiedPOS.Biometrics.V1_3.SensorType;

	/// <summary>
	/// WSPOS Biometrics Service Provider Behavior中のコア部分とともに無駄な循環参照を防ぐためにその中身だけ切り分けたクラス。
	/// </summary>
	public partial class BiometricsServiceProviderBehaviorCore : ServiceProviderBehavior, Biometrics, IDisposable
	{

		#region UnifiedPOS.Biometrics.V1_3.Biometrics メンバ


		/// <summary>
		/// Setter pattern: the lambda only assigns the device property. Any outcome, including a
		/// failure raised by the device setter, reaches the caller solely through the value
		/// ExecuteDeviceMethod returns.
		/// </summary>
		UposError Biometrics.SetAutoDisable(ISessionContext sessionContext, bool AutoDisable )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;

			});
		}




		/// <summary>
		/// Getter pattern shared by the Get members below. C# forbids using a ref parameter inside
		/// a lambda, so the value is staged in a local that the lambda assigns. It is written back
		/// to the ref parameter only after ExecuteDeviceMethod has returned.
		/// </summary>
		UposError Biometrics.GetAlgorithm(ISessionContext sessionContext, ref int value )
		{
			// Seeding result with the incoming value means the caller gets its own value back
			// unchanged if the lambda never reaches the assignment.
			int result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The device's Algorithm is sent as a plain int, with no Convert lookup.
				result = (int)ConcretizationDevice(sessionContext.Device).Algorithm;

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetAlgorithm(ISessionContext sessionContext, int Algorithm )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).Algorithm = Algorithm;

			});
		}


		UposError Biometrics.GetAlgorithmList(ISessionContext sessionContext, ref AlgorithmList value )
		{
			// A new list is filled with the device entries, so nothing the caller passed in is
			// mixed into the result.
			AlgorithmList result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				var list = new AlgorithmList();
				((List<string>)list).AddRange(ConcretizationDevice(sessionContext.Device).AlgorithmList);
				// result is replaced only after the list is fully populated. If reading the
				// device's AlgorithmList throws, the caller's original list is what gets written
				// back.
				result = list;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapPrematchData(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapPrematchData;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapRawSensorData(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapRawSensorData;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapRealTimeData(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapRealTimeData;

			});
			value = result;
			return error;
		}


		/// <summary>
		/// Capability values such as CapSensorColor, CapSensorOrientation and CapSensorType are
		/// cast straight to int. The current SensorColor, SensorOrientation and SensorType
		/// properties further down are mapped through Convert instead.
		/// </summary>
		UposError Biometrics.GetCapSensorColor(ISessionContext sessionContext, ref int value )
		{
			int result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = (int)ConcretizationDevice(sessionContext.Device).CapSensorColor;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapSensorOrientation(ISessionContext sessionContext, ref int value )
		{
			int result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = (int)ConcretizationDevice(sessionContext.Device).CapSensorOrientation;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapSensorType(ISessionContext sessionContext, ref int value )
		{
			int result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = (int)ConcretizationDevice(sessionContext.Device).CapSensorType;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapTemplateAdaptation(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapTemplateAdaptation;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetRawSensorData(ISessionContext sessionContext, ref byte[] value )
		{
			byte[] result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The bitmap is encoded in its own RawFormat, so the client receives the bytes of
				// the original image format and not a re-encoded one. An in-memory bitmap has no
				// original format and is sent as BMP.
				Bitmap bitmap = ConcretizationDevice(sessionContext.Device).RawSensorData;
				using(var stream = new MemoryStream())
				{
					ImageFormat format = bitmap.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Bmp : bitmap.RawFormat;
					bitmap.Save(stream, format);
					stream.Seek(0, SeekOrigin.Begin);
					// MemoryStream.ToArray returns a new array, so the bytes held in result stay
					// valid after the using block disposes the stream.
					result = stream.ToArray();
				}

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetRealTimeDataEnabled(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled;

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetRealTimeDataEnabled(ISessionContext sessionContext, bool RealTimeDataEnabled )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled = RealTimeDataEnabled;

			});
		}


		UposError Biometrics.GetSensorColor(ISessionContext sessionContext, ref SensorColor value )
		{
			SensorColor result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Convert maps the device's Microsoft.PointOfService value to its UnifiedPOS V1_3
				// counterpart. The result is passed through object before being cast to the V1_3
				// enum.
				result = (SensorColor)(object)Convert[ConcretizationDevice(sessionContext.Device).SensorColor];

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetSensorColor(ISessionContext sessionContext, SensorColor SensorColor )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Reverse direction of GetSensorColor: the client's V1_3 value is looked up in
				// Convert and cast to the Microsoft.PointOfService enum before it is assigned to
				// the device.
				ConcretizationDevice(sessionContext.Device).SensorColor = (Microsoft.PointOfService.SensorColor)(object)Convert[SensorColor];

			});
		}


		UposError Biometrics.GetSensorOrientation(ISessionContext sessionContext, ref SensorOrientation value )
		{
			SensorOrientation result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Same Convert-based mapping as GetSensorColor, applied to the device's
				// SensorOrientation.
				result = (SensorOrientation)(object)Convert[ConcretizationDevice(sessionContext.Device).SensorOrientation];

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetSensorOrientation(ISessionContext sessionContext, SensorOrientation SensorOrientation )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Maps the client's orientation back to the device enum through Convert, in the
				// same way as SetSensorColor.
				ConcretizationDevice(sessionContext.Device).SensorOrientation = (Microsoft.PointOfService.SensorOrientation)(object)Convert[SensorOrientation];

			});
		}


		UposError Biometrics.GetSensorType(ISessionContext sessionContext, ref SensorType value )
		{
			SensorType result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Same Convert-based mapping, applied to the device's SensorType.
				result = (SensorType)(object)Convert[ConcretizationDevice(sessionContext.Device).SensorType];

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetSensorType(ISessionContext sessionContext, SensorType SensorType )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The client's V1_3 sensor type is mapped through Convert before being written to
				// the device.
				ConcretizationDevice(sessionContext.Device).SensorType = (Microsoft.PointOfService.SensorType)(object)Convert[SensorType];

			});
		}


		UposError Biometrics.GetPowerReporting(ISessionContext sessionContext, ref PowerReporting value )
		{
			PowerReporting result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The value returned here is read from the device's CapPowerReporting capability
				// and then mapped through Convert to the V1_3 PowerReporting enum.
				result = (PowerReporting)(object)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapStatisticsReporting(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapUpdateStatistics(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCheckHealthText(ISessionContext sessionContext, ref string value )
		{
			string result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Returns whatever text the device currently holds for CheckHealthText, as a
				// reference with no copy made here.
				result = ConcretizationDevice(sessionContext.Device).CheckHealthText;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetClaimed(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Reports the device object's own Claimed flag.
				result = ConcretizationDevice(sessionContext.Device).Claimed;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetDeviceEnabled(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).DeviceEnabled;

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetDeviceEnabled(ISessionContext sessionContext, bool DeviceEnabled )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Enabling or disabling is passed straight to the device property. No state check
				// is made here before the assignment.
				ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;

			});
		}


		UposError Biometrics.GetFreezeEvents(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).FreezeEvents;

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetFreezeEvents(ISessionContext sessionContext, bool FreezeEvents )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// FreezeEvents is forwarded as given.
				ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;

			});
		}


		UposError Biometrics.GetPowerNotify(ISessionContext sessionContext, ref PowerNotification value )
		{
			PowerNotification result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// PowerNotify is mapped through Convert in both directions, here and in
				// SetPowerNotify.
				result = (PowerNotification)(object)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];

			});
			value = result;
			return error;
		}


		UposError Biometrics.SetPowerNotify(ISessionContext sessionContext, PowerNotification PowerNotify )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)(object)Convert[PowerNotify];

			});
		}


		UposError Biometrics.GetPowerState(ISessionContext sessionContext, ref PowerState value )
		{
			PowerState result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// PowerState is read only. No setter for it appears among these members.
				result = (PowerState)(object)Convert[ConcretizationDevice(sessionContext.Device).PowerState];

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetState(ISessionContext sessionContext, ref ControlState value )
		{
			ControlState result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The device's State is mapped through Convert to the V1_3 ControlState enum sent
				// to the client.
				result = (ControlState)(object)Convert[ConcretizationDevice(sessionContext.Device).State];

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapCompareFirmwareVersion(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetCapUpdateFirmware(ISessionContext sessionContext, ref bool value )
		{
			bool result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetServiceObjectDescription(ISessionContext sessionContext, ref string value )
		{
			string result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetServiceObjectVersion(ISessionContext sessionContext, ref System.Version value )
		{
			System.Version result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The device's System.Version object is handed back as is.
				result = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetDeviceDescription(ISessionContext sessionContext, ref string value )
		{
			string result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).DeviceDescription;

			});
			value = result;
			return error;
		}


		UposError Biometrics.GetDeviceName(ISessionContext sessionContext, ref string value )
		{
			string result = value;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				result = ConcretizationDevice(sessionContext.Device).DeviceName;

			});
			value = result;
			return error;
		}


		/// <summary>
		/// Unlike the other getters, this one fills the record object the caller passed in instead
		/// of creating a new one. A null record therefore makes the first field assignment inside
		/// the lambda throw.
		/// </summary>
		UposError Biometrics.GetBiometricsInformationRecord(ISessionContext sessionContext, ref BiometricsInformationRecord result )
		{
			BiometricsInformationRecord record = result;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				Microsoft.PointOfService.BiometricsInformationRecord value = ConcretizationDevice(sessionContext.Device).BiometricsInformationRecord;
				// The data block is read through GetBiometricDataBlock, and its size is copied
				// separately from BiometricDataBlockSize.
				record.BiometricDataBlock = value.GetBiometricDataBlock();
				record.BiometricDataBlockSize = value.BiometricDataBlockSize;
				record.CreatedTime = value.CreatedTime;
				// DataType crosses as a raw int, while Purpose and SensorType go through Convert.
				record.DataType = (int)value.DataType;
				record.FormatId = value.FormatId;
				record.FormatOwner = value.FormatOwner;
				record.Purpose = (BIRPurpose)(object)Convert[value.Purpose];
				record.SensorType = (SensorType)(object)Convert[value.SensorType];
				// Only Major, Minor and Build are copied, so any Revision component of the
				// device's Version is not carried over.
				record.Version = new UposVersion
				{
					Major = value.Version.Major,
					Minor = value.Version.Minor,
					Build = value.Version.Build
				};

			});
			result = record;
			return error;
		}


		UposError Biometrics.CheckProperty(ISessionContext sessionContext, PropertyNameList list )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				Microsoft.PointOfService.Biometrics biometrics = ConcretizationDevice(sessionContext.Device);
				// Property names are looked up by reflection on the device object's runtime type.
				// Type.GetProperty(string) matches public properties only and is case-sensitive.
				Type @this = ((Object)biometrics).GetType();
				// A fresh list replaces the session's EventRequestProperties on every call, so
				// names from earlier calls never carry over. An empty input list leaves an empty
				// list.
				sessionContext.EventRequestProperties = new List<string>();

				foreach (var property in list)
				{
					var prop = @this.GetProperty((string)property);
					if (prop == null)
					{
						// Clearing the list before throwing keeps a partly validated set from
						// being left on the session. Example: for ["DeviceEnabled", "Foo"],
						// DeviceEnabled is added, then Foo is not found, EventRequestProperties
						// becomes null and an ArgumentException names Foo.
						sessionContext.EventRequestProperties = null;
						throw new ArgumentException("Device does not have the specified property:" + property);
					}
					// Names are stored in input order, and a name that appears twice is stored
					// twice.
					sessionContext.EventRequestProperties.Add((string)property);
				}

			});
		}


		UposError Biometrics.Claim(ISessionContext sessionContext, ref string claimedConsumerID, int timeout )
		{
			string consumerID = claimedConsumerID;
			// The true argument and the closable and id lambda parameters are consumed by
			// ExecuteDeviceMethodWithClosable.
			UposError error = (UposError)ExecuteDeviceMethodWithClosable<Microsoft.PointOfService.Biometrics>(sessionContext, true, (closable,id)=>{

				// consumerID is replaced by the id from the helper only when the device reports
				// Claimed at the moment the lambda runs. Otherwise the caller's incoming ID is
				// returned unchanged.
				if(ConcretizationDevice(sessionContext.Device).Claimed)
				{
					consumerID = id;
				}

			});
			claimedConsumerID = consumerID;
			return error;
		}


		UposError Biometrics.Close(ISessionContext sessionContext)
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// Close hands the whole session context to DisposeDevice rather than calling a
				// method on the resolved device.
				DisposeDevice(sessionContext);

			});
		}


		UposError Biometrics.ClearInput(ISessionContext sessionContext)
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).ClearInput();

			});
		}


		UposError Biometrics.ClearInputProperties(ISessionContext sessionContext)
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).ClearInputProperties();

			});
		}


		UposError Biometrics.BeginEnrollCapture(ISessionContext sessionContext, BiometricsInformationRecord ReferenceBIR, byte[] Payload )
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				// The client's V1_3 record is rebuilt as a Microsoft.PointOfService record.
				// Version is built from Major, Minor and Build, DataType is cast from int to
				// BirDataTypes, Purpose and SensorType go through Convert, and the data block
				// array is passed as received.
				var birData = new Microsoft.PointOfService.BiometricsInformationRecord(
					version: new Version(ReferenceBIR.Version.Major, ReferenceBIR.Version.Minor, ReferenceBIR.Version.Build),
					dataType: (BirDataTypes)ReferenceBIR.DataType,
					formatOwner: ReferenceBIR.FormatOwner,
					formatId: ReferenceBIR.FormatId,
					purpose: (BirPurpose)(object)Convert[ReferenceBIR.Purpose],
					sensorType: (Microsoft.PointOfService.SensorType)(object)Convert[ReferenceBIR.SensorType],
					biometricsData: ReferenceBIR.BiometricDataBlock
				);

				// Payload is forwarded without inspection, together with the rebuilt reference
				// record.
				ConcretizationDevice(sessionContext.Device).BeginEnrollCapture(birData, Payload);

			});
		}


		UposError Biometrics.BeginVerifyCapture(ISessionContext sessionContext)
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).BeginVerifyCapture();

			});
		}


		UposError Biometrics.EndCapture(ISessionContext sessionContext)
		{
			return (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				ConcretizationDevice(sessionContext.Device).EndCapture();

			});
		}


		UposError Biometrics.Identify(ISessionContext sessionContext, out int[] value, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, BiometricsInformationRecordList ReferenceBIRPopulation, int Timeout )
		{
			// An out parameter must be assigned on every path. Starting result at null means value
			// is null when the device call is not reached.
			int[] result = null;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				var list = new List<Microsoft.PointOfService.BiometricsInformationRecord>();
				// Each reference record is converted in the same way as in BeginEnrollCapture, and
				// list.Add keeps the order of ReferenceBIRPopulation. An empty population yields
				// an empty list passed to the device.
				foreach(var birData in ReferenceBIRPopulation)
				{
					list.Add(new Microsoft.PointOfService.BiometricsInformationRecord(
						version: new Version(birData.Version.Major, birData.Version.Minor, birData.Version.Build),
						dataType: (BirDataTypes)birData.DataType,
						formatOwner: birData.FormatOwner,
						formatId: birData.FormatId,
						purpose: (BirPurpose)(object)Convert[birData.Purpose],
						sensorType: (Microsoft.PointOfService.SensorType)(object)Convert[birData.SensorType],
						biometricsData: birData.BiometricDataBlock
					)
					);
				}

				// Identify receives the FAR, FRR and precedence arguments, the converted
				// population and Timeout unchanged. The int array it returns is passed back to the
				// client as is.
				result = ConcretizationDevice(sessionContext.Device).Identify(MaxFARRequested, MaxFRRRequested, FARPrecedence, list, Timeout);

			});
			value = result;
			return error;
		}


		UposError Biometrics.IdentifyMatch(ISessionContext sessionContext, out int[] value, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, BiometricsInformationRecord SampleBIR, BiometricsInformationRecordList ReferenceBIRPopulation )
		{
			int[] result = null;
			UposError error = (UposError)ExecuteDeviceMethod(sessionContext, ()=>{

				var list = new List<Microsoft.PointOfService.BiometricsInformationRecord>();
				// The population is converted with the same per-record mapping used in Identify,
				// in the same order.
				foreach(var birData in ReferenceBIRPopulation)
				{
					list.Add(new Microsoft.PointOfService.BiometricsInformationRecord(
						version: new Version(birData.Version.Major, birData.Version.Minor, birData.Version.Build),
						dataType: (BirDataTypes)birData.DataType,
						formatOwner: birData.FormatOwner,
						formatId: birData.FormatId,
						purpose: (BirPurpose)(object)Convert[birData.Purpose],
						sensorType: (Microsoft.PointOfService.SensorType)(object)Convert[birData.SensorType],
						biometricsData: birData.BiometricDataBlock
					)
					);
				}

				// The sample record is converted only after the whole population. A conversion
				// failure in any population entry therefore stops the method before the sample is
				// touched.
				Microsoft.PointOfService.BiometricsInformationRecord sampleBirData = new Microsoft.PointOfService.BiometricsInformationRecord(
					version: new Version(SampleBIR.Version.Major, SampleBIR.Version.Minor, SampleBIR.Version.Build),
					dataType: (BirDataTypes)SampleBIR.DataType,
					formatOwner: SampleBIR.FormatOwner,
					formatId: SampleBIR.FormatId,
					purpose: (BirPurpose)(object)Convert[SampleBIR.Purpose],
					sensorType: (Microsoft.PointOfService.SensorType)(object)Convert[SampleBIR.SensorType],
					biometricsData: SampleBIR.BiometricDataBlock
				);
				// Unlike Identify, IdentifyMatch takes no timeout. It compares the converted
				// sample against the converted population list.
				result = ConcretizationDevice(sessionContext.Device).IdentifyMatch(MaxFARRequested, MaxFRRRequested, FARPrecedence, sampleBirData, list);

			});
			value = result;
			return error;
		}


		#endregion
	}
}
