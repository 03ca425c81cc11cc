/*
 * Declares the WCF contract through which a remote client drives an RFID scanner provider. Every
 * operation is request-reply, has a fixed Action and ReplyAction URI, and may answer with a typed
 * UposException fault. Most operations take a ConsumerID string first. UnifiedPOS properties
 * appear as Get/Set operation pairs rather than as properties, so each read or write is its own
 * round trip. Tags are read through ReadTags, or StartReadTags and StopReadTags, together with
 * cursor operations and the GetCurrentTag getters. Device events can be pulled with
 * PollForUPOSEvent and answered with SetEventResponse.
 */
namespace UnifiedPOS.RFIDScanner.V1_3 {
    /// <summary>
    /// Service contract of the RFIDScanner provider: the operations its core implements, plus
    /// GenerateConsumerID, GetProviderSessionTimeout and KeepAlive of the common base.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public interface RFIDScanner {
        /// <summary>
        /// The service matches an incoming message's Action header against this exact URI, so
        /// editing the string breaks every client generated from the contract. So does breaking the
        /// pattern of namespace plus operation name, and operation name plus "Response". All
        /// operations share one fault Action ending in UposException, so a fault is tied to its
        /// operation only by the request it answers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDataCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDataCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetDataCount(string ConsumerID);
        
        /// <summary>
        /// A declared fault reaches the client as a typed FaultException&lt;UposException&gt;
        /// rather than as a value. A failed read therefore never shows up as a false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDataEventEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDataEventEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetDataEventEnabled(string ConsumerID);
        
        /// <summary>
        /// The value travels as a body element named after the parameter, DataEventEnabled.
        /// Renaming a parameter changes the wire format even though the C# code still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetDataEventEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetDataEventEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled);
        
        /// <summary>
        /// This is the getter half of a Get/Set pair. As with every pair here, no single call reads
        /// and writes together, so a read-modify-write takes two separate round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetAutoDisable", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetAutoDisableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetAutoDisable(string ConsumerID);
        
        /// <summary>
        /// The method returns void but is not IsOneWay, so the caller still waits for a reply
        /// message. A failure arrives as the UposException fault before the call returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetAutoDisable", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetAutoDisableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetAutoDisable(string ConsumerID, bool AutoDisable);
        
        /// <summary>
        /// The value is read-only here because the contract has no SetOutputID operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetOutputID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetOutputIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetOutputID(string ConsumerID);
        
        /// <summary>
        /// Returns an int rather than the bool that most Cap getters in this contract return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapMultipleProtocols", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapMultipleProtocolsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetCapMultipleProtocols(string ConsumerID);
        
        /// <summary>
        /// A read-only bool with no matching setter. DisableTag, further down, is the operation of
        /// the same name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapDisableTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapDisableTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapDisableTag(string ConsumerID);
        
        /// <summary>
        /// The value passes as a raw int, the same type SetProtocolMask takes, so no enum
        /// constrains it on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetProtocolMask", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetProtocolMaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetProtocolMask(string ConsumerID);
        
        /// <summary>
        /// Any int serializes, including zero and negative values. Nothing in the contract checks
        /// the value, so the provider can reject one only through the UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetProtocolMask", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetProtocolMaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetProtocolMask(string ConsumerID, int ProtocolMask);
        
        /// <summary>
        /// The ID comes back as a byte[], which the DataContractSerializer writes as base64 text. A
        /// null array and an empty array serialize differently, so a caller can receive either.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCurrentTagID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCurrentTagIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        byte[] GetCurrentTagID(string ConsumerID);
        
        /// <summary>
        /// Uses the same byte[] encoding as GetCurrentTagID. With GetCurrentTagProtocol, these are
        /// the operations here that return one tag's data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCurrentTagUserData", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCurrentTagUserDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        byte[] GetCurrentTagUserData(string ConsumerID);
        
        /// <summary>
        /// All three GetCurrentTag getters take only ConsumerID and no tag index, so which tag they
        /// describe is state the provider keeps between calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCurrentTagProtocol", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCurrentTagProtocolResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetCurrentTagProtocol(string ConsumerID);
        
        /// <summary>
        /// Returns an int without taking any index, so, like the cursor operations, it depends on
        /// state held by the provider.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetTagCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetTagCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetTagCount(string ConsumerID);
        
        /// <summary>
        /// A bool capability with no setter. GetContinuousReadMode, below, is a separate read-only
        /// bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapContinuousRead", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapContinuousReadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapContinuousRead(string ConsumerID);
        
        /// <summary>
        /// The contract has no SetContinuousReadMode, so a client cannot write this mode directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetContinuousReadMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetContinuousReadModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetContinuousReadMode(string ConsumerID);
        
        /// <summary>
        /// A bool capability, read on its own before the interval pair that follows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapReadTimer", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapReadTimerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapReadTimer(string ConsumerID);
        
