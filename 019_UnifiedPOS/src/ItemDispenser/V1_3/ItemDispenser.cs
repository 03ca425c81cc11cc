/*
 * Defines the WCF service contract through which a consumer drives an item dispenser. Every
 * operation is a SOAP request-reply call with its own action, and each declares UposException as a
 * typed fault, so the service can report errors as FaultException<UposException> and the client
 * receives them typed. Most operations take a ConsumerID string first, and many form Get/Set pairs
 * over a single value; GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion take
 * no argument. Session and device lifecycle calls sit beside slot, statistics, firmware and
 * event-polling calls. The contract itself enforces no call order between them; any ordering is up
 * to the implementing service.
 */
namespace UnifiedPOS.ItemDispenser.V1_3 {
    /// <summary>
    /// Service contract of the ItemDispenser provider: the operations its core implements, plus
    /// GenerateConsumerID, GetProviderSessionTimeout and KeepAlive of the common base.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public interface ItemDispenser {
        /// <summary>
        /// This is one of several capability queries that return a plain bool. Because
        /// UposException is declared as its fault, an error reaches the caller as a fault rather
        /// than as false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapEmptySensor(string ConsumerID);
        
        /// <summary>
        /// It is a single bool with no slot argument, so it describes the device as a whole, not
        /// any one slot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapIndividualSlotStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapIndividualSlotStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapIndividualSlotStatus(string ConsumerID);
        
        /// <summary>
        /// It is a separate call from the other sensor capabilities, so a caller that needs several
        /// of them makes one round trip for each.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapJamSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapJamSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapJamSensor(string ConsumerID);
        
        /// <summary>
        /// It is independent of GetCapEmptySensor: the two bools come from separate calls, and one
        /// says nothing about the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapNearEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapNearEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapNearEmptySensor(string ConsumerID);
        
        /// <summary>
        /// Status comes back as this namespace's ItemDispenserStatus type. The call takes no slot
        /// number, so the reply is not per slot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDispenserStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDispenserStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus GetDispenserStatus(string ConsumerID);
        
        /// <summary>
        /// Returns an int. The slot numbers passed to AdjustItemCount, DispenseItem and
        /// ReadItemCount are plain ints too, and the contract does not itself bound them by this
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetMaxSlots", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetMaxSlotsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        int GetMaxSlots(string ConsumerID);
        
        /// <summary>
        /// Returns a PowerReporting value. GetPowerNotify, SetPowerNotify and GetPowerState further
        /// down each use a different type, so these values cannot be assigned to one another
        /// without conversion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        /// <summary>
        /// This is a bool capability for the statistics group. ResetStatistics, RetrieveStatistics
        /// and UpdateStatistics are declared whatever its answer is.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        /// <summary>
        /// It is separate from GetCapStatisticsReporting: two calls that yield two independent
        /// bools.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        /// <summary>
        /// CheckHealth returns void, so this string getter is the only health-related result
        /// anywhere in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        /// <summary>
        /// There is no matching setter: within this contract, the claim changes only through Claim
        /// and Release.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        /// <summary>
        /// It pairs with SetDeviceEnabled below and reads back the same bool type that the setter
        /// sends.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        /// <summary>
        /// The new value goes as a second parameter. WCF takes message element names from parameter
        /// names, so DeviceEnabled is also the element's name on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        /// <summary>
        /// It pairs with SetFreezeEvents and returns the same bool that setter takes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        /// <summary>
        /// Like the other setters, it is request-reply despite returning void, so the caller blocks
        /// until the service acknowledges.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        /// <summary>
        /// Get and Set use the same PowerNotification type, so a value read here can be written
        /// back unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        /// <summary>
        /// It sends the PowerNotification value as the second parameter, named PowerNotify on the
        /// wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.PowerNotification PowerNotify);
        
        /// <summary>
        /// It is read-only in this contract: there is no SetPowerState, and its PowerState type
        /// differs from both PowerReporting and PowerNotification.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.PowerState GetPowerState(string ConsumerID);
        
        /// <summary>
        /// ControlState has no setter, so the contract offers no direct way to change it; only the
        /// other operations can.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.ControlState GetState(string ConsumerID);
        
