/*
 * Defines the WCF service contract a coin dispenser provider exposes: each operation is
 * request-reply, bound to an Action URI under the contract namespace with a matching Response
 * ReplyAction, and declares UposException as its typed fault. Almost every call takes a ConsumerID
 * string first; GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion take none.
 * Property reads and writes appear as Get/Set operation pairs. Within this contract events arrive
 * by polling: a caller fetches a CoinDispenserEvent with PollForUPOSEvent and answers it with a
 * CoinDispenserEventResponse through SetEventResponse.
 */
namespace UnifiedPOS.CoinDispenser.V1_3 {
    /// <summary>
    /// Service contract of the CoinDispenser provider: the operations its core implements, plus
    /// GenerateConsumerID, GetProviderSessionTimeout and KeepAlive of the common base.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/")]
    public interface CoinDispenser {
        /// <summary>
        /// Returns a bool; WCF matches incoming requests on the Action string, so it must stay
        /// identical on client and service or the call is not dispatched.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapEmptySensor(string ConsumerID);
        
        /// <summary>
        /// Returns a bool; a UposException thrown service-side as a FaultException of that type
        /// reaches the client typed, because this operation declares it as a fault contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapJamSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapJamSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapJamSensor(string ConsumerID);
        
        /// <summary>
        /// The ReplyAction is the Action with "Response" appended, the pattern every operation here
        /// follows; changing one side alone breaks reply matching.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapNearEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapNearEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapNearEmptySensor(string ConsumerID);
        
        /// <summary>
        /// Returns one of the four CoinDispenserStatus values, Empty, Jam, NearEmpty or OK, which
        /// travel by member name, so renaming one breaks existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDispenserStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDispenserStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.CoinDispenserStatus GetDispenserStatus(string ConsumerID);
        
        /// <summary>
        /// Reads a PowerReporting value; it has no Set counterpart in this contract, unlike
        /// PowerNotify below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        /// <summary>
        /// Read-only bool with no Set operation in this contract; RetrieveStatistics,
        /// ResetStatistics and UpdateStatistics below are separate calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        /// <summary>
        /// Read-only bool; UpdateStatistics and ResetStatistics further down are the statistics
        /// calls that take a StatisticList and return nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        /// <summary>
        /// Returns a string read separately from CheckHealth, which is void and so yields no text
        /// of its own; a client wanting both calls CheckHealth and then this.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        /// <summary>
        /// No SetClaimed operation exists; the contract offers Claim and Release as separate calls
        /// instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        /// <summary>
        /// Read half of a Get/Set pair; the matching SetDeviceEnabled takes the new bool as a
        /// second argument after ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        /// <summary>
        /// Void, but not one-way: OperationContract defaults IsOneWay to false, so the caller still
        /// waits for the SetDeviceEnabledResponse reply or a UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        /// <summary>
        /// Reads FreezeEvents, paired with SetFreezeEvents; both use the same ConsumerID-first
        /// signature as the other property accessors.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        /// <summary>
        /// Writes FreezeEvents; as a request-reply void call, any UposException raised while
        /// applying it surfaces to the caller as the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        /// <summary>
        /// Returns a PowerNotification, the same type SetPowerNotify takes, so one serialized form
        /// serves both directions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        /// <summary>
        /// Takes the PowerNotification value as its second argument; values travel by enum member
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.CoinDispenser.V1_3.PowerNotification PowerNotify);
        
        /// <summary>
        /// Returns a PowerState value; read-only, with no Set operation in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.PowerState GetPowerState(string ConsumerID);
        
        /// <summary>
        /// Returns one of four ControlState values, Busy, Closed, Error or Idle; new members there
        /// would need clients that know them, since values travel by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.ControlState GetState(string ConsumerID);
        