        /// <summary>
        /// Returns the interval as a plain int. The contract states no unit or range for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetReadTimerInterval", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetReadTimerIntervalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetReadTimerInterval(string ConsumerID);
        
        /// <summary>
        /// Any int crosses the wire, including zero and negative values. Range checks, if any,
        /// belong to the provider and fail through UposException.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetReadTimerInterval", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetReadTimerIntervalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetReadTimerInterval(string ConsumerID, int ReadTimerInterval);
        
        /// <summary>
        /// Returns WriteTagSections instead of a bool, unlike most Cap getters here. A client
        /// compares the result with that type's members rather than testing it for true or false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapWriteTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapWriteTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        WriteTagSections GetCapWriteTag(string ConsumerID);
        
        /// <summary>
        /// A bool capability with no setter. LockTag, further down, is the operation of the same
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapLockTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapLockTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapLockTag(string ConsumerID);
        
        /// <summary>
        /// Returns the PowerReporting type, not a bool. GetPowerNotify and SetPowerNotify use a
        /// different type, PowerNotification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        PowerReporting GetCapPowerReporting(string ConsumerID);
        
        /// <summary>
        /// A bool capability. The three statistics operations near the end of the contract take a
        /// StatisticList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        /// <summary>
        /// A separate bool from GetCapStatisticsReporting, so it is read in its own round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        /// <summary>
        /// The string reply is the only health text this contract returns, because CheckHealth
        /// itself returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        /// <summary>
        /// The contract has no SetClaimed. Claim and Release, further down, are the operations that
        /// share its name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        /// <summary>
        /// The getter of a Get/Set pair whose value is a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        /// <summary>
        /// When this void call returns, the reply has arrived without a fault. A caller that
        /// continues afterwards knows the provider handled the message without raising
        /// UposException.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        /// <summary>
        /// The bool getter paired with SetFreezeEvents.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        /// <summary>
        /// The bool is sent in an element named FreezeEvents. A client built against a renamed
        /// parameter would send an element that no longer matches the service's parameter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        /// <summary>
        /// Returns PowerNotification, the same type SetPowerNotify takes, so a value that is read
        /// can be written back unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        PowerNotification GetPowerNotify(string ConsumerID);
        
        /// <summary>
        /// Takes PowerNotification, which is a different type from the PowerReporting returned by
        /// GetCapPowerReporting.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify);
        
        /// <summary>
        /// A read-only PowerState with no setter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        PowerState GetPowerState(string ConsumerID);
        
        /// <summary>
        /// Returns ControlState. No SetState exists, so no operation here writes this value
        /// directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        ControlState GetState(string ConsumerID);
        
        /// <summary>
        /// A bool capability, read in a separate call from CompareFirmwareVersion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        /// <summary>
        /// A bool capability. UpdateFirmware, further down, is a separate operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        /// <summary>
        /// The reply is a plain string, and like any string return it may be null on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        /// <summary>
        /// Returns UposVersion, the same type as GetDeviceServiceVersion and GetWSPOSVersion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        UposVersion GetDeviceControlVersion(string ConsumerID);
        
        /// <summary>
        /// Returns a string, like the other description and name getters here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        /// <summary>
        /// Read separately from GetDeviceControlVersion, so comparing the two versions takes two
        /// round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        /// <summary>
        /// Returns a string, and ConsumerID is its only input.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        /// <summary>
        /// Returns a string. As with the other getters, ConsumerID is its only argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        /// <summary>
        /// Takes a second string, EndpointAddress, alongside ConsumerID. The address is sent as
        /// plain text, so nothing in this contract checks that it is a well-formed URI.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        /// <summary>
        /// Takes only ConsumerID and never the address given to OpenSession, so the provider can
        /// identify the session only from that ID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        /// <summary>
        /// Returns a plain int, and the contract states no unit for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        /// <summary>
        /// A void request-reply call taking only ConsumerID. Its whole result is a reply that
        /// carries no fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
        
        /// <summary>
        /// This is one of the three operations here that take no parameters at all, so a caller can
        /// invoke it before holding any ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        /// <summary>
        /// A separate request from OpenSession, and unlike OpenSession it carries no address.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        /// <summary>
        /// Takes only ConsumerID, the same input as OpenDevice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        /// <summary>
        /// Timeout travels as a raw int. The contract sets no unit or special value, so zero or
        /// negative values reach the provider unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Takes only ConsumerID. GetClaimed is the read in this contract that shares the claim
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        /// <summary>
        /// HealthCheckLevel selects the level of the check. The call returns nothing, so any text
        /// it produces is read afterwards through GetCheckHealthText.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, HealthCheckLevel Level);
        
        /// <summary>
        /// Obj is typed object, so the DataContractSerializer can carry only runtime types it
        /// already knows, such as primitives or registered known types. Any other type fails to
        /// serialize. The reply is a DirectIOData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        /// <summary>
        /// A void call that takes only ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClearInput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClearInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void ClearInput(string ConsumerID);
        
