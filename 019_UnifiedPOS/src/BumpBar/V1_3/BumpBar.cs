/*
 * Declares the WCF service contract a BumpBar consumer calls on the provider. Device properties
 * are split into separate Get and Set operations, and device calls take the ConsumerID string
 * first. GenerateConsumerID, GetWSPOSVersion and GetEncryptedClaimedConsumerID are the only
 * operations that take no ID, so they can be called before a caller holds one. Every operation
 * names explicit Action and ReplyAction strings and none is one-way. Each declares UposException
 * as a fault contract, so a WCF client built from this contract receives failures as
 * FaultException<UposException>. Unqualified types such as DirectIOData resolve through the
 * enclosing UnifiedPOS namespaces, not to the BiometricsEvents types.
 */
namespace UnifiedPOS.BumpBar.V1_3 {
    /// <summary>
    /// Service contract of the BumpBar provider: the operations its core implements, plus
    /// GenerateConsumerID, GetProviderSessionTimeout and KeepAlive of the common base.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public interface BumpBar {
        /// <summary>
        /// Reads AutoDisable. Its write half is the separate SetAutoDisable below, so a read
        /// followed by a write takes two separate round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAutoDisable", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAutoDisableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetAutoDisable(string ConsumerID);
        
        /// <summary>
        /// Void, but without IsOneWay the caller still waits for the reply, so a rejected value
        /// comes back to it as a UposException fault instead of being lost.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAutoDisable", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAutoDisableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetAutoDisable(string ConsumerID, bool AutoDisable);
        
        /// <summary>
        /// The contract declares no setter for this flag, and the same holds for every Cap
        /// operation here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        /// <summary>
        /// Unlike the other Cap queries, which return bool, this one returns a PowerReporting
        /// value. Callers compare it against that type's members rather than testing it as true or
        /// false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        PowerReporting GetCapPowerReporting(string ConsumerID);
        
        /// <summary>
        /// Returns a plain bool. RetrieveStatistics further down is the operation that returns
        /// statistics data, as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        /// <summary>
        /// UpdateFirmware returns void, so a firmware update reports failure only through a
        /// UposException fault, not through a result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        /// <summary>
        /// ResetStatistics and UpdateStatistics both take a StatisticList and return void, so, as
        /// with firmware, a failed update shows up only as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        /// <summary>
        /// CheckHealth returns void, so no health text comes back from that call itself. This
        /// getter is the contract's only string-returning health operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        /// <summary>
        /// Read-only here: the contract exposes no SetClaimed, only the separate Claim and Release
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        /// <summary>
        /// A separate operation from GetBumpBarDataCount with its own Action. Both return int, but
        /// they are not aliases at the contract level.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDataCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetDataCount(string ConsumerID);
        
        /// <summary>
        /// Get and Set pairs like this one need distinct names, because a WCF contract cannot
        /// overload operations without an explicit Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDataEventEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDataEventEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetDataEventEnabled(string ConsumerID);
        
        /// <summary>
        /// WCF writes parameters as request elements named exactly ConsumerID and DataEventEnabled,
        /// so renaming a parameter changes the message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetDataEventEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetDataEventEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled);
        
        /// <summary>
        /// Read half of DeviceEnabled. Each call sends its own request to the provider.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        /// <summary>
        /// The caller learns whether enabling succeeded only from the presence or absence of a
        /// UposException fault, since the operation returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        /// <summary>
        /// Returns FreezeEvents as a bool. Like the other device getters, it takes ConsumerID as
        /// its only argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        /// <summary>
        /// Write half of FreezeEvents. The bool argument travels as a FreezeEvents element in the
        /// request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        /// <summary>
        /// Read-only int. The contract has no SetOutputID, so consumers can read this value but not
        /// assign it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetOutputID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetOutputIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetOutputID(string ConsumerID);
        
        /// <summary>
        /// Returns PowerNotification, a type distinct from the PowerReporting and PowerState types
        /// of the neighbouring operations, so values of one cannot be passed where another is
        /// expected.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        PowerNotification GetPowerNotify(string ConsumerID);
        
        /// <summary>
        /// Takes the same PowerNotification type that GetPowerNotify returns, so a value that was
        /// read can be written back unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify);
        
        /// <summary>
        /// Returns a third power type, PowerState. No operation in this contract sets it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        PowerState GetPowerState(string ConsumerID);
        
