/*
 * Declares the WCF service contract that a POS keyboard device service exposes to remote
 * consumers. Each device property is a Get operation and, where writable, a separate Set
 * operation. Every device call names its caller by a ConsumerID string; only GetWSPOSVersion,
 * GenerateConsumerID and GetEncryptedClaimedConsumerID take none. A consumer gets its ID from
 * GenerateConsumerID and passes it, with an endpoint address, to OpenSession. Every operation
 * spells out its Action and ReplyAction and declares UposException as its typed fault, so errors
 * reach clients as that fault rather than as an untyped one.
 */
using System;
using System.ServiceModel;
using UnifiedPOS.POSKeyboard.V1_3;

namespace UnifiedPOS.POSKeyboard.V1_3
{
	/// <summary>
	/// The Namespace qualifies the contract's WSDL and message body elements. Changing it breaks
	/// wire compatibility with consumers built against it, even though each operation's Action is
	/// spelled out separately.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/")]
	public interface POSKeyboard
	{
		/// <summary>
		/// Dispatch goes by the explicit Action string, not by the C# method name. The request and
		/// reply body wrappers still take the method name, so renaming a method still changes the
		/// message. The FaultContract lets the service throw FaultException&lt;UposException&gt;
		/// and have it reach the client as a typed fault named UposException.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// Set operations return void but are not one-way. The client still waits for an empty
		/// reply carrying the ReplyAction, and that reply is how a UposException from a rejected
		/// setting gets back to it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// Capability reads are separate round trips. Nothing in the contract ties a Cap value to
		/// the operation it describes, so CompareFirmwareVersion and UpdateFirmware can be called
		/// either way and only the service decides the outcome.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Returns a three-level PowerReporting value rather than a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Statistics reading and statistics updating are reported by two independent flags, this
		/// one and GetCapUpdateStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// CheckHealth returns nothing, so the text it produces is read through this operation, one
		/// more round trip after CheckHealth.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Counts input the service holds but has not yet delivered; ClearInput discards it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Data events and the device itself are enabled by separate operations. A consumer wanting
		/// both sends two requests, and either one can fault on its own.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Returns nothing, so the value the service actually applied is visible only through
		/// GetDeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// While true, the service holds events instead of delivering them; setting it false lets
		/// them flow again.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Takes PowerNotification rather than a bool. Its EnumMember names, not its numbers, are
		/// what travel in the message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// PowerState is not a flags type, so OffOffline is a member of its own, not Off combined
		/// with Offline.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Reads the control state (Closed, Idle, Busy or Error), which is kept apart from the
		/// device's power state returned by GetPowerState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// The control layer and the service layer each report their own description and
		/// UposVersion. GetWSPOSVersion reports a third version and needs no ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Whether Up can ever come back from GetPOSKeyEventType depends on this capability
		/// together with the mode chosen through SetEventTypes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapKeyUp", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetCapKeyUpResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		bool GetCapKeyUp(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetEventTypes", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetEventTypesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		KeyboardEventType GetEventTypes(
			string ConsumerID);

		/// <summary>
		/// An undefined number cast to KeyboardEventType fails serialization on the client before
		/// any request is sent, because only the two member names can go on the wire.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetEventTypes", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetEventTypesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetEventTypes(
			string ConsumerID,
			KeyboardEventType EventTypes);

		/// <summary>
		/// The key code and its Down/Up type come from two separate operations; the contract never
		/// returns them together.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPOSKeyData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPOSKeyDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		int GetPOSKeyData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPOSKeyEventType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetPOSKeyEventTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		KeyEvent GetPOSKeyEventType(
			string ConsumerID);

		/* Methods */
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Release carries only the ConsumerID, so that ID alone identifies which claim is
		/// released.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Obj is typed object, so its runtime type is written into the message. Primitives pass as
		/// they are, but any other type must be a known type to the serializer on both ends, or the
		/// call fails during serialization.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Only the file name crosses the wire, here and in UpdateFirmware. The service must be
		/// able to resolve that name itself, and it answers Older, Same, Newer, Different or
		/// Unknown.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// StatisticList names the statistics to act on. RetrieveStatistics returns its result as
		/// one string, while ResetStatistics and UpdateStatistics return nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Needs no ConsumerID, so it can be called before GenerateConsumerID or OpenSession.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		// Methods to handle WSPOS session between client and device service
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		String GenerateConsumerID();

		/// <summary>
		/// The endpoint address is a plain string that the contract does not check. The
		/// POSKeyboardEvents contract describes the consumer's event service that listens there.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// The session and the device are closed by separate operations, this one and CloseDevice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Returned as a plain int; the contract fixes no unit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Takes no device name, so this call does not choose which device is opened.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Returns a POSKeyboardEvent from this contract's own namespace, not the callback
		/// interface of the same name in POSKeyboardEvents, which is not imported here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		POSKeyboardEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// This is the only operation that carries a POSKeyboardEventResponse. The answer to a
		/// polled event therefore goes back in a separate call, not in PollForUPOSEvent's reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			POSKeyboardEventResponse EventResponse);

		// Method for WS-Security session between client and device service
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// PropertyNameList names properties for events to carry; DataContainedEvent in the events
		/// contract delivers data in a ParameterList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);


		/// <summary>
		/// Here the parameters are named consumerID and binaryConversion, unlike ConsumerID
		/// elsewhere. Parameter names become case-sensitive XML element names, so clients must send
		/// consumerID for these two operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);
	}
}