        /// <summary>
        /// Has its own Action, separate from ClearInput, so calling one never sends the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClearInputProperties", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClearInputPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void ClearInputProperties(string ConsumerID);
        
        /// <summary>
        /// A void call that takes only ConsumerID, named as the output-side counterpart of
        /// ClearInput.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClearOutput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ClearOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void ClearOutput(string ConsumerID);
        
        /// <summary>
        /// The reply carries no tag data even though the method reads tags. FilterID, FilterMask
        /// and Password are byte arrays sent as base64. Start, Length and Timeout are raw ints
        /// whose ranges the contract does not limit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ReadTags", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ReadTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void ReadTags(string ConsumerID, RFIDReadOptions Cmd, byte[] FilterID, byte[] FilterMask, int Start, int Length, int Timeout, byte[] Password);
        
        /// <summary>
        /// Takes the same arguments as ReadTags except Timeout, so nothing in this call limits how
        /// long reading continues. StopReadTags is the operation named to end it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/StartReadTags", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/StartReadTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void StartReadTags(string ConsumerID, RFIDReadOptions Cmd, byte[] FilterID, byte[] FilterMask, int Start, int Length, byte[] Password);
        
        /// <summary>
        /// Carries a Password byte array but no filter, unlike the two read calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/StopReadTags", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/StopReadTagsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void StopReadTags(string ConsumerID, byte[] Password);
        
        /// <summary>
        /// Has no reply data, so a caller reads the tag it selects through the GetCurrentTag
        /// getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/FirstTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/FirstTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void FirstTag(string ConsumerID);
        
        /// <summary>
        /// Same shape as FirstTag: ConsumerID goes in and no data comes out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/NextTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/NextTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void NextTag(string ConsumerID);
        
        /// <summary>
        /// The mirror of NextTag. Neither takes an index or returns a position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/PreviousTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/PreviousTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void PreviousTag(string ConsumerID);
        
        /// <summary>
        /// TagID, UserData and Password are byte arrays, while Start and Timeout are raw ints. The
        /// contract passes all of them through without checks.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/WriteTagData", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/WriteTagDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void WriteTagData(string ConsumerID, byte[] TagID, byte[] UserData, int Start, int Timeout, byte[] Password);
        
        /// <summary>
        /// SourceTagID and DestinationTagID are both byte[], so swapping them still compiles.
        /// Callers must keep the source before the destination.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/WriteTagID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/WriteTagIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void WriteTagID(string ConsumerID, byte[] SourceTagID, byte[] DestinationTagID, int Timeout, byte[] Password);
        
        /// <summary>
        /// Has the same shape as DisableTag: TagID, Timeout and Password. It returns void, so
        /// success shows only as a reply without a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/LockTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/LockTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void LockTag(string ConsumerID, byte[] TagID, int Timeout, byte[] Password);
        
        /// <summary>
        /// Its signature matches LockTag exactly, so a call made to the wrong one still compiles
        /// and differs only in its Action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/DisableTag", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/DisableTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void DisableTag(string ConsumerID, byte[] TagID, int Timeout, byte[] Password);
        
        /// <summary>
        /// Sends a StatisticList and gets no data back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        
        /// <summary>
        /// The only statistics operation that returns data, and it returns a single string rather
        /// than a structured list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Takes the same StatisticList input as ResetStatistics and RetrieveStatistics, with a
        /// void reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Only the file name string crosses the wire, not the file's bytes, so the name must be
        /// one the provider itself can resolve. The answer is a CompareFirmwareResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes the same string-only input as CompareFirmwareVersion. Its void reply carries no
        /// progress information.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes no ConsumerID, so a client can ask for the version without holding an ID. It
        /// returns UposVersion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        UposVersion GetWSPOSVersion();
        
        /// <summary>
        /// This is the pull path for events: the consumer asks, and the reply body is an
        /// RFIDScannerEvent. The consumer therefore needs no endpoint of its own for this path.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        RFIDScannerEvent PollForUPOSEvent(string ConsumerID);
        
        /// <summary>
        /// A polled event arrives in a reply to the consumer, so the consumer's answer needs this
        /// separate request. Following the naming pattern, its reply Action ends in
        /// SetEventResponseResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, RFIDScannerEventResponse EventResponse);
        
        /// <summary>
        /// Takes no ConsumerID and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        /// <summary>
        /// The parameter is named list in lower case, so its wire element is list. It carries a
        /// PropertyNameList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetEventRequestProperties", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetEventRequestPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetEventRequestProperties(string ConsumerID, PropertyNameList list);
        
        /// <summary>
        /// The parameter is named consumerID in lower case, unlike ConsumerID everywhere else
        /// except SetBinaryConversion. XML element names are case-sensitive, so a client must send
        /// consumerID here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        /// <summary>
        /// Both parameters are lower case, consumerID and binaryConversion. The int is sent raw,
        /// with no enum to limit it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.RFIDScanner.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
    }
}