        /// <summary>
        /// Returns ControlState. The contract offers no setter, and no other operation here returns
        /// this type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        ControlState GetState(string ConsumerID);
        
        /// <summary>
        /// Descriptions come back as strings and versions as UposVersion. This is the control-side
        /// description.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        /// <summary>
        /// Returns UposVersion, the same type as GetDeviceServiceVersion and GetWSPOSVersion, so
        /// all three results share one shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        UposVersion GetDeviceControlVersion(string ConsumerID);
        
        /// <summary>
        /// Service-side description string, fetched separately from the control-side one above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        /// <summary>
        /// Service-side counterpart of GetDeviceControlVersion, returning the same UposVersion
        /// type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        /// <summary>
        /// Read-only string, like the other description getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        /// <summary>
        /// A separate operation from GetPhysicalDeviceDescription, with its own Action and reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        /// <summary>
        /// Reads AsyncMode as a bool. The setter below takes the same type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAsyncModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetAsyncMode(string ConsumerID);
        
        /// <summary>
        /// Write half of AsyncMode. The caller waits for the reply, so a rejected value comes back
        /// as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAsyncModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetAsyncMode(string ConsumerID, bool AsyncMode);
        
        /// <summary>
        /// Int read of AutoToneDuration. The contract states no unit for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAutoToneDuration", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAutoToneDurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetAutoToneDuration(string ConsumerID);
        
        /// <summary>
        /// At the contract level the duration is restricted only to the int range, so zero and
        /// negative values are still transmitted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAutoToneDuration", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAutoToneDurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetAutoToneDuration(string ConsumerID, int AutoToneDuration);
        
        /// <summary>
        /// Int read of AutoToneFrequency, the partner of AutoToneDuration above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAutoToneFrequency", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetAutoToneFrequencyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetAutoToneFrequency(string ConsumerID);
        
        /// <summary>
        /// Like SetAutoToneDuration, this accepts any int at the contract level, including zero and
        /// negatives.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAutoToneFrequency", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetAutoToneFrequencyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetAutoToneFrequency(string ConsumerID, int AutoToneFrequency);
        
        /// <summary>
        /// A separate operation from GetDataCount, though both return int. The caller chooses by
        /// Action, and the two are not interchangeable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetBumpBarDataCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetBumpBarDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetBumpBarDataCount(string ConsumerID);
        
        /// <summary>
        /// Read-only bool. BumpBarSound and the AutoTone properties are the other tone-related
        /// operations in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapTone", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCapToneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        bool GetCapTone(string ConsumerID);
        
        /// <summary>
        /// Read half of CurrentUnitID. The setter below takes a plain int, and the contract gives
        /// no narrower range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCurrentUnitID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetCurrentUnitIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetCurrentUnitID(string ConsumerID);
        
        /// <summary>
        /// GetErrorString, GetEventString and the related getters below take no unit argument of
        /// their own, so their results are read without naming a unit in the request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetCurrentUnitID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetCurrentUnitIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetCurrentUnitID(string ConsumerID, int CurrentUnitID);
        
        /// <summary>
        /// Read-only string. Together with GetErrorUnits below, it forms the pair of error getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetErrorString", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetErrorStringResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetErrorString(string ConsumerID);
        
        /// <summary>
        /// Returns an int and has no setter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetErrorUnits", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetErrorUnitsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetErrorUnits(string ConsumerID);
        
        /// <summary>
        /// Read-only string, the event-side counterpart to GetErrorString.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEventString", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEventStringResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetEventString(string ConsumerID);
        
        /// <summary>
        /// Read-only int, distinct from GetEventUnits below, with its own Action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEventUnitID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEventUnitIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetEventUnitID(string ConsumerID);
        
        /// <summary>
        /// Read-only int, separate from GetEventUnitID above, despite the similar name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEventUnits", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEventUnitsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetEventUnits(string ConsumerID);
        
        /// <summary>
        /// Returns Keys as an int. The contract has no setter for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetKeys", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetKeysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetKeys(string ConsumerID);
        
        /// <summary>
        /// Reads the Timeout property as an int. This property is independent of the Timeout
        /// argument passed to Claim.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetTimeout(string ConsumerID);
        
        /// <summary>
        /// The request element is named Timeout, the same name Claim uses for its own argument. The
        /// two operations still differ in Action and wrapper element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetTimeout(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Read-only int with no setter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetUnitsOnline", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetUnitsOnlineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetUnitsOnline(string ConsumerID);
        