        /// <summary>
        /// Read-only bool that pairs by name with CompareFirmwareVersion below; the contract itself
        /// does not enforce calling it first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        /// <summary>
        /// Read-only bool that pairs by name with UpdateFirmware; nothing in the contract ties the
        /// two calls together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        /// <summary>
        /// Returns a string; the control and service description and version reads are four
        /// separate operations, each taking only ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        /// <summary>
        /// Returns a UposVersion; GetDeviceServiceVersion and GetWSPOSVersion return the same type,
        /// so one client-side type serves all three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        /// <summary>
        /// String counterpart of GetDeviceServiceVersion below, read with the same ConsumerID-first
        /// call shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        /// <summary>
        /// Returns UposVersion for the service side, the same return type as
        /// GetDeviceControlVersion above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        /// <summary>
        /// Returns a string; like GetPhysicalDeviceName it is a plain read with no matching Set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        /// <summary>
        /// Returns the physical device name as a string; any UposException is carried as the
        /// declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        /// <summary>
        /// One of three operations without a ConsumerID parameter, so its request carries no caller
        /// identity in the message body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        /// <summary>
        /// Takes a second string, EndpointAddress, beside ConsumerID; the contract passes both as
        /// plain strings with no format checks of its own.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        /// <summary>
        /// Void request-reply call; paired by name with CloseDevice, as OpenSession is with
        /// CloseSession.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        /// <summary>
        /// Void, yet the caller still blocks for the CloseDeviceResponse reply, so a failure comes
        /// back as a UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        /// <summary>
        /// Takes only ConsumerID; as with every void operation here, a reply message is still
        /// expected.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        /// <summary>
        /// Takes the amount as an int; the contract imposes no range, so zero or negative values
        /// reach the provider unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/DispenseChange", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/DispenseChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void DispenseChange(string ConsumerID, int Amount);
        
        /// <summary>
        /// Void; the outcome text is read afterwards through GetCheckHealthText, since this call
        /// returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.CoinDispenser.V1_3.HealthCheckLevel Level);
        
        /// <summary>
        /// Timeout is an int with no unit or range fixed by the contract; it is passed through as
        /// given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Sends Command, Data and Obj and gets a DirectIOData back holding Data and Obj; Obj is
        /// typed object, so its runtime type must be known to the serializer or the message fails.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        /// <summary>
        /// Takes only ConsumerID; it pairs by name with Claim, which also takes a Timeout.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        /// <summary>
        /// Takes a StatisticList buffer; ResetStatistics, RetrieveStatistics and UpdateStatistics
        /// all share this parameter type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.CoinDispenser.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// The only statistics call that returns a value, a string; the other two are void.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.CoinDispenser.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Void request-reply call taking the same StatisticList type as the two calls above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.CoinDispenser.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Takes a firmware file name as a string and answers with one of five
        /// CompareFirmwareResult values, Unknown included.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Void; completion or failure is known only from the reply or fault, as nothing is
        /// returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes no ConsumerID, so it can be called without one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.UposVersion GetWSPOSVersion();
        
        /// <summary>
        /// Returns a CoinDispenserEvent whose DirectIOEvent and StatusUpdateEvent members hold the
        /// event; the answer goes back through SetEventResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        UnifiedPOS.CoinDispenser.V1_3.CoinDispenserEvent PollForUPOSEvent(string ConsumerID);
        
        /// <summary>
        /// The Action ends in SetEventResponse, so the usual Response suffix makes the ReplyAction
        /// SetEventResponseResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.CoinDispenser.V1_3.CoinDispenserEventResponse Response);
        
        /// <summary>
        /// The parameter is named consumerID in lower case, unlike the rest; WCF uses parameter
        /// names as message element names, so renaming changes the wire format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        /// <summary>
        /// Also uses lower-case consumerID and binaryConversion; the int value has no range check
        /// in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        /// <summary>
        /// Takes no arguments and returns a string; the other operations take a ConsumerID string
        /// as their first argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        /// <summary>
        /// Returns an int; no unit is fixed by the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        /// <summary>
        /// Void request-reply call carrying only ConsumerID; it still waits for its
        /// KeepAliveResponse reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CoinDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
