/*
 * Declares the WCF service contract through which a consumer drives a coin acceptor over SOAP.
 * Each member is a request-reply operation that is dispatched by its Action URI, answered under
 * its ReplyAction, and may return a typed UposException fault. Deposit calls exchange the data
 * contracts of this namespace, such as CashCountList, CashCounts, CashUnits and the CashDeposit
 * enums. PollForUPOSEvent and SetEventResponse carry events and their answers. The client proxy
 * and the implementing core both bind to this interface, so Action strings, operation names and
 * parameter names form the wire format and must stay as peers expect them.
 */
namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Service contract of the coin acceptor: the operations the provider's core implements.
   /// Properties travel as Get/Set operations, and every call but GenerateConsumerID,
   /// GetEncryptedClaimedConsumerID and GetWSPOSVersion names the caller's session by ConsumerID.
   /// </summary>
   [System.ServiceModel.ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/")]
   public interface CoinAcceptor
   {
      /// <summary>
      /// This is a capability with no matching Set operation. A fault declared through
      /// FaultContract reaches a WCF client as FaultException&lt;UposException&gt;. Other
      /// exceptions from the core arrive only as untyped faults.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapDiscrepancy", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapDiscrepancyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapDiscrepancy(
         string ConsumerID);

      /// <summary>
      /// It pairs by name with GetFullStatus, whose CashChangerFullStatus reply is OK, Full or
      /// NearFull. This call and GetCapNearFullSensor each answer with a single bool.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapFullSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapFullSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapFullSensor(
         string ConsumerID);

      /// <summary>
      /// This is a capability bool. Jam in CashDepositStatus, as returned by GetDepositStatus, is
      /// the only jam value among the types in this namespace.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapJamSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapJamSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapJamSensor(
         string ConsumerID);

      /// <summary>
      /// NearFull is numbered 2, after Full at 1. A test such as status &gt;= Full would therefore
      /// also match NearFull, so compare members by name, not by rising number.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapNearFullSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapNearFullSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapNearFullSensor(
         string ConsumerID);

      /// <summary>
      /// This capability bool pairs by name with PauseDeposit, whose CashDepositPause argument is
      /// either Pause (0) or Restart (1).
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapPauseDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapPauseDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapPauseDeposit(
         string ConsumerID);

      /// <summary>
      /// This is a capability bool only. The flag itself is read and written through
      /// GetRealTimeDataEnabled and SetRealTimeDataEnabled.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapRealTimeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapRealTimeDataResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapRealTimeData(
         string ConsumerID);

      /// <summary>
      /// Returns the code as a plain string. The contract fixes no format or length, so any check
      /// on it belongs to the implementing core.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCurrencyCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetCurrencyCode(
         string ConsumerID);

      /// <summary>
      /// The parameter name CurrencyCode becomes the request body's XML element. Renaming it breaks
      /// peers built against this contract, even though C# callers would still compile.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetCurrencyCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetCurrencyCode(
         string ConsumerID,
         string CurrencyCode);

      /// <summary>
      /// Returns a CurrencyCodeList collection. On the wire the serializer marks a null reply as
      /// nil, which a peer can tell apart from an empty list.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCurrencyCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCurrencyCodeListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CurrencyCodeList GetCurrencyCodeList(
         string ConsumerID);

      /// <summary>
      /// Returns an int with no matching setter. The interface keeps no queue or state of its own,
      /// so the number comes entirely from the core.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDataCountResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      int GetDataCount(
         string ConsumerID);

      /// <summary>
      /// This is the read half of the DataEventEnabled pair. As a request-reply operation, it
      /// returns only once the core answers or faults.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDataEventEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetDataEventEnabled(
         string ConsumerID);

      /// <summary>
      /// This is the write half of the pair. Although it returns void, it is not marked one-way, so
      /// the caller still waits for the SetDataEventEnabledResponse message or a fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetDataEventEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetDataEventEnabled(
         string ConsumerID,
         bool DataEventEnabled);

      /// <summary>
      /// Returns the amount as a bare int with no currency attached. It has to be read together
      /// with the code GetCurrencyCode reports.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositAmountResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      int GetDepositAmount(
         string ConsumerID);

      /// <summary>
      /// Returns CashUnits, holding Bills as a BillList of nominal values and Coins as a CoinList.
      /// Either may arrive null, since CashUnits sets no defaults.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositCashListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CashUnits GetDepositCashList(
         string ConsumerID);

      /// <summary>
      /// Returns a DepositCodeList collection. No Set operation exists for it, so it is read-only
      /// through this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositCodeListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      DepositCodeList GetDepositCodeList(
         string ConsumerID);

      /// <summary>
      /// Returns a bare CashCountList, without the Discrepancy flag that ReadCashCounts wraps
      /// around the same list type. Each CashCount marks its Type as Bill or Coin.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CashCountList GetDepositCounts(
         string ConsumerID);

      /// <summary>
      /// The enum numbers Start 0, End 1, None 2, Count 3 and Jam 4. Because the serializer sends
      /// member names, a peer must match by name, not by these numbers.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDepositStatusResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CashDepositStatus GetDepositStatus(
         string ConsumerID);

      /// <summary>
      /// The data contract serializer has no name for a value outside the three declared members.
      /// Such a value makes serializing the reply fail instead of sending a bare number.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetFullStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetFullStatusResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CashChangerFullStatus GetFullStatus(
         string ConsumerID);

      /// <summary>
      /// Reads the flag that SetRealTimeDataEnabled stores; GetCapRealTimeData is the matching
      /// capability.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetRealTimeDataEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetRealTimeDataEnabled(
         string ConsumerID);

      /// <summary>
      /// This is the write half of the RealTimeDataEnabled pair. The parameter name is also the
      /// request's XML element name.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetRealTimeDataEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetRealTimeDataEnabled(
         string ConsumerID,
         bool RealTimeDataEnabled);

      /// <summary>
      /// This is the only GetCap operation here that returns something other than bool. Its reply
      /// is a PowerReporting value.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapPowerReportingResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      PowerReporting GetCapPowerReporting(
         string ConsumerID);

      /// <summary>
      /// This capability bool belongs to the statistics group. RetrieveStatistics, ResetStatistics
      /// and UpdateStatistics each take a StatisticList.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapStatisticsReportingResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapStatisticsReporting(
         string ConsumerID);

      /// <summary>
      /// This is a separate bool from GetCapStatisticsReporting, so the contract lets a core report
      /// the two capabilities differently.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapUpdateStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapUpdateStatistics(
         string ConsumerID);

      /// <summary>
      /// Returns a string with no argument beyond the session. CheckHealth is the only operation
      /// that takes a HealthCheckLevel.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCheckHealthTextResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetCheckHealthText(
         string ConsumerID);

      /// <summary>
      /// This is a read-only bool with no setter. Claim and Release are the operations named for
      /// changing what it reports.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetClaimedResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetClaimed(
         string ConsumerID);

      /// <summary>
      /// This is the read half of the DeviceEnabled pair and needs nothing but the ConsumerID.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetDeviceEnabled(
         string ConsumerID);

      /// <summary>
      /// This is the write half of DeviceEnabled. Its DeviceEnabled parameter name is serialized as
      /// the request element, like every parameter here.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetDeviceEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetDeviceEnabled(
         string ConsumerID,
         bool DeviceEnabled);

      /// <summary>
      /// This is the read half of the FreezeEvents pair.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetFreezeEventsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetFreezeEvents(
         string ConsumerID);

      /// <summary>
      /// This is the write half of FreezeEvents. Being request-reply, it returns only after the
      /// core has processed the value or faulted.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetFreezeEventsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetFreezeEvents(
         string ConsumerID,
         bool FreezeEvents);

      /// <summary>
      /// Returns a PowerNotification, the same type SetPowerNotify takes, so a read value can be
      /// written back unchanged.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPowerNotifyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      PowerNotification GetPowerNotify(
         string ConsumerID);

      /// <summary>
      /// The parameter is named PowerNotify while its type is PowerNotification. The element name
      /// on the wire follows the parameter name.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetPowerNotifyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetPowerNotify(
         string ConsumerID,
         PowerNotification PowerNotify);

      /// <summary>
      /// Returns a PowerState and has no setter in this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPowerStateResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      PowerState GetPowerState(
         string ConsumerID);

      /// <summary>
      /// The operation is named GetState and its Action ends in GetState, but it returns a
      /// ControlState. Peers match on the Action string, not on the type name.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetStateResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      ControlState GetState(
         string ConsumerID);

      /// <summary>
      /// This is a capability bool that pairs by name with CompareFirmwareVersion.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapCompareFirmwareVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapCompareFirmwareVersion(
         string ConsumerID);

      /// <summary>
      /// This is a capability bool that pairs by name with UpdateFirmware.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetCapUpdateFirmwareResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      bool GetCapUpdateFirmware(
         string ConsumerID);

      /// <summary>
      /// This is one of four description or name getters. Each returns a plain string with no
      /// format fixed by the contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceControlDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetDeviceControlDescription(
         string ConsumerID);

      /// <summary>
      /// Returns a UposVersion, the same type as GetDeviceServiceVersion and GetWSPOSVersion, so
      /// the three values can be compared directly.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceControlVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      UposVersion GetDeviceControlVersion(
         string ConsumerID);

      /// <summary>
      /// Returns a string and has no setter in this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceServiceDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetDeviceServiceDescription(
         string ConsumerID);

      /// <summary>
      /// Returns a UposVersion, like GetDeviceControlVersion.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetDeviceServiceVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      UposVersion GetDeviceServiceVersion(
         string ConsumerID);

      /// <summary>
      /// Returns a string and has no setter in this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPhysicalDeviceDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetPhysicalDeviceDescription(
         string ConsumerID);

      /// <summary>
      /// Returns a string and has no setter in this contract.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetPhysicalDeviceNameResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetPhysicalDeviceName(
         string ConsumerID);

      /// <summary>
      /// This is the only operation with a lower-case parameter name, list. The request element is
      /// therefore list, and it must not be renamed to match the others.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetEventRequestPropertiesResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetEventRequestProperties(
         string ConsumerID,
         PropertyNameList list);

      /// <summary>
      /// Takes no ConsumerID, so a caller can use it without any session. It returns a string whose
      /// content this contract does not define.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetEncryptedClaimedConsumerIDResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GetEncryptedClaimedConsumerID();

      /// <summary>
      /// EndpointAddress is a plain string. Neither the contract nor WCF checks here that it is a
      /// valid address, so any such check lies with the core.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/OpenSessionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void OpenSession(
         string ConsumerID,
         string EndpointAddress);

      /// <summary>
      /// Takes only the session's ConsumerID and returns nothing but a reply or a UposException
      /// fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/OpenDeviceResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void OpenDevice(
         string ConsumerID);

      /// <summary>
      /// Like OpenDevice, it carries only the ConsumerID, and its outcome shows up only as a reply
      /// or a fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CloseDeviceResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void CloseDevice(
         string ConsumerID);

      /// <summary>
      /// Takes only the ConsumerID. Its reply action is CloseSessionResponse, and it returns no
      /// data.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CloseSessionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void CloseSession(
         string ConsumerID);

      /// <summary>
      /// Takes no argument and returns a string. The contract does not itself tie that string to
      /// the ConsumerID the other operations take.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GenerateConsumerIDResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string GenerateConsumerID();

      /// <summary>
      /// Returns an int. The contract names no unit for it.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetProviderSessionTimeoutResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      int GetProviderSessionTimeout(
         string ConsumerID);

      /// <summary>
      /// Returns void but is still request-reply. A successful reply or a UposException fault is
      /// the caller's only feedback.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/KeepAliveResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void KeepAlive(
         string ConsumerID);

      /// <summary>
      /// The parameter is named CashCounts but its type is CashCountList, not the CashCounts class.
      /// The request element is called CashCounts all the same.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/AdjustCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/AdjustCashCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void AdjustCashCounts(
         string ConsumerID,
         CashCountList CashCounts);

      /// <summary>
      /// Takes only the ConsumerID. GetDepositStatus is where its effect on the CashDepositStatus
      /// value can be read.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/BeginDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/BeginDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void BeginDeposit(
         string ConsumerID);

      /// <summary>
      /// The CashDepositAction argument is sent under the element name Success. Its members are
      /// Change (0), NoChange (1) and Repay (2), and they travel by name.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/EndDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/EndDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void EndDeposit(
         string ConsumerID,
         CashDepositAction Success);

      /// <summary>
      /// Carries only the ConsumerID and returns no data. The cash counted so far is read through
      /// GetDepositAmount, GetDepositCounts and GetDepositCashList.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/FixDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/FixDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void FixDeposit(
         string ConsumerID);

      /// <summary>
      /// The CashDepositPause argument travels under the element name Control. Pause is 0 and
      /// Restart is 1, but they are serialized by name.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/PauseDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/PauseDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void PauseDeposit(
         string ConsumerID,
         CashDepositPause Control);

      /// <summary>
      /// Returns the CashCounts wrapper, so both the per-denomination list and the Discrepancy flag
      /// arrive in one reply. Counts may still be null.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ReadCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ReadCashCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CashCounts ReadCashCounts(
         string ConsumerID);

      /// <summary>
      /// Takes only the ConsumerID and returns no data.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ClearInputResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void ClearInput(
         string ConsumerID);

      /// <summary>
      /// Takes only the ConsumerID. It is separate from ClearInput, so a caller may invoke either
      /// one on its own.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ClearInputPropertiesResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void ClearInputProperties(
         string ConsumerID);

      /// <summary>
      /// The HealthCheckLevel argument is serialized by element name Level. The text result is read
      /// afterwards through GetCheckHealthText, because this call returns void.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CheckHealthResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void CheckHealth(
         string ConsumerID,
         HealthCheckLevel Level);

      /// <summary>
      /// Timeout is a bare int. The contract names no unit and no special values, so their meaning
      /// rests with the core.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ClaimResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void Claim(
         string ConsumerID,
         int Timeout);

      /// <summary>
      /// Obj is typed object, so the data contract serializer must know its runtime type.
      /// Primitives go through, but an unknown class makes serialization fail unless declared as a
      /// known type.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/DirectIOResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      DirectIOData DirectIO(
         string ConsumerID,
         int Command,
         int Data,
         object Obj);

      /// <summary>
      /// Takes only the ConsumerID and returns no data. GetClaimed is the read side named for the
      /// same claim.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ReleaseResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void Release(
         string ConsumerID);

      /// <summary>
      /// Takes a StatisticList under the element name StatisticsBuffer and returns no data.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/ResetStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void ResetStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// Takes the same StatisticList type as ResetStatistics and UpdateStatistics but returns a
      /// string. The contract does not fix that string's format.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/RetrieveStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      string RetrieveStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// Takes a StatisticList under StatisticsBuffer. GetCapUpdateStatistics is the matching
      /// capability.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UpdateStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void UpdateStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// FirmwareFileName is a plain string naming a file. Any reading of that file happens in the
      /// core, and the result comes back as a CompareFirmwareResult.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/CompareFirmwareVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CompareFirmwareResult CompareFirmwareVersion(
         string ConsumerID,
         string FirmwareFileName);

      /// <summary>
      /// Takes the same FirmwareFileName string as CompareFirmwareVersion and returns void. Only a
      /// fault signals failure to the caller.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UpdateFirmwareResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void UpdateFirmware(
         string ConsumerID,
         string FirmwareFileName);

      /// <summary>
      /// Needs no ConsumerID and returns a UposVersion, so a caller can query it before opening any
      /// session.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetWSPOSVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      UposVersion GetWSPOSVersion();

      /// <summary>
      /// This is the only operation that returns a CoinAcceptorEvent. Being request-reply, the
      /// caller waits for that event or a fault.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/PollForUPOSEventResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      CoinAcceptorEvent PollForUPOSEvent(
         string ConsumerID);

      /// <summary>
      /// Takes a CoinAcceptorEventResponse under the element name Response. It is the counterpart
      /// that answers what PollForUPOSEvent delivered.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetEventResponseResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetEventResponse(
         string ConsumerID,
         CoinAcceptorEventResponse Response);

      /// <summary>
      /// This is the read half of the BinaryConversion pair and returns an int.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/GetBinaryConversionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      int GetBinaryConversion(
         string ConsumerID);

      /// <summary>
      /// This is the write half of BinaryConversion. The int passes through without any range check
      /// in the contract, so limits lie with the core.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/SetBinaryConversionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/UposException", Name = "UposException")]
      void SetBinaryConversion(
         string ConsumerID,
         int BinaryConversion);
   }
}
