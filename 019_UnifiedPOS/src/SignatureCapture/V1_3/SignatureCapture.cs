/*
 * Declares the request-reply operations that a consumer invokes on a signature capture provider
 * over WCF, and holds no implementation. Device properties appear as Get and Set operation pairs,
 * and capabilities as Get operations with no Set. Every operation except GenerateConsumerID,
 * GetEncryptedClaimedConsumerID and GetWSPOSVersion takes a consumer ID string first, so the
 * caller names itself on each call. No operation is one-way, so results and failures both come
 * back in the reply to the same request. PollForUPOSEvent is the one operation that hands an event
 * object back to the caller.
 */
using System;
using System.ServiceModel;
using UnifiedPOS.SignatureCapture.V1_3;

namespace UnifiedPOS.SignatureCapture.V1_3
{
	/// <summary>
	/// WCF service contract of the signature capture device: the operations the provider core
	/// implements, each with the contract namespace plus the operation name as its Action and
	/// UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public interface SignatureCapture
	{
		/// <summary>
		/// WCF sends each incoming message to a method by its Action header, not by the method
		/// name. These strings must therefore stay distinct within the contract and match exactly
		/// what clients send. Each reply uses the request Action with "Response" appended.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// No operation here sets IsOneWay, so even a void setter like this one waits for an empty
		/// reply. The caller blocks until the provider returns or the binding's send timeout runs
		/// out, and only then does it see a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// A setter takes its new value as the second argument, after the consumer ID. WCF builds
		/// the request element names from the parameter names, so renaming AutoDisable or
		/// ConsumerID changes the message that a client must send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// None of the GetCap operations has a Set partner in this contract, so a consumer can read
		/// these capabilities but cannot change them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapDisplay", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapDisplayResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapDisplay(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapRealTimeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapRealTimeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapRealTimeData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapUserTerminated", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapUserTerminatedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapUserTerminated(
			string ConsumerID);

		/// <summary>
		/// GetMaximumX and GetMaximumY are separate calls, so reading both takes two round trips.
		/// The two values are not read together atomically.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetMaximumX", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetMaximumXResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		int GetMaximumX(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetMaximumY", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetMaximumYResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		int GetMaximumY(
			string ConsumerID);

		/// <summary>
		/// The whole PointList comes back in one reply message, so its serialized size counts
		/// against the maximum received message size of the client binding.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPointArray", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPointArrayResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		PointList GetPointArray(
			string ConsumerID);

		/// <summary>
		/// The data contract serializer writes a byte array as base64 text, so N bytes take about
		/// 4N/3 characters. For example, 3000 raw bytes become 4000 characters, which also count
		/// against the message size limit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetRawData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetRawDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		byte[] GetRawData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetRealTimeDataEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetRealTimeDataEnabled(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetRealTimeDataEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetRealTimeDataEnabled(
			string ConsumerID,
			bool RealTimeDataEnabled);

		/// <summary>
		/// Enum results are written by member name. A PowerReporting value outside its declared
		/// members cannot be serialized, so the call fails instead of returning that value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// The statistics operations further down take a StatisticList whatever these two
		/// capabilities return; the contract does not tie those calls to these flags.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Like the other setters, this returns nothing. A consumer that needs the resulting state
		/// must follow up with GetDeviceEnabled or GetState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// PowerNotification has only Disabled (0) and Enabled (1). An uninitialised
		/// PowerNotification field is Disabled, because the default of an enum is its zero member.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// PowerState has five members, and Unknown is the last one (4), not the zero member. A
		/// zero-initialised PowerState therefore reads as Off, not Unknown.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// The zero member of ControlState is Busy, so an unset ControlState field reads as Busy
		/// rather than Idle or Closed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Each firmware capability matches an operation further down: GetCapCompareFirmwareVersion
		/// goes with CompareFirmwareVersion, and GetCapUpdateFirmware with UpdateFirmware. The
		/// contract itself does not block either call when the capability reads false.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Three operations return UposVersion: this one, GetDeviceServiceVersion and
		/// GetWSPOSVersion. Only GetWSPOSVersion can be read without a consumer ID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// The second parameter is named list, in lower case. That name, not the type name, becomes
		/// the request element that a client must send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// This operation takes no consumer ID, so the request carries nothing that tells one
		/// caller from another.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// EndpointAddress is a plain string here, not a System.ServiceModel.EndpointAddress. It
		/// reaches the provider as text, and the provider must turn it into an address itself.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// OpenSession/CloseSession and OpenDevice/CloseDevice are separate pairs. The contract
		/// enforces no order between them, so any required sequence has to be checked by the
		/// implementing side.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// FormName is a plain string with no format set by the contract. An empty value travels as
		/// is, and null travels as a nil element and arrives as null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/BeginCapture", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/BeginCaptureResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void BeginCapture(
			string ConsumerID,
			string FormName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/EndCapture", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/EndCaptureResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void EndCapture(
			string ConsumerID);

		/// <summary>
		/// The zero member of HealthCheckLevel is External, so an unset level reads as External,
		/// not Internal.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is a bare int with no unit in the contract. Zero and negative values pass
		/// through unchanged for the provider to interpret.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Obj is typed as object, so the serializer needs its runtime type to be a known data
		/// contract type; otherwise the call fails while the message is being serialized. The same
		/// applies to anything object-typed inside the returned DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// ResetStatistics, RetrieveStatistics and UpdateStatistics all take the same StatisticList
		/// parameter, named StatisticsBuffer. Only RetrieveStatistics returns a value, and that
		/// value is a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The zero member of CompareFirmwareResult is Different, so an unset result reads as
		/// Different, not Unknown.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// The call returns only when the provider replies. A long firmware update can outlast the
		/// client's send timeout, which faults the call on the client even if the provider keeps
		/// going.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Name lookup starts in this namespace, so SignatureCaptureEvent here is not necessarily
		/// the callback interface of the same name in SignatureCaptureEvents.V1_3. No using in this
		/// file brings that interface in, so check which type binds before changing either one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		SignatureCaptureEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Because of the "Response" suffix rule, this operation's ReplyAction ends in
		/// SetEventResponseResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			SignatureCaptureEventResponse Response);

		/// <summary>
		/// Here the parameter is named consumerID in lower case, unlike ConsumerID elsewhere. XML
		/// element names are case-sensitive, so clients must send this spelling for both binary
		/// conversion operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Takes no arguments and returns a string, the same type that the other operations expect
		/// as ConsumerID, so a client can call it before it has any ID to send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
