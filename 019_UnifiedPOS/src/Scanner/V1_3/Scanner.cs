/*
 * Declares the scanner's WCF service as request-reply operations that the consumer calls on the
 * provider. All but three operations take the caller's ConsumerID string as their first part, and
 * each device property is split into a Get operation and, where it can be written, a Set
 * operation. The device lifetime runs through OpenSession, OpenDevice, Claim, Release, CloseDevice
 * and CloseSession. Queued events are fetched with PollForUPOSEvent and answered with
 * SetEventResponse, apart from the ScannerEvent callback contract that the provider calls. Every
 * operation declares a UposException fault, which a WCF client receives as
 * FaultException<UposException>.
 */
using System;
using System.ServiceModel;
using UnifiedPOS.Scanner.V1_3;

namespace UnifiedPOS.Scanner.V1_3
{
	/// <summary>
	/// WCF service contract of the scanner: the operations the provider core implements, each
	/// with the contract namespace plus the operation name as its Action and UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public interface Scanner
	{
		/// <summary>
		/// Returns a plain int for the caller named by ConsumerID. No operation in this contract is
		/// marked one-way, so the client waits for either the reply or a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// The dispatcher matches each incoming request by its Action header, not by the method
		/// name. Changing an Action string here stops requests from clients built against the old
		/// string from reaching this operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// A void setter that is still request-reply: the caller gets an empty reply when the value
		/// is accepted, and a UposException fault when it is rejected.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// AutoDisable is read and written through its own pair of operations. The setter returns
		/// nothing, so a client that wants to confirm the new value has to call GetAutoDisable
		/// afterwards.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// Takes the same ConsumerID first and the new bool second, like every other setter in this
		/// contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// DecodeData follows the same Get/Set shape as the other bool properties.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetDecodeData(
			string ConsumerID);

		/// <summary>
		/// The second part carries the new DecodeData value. An empty reply means it was accepted,
		/// and a fault means it was not.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetDecodeData(
			string ConsumerID,
			bool DecodeData);

		/// <summary>
		/// byte[] results are written into the XML message as base64 text. A null array goes over
		/// as a nil element, and the client receives it as null rather than as an empty array.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		byte[] GetScanData(
			string ConsumerID);

		/// <summary>
		/// Carries its label bytes as base64 in the same way as GetScanData, so the null and empty
		/// cases behave as described there.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataLabel", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataLabelResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		byte[] GetScanDataLabel(
			string ConsumerID);

		/// <summary>
		/// The data type travels as a raw int rather than an enum. The serializer therefore passes
		/// any value the service returns without checking it against a list of members.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetScanDataTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		int GetScanDataType(
			string ConsumerID);

		/// <summary>
		/// The reply carries the PowerReporting member name. If the service returns a number that
		/// is not a declared member, for example 3, serialization of the reply fails, and the
		/// client gets a fault instead of a value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// A read-only capability flag; the contract has no matching setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Also read-only. UpdateStatistics is the operation that writes statistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// The reply is a string and may come back null. CheckHealth itself returns nothing, so
		/// this is the only operation that yields health text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Read-only: the contract has no SetClaimed operation, so this value can change only
		/// through other operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// DeviceEnabled is read here and written by SetDeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Void and request-reply. A refusal reaches the caller only as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// FreezeEvents is read here and written by SetFreezeEvents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// The second part carries the new FreezeEvents flag for the caller named by ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Returns the PowerNotification enum, whose only members are Disabled (0) and Enabled (1).
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// The new PowerNotification value travels by its member name. Any number other than 0 or 1
		/// fails to serialize on the client before the request is sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Read-only: PowerState has no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns the ControlState enum. The contract has no way to set it directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// A capability flag for CompareFirmwareVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// A capability flag for UpdateFirmware.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Both description strings may arrive as null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns a UposVersion object, which may be null. A reply without some of its members
		/// leaves those members at 0.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// A plain string, read-only, which may be null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Same shape as GetDeviceControlVersion: a UposVersion reply that can be null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// A read-only string that may be null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// A read-only string that may be null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Takes the list as its second part and returns nothing, so rejection shows up only as a
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// One of the three operations whose request carries no ConsumerID, so the service cannot
		/// tell callers apart by that parameter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// The EndpointAddress travels as a plain string. Nothing in the contract checks its form.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Takes only ConsumerID. CloseDevice is the operation with the matching name and shape.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// Takes only ConsumerID and returns nothing, so failure is reported only through a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// The counterpart of OpenSession. It takes only ConsumerID, without the EndpointAddress.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// ClearInput and ClearInputProperties are separate operations, and neither returns a
		/// value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Takes only ConsumerID. A reply without a fault is the only sign that the call succeeded.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// Level is sent by its HealthCheckLevel member name. The operation returns nothing; any
		/// health text is read afterwards with GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is a plain int. The contract itself sets no unit and no rule for zero or
		/// negative values.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Data and Obj go in as separate parts, and a DirectIOData comes back holding its own Data
		/// and Obj, so the reply can carry changed values. Obj is typed object, so a runtime type
		/// the serializer does not already know must be declared as a known type, or serialization
		/// fails.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Takes only ConsumerID and returns nothing. It is the operation named as the counterpart
		/// of Claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The StatisticList is sent as repeated Statistic elements. An empty list sends no items.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The only statistics operation with a result, returned as one string that may be null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes the same StatisticList shape as ResetStatistics and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Returns a CompareFirmwareResult member. A number outside 0 to 4 cannot be serialized in
		/// the reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// The file name is a plain string. The operation is void, so failure is visible only as a
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Carries no ConsumerID, so a client can call it before it holds one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Each call returns a single ScannerEvent in the reply. Answers go back through
		/// SetEventResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		ScannerEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// The answer travels as a ScannerEventResponse beside the ConsumerID, in a void
		/// request-reply call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			ScannerEventResponse Response);

		/// <summary>
		/// The parameter is named consumerID here, and WCF takes message element names from
		/// parameter names. A hand-built request that sends ConsumerID would therefore leave this
		/// parameter null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		/// <summary>
		/// Uses the same lowercase consumerID element as GetBinaryConversion, followed by the new
		/// int value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// Returns a plain int. The contract sets no unit for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// A void request-reply call whose only part is ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Takes no ConsumerID and returns a string. The other operations identify their caller by
		/// a ConsumerID string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scanner/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scanner/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
