/*
 * Declares the WCF contract that a POSPower provider implements and a client proxy calls. Each
 * method becomes one request-reply operation. Its request action is the contract namespace plus
 * the operation name, and its reply action adds Response to that. Every operation declares the
 * same typed UposException fault, so a provider reports a UnifiedPOS error by throwing
 * FaultException of UposException, and the client receives it typed. Most members split a property
 * into separate Get and Set calls; the rest cover sessions, device lifecycle, power control,
 * statistics, firmware and event polling. The interface holds no state, so anything linking one
 * call to the next is kept by the implementation.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    /// <summary>
    /// WS-POS POSPower service contract: the operations the POSPower provider implements, each
    /// taking the caller's ConsumerID first except GetWSPOSVersion, GetEncryptedClaimedConsumerID
    /// and GenerateConsumerID.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPower/")]
    public interface POSPower
    {
        /// <summary>
        /// The explicit Action and ReplyAction fix the SOAP actions, so renaming this method does
        /// not change them. The default request and response wrapper elements and the
        /// GetCapFanAlarmResult element do take the method name, though, so a rename still changes
        /// the messages clients exchange.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapFanAlarm", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapFanAlarmResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapFanAlarm(string ConsumerID);
        /// <summary>
        /// Cap members are read-only in this contract: each has a Get operation and no Set, so a
        /// client cannot change any capability through this interface.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapHeatAlarm", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapHeatAlarmResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapHeatAlarm(string ConsumerID);
        /// <summary>
        /// Goes with GetQuickChargeMode and GetQuickChargeTime below, which have no Set operations
        /// either, so quick charging can only be read through this contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapQuickCharge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapQuickChargeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapQuickCharge(string ConsumerID);
        /// <summary>
        /// Reports whether shutdown is supported, but the contract does not stop ShutdownPOS from
        /// being called when this is false. That check, if any, happens in the provider, and a
        /// refusal reaches the caller as a fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapShutdownPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapShutdownPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapShutdownPOS(string ConsumerID);
        /// <summary>
        /// Returns an int rather than an enum, so the contract limits neither which values come
        /// back nor what they mean; GetUPSChargeState below returns the same type.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapUPSChargeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapUPSChargeStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetCapUPSChargeState(string ConsumerID);
        /// <summary>
        /// One of the read-write properties exposed as two operations. The Get and its Set must
        /// each keep a distinct Action, because WCF rejects a contract in which two operations
        /// share one.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetEnforcedShutdownDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetEnforcedShutdownDelayTimeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetEnforcedShutdownDelayTime(string ConsumerID);
        /// <summary>
        /// Returns void but is still two-way, because IsOneWay is not set. The caller blocks until
        /// the empty reply or a fault arrives, so a rejected value is reported before the call
        /// returns.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetEnforcedShutdownDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetEnforcedShutdownDelayTimeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetEnforcedShutdownDelayTime(string ConsumerID, int EnforcedShutdownDelayTime);
        /// <summary>
        /// Has no Set operation, unlike EnforcedShutdownDelayTime above, so this delay is read-only
        /// for clients of this contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerFailDelayTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerFailDelayTimeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetPowerFailDelayTime(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetQuickChargeMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetQuickChargeModeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetQuickChargeMode(string ConsumerID);
        /// <summary>
        /// A bare int; the contract fixes no unit or range for it.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetQuickChargeTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetQuickChargeTimeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetQuickChargeTime(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetUPSChargeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetUPSChargeStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetUPSChargeState(string ConsumerID);
        /// <summary>
        /// Its capability flag, GetCapBatteryCapacityRemaining, comes further down. The contract
        /// lets this be called whatever that flag reports.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBatteryCapacityRemaining", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBatteryCapacityRemainingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetBatteryCapacityRemaining(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBatteryCriticallyLowThreshold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBatteryCriticallyLowThresholdResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetBatteryCriticallyLowThreshold(string ConsumerID);
        /// <summary>
        /// The contract does not relate this threshold to BatteryLowThreshold or to
        /// GetCapVariableBatteryCriticallyLowThreshold. Any ordering between the two thresholds, or
        /// any refusal when the capability is false, is enforced by the provider if at all.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetBatteryCriticallyLowThreshold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetBatteryCriticallyLowThresholdResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetBatteryCriticallyLowThreshold(string ConsumerID, int BatteryCriticallyLowThreshold);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBatteryLowThreshold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBatteryLowThresholdResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetBatteryLowThreshold(string ConsumerID);
        /// <summary>
        /// The parameter name BatteryLowThreshold becomes the element name in the request body.
        /// Client and service must agree on it, so renaming it, even by changing case, changes the
        /// message.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetBatteryLowThreshold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetBatteryLowThresholdResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetBatteryLowThreshold(string ConsumerID, int BatteryLowThreshold);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapBatteryCapacityRemaining", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapBatteryCapacityRemainingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapBatteryCapacityRemaining(string ConsumerID);
        /// <summary>
        /// Capability flags for RestartPOS, StandbyPOS and SuspendPOS follow. Like
        /// GetCapShutdownPOS, each only reports and does not gate the matching operation in the
        /// contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapRestartPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapRestartPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapRestartPOS(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapStandbyPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapStandbyPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapStandbyPOS(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapSuspendPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapSuspendPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapSuspendPOS(string ConsumerID);
        /// <summary>
        /// Says whether the critically-low threshold can be changed. Checking this before calling
        /// SetBatteryCriticallyLowThreshold costs a separate round trip.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapVariableBatteryCriticallyLowThreshold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapVariableBatteryCriticallyLowThresholdResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapVariableBatteryCriticallyLowThreshold(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapVariableBatteryLowThreshold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapVariableBatteryLowThresholdResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapVariableBatteryLowThreshold(string ConsumerID);
        /// <summary>
        /// Returns PowerSource, so the serialized form of that type defines this reply, and
        /// changing its members changes the reply for every client.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerSource", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerSourceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        PowerSource GetPowerSource(string ConsumerID);
        /// <summary>
        /// Returns a PowerReporting value rather than a bool, unlike most Cap operations here.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapPowerReportingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        PowerReporting GetCapPowerReporting(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapStatisticsReportingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        /// <summary>
        /// These flags pair with ResetStatistics, RetrieveStatistics and UpdateStatistics near the
        /// end. As elsewhere, the contract does not make those calls depend on the flags.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapUpdateStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        /// <summary>
        /// CheckHealth returns void, so a caller reads the text of a check with this second call
        /// after it.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCheckHealthTextResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GetCheckHealthText(string ConsumerID);
        /// <summary>
        /// Takes the caller's ConsumerID, so the answer can depend on which consumer asks. The
        /// contract does not say whose claim it reports.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetClaimedResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetClaimed(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceEnabledResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        /// <summary>
        /// The contract does not order this after OpenDevice or Claim; any required sequence is
        /// checked by the provider.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetDeviceEnabledResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetFreezeEventsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetFreezeEvents(string ConsumerID);
        /// <summary>
        /// The reply carries no value, so a client that needs to confirm the new setting reads it
        /// back with GetFreezeEvents.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetFreezeEventsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerNotifyResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        PowerNotification GetPowerNotify(string ConsumerID);
        /// <summary>
        /// Takes the same PowerNotification type that GetPowerNotify returns, so a value that was
        /// read can be written back unchanged.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetPowerNotifyResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify);
        /// <summary>
        /// GetPowerSource, GetPowerState and GetState are separate round trips, so their results
        /// are not taken at one instant.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPowerStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        PowerState GetPowerState(string ConsumerID);
        /// <summary>
        /// ControlState is serialized by member name, so the client's copy of that enum needs the
        /// same member names as the service's.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        ControlState GetState(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapCompareFirmwareVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        /// <summary>
        /// Flags for CompareFirmwareVersion and UpdateFirmware further down; neither call is gated
        /// by them in the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetCapUpdateFirmwareResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceControlDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        /// <summary>
        /// The UposVersion in the reply is a deserialized copy, so changing it on the client
        /// affects nothing on the service.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceControlVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        UposVersion GetDeviceControlVersion(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceServiceDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetDeviceServiceVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        UposVersion GetDeviceServiceVersion(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPhysicalDeviceDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        /// <summary>
        /// A plain string; the contract sets no length or format, and a data contract string reply
        /// may be null.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetPhysicalDeviceNameResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        /// <summary>
        /// Returns a string that the contract treats as opaque; nothing in this interface encrypts
        /// or decrypts it.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetEncryptedClaimedConsumerIDResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GetEncryptedClaimedConsumerID();
        /// <summary>
        /// EndpointAddress travels as a plain string, so the contract does not check that it is a
        /// well-formed address.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/OpenSessionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/OpenDeviceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void OpenDevice(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CloseDeviceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void CloseDevice(string ConsumerID);
        /// <summary>
        /// Session and device are opened and closed by separate operations, and the contract does
        /// not require CloseDevice before CloseSession.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CloseSessionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void CloseSession(string ConsumerID);
        /// <summary>
        /// Two-way like every operation here, so the caller waits for a reply. Whether that reply
        /// arrives before the shutdown takes effect is up to the provider.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/ShutdownPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/ShutdownPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void ShutdownPOS(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/RestartPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/RestartPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void RestartPOS(string ConsumerID);
        /// <summary>
        /// StandbyPOS and SuspendPOS take a SystemStateChangeReason, while ShutdownPOS and
        /// RestartPOS take no reason.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/StandbyPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/StandbyPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void StandbyPOS(string ConsumerID, SystemStateChangeReason Reason);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SuspendPOS", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SuspendPOSResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SuspendPOS(string ConsumerID, SystemStateChangeReason Reason);
        /// <summary>
        /// HealthCheckLevel is sent by member name, so External, Interactive and Internal must
        /// match on both sides. The text of the result comes from GetCheckHealthText.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CheckHealthResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void CheckHealth(string ConsumerID, HealthCheckLevel Level);
        /// <summary>
        /// Timeout is a bare int with no unit or range set by the contract. The client blocks until
        /// the reply, so its own WCF send timeout bounds how long a claim can wait.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/ClaimResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void Claim(string ConsumerID, int Timeout);
        /// <summary>
        /// Obj is declared as object, so the serializer writes whatever runtime type is passed. A
        /// type the serializer does not know makes the call fail to serialize.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/DirectIOResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        /// <summary>
        /// No return value; a failed release comes back as a UposException fault, like every other
        /// operation.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/ReleaseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void Release(string ConsumerID);
        /// <summary>
        /// StatisticsBuffer is a by-value parameter, so any change the provider makes to the list
        /// is not sent back to the caller.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/ResetStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// The list only names what to retrieve; the statistics themselves come back in the string
        /// reply, because the list is not returned.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/RetrieveStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// As with ResetStatistics, the list travels one way only and the reply is empty.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UpdateStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// FirmwareFileName is passed as text, and the contract does not say where the name is
        /// resolved. Unknown is a separate result from Different.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/CompareFirmwareVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        /// <summary>
        /// Two-way and void, so a long update holds the caller until the reply arrives, and the
        /// client's send timeout bounds that wait.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UpdateFirmwareResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        /// <summary>
        /// Takes no arguments, so nothing in the contract ties it to a session or a consumer.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetWSPOSVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        UposVersion GetWSPOSVersion();
        /// <summary>
        /// No CallbackContract is set on this service, so events reach the client only through this
        /// call, and a client must keep polling to receive them.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/PollForUPOSEventResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        POSPowerEvent PollForUPOSEvent(string ConsumerID);
        /// <summary>
        /// The reply action ends in ResponseResponse because the suffix is appended to an operation
        /// name that already ends in Response.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetEventResponseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetEventResponse(string ConsumerID, POSPowerEventResponse Response);
        /// <summary>
        /// The parameter is named consumerID, in lower camel case, unlike the ConsumerID of other
        /// operations. It becomes the request element name, and XML names are case-sensitive, so
        /// the client must send this exact spelling.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetBinaryConversionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetBinaryConversion(string consumerID);
        /// <summary>
        /// Uses the same lower camel case names, which become the request elements;
        /// binaryConversion is an int with no range set by the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/SetBinaryConversionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);

        /// <summary>
        /// Needs no ConsumerID, unlike most operations here, so it can be called without one.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GenerateConsumerIDResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        string GenerateConsumerID();
        /// <summary>
        /// Returns a bare int with no unit given by the contract. KeepAlive below is the only other
        /// session-housekeeping call besides CloseSession.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/GetProviderSessionTimeoutResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        /// <summary>
        /// Carries only the ConsumerID and returns nothing, so its whole effect is what the
        /// provider does on receiving it. A failure comes back as a UposException fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPower/KeepAliveResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPower/UposException", Name = "UposException")]
        void KeepAlive(string ConsumerID);
    }
}
