/*
 * Defines the WCF request/reply operations of a bill dispenser service, one C# method per SOAP
 * operation. Each Action is the contract namespace followed by the method name, and each
 * ReplyAction is that Action with "Response" appended. Each operation declares UposException as
 * its typed fault under one shared fault Action. The ServiceContract names no CallbackContract, so
 * this contract carries no duplex callbacks; its event traffic goes through PollForUPOSEvent and
 * SetEventResponse. GenerateConsumerID needs no ConsumerID, so a caller can invoke it before
 * holding one; the contract itself enforces no call order.
 */
namespace UnifiedPOS.BillDispenser.V1_3
{
   /// <summary>
   /// Service contract of the bill dispenser: the operations the provider's core implements.
   /// Properties travel as Get/Set operations, and every call but GenerateConsumerID,
   /// GetEncryptedClaimedConsumerID and GetWSPOSVersion names the caller's session by ConsumerID.
   /// </summary>
   [System.ServiceModel.ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/")]
   public interface BillDispenser
   {
      /// <summary>
      /// WCF dispatches an incoming message to this method by its Action header, so changing the
      /// Action string breaks existing clients even if the method name stays. The bool returns as
      /// GetCapDiscrepancyResult inside GetCapDiscrepancyResponse.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapDiscrepancy", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapDiscrepancyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapDiscrepancy(
         string ConsumerID);

      /// <summary>
      /// Like every operation here, this is request/reply because IsOneWay is left at false. The
      /// client waits until the bool arrives or a UposException fault comes back.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapEmptySensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapEmptySensor(
         string ConsumerID);

