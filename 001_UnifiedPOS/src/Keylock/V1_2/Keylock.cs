/*
 * Declares the WCF service contract through which a client drives one keylock device: capability
 * and property reads, a few property writes, device methods, session setup, device open and close,
 * and event polling. Every operation carries an explicit Action and ReplyAction built from the
 * Keylock namespace plus the operation name, with the reply adding Response. Every operation also
 * declares UposException as its typed fault. Apart from GetWSPOSVersion and GenerateConsumerID,
 * each operation takes a ConsumerID string as its first parameter, so only those two can be called
 * without one.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.Keylock.V1_2
{
    #region WS-POS Keylock service contract

    /// <summary>
    /// No Name is set, so the port type is named after the interface. No CallbackContract is
    /// declared, so this contract gives the service no way to call into the client; events come out
    /// through PollForUPOSEvent instead.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/")]
    public interface Keylock
    {
        #region Capabilities

        // Capabilities
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapCompareFirmwareVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        /// <summary>
        /// Returns this namespace's PowerReporting, a different type from the item dispenser enum
        /// of the same name, so values cannot pass between the two without conversion.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapPowerReportingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        PowerReporting GetCapPowerReporting(string ConsumerID);
        /// <summary>
        /// OperationContract without IsOneWay makes each operation request-reply, so even a bool
        /// read or a void call waits for the service's reply or its UposException fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapStatisticsReportingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        /// <summary>
        /// The Action strings are fixed, but the request body's wrapper element still takes the C#
        /// method name, so renaming a method here changes the message a client must send.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateFirmwareResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        /// <summary>
        /// The FaultContract Name gives the fault the name UposException in the generated WSDL,
        /// independent of any rename of the C# type.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapUpdateStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);

        #endregion

        #region Properties

        // Properties
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCheckHealthTextResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string GetCheckHealthText(string ConsumerID);
        /// <summary>
        /// Parameter names such as ConsumerID become message element names, so their exact spelling
        /// and casing are part of the wire contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetClaimedResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetClaimed(string ConsumerID);
        /// <summary>
        /// DeviceEnabled, FreezeEvents and PowerNotify are the only properties with a Set
        /// operation; every other property in this region is read-only through this contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceEnabledResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        /// <summary>
        /// The new value travels as a second parameter named DeviceEnabled, and the call returns
        /// only after the service finishes or faults.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetDeviceEnabledResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        /// <summary>
        /// Each property getter is its own operation and round trip, so reading several properties
        /// costs several messages; nothing here batches them.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetFreezeEventsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        bool GetFreezeEvents(string ConsumerID);
        /// <summary>
        /// Same shape as SetDeviceEnabled: a ConsumerID and then a bool, with a void reply that
        /// still arrives as a message.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetFreezeEventsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        /// <summary>
        /// Returns the Keylock PowerNotification, whose default value is Disabled because that
        /// member is declared first.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerNotifyResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        PowerNotification GetPowerNotify(string ConsumerID);
        /// <summary>
        /// The enum is sent by member name, so a value cast from an integer other than those of
        /// Disabled and Enabled has no name and fails to serialize.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetPowerNotifyResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify);
        /// <summary>
        /// Returns one of five PowerState names; Unknown is the last member, so it is not the
        /// default value of the type.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPowerStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        PowerState GetPowerState(string ConsumerID);
        /// <summary>
        /// Returns ControlState from this namespace, whose members Busy, Closed, Error and Idle are
        /// its only possible wire values.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        ControlState GetState(string ConsumerID);
        /// <summary>
        /// Descriptions and names come back as strings with no length or format fixed by this
        /// contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        /// <summary>
        /// GetDeviceControlVersion, GetDeviceServiceVersion and GetWSPOSVersion all return the same
        /// UposVersion type, so control, service and protocol versions are handled with one type.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceControlVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        UposVersion GetDeviceControlVersion(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetDeviceServiceVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        UposVersion GetDeviceServiceVersion(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPhysicalDeviceNameResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        /// <summary>
        /// A capability read placed in the Properties region; it returns KeylockType, where
        /// Electronic, being declared first, is the default.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapKeylockType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetCapKeylockTypeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        KeylockType GetCapKeylockType(string ConsumerID);
        /// <summary>
        /// A byte array is serialized as base64 text, so the reply grows by about a third over the
        /// raw bytes; for example, 30 bytes become 40 characters.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetElectronicKeyValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetElectronicKeyValueResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        byte[] GetElectronicKeyValue(string ConsumerID);
        /// <summary>
        /// Returns a plain int; the contract itself fixes no range for the position.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetKeyPosition", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetKeyPositionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        int GetKeyPosition(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPositionCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetPositionCountResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        int GetPositionCount(string ConsumerID);

        #endregion

        #region Methods

        // Methods
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/ClaimResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void Claim(string ConsumerID, int Timeout);
        /// <summary>
        /// Claim takes an int Timeout, while Release takes only the ConsumerID; this contract does
        /// not set the unit of that Timeout.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/ReleaseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void Release(string ConsumerID);
        /// <summary>
        /// Level is a HealthCheckLevel sent by name; the operation is void, so a completed call
        /// reports nothing beyond the absence of a fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CheckHealthResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void CheckHealth(string ConsumerID, HealthCheckLevel Level);
        /// <summary>
        /// Obj is typed object, so DataContractSerializer can only send runtime types it knows as
        /// known types, and an unknown type fails at serialization. Command and Data are plain ints
        /// whose meaning this contract leaves open.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/DirectIOResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        /// <summary>
        /// Only a file name string crosses the wire, so the contract carries no firmware bytes.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CompareFirmwareVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        /// <summary>
        /// ResetStatistics, RetrieveStatistics and UpdateStatistics all take a StatisticList; only
        /// RetrieveStatistics returns data, as a string.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/ResetStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/RetrieveStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// Like CompareFirmwareVersion, this passes a name rather than firmware bytes, and it holds
        /// the client until the service replies or the client's send timeout expires.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateFirmwareResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UpdateStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// The client waits for the reply, so its binding's send timeout must cover the wait that
        /// the Timeout argument asks for, or the client gives up first. KeyPosition and Timeout are
        /// plain ints with no units or range set here.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/WaitForKeylockChange", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/WaitForKeylockChangeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void WaitForKeylockChange(string ConsumerID, int KeyPosition, int Timeout);

        #endregion

        #region Session Management

        /// <summary>
        /// Takes no ConsumerID, so it can be called before GenerateConsumerID, for example to check
        /// the protocol version first.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetWSPOSVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        UposVersion GetWSPOSVersion();
        /// <summary>
        /// Besides GetWSPOSVersion, this is the only operation with no parameters at all.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GenerateConsumerIDResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        string GenerateConsumerID();
        /// <summary>
        /// The EndpointAddress is passed as a plain string, not as a typed WCF EndpointAddress, so
        /// no address validation happens during deserialization.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenSessionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        /// <summary>
        /// Session and device lifetimes are separate operations here: OpenSession and CloseSession,
        /// and OpenDevice and CloseDevice below.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseSessionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void CloseSession(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/GetProviderSessionTimeoutResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        /// <summary>
        /// Carries only the ConsumerID and returns nothing, so apart from transport errors, a fault
        /// is its sole way to report a problem.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/KeepAliveResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void KeepAlive(string ConsumerID);

        #endregion

        #region Device Management

        /// <summary>
        /// Takes only the ConsumerID; which device is opened is not a parameter of the call.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/OpenDeviceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void OpenDevice(string ConsumerID);
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/CloseDeviceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void CloseDevice(string ConsumerID);

        #endregion

        #region Event Delivery

        /// <summary>
        /// Each call is one request that returns one KeylockEvent, so a client that wants every
        /// event must keep polling.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/PollForUPOSEventResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        KeylockEvent PollForUPOSEvent(string ConsumerID);
        /// <summary>
        /// Its reply action ends in ResponseResponse because the Response suffix is appended to an
        /// operation already named SetEventResponse.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Keylock/SetEventResponseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Keylock/UposException", Name = "UposException")]
        void SetEventResponse(string ConsumerID, KeylockEventResponse EventResponse);

        #endregion
    }

    #endregion
}