        /// <summary>
        /// Timeout is a per-call argument here, not the stored property read by GetTimeout. A claim
        /// that does not succeed is reported back as a UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Takes only ConsumerID, so the request identifies which caller releases solely by that
        /// ID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        /// <summary>
        /// Level is the HealthCheckLevel type, not an int, so only that type's serializable members
        /// can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, HealthCheckLevel Level);
        
        /// <summary>
        /// Takes only ConsumerID. Clearing input properties is the separate ClearInputProperties
        /// call, with its own round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClearInput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClearInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void ClearInput(string ConsumerID);
        
        /// <summary>
        /// Only ConsumerID is passed, so the request names no individual properties.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClearInputProperties", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClearInputPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void ClearInputProperties(string ConsumerID);
        
        /// <summary>
        /// Output-side counterpart of ClearInput, also taking only ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClearOutput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ClearOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void ClearOutput(string ConsumerID);
        
        /// <summary>
        /// Obj is typed object, so its runtime type must be known to the serializer on both sides,
        /// or the request or the reply fails. Results come back as DirectIOData in the reply rather
        /// than through out parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        /// <summary>
        /// FirmwareFileName is sent as a plain string. The answer is a CompareFirmwareResult value
        /// rather than a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes the StatisticList to reset and returns nothing, so a failure is visible only as a
        /// UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        
        /// <summary>
        /// The only statistics operation with a result: it returns a string, while ResetStatistics
        /// and UpdateStatistics return void.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        
        /// <summary>
        /// A void request-reply call taking the file name. The caller blocks until the provider
        /// replies or faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes the same StatisticList type as ResetStatistics and RetrieveStatistics, so one list
        /// value can be passed to all three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Five int arguments follow ConsumerID. WCF serializes them as elements in this declared
        /// order and under these names, so reordering or renaming them changes the request even if
        /// callers still compile.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/BumpBarSound", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/BumpBarSoundResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void BumpBarSound(string ConsumerID, int Units, int Frequency, int Duration, int NumberOfCycles, int InterSoundWait);
        
        /// <summary>
        /// Three int arguments follow ConsumerID, so swapping Units, ScanCode and LogicalKey at a
        /// call site still compiles but sends different values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetKeyTranslation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetKeyTranslationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetKeyTranslation(string ConsumerID, int Units, int ScanCode, int LogicalKey);
        
        /// <summary>
        /// Takes no ConsumerID, so it needs no ID to call. It returns the same UposVersion type as
        /// the device version getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        UposVersion GetWSPOSVersion();
        
        /// <summary>
        /// Takes nothing and returns a string. Device operations in this contract expect a
        /// ConsumerID string as their first argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        /// <summary>
        /// EndpointAddress is passed as a plain string next to ConsumerID, and the contract itself
        /// places no format on it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        /// <summary>
        /// Closes by ConsumerID only. CloseDevice further down has the same signature, so only the
        /// operation name and Action tell them apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        /// <summary>
        /// Returns an int. The contract states no unit for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        /// <summary>
        /// Takes only ConsumerID and returns void. Being request-reply, it still delivers any fault
        /// to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
        
        /// <summary>
        /// Has the same signature as CloseSession and CloseDevice, so the Action string alone
        /// decides which operation the provider dispatches.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        /// <summary>
        /// Same signature as CloseSession. The Action header decides which one runs on the
        /// provider.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        /// <summary>
        /// Returns a BumpBarEvent in the reply body. The call carries no timeout argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        BumpBarEvent PollForUPOSEvent(string ConsumerID);
        
        /// <summary>
        /// Sends a BumpBarEventResponse, a different type from the BumpBarEvent that
        /// PollForUPOSEvent returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, BumpBarEventResponse EventResponse);
        
        /// <summary>
        /// Like GenerateConsumerID and GetWSPOSVersion, this takes no ConsumerID, and it returns a
        /// string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        /// <summary>
        /// The list parameter travels as an element named list in lower case, because WCF takes
        /// element names from parameter names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetEventRequestProperties", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetEventRequestPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetEventRequestProperties(string ConsumerID, PropertyNameList list);
        
        /// <summary>
        /// Its parameter is spelled consumerID, so the request element carries that spelling rather
        /// than ConsumerID, and callers built from this contract must match it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        /// <summary>
        /// Both parameters use lower-case names, consumerID and binaryConversion, and these become
        /// the request element names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBar/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.BumpBar.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/BumpBar/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
    }
}