        /// <summary>
        /// This is the capability for CompareFirmwareVersion further down, kept as a separate bool
        /// from the one for UpdateFirmware.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        /// <summary>
        /// This is the capability for UpdateFirmware; a device may report it independently of the
        /// comparison capability.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        /// <summary>
        /// It returns a free-form string, like the other description and name getters in this
        /// group.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        /// <summary>
        /// It returns UposVersion, the same type as GetDeviceServiceVersion and GetWSPOSVersion, so
        /// the three can be compared directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        /// <summary>
        /// It is the string counterpart on the service side; it is paired with
        /// GetDeviceServiceVersion the way the control description is paired with the control
        /// version.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        /// <summary>
        /// It returns a UposVersion for the service side, separate from the control version above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        /// <summary>
        /// It returns a free-form string; only GetPhysicalDeviceName is its sibling here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        /// <summary>
        /// It is a string getter with no setter anywhere in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        /// <summary>
        /// Unlike the getters around it, it takes no ConsumerID, so the request body carries no
        /// consumer identity. The returned string is passed through unchanged as far as the
        /// contract is concerned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        /// <summary>
        /// EndpointAddress is a plain string rather than a typed address, so the contract itself
        /// checks nothing about its format or reachability.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        /// <summary>
        /// It takes only ConsumerID. OpenDevice, Claim, Release, CloseDevice and CloseSession form
        /// the lifecycle group, and the contract does not enforce their order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        /// <summary>
        /// It is the counterpart of OpenDevice and is separate from CloseSession, so closing the
        /// device and ending the session are two distinct calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        /// <summary>
        /// It is the counterpart of OpenSession, with no EndpointAddress argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        /// <summary>
        /// The count comes before the slot. Both are int, so swapped arguments compile and send
        /// without error, and only the service can tell.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/AdjustItemCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/AdjustItemCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void AdjustItemCount(string ConsumerID, int ItemCount, int SlotNumber);
        
        /// <summary>
        /// It uses the same count-then-slot order as AdjustItemCount, with NumItem first. Unlike
        /// AdjustItemCount, it returns an int in the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/DispenseItem", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/DispenseItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        int DispenseItem(string ConsumerID, int NumItem, int SlotNumber);
        
        /// <summary>
        /// It takes only the slot; the item count comes back as the int return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/ReadItemCount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/ReadItemCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        int ReadItemCount(string ConsumerID, int SlotNumber);
        
        /// <summary>
        /// The level is a HealthCheckLevel and the result is void; the outcome text is read
        /// separately through GetCheckHealthText.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel Level);
        
        /// <summary>
        /// Timeout is a bare int with no unit in the contract. The client still waits only as long
        /// as its WCF send timeout allows, so a longer claim timeout can outlast the channel's own
        /// timeout.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Command, Data and Obj go out, and this namespace's DirectIOData comes back. It is a
        /// distinct type from the ImageScannerEvents DirectIOData of the same name. Obj must have a
        /// runtime type that the serializer knows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        /// <summary>
        /// It is the counterpart of Claim and takes only ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        /// <summary>
        /// All three statistics operations take a StatisticList buffer; this one and
        /// UpdateStatistics return nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// It is the only statistics operation with a result: a string returned for the given
        /// buffer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// It shares the StatisticList parameter with ResetStatistics and RetrieveStatistics, and
        /// its reply is empty.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Only the file name crosses the wire, never the file's bytes, so the name must mean
        /// something where the service runs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// It also passes just a file name. Being request-reply, it keeps the caller waiting until
        /// the service replies or the send timeout expires.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// It takes no argument, so a caller can invoke it without holding any ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.UposVersion GetWSPOSVersion();
        
        /// <summary>
        /// Each call returns one ItemDispenserEvent. Together with SetEventResponse, it is the only
        /// operation that uses this namespace's event types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent PollForUPOSEvent(string ConsumerID);
        
        /// <summary>
        /// It sends an ItemDispenserEventResponse back to the service. Nothing in the contract
        /// links it to a particular event returned by PollForUPOSEvent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEventResponse Response);
        
        /// <summary>
        /// Here and in SetBinaryConversion, the parameter is spelled consumerID. Since WCF names
        /// message elements after parameters, this request element differs in case from the
        /// ConsumerID of every other operation, and renaming it changes the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        /// <summary>
        /// The value is a plain int that mirrors GetBinaryConversion's return type; the contract
        /// does not restrict its range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        /// <summary>
        /// It takes nothing and returns a string of the same type that ConsumerID parameters take.
        /// Nothing in the contract itself checks that a ConsumerID used elsewhere came from this
        /// call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        /// <summary>
        /// It returns an int, and the contract states no unit for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        /// <summary>
        /// It returns void but is still request-reply, so each call costs a full round trip and can
        /// fault with UposException like any other operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ItemDispenser.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
