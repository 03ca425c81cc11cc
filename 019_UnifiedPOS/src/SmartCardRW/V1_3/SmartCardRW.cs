/*
 * Declares, as one WCF service contract, every remote operation a smart card reader/writer
 * provider offers its consumers: a Get operation for each property, a matching Set operation for
 * the writable ones, and methods for the device life cycle, card insertion and removal, data
 * exchange, health checks, statistics, firmware and events. All but three operations take
 * ConsumerID as their first argument, and because the contract sets no SessionMode, that argument
 * is the only thing in the contract that links one call to the next. Within this contract, events
 * come back as the return value of PollForUPOSEvent and are answered through SetEventResponse, and
 * no callback contract is declared. No operation sets IsOneWay, so every call, void ones included,
 * waits for a reply message and can end in a UposException fault.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	/// <summary>
	/// WCF service contract of the smart card reader/writer: the operations the provider core
	/// implements, each with the contract namespace plus the operation name as its Action and
	/// UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public interface SmartCardRW
	{
		/// <summary>
		/// Property reads share one shape: the operation name is Get plus the property name, the
		/// only argument is ConsumerID, and the return type is the property's type, here int. The
		/// ReplyAction of every operation is its Action with Response appended, and clients match
		/// replies on that exact string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Read half of the DataEventEnabled pair; SetDataEventEnabled below writes the same bool.
		/// A pair must keep one type, or a value read here could not be written back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Writes take ConsumerID first and the new value second. With the default wrapped
		/// messages, parameter names become element names in the request, so renaming
		/// DataEventEnabled changes what clients have to send even though the Action stays the
		/// same.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Read-only int: the contract has no SetOutputID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// The GetCap reads have no Set counterpart anywhere in the contract, unlike InterfaceMode,
		/// IsoEmvMode and SCSlot further down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapCardErrorDetection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapCardErrorDetectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetCapCardErrorDetection(
			string ConsumerID);

		/// <summary>
		/// Returns a plain int rather than an enum, so the serializer accepts any int and the
		/// allowed values are not part of this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapInterfaceMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapInterfaceModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetCapInterfaceMode(
			string ConsumerID);

		/// <summary>
		/// Int capability, named after the writable IsoEmvMode property; both travel as int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapIsoEmvMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapIsoEmvModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetCapIsoEmvMode(
			string ConsumerID);

		/// <summary>
		/// Int capability with no setter; the contract places no limit on its range.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapSCPresentSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapSCPresentSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetCapSCPresentSensor(
			string ConsumerID);

		/// <summary>
		/// Int capability with no setter; SCSlot below is the writable int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapSCSlots", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapSCSlotsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetCapSCSlots(
			string ConsumerID);

		/// <summary>
		/// Read-only capability; the current TransmissionProtocol has its own getter further down,
		/// which also has no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapTransmissionProtocol", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapTransmissionProtocolResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetCapTransmissionProtocol(
			string ConsumerID);

		/// <summary>
		/// Read half of InterfaceMode; the setter that follows takes the same int type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetInterfaceMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetInterfaceModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetInterfaceMode(
			string ConsumerID);

		/// <summary>
		/// Like every setter here it returns nothing, so a rejected value can reach the caller as a
		/// UposException fault but never as a return value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetInterfaceMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetInterfaceModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetInterfaceMode(
			string ConsumerID,
			int InterfaceMode);

		/// <summary>
		/// Read half of the IsoEmvMode pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetIsoEmvMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetIsoEmvModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetIsoEmvMode(
			string ConsumerID);

		/// <summary>
		/// Setter for IsoEmvMode; the contract passes the int through without any range check.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetIsoEmvMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetIsoEmvModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetIsoEmvMode(
			string ConsumerID,
			int IsoEmvMode);

		/// <summary>
		/// Read-only int; there is no SetSCPresentSensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetSCPresentSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetSCPresentSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetSCPresentSensor(
			string ConsumerID);

		/// <summary>
		/// Read half of SCSlot; its setter follows.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetSCSlot", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetSCSlotResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetSCSlot(
			string ConsumerID);

		/// <summary>
		/// Setter for SCSlot, taking an int whose valid range the contract does not state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetSCSlot", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetSCSlotResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetSCSlot(
			string ConsumerID,
			int SCSlot);

		/// <summary>
		/// Read-only bool; no operation in the contract sets it directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetTransactionInProgress", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetTransactionInProgressResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetTransactionInProgress(
			string ConsumerID);

		/// <summary>
		/// Read-only int, with no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetTransmissionProtocol", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetTransmissionProtocolResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetTransmissionProtocol(
			string ConsumerID);

		/// <summary>
		/// The properties from here on do not depend on smart cards. This one returns the
		/// PowerReporting enum declared in the same contract namespace, so a client needs that
		/// enum's data contract to read the reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Bool capability; the statistics operations further down each take a StatisticList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Bool capability; UpdateStatistics below is the matching operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Returns a string and takes no health level; the level is passed to CheckHealth instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; the contract offers Claim and Release but no SetClaimed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Read half of the DeviceEnabled pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Setter for DeviceEnabled. The contract itself does not order this call after OpenDevice
		/// or Claim, so nothing here prevents calling it first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// Read half of the FreezeEvents pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// Setter for FreezeEvents, a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Returns the PowerNotification enum, whose two members are Disabled and Enabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Setter taking the same PowerNotification enum that the getter returns, so a value read
		/// can be written back unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Read-only; PowerState has five members, including Unknown, and there is no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns ControlState, whose four members are Busy, Closed, Error and Idle; there is no
		/// SetState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the CompareFirmwareVersion operation below.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the UpdateFirmware operation below.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Read-only string; the descriptions and versions that follow have no setters either.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns a UposVersion, the same type that GetDeviceServiceVersion and GetWSPOSVersion
		/// return.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, like GetDeviceControlVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// Read-only string, the last property read before the methods begin.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// The methods start here. This one takes nothing beyond ConsumerID and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// Void; a failure reaches the caller as the UposException fault, which every operation
		/// declares under the same fault Action and Name, so changing one declaration alone would
		/// make it differ from the rest.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// Timeout is an int whose unit the contract does not state; BeginInsertion has
		/// EndInsertion below as its counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/BeginInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/BeginInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void BeginInsertion(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Same shape as BeginInsertion, with EndRemoval as its counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Counterpart of BeginInsertion, taking only ConsumerID and no timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/EndInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/EndInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void EndInsertion(
			string ConsumerID);

		/// <summary>
		/// Counterpart of BeginRemoval, taking only ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		/// <summary>
		/// The parameter named Action holds a SmartCardReadAction and is serialized under that
		/// element name; it is unrelated to the Action setting of the attribute above. Both Data
		/// and the returned byte array cross the wire as base64 text, so a 3-byte array becomes 4
		/// characters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ReadData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ReadDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		byte[] ReadData(
			string ConsumerID,
			SmartCardReadAction Action,
			byte[] Data);

		/// <summary>
		/// Mirror of ReadData with a SmartCardWriteAction, but it returns nothing, so a caller
		/// learns only whether the call completed or faulted.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/WriteData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/WriteDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void WriteData(
			string ConsumerID,
			SmartCardWriteAction Action,
			byte[] Data);

		/// <summary>
		/// Level is the HealthCheckLevel enum (External, Interactive or Internal). CheckHealth
		/// returns nothing, and a string is available through the separate GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is an int whose unit the contract leaves open; Claim returns nothing and fails
		/// only through a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Returns a DirectIOData. Obj is typed object, so its runtime type must be one the data
		/// contract serializer knows, as a primitive or a declared known type, or the request
		/// cannot be serialized.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Counterpart of Claim, taking only ConsumerID and no timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The three statistics operations each take a StatisticList; of them, only
		/// RetrieveStatistics returns a value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Returns the statistics as a single string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Void; takes the same StatisticList type as ResetStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Returns a CompareFirmwareResult, one of Different, Newer, Older, Same or Unknown;
		/// FirmwareFileName travels as a plain string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes the same FirmwareFileName string as CompareFirmwareVersion and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// One of the three operations with no ConsumerID, so it can be called before any consumer
		/// ID exists.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// The parameter shares its type's name, PropertyNameList, which C# allows; on the wire
		/// only the parameter name matters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList PropertyNameList);

		/// <summary>
		/// Takes no ConsumerID and returns a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// EndpointAddress is a plain string, not a WCF EndpointAddress object, so the contract
		/// performs no address parsing or validation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Takes only ConsumerID; the contract does not enforce that OpenSession was called first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// Counterpart of OpenDevice, taking only ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Counterpart of OpenSession, with no address argument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Void; ClearInputProperties above is a separate operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Each call returns one SmartCardRWEvent value as its reply, so receiving events this way
		/// takes repeated calls.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		SmartCardRWEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Takes a SmartCardRWEventResponse. Because the operation name already ends in Response,
		/// its ReplyAction ends in ResponseResponse, and that doubled suffix must be kept exactly
		/// for replies to match.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			SmartCardRWEventResponse Response);

		/// <summary>
		/// Read half of the BinaryConversion pair, an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// Setter for BinaryConversion, taking the same int type the getter returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// Read-only int; there is no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Void but request-reply, so the caller still waits for an empty reply and can receive a
		/// fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Takes nothing and returns a string; with GetWSPOSVersion and
		/// GetEncryptedClaimedConsumerID it is one of the three operations callable without a
		/// ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
