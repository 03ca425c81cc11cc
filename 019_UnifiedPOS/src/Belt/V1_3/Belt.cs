/*
 * Declares the SOAP service contract a belt device service exposes through WCF and that clients
 * call through a channel built from it. Every operation carries an explicit Action and ReplyAction
 * under one namespace and declares the same UposException fault, so a service-side error returns
 * as a typed SOAP fault rather than a generic one. Nearly every operation takes a consumer ID
 * string as its first argument; GetEncryptedClaimedConsumerID, GetWSPOSVersion and
 * GenerateConsumerID take no arguments at all. Device properties appear as separate Get and Set
 * operations because a service contract can expose only methods.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.Belt.V1_3
{
	/// <summary>
	/// WCF service contract for the belt: the operations TorteRo.Belt's core implements, plus the
	/// session operations of its base class. The Action URIs are the SOAP routing keys.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
	public interface Belt
	{
		/// <summary>
		/// Each Action is the contract namespace plus the operation name, and each ReplyAction
		/// appends Response to it. WCF dispatches incoming messages by Action, so editing either
		/// string breaks existing clients even if the C# method keeps its name. The shared fault
		/// Action and Name make every UposException arrive as the same fault element.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetAutoStopBackward(
			string ConsumerID);

		/// <summary>
		/// The setter is a request-reply operation: IsOneWay is left at its default, so the caller
		/// waits for the empty reply and can still receive the declared UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetAutoStopBackward(
			string ConsumerID,
			bool AutoStopBackward);

		/// <summary>
		/// The delay travels as a plain int with no unit or range fixed by the contract, so any
		/// bound is applied by whatever implements it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopBackwardDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopBackwardDelayTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetAutoStopBackwardDelayTime(
			string ConsumerID);

		/// <summary>
		/// A negative or very large int serializes like any other value; nothing in this contract
		/// rejects it before it reaches the service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopBackwardDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopBackwardDelayTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetAutoStopBackwardDelayTime(
			string ConsumerID,
			int AutoStopBackwardDelayTime);

		/// <summary>
		/// This count has a getter but no setter. The only operations in this contract that take an
		/// item-count direction are AdjustItemCount and ResetItemCount.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopBackwardItemCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopBackwardItemCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetAutoStopBackwardItemCount(
			string ConsumerID);

		/// <summary>
		/// The forward auto-stop operations mirror the backward ones one for one, with identical
		/// parameter and return types.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetAutoStopForward(
			string ConsumerID);

		/// <summary>
		/// Like SetAutoStopBackward, this waits for an empty reply, so a fault raised by the
		/// service reaches the caller.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetAutoStopForward(
			string ConsumerID,
			bool AutoStopForward);

		/// <summary>
		/// Same int shape as the backward delay; the two delays are separate values with separate
		/// operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopForwardDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopForwardDelayTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetAutoStopForwardDelayTime(
			string ConsumerID);

		/// <summary>
		/// The new delay is the second parameter; the consumer ID always comes first in these
		/// setters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopForwardDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetAutoStopForwardDelayTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetAutoStopForwardDelayTime(
			string ConsumerID,
			int AutoStopForwardDelayTime);

		/// <summary>
		/// Read-only over the wire, like its backward counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopForwardItemCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetAutoStopForwardItemCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetAutoStopForwardItemCount(
			string ConsumerID);

		/// <summary>
		/// Every GetCap operation in this contract has no matching setter, so capabilities are
		/// read-only for clients. Most return bool; the speed-step counts return int and power
		/// reporting returns a PowerReporting value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapAutoStopBackward(
			string ConsumerID);

		/// <summary>
		/// Despite ItemCount in its name this returns bool, unlike GetAutoStopBackwardItemCount,
		/// which returns int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopBackwardItemCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopBackwardItemCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapAutoStopBackwardItemCount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapAutoStopForward(
			string ConsumerID);

		/// <summary>
		/// Returns bool as well, mirroring GetCapAutoStopBackwardItemCount.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopForwardItemCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapAutoStopForwardItemCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapAutoStopForwardItemCount(
			string ConsumerID);

		/// <summary>
		/// The light-barrier capabilities are flags; the barrier's current state is read separately
		/// through GetLightBarrierBackwardInterrupted.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapLightBarrierBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapLightBarrierBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapLightBarrierBackward(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapLightBarrierForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapLightBarrierForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapLightBarrierForward(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapMoveBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapMoveBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapMoveBackward(
			string ConsumerID);

		/// <summary>
		/// Capability flag only; the flap's current state comes from GetSecurityFlapBackwardOpened.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSecurityFlapBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSecurityFlapBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapSecurityFlapBackward(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSecurityFlapForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSecurityFlapForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapSecurityFlapForward(
			string ConsumerID);

		/// <summary>
		/// Speed steps come back as an int count rather than a flag. MoveBackward and MoveForward
		/// take their Speed as an int too, but the contract does not tie the two together, so any
		/// range check against this count happens in the service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSpeedStepsBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSpeedStepsBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetCapSpeedStepsBackward(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSpeedStepsForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapSpeedStepsForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetCapSpeedStepsForward(
			string ConsumerID);

		/// <summary>
		/// Light-barrier and flap states are bool snapshots, each fetched in its own round trip, so
		/// two consecutive reads can see different states.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetLightBarrierBackwardInterrupted", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetLightBarrierBackwardInterruptedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetLightBarrierBackwardInterrupted(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetLightBarrierForwardInterrupted", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetLightBarrierForwardInterruptedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetLightBarrierForwardInterrupted(
			string ConsumerID);

		/// <summary>
		/// The wire shape of the result comes from the BeltMotionStatus type, not from this
		/// interface, so changing that type changes this operation's message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetMotionStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetMotionStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		BeltMotionStatus GetMotionStatus(
			string ConsumerID);

		/// <summary>
		/// Read-only state; the contract offers no operation to open or close a flap directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetSecurityFlapBackwardOpened", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetSecurityFlapBackwardOpenedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetSecurityFlapBackwardOpened(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetSecurityFlapForwardOpened", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetSecurityFlapForwardOpenedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetSecurityFlapForwardOpened(
			string ConsumerID);

		/// <summary>
		/// The common device properties (power, statistics, health, claim, enable, events, state,
		/// versions and descriptions) use the same Get-with-consumer-ID pattern as the
		/// belt-specific ones.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// The statistics capabilities are bool flags; the statistics operations themselves take a
		/// StatisticList further down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// A string return can arrive as null as well as a value, since the serializer carries
		/// both.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Claimed has no setter here; the operations that take a claim-related argument are Claim,
		/// with its Timeout, and Release.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// DeviceEnabled is one of the few common properties with both a getter and a setter in
		/// this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// FreezeEvents is a readable and writable bool pair, like DeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// The setter returns nothing, so a caller that needs the resulting value must call
		/// GetFreezeEvents afterwards.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// PowerNotify is typed as PowerNotification in both directions, so the getter's result can
		/// be passed straight back to the setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Carries a PowerNotification value rather than a bool or int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// The power state is read-only over this contract and has its own PowerState type,
		/// distinct from PowerNotification.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// The control state is returned as a ControlState value and has no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Both firmware capability flags are read-only and pair with CompareFirmwareVersion and
		/// UpdateFirmware below.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Description and name getters all return plain strings; the two version getters return
		/// UposVersion instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// The version comes back as a structured UposVersion, so its format is set by that type
		/// rather than by a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// The physical-device getters mirror the control and service description pair, again with
		/// the consumer ID as their only argument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Takes no consumer ID, so it can be invoked without supplying one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// The endpoint address is a plain string, so the contract itself does not check that it is
		/// a valid URI.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// OpenDevice and CloseDevice take only the consumer ID; no argument names a device, so the
		/// device acted on is determined by the service the client is bound to.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// CloseSession is the counterpart to OpenSession but takes no endpoint address.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// The direction here is BeltAICDirection, while ResetItemCount takes BeltRICDirection; the
		/// two are distinct types, so a value of one cannot be passed where the other is expected
		/// without conversion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/AdjustItemCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/AdjustItemCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void AdjustItemCount(
			string ConsumerID,
			BeltAICDirection Direction,
			int Count);

		/// <summary>
		/// Speed is an int whose valid values are not constrained by the contract; see the
		/// speed-step capabilities above.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/MoveBackward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/MoveBackwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void MoveBackward(
			string ConsumerID,
			int Speed);

		/// <summary>
		/// Same signature as MoveBackward with the Speed parameter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/MoveForward", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/MoveForwardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void MoveForward(
			string ConsumerID,
			int Speed);

		/// <summary>
		/// ResetBelt and StopBelt take nothing beyond the consumer ID, so they carry no parameters
		/// for the service to validate.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/ResetBelt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/ResetBeltResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void ResetBelt(
			string ConsumerID);

		/// <summary>
		/// Unlike AdjustItemCount, this takes no count, only a direction.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/ResetItemCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/ResetItemCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void ResetItemCount(
			string ConsumerID,
			BeltRICDirection Direction);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/StopBelt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/StopBeltResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void StopBelt(
			string ConsumerID);

		/// <summary>
		/// CheckHealth returns void, so any text it produces must be fetched with a separate
		/// GetCheckHealthText call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is just an int argument; the WCF binding applies its own send timeout, so a
		/// Timeout longer than that can make the client fault before the service replies.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Command and Data are ints and Obj is typed as object, so the serializer must be able to
		/// resolve whatever runtime type is passed in Obj or the call fails before reaching the
		/// service; the result comes back as a DirectIOData value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Release takes only the consumer ID, with no timeout, unlike Claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The three statistics operations all take a StatisticList; only RetrieveStatistics
		/// returns anything, as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The statistics arrive as one string rather than a structured type, so any parsing
		/// happens on the client.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Shares the StatisticList parameter type with ResetStatistics and RetrieveStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Only the firmware file name crosses the wire, not the file contents, so the name must be
		/// meaningful where the service runs.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes the same file-name string as CompareFirmwareVersion and returns nothing, so
		/// failures surface only as UposException faults.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes no consumer ID, so it can be called without supplying one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		// Methods to handle WSPOS session between client and device service, implemented by ServiceProviderBehavior
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		String GenerateConsumerID();

		/// <summary>
		/// The session timeout is an int with no unit fixed by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// KeepAlive returns nothing; its effect, if any, is entirely on the service side.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// The ServiceContract declares no CallbackContract, so events reach the client only as
		/// replies to this polling call, typed as BeltEvent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		BeltEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Because the operation name already ends in Response, its ReplyAction ends in
		/// ResponseResponse; the string must match exactly for replies to be correlated.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			BeltEventResponse Response);

		/// <summary>
		/// WCF uses parameter names as message element names, so this operation's element is
		/// consumerID in lower case, unlike ConsumerID elsewhere; renaming the parameter would
		/// change the wire format.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		/// <summary>
		/// The conversion setting travels as an int, and the lower-case parameter names here shape
		/// this message's elements in the same way.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Belt/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Belt/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);
	}
}