      /// <summary>
      /// The parameter name ConsumerID becomes the XML element name in the request body. Renaming
      /// the C# parameter changes the message and breaks callers built from the old contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapJamSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapJamSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapJamSensor(
         string ConsumerID);

      /// <summary>
      /// Because of the FaultContract, a provider failure reaches a client built from this contract
      /// as FaultException&lt;UposException&gt;. The fault Action is the same for every operation,
      /// so only the pending request shows which call failed.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapNearEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapNearEmptySensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapNearEmptySensor(
         string ConsumerID);

      /// <summary>
      /// This is the read half of the AsyncMode pair. The pair shares no message, so reading a
      /// value back after SetAsyncMode takes a second round trip.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetAsyncModeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetAsyncMode(
         string ConsumerID);

      /// <summary>
      /// This returns void but is not one-way. The caller still waits for an empty
      /// SetAsyncModeResponse, which is how a rejected value can reach it as a UposException fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetAsyncModeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetAsyncMode(
         string ConsumerID,
         bool AsyncMode);

      /// <summary>
      /// The result code is a plain int, not an enum. Any number deserializes, and no check against
      /// a list of codes happens when the reply is read.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetAsyncResultCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetAsyncResultCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      int GetAsyncResultCode(
         string ConsumerID);

      /// <summary>
      /// This is a separate round trip from GetAsyncResultCode. A caller reading both gets values
      /// taken at two different moments on the provider.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetAsyncResultCodeExtended", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetAsyncResultCodeExtendedResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      int GetAsyncResultCodeExtended(
         string ConsumerID);

      /// <summary>
      /// No currency argument is passed. If the returned CashUnits depend on a currency, that
      /// choice has to come from an earlier call such as SetCurrencyCode.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrencyCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrencyCashListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      CashUnits GetCurrencyCashList(
         string ConsumerID);

      /// <summary>
      /// The currency code comes back as a bare string, and the contract applies no format check to
      /// it.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrencyCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetCurrencyCode(
         string ConsumerID);

      /// <summary>
      /// The new code travels as the CurrencyCode element after ConsumerID. The contract accepts
      /// any string, so any check against GetCurrencyCodeList belongs to the implementation.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetCurrencyCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetCurrencyCode(
         string ConsumerID,
         string CurrencyCode);

      /// <summary>
      /// The whole CurrencyCodeList returns in one reply, so the caller gets a single snapshot
      /// rather than fetching codes one at a time.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrencyCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrencyCodeListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      CurrencyCodeList GetCurrencyCodeList(
         string ConsumerID);

      /// <summary>
      /// This reads the int held as the current exit. DispenseCash and GetExitCashList take no exit
      /// argument, so if they depend on an exit, it can reach them only through state set by an
      /// earlier call.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrentExit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCurrentExitResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      int GetCurrentExit(
         string ConsumerID);

      /// <summary>
      /// The int is sent with no range check in the contract. Since the method returns void, a
      /// refusal can reach the caller only as a UposException fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetCurrentExit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetCurrentExitResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetCurrentExit(
         string ConsumerID,
         int CurrentExit);

      /// <summary>
      /// This returns a single int and has no Set counterpart in this contract, so a consumer
      /// cannot change it through these operations.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceExits", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceExitsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      int GetDeviceExits(
         string ConsumerID);

      /// <summary>
      /// Status is read on demand as one CashChangerStatus per call. The request carries only
      /// ConsumerID, so it cannot ask about a single exit or unit.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceStatusResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      CashChangerStatus GetDeviceStatus(
         string ConsumerID);

      /// <summary>
      /// This returns the same CashUnits type as GetCurrencyCashList, so one code path can handle
      /// both replies. The exit it describes is not a parameter here.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetExitCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetExitCashListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      CashUnits GetExitCashList(
         string ConsumerID);

      /// <summary>
      /// The PowerReporting reply is deserialized by enum member name. If the provider sends a name
      /// the client's enum lacks, deserializing the reply fails.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapPowerReportingResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      PowerReporting GetCapPowerReporting(
         string ConsumerID);

      /// <summary>
      /// The contract exposes ResetStatistics, RetrieveStatistics and UpdateStatistics whatever
      /// this flag says. Whether they are refused when it is false is decided by the provider.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapStatisticsReportingResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapStatisticsReporting(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapUpdateStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapUpdateStatistics(
         string ConsumerID);

      /// <summary>
      /// This returns a string in GetCheckHealthTextResult. It takes no level, so the caller cannot
      /// ask for the text of a particular HealthCheckLevel.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCheckHealthTextResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetCheckHealthText(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetClaimedResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetClaimed(
         string ConsumerID);

      /// <summary>
      /// This is the read half of the DeviceEnabled pair. The reply element GetDeviceEnabledResult
      /// is a plain xs:boolean.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetDeviceEnabled(
         string ConsumerID);

      /// <summary>
      /// In wrapped messages, parameters appear in declaration order, so DeviceEnabled follows
      /// ConsumerID in the body. Reordering the C# parameters changes the message.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetDeviceEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetDeviceEnabled(
         string ConsumerID,
         bool DeviceEnabled);

      /// <summary>
      /// This is the read half of FreezeEvents. PollForUPOSEvent is a separate operation, and
      /// nothing in the contract blocks a poll while this reads true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetFreezeEventsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetFreezeEvents(
         string ConsumerID);

      /// <summary>
      /// Setting FreezeEvents and calling PollForUPOSEvent are two independent requests, so any
      /// ordering between them rests with the caller.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetFreezeEventsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetFreezeEvents(
         string ConsumerID,
         bool FreezeEvents);

      /// <summary>
      /// The PowerNotification value returns by enum member name; its numeric value never appears
      /// on the wire.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPowerNotifyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      PowerNotification GetPowerNotify(
         string ConsumerID);

      /// <summary>
      /// Caller and provider must share the PowerNotification member names, because the sent value
      /// is matched by name when deserialized.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetPowerNotifyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetPowerNotify(
         string ConsumerID,
         PowerNotification PowerNotify);

      /// <summary>
      /// PowerState has no Set operation, so it is read-only through this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPowerStateResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      PowerState GetPowerState(
         string ConsumerID);

      /// <summary>
      /// OpenDevice, CloseDevice, Claim and Release all return void. A caller that needs the
      /// resulting ControlState reads it back with this call afterward.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetStateResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      ControlState GetState(
         string ConsumerID);

      /// <summary>
      /// The contract exposes CompareFirmwareVersion whatever this flag returns. Acting on a false
      /// value is up to the provider.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapCompareFirmwareVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapCompareFirmwareVersion(
         string ConsumerID);

      /// <summary>
      /// UpdateFirmware is callable whatever this flag returns. The flag is only a separate bool
      /// read.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetCapUpdateFirmwareResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      bool GetCapUpdateFirmware(
         string ConsumerID);

      /// <summary>
      /// This returns free text. The control and service descriptions are separate operations, each
      /// with its own round trip.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceControlDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetDeviceControlDescription(
         string ConsumerID);

      /// <summary>
      /// The version returns as a UposVersion object rather than text, so clients compare versions
      /// through that type's members, not by string comparison.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceControlVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      UposVersion GetDeviceControlVersion(
         string ConsumerID);

      /// <summary>
      /// This has the same ConsumerID-only request shape as GetDeviceControlDescription but uses a
      /// distinct Action, so the provider can tell them apart.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceServiceDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetDeviceServiceDescription(
         string ConsumerID);

      /// <summary>
      /// This returns the same UposVersion type as GetDeviceControlVersion, so the two replies can
      /// be compared directly once both round trips finish.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetDeviceServiceVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      UposVersion GetDeviceServiceVersion(
         string ConsumerID);

      /// <summary>
      /// The request carries ConsumerID alone, so the reply cannot be narrowed to one part of the
      /// device.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPhysicalDeviceDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetPhysicalDeviceDescription(
         string ConsumerID);

      /// <summary>
      /// This is a string read with no Set counterpart, so the physical name is read-only through
      /// this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetPhysicalDeviceNameResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetPhysicalDeviceName(
         string ConsumerID);

      /// <summary>
      /// This takes no ConsumerID, so it can be called without naming a session. The request body
      /// is an empty GetEncryptedClaimedConsumerID element.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetEncryptedClaimedConsumerIDResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GetEncryptedClaimedConsumerID();

      /// <summary>
      /// EndpointAddress is a plain string, so the contract does no URI check. Because the call is
      /// request/reply, the provider can refuse the address with a UposException fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/OpenSessionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void OpenSession(
         string ConsumerID,
         string EndpointAddress);

      /// <summary>
      /// No device name is passed, so which device opens is settled on the provider side rather
      /// than in this request.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/OpenDeviceResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void OpenDevice(
         string ConsumerID);

      /// <summary>
      /// CloseDevice and CloseSession are distinct operations, and closing the device does not by
      /// itself send CloseSession.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CloseDeviceResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void CloseDevice(
         string ConsumerID);

      /// <summary>
      /// This returns no data, so the caller learns only of success or a UposException fault.
      /// GenerateConsumerID and GetWSPOSVersion stay callable afterward because they take no
      /// ConsumerID.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CloseSessionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void CloseSession(
         string ConsumerID);

      /// <summary>
      /// This needs no input and returns a string of the same type the other operations take as
      /// ConsumerID.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GenerateConsumerIDResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string GenerateConsumerID();

      /// <summary>
      /// The timeout returns as a bare int. Only the number travels, with no unit attached.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetProviderSessionTimeoutResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      int GetProviderSessionTimeout(
         string ConsumerID);

      /// <summary>
      /// This sends just ConsumerID and gets an empty reply. If the provider rejects the ID, the
      /// only way it can say so is a UposException fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/KeepAliveResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void KeepAlive(
         string ConsumerID);

      /// <summary>
      /// AdjustCashCounts and DispenseCash both take a CashCountList parameter named CashCounts, so
      /// one list can be built once and handed to either.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/AdjustCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/AdjustCashCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void AdjustCashCounts(
         string ConsumerID,
         CashCountList CashCounts);

      /// <summary>
      /// This returns void, so what was actually dispensed is not in the reply. Reading counts
      /// afterward takes ReadCashCounts, and failures arrive as UposException faults.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/DispenseCash", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/DispenseCashResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void DispenseCash(
         string ConsumerID,
         CashCountList CashCounts);

      /// <summary>
      /// The reply type is CashCounts, while DispenseCash and AdjustCashCounts take CashCountList.
      /// The read result cannot be fed straight back into them.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/ReadCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/ReadCashCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      CashCounts ReadCashCounts(
         string ConsumerID);

      /// <summary>
      /// The level travels by HealthCheckLevel member name. The call returns void, so any result
      /// text is not in this reply; GetCheckHealthText is the read for text in this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CheckHealthResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void CheckHealth(
         string ConsumerID,
         HealthCheckLevel Level);

      /// <summary>
      /// Timeout is a bare int. If the provider waits up to Timeout before replying, the client's
      /// WCF send timeout must cover that wait, or the client gives up first.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/ClaimResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void Claim(
         string ConsumerID,
         int Timeout);

      /// <summary>
      /// Obj's runtime type must be one the data contract serializer knows, or the request fails to
      /// serialize on the client. No parameter is ref or out, so any values returned come back only
      /// in the DirectIOData reply.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/DirectIOResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      DirectIOData DirectIO(
         string ConsumerID,
         int Command,
         int Data,
         object Obj);

      /// <summary>
      /// Unlike Claim, Release takes no Timeout, so it cannot be told how long to wait. Failure
      /// arrives as a fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/ReleaseResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void Release(
         string ConsumerID);

      /// <summary>
      /// The StatisticList is serialized by value, so changes the provider makes to it do not reach
      /// the caller's copy.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/ResetStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void ResetStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// This is the only statistics call with a return value. Results come back as a string, not
      /// in the StatisticList sent, since that list travels one way.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/RetrieveStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      string RetrieveStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// This returns void, so confirming an update takes a later RetrieveStatistics call. A
      /// rejection arrives as a UposException fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UpdateStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void UpdateStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// Only the file name string crosses the wire, with no file content, so the name is resolved
      /// where the provider runs. The CompareFirmwareResult returns by enum member name.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/CompareFirmwareVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      CompareFirmwareResult CompareFirmwareVersion(
         string ConsumerID,
         string FirmwareFileName);

      /// <summary>
      /// Like CompareFirmwareVersion, this sends only FirmwareFileName. It returns void, so the
      /// reply holds no progress or result data, and a failure comes as a fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UpdateFirmwareResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void UpdateFirmware(
         string ConsumerID,
         string FirmwareFileName);

      /// <summary>
      /// This takes no arguments, not even ConsumerID, so it can be called before
      /// GenerateConsumerID or OpenSession.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetWSPOSVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      UposVersion GetWSPOSVersion();

      /// <summary>
      /// Each reply holds one BillDispenserEvent, not a list, so a caller wanting several events
      /// calls repeatedly.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/PollForUPOSEventResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      BillDispenserEvent PollForUPOSEvent(
         string ConsumerID);

      /// <summary>
      /// The ReplyAction ends in SetEventResponseResponse because the naming rule appends Response
      /// to an Action that already ends in Response. Apart from ConsumerID, nothing in the
      /// signature ties the response to a particular event.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetEventResponseResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetEventResponse(
         string ConsumerID,
         BillDispenserEventResponse Response);

      /// <summary>
      /// BinaryConversion is an int, not an enum, so any value deserializes. Range checks, if any,
      /// are the provider's.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/GetBinaryConversionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      int GetBinaryConversion(
         string ConsumerID);

      /// <summary>
      /// The reply is empty, so a caller that needs to confirm the stored value reads it back
      /// through GetBinaryConversion.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/SetBinaryConversionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/UposException", Name = "UposException")]
      void SetBinaryConversion(
         string ConsumerID,
         int BinaryConversion);
   }
}
