/*
 * Declares the WCF service contract through which a consumer drives a UnifiedPOS bill acceptor
 * over SOAP. Each operation is routed by its Action URI, replies under its ReplyAction and can
 * fail with a typed UposException fault. A consumer gets an ID from GenerateConsumerID and binds
 * it, together with a callback address, through OpenSession. The usual UnifiedPOS order then runs
 * OpenDevice, Claim and SetDeviceEnabled before any deposit. The ConsumerID string is the only
 * link between calls, so the provider must keep each session's device state keyed by it.
 */
namespace UnifiedPOS.BillAcceptor.V1_3
{
   /// <summary>
   /// Service contract of the bill acceptor: the operations the provider's core implements.
   /// Properties travel as Get/Set operations, and every call but GenerateConsumerID,
   /// GetEncryptedClaimedConsumerID and GetWSPOSVersion names the caller's session by ConsumerID.
   /// </summary>
   [System.ServiceModel.ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/")]
   public interface BillAcceptor
   {
      /// <summary>
      /// The Action URI is the routing key: WCF matches an incoming message's Action header to this
      /// method, so editing the URI breaks clients built against it. Parameter names such as
      /// ConsumerID likewise become element names in the request body. The FaultContract lets the
      /// service throw FaultException&lt;UposException&gt; and have the client receive typed
      /// detail. Other exceptions reach the client only as generic faults.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapDiscrepancy", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapDiscrepancyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapDiscrepancy(
         string ConsumerID);

      /// <summary>
      /// The full, near-full and jam capabilities say whether GetFullStatus and GetDepositStatus
      /// can report the matching conditions. When a capability is false, the matching status can't
      /// signal that condition.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapFullSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapFullSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapFullSensor(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapJamSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapJamSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapJamSensor(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapNearFullSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapNearFullSensorResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapNearFullSensor(
         string ConsumerID);

      /// <summary>
      /// PauseDeposit is usable only when this returns true; under UnifiedPOS, calling it otherwise
      /// is an illegal request.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapPauseDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapPauseDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapPauseDeposit(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapRealTimeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapRealTimeDataResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapRealTimeData(
         string ConsumerID);

      /// <summary>
      /// Returns the active currency as a code string such as "EUR". Deposit amounts and counts are
      /// read in this currency.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCurrencyCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetCurrencyCode(
         string ConsumerID);

      /// <summary>
      /// The new code must be one of the entries GetCurrencyCodeList returns. Any other value is
      /// rejected with a fault rather than stored.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetCurrencyCodeResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetCurrencyCode(
         string ConsumerID,
         string CurrencyCode);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCurrencyCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCurrencyCodeListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CurrencyCodeList GetCurrencyCodeList(
         string ConsumerID);

      /// <summary>
      /// Counts data events the provider has queued but not yet delivered, for example because
      /// DataEventEnabled is false or FreezeEvents is true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDataCountResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      int GetDataCount(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDataEventEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetDataEventEnabled(
         string ConsumerID);

      /// <summary>
      /// Under UnifiedPOS the provider clears this flag each time it delivers a data event. A
      /// consumer that wants the next event must set the flag to true again after handling each
      /// one.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetDataEventEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetDataEventEnabled(
         string ConsumerID,
         bool DataEventEnabled);

      /// <summary>
      /// Without real-time data, the amount settles when FixDeposit runs. With RealTimeDataEnabled
      /// true, it can change while bills are still being inserted.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositAmountResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      int GetDepositAmount(
         string ConsumerID);

      /// <summary>
      /// Returns the denominations the device accepts for deposit. GetDepositCounts, by contrast,
      /// returns how many of each were actually deposited.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositCashListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CashUnits GetDepositCashList(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositCodeListResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      DepositCodeList GetDepositCodeList(
         string ConsumerID);

      /// <summary>
      /// Gives the counts per denomination for the current deposit. Like GetDepositAmount, they
      /// settle at FixDeposit unless real-time data is on.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CashCountList GetDepositCounts(
         string ConsumerID);

      /// <summary>
      /// Reports where the deposit cycle stands, including a jam when GetCapJamSensor is true. Read
      /// it while a deposit runs to follow its progress.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDepositStatusResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CashDepositStatus GetDepositStatus(
         string ConsumerID);

      /// <summary>
      /// Reports full or near-full only as far as GetCapFullSensor and GetCapNearFullSensor say the
      /// hardware can sense those states.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetFullStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetFullStatusResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CashChangerFullStatus GetFullStatus(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetRealTimeDataEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetRealTimeDataEnabled(
         string ConsumerID);

      /// <summary>
      /// Setting true is rejected when GetCapRealTimeData returns false. The setting decides
      /// whether deposit figures move during a deposit or only at FixDeposit.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetRealTimeDataEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetRealTimeDataEnabled(
         string ConsumerID,
         bool RealTimeDataEnabled);

      /// <summary>
      /// With None, power changes can't be reported: SetPowerNotify can't enable notification, and
      /// GetPowerState stays Unknown.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapPowerReportingResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      PowerReporting GetCapPowerReporting(
         string ConsumerID);

      /// <summary>
      /// The statistics operations depend on these two capabilities. RetrieveStatistics needs
      /// GetCapStatisticsReporting true, and UpdateStatistics and ResetStatistics also need
      /// GetCapUpdateStatistics true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapStatisticsReportingResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapStatisticsReporting(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapUpdateStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapUpdateStatistics(
         string ConsumerID);

      /// <summary>
      /// Holds the text result of the most recent CheckHealth call, so read it only after
      /// CheckHealth returns.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCheckHealthTextResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetCheckHealthText(
         string ConsumerID);

      /// <summary>
      /// True only while this session holds the exclusive claim that Claim grants and Release gives
      /// up.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetClaimedResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetClaimed(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetDeviceEnabled(
         string ConsumerID);

      /// <summary>
      /// Enabling needs a prior Claim, because UnifiedPOS treats the bill acceptor as an
      /// exclusive-use device. Data and status events flow only while the device is enabled.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetDeviceEnabledResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetDeviceEnabled(
         string ConsumerID,
         bool DeviceEnabled);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetFreezeEventsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetFreezeEvents(
         string ConsumerID);

      /// <summary>
      /// While true, the provider holds events back instead of delivering them. Setting it to false
      /// releases the held events in the order they arose.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetFreezeEventsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetFreezeEvents(
         string ConsumerID,
         bool FreezeEvents);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPowerNotifyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      PowerNotification GetPowerNotify(
         string ConsumerID);

      /// <summary>
      /// This may be changed only while the device is disabled. Enabling it is illegal when
      /// GetCapPowerReporting returns None.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetPowerNotifyResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetPowerNotify(
         string ConsumerID,
         PowerNotification PowerNotify);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPowerStateResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      PowerState GetPowerState(
         string ConsumerID);

      /// <summary>
      /// Reports the session's ControlState, which is Closed before OpenDevice and again after
      /// CloseDevice.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetStateResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      ControlState GetState(
         string ConsumerID);

      /// <summary>
      /// The firmware capabilities gate CompareFirmwareVersion and UpdateFirmware. Those operations
      /// take a file name that the provider reads, so the name must point to a path the provider
      /// can reach.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapCompareFirmwareVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapCompareFirmwareVersion(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetCapUpdateFirmwareResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      bool GetCapUpdateFirmware(
         string ConsumerID);

      /// <summary>
      /// The Description getters return free text meant for display or logs. The Version getters
      /// return structured UposVersion values, which are compared part by part, not as strings.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceControlDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetDeviceControlDescription(
         string ConsumerID);

      /// <summary>
      /// Under UnifiedPOS a control and a service work together only when their Major numbers
      /// match. For example, 1.13.0 and 1.16.0 are compatible, while 2.0.0 and 1.16.0 are not.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceControlVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      UposVersion GetDeviceControlVersion(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceServiceDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetDeviceServiceDescription(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetDeviceServiceVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      UposVersion GetDeviceServiceVersion(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPhysicalDeviceDescriptionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetPhysicalDeviceDescription(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetPhysicalDeviceNameResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetPhysicalDeviceName(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetEventRequestPropertiesResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetEventRequestProperties(
         string ConsumerID,
         PropertyNameList list);

      /// <summary>
      /// Takes no ConsumerID, so it can be called before OpenSession, or by a consumer that has no
      /// session.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetEncryptedClaimedConsumerIDResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GetEncryptedClaimedConsumerID();

      /// <summary>
      /// Binds the ID from GenerateConsumerID to a session, together with EndpointAddress, the
      /// callback address events can be pushed to. Every later call for this session carries the
      /// same ID.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/OpenSessionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void OpenSession(
         string ConsumerID,
         string EndpointAddress);

      /// <summary>
      /// Opens the device for this session. Properties can be read after it, but Claim and
      /// SetDeviceEnabled must follow before a deposit can run.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/OpenDeviceResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void OpenDevice(
         string ConsumerID);

      /// <summary>
      /// Ends device use for the session; CloseSession afterwards drops the session and its ID.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CloseDeviceResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void CloseDevice(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CloseSessionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void CloseSession(
         string ConsumerID);

      /// <summary>
      /// Issues the ID that every session-bound operation takes. A consumer calls it first, then
      /// passes the result to OpenSession.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GenerateConsumerIDResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string GenerateConsumerID();

      /// <summary>
      /// Returns the interval the provider applies to idle sessions. KeepAlive, called within that
      /// interval, keeps the session from timing out.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetProviderSessionTimeoutResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      int GetProviderSessionTimeout(
         string ConsumerID);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/KeepAliveResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void KeepAlive(
         string ConsumerID);

      /// <summary>
      /// Sets the counts held per denomination from a CashCountList. ReadCashCounts returns a
      /// different type, CashCounts, so its result can't be passed back here unchanged.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/AdjustCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/AdjustCashCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void AdjustCashCounts(
         string ConsumerID,
         CashCountList CashCounts);

      /// <summary>
      /// Starts a deposit. UnifiedPOS expects FixDeposit and then EndDeposit to follow, with
      /// PauseDeposit usable in between when GetCapPauseDeposit is true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/BeginDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/BeginDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void BeginDeposit(
         string ConsumerID);

      /// <summary>
      /// Closes the deposit that BeginDeposit started, after FixDeposit. The CashDepositAction
      /// value passed as Success decides what happens to the accepted bills.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/EndDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/EndDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void EndDeposit(
         string ConsumerID,
         CashDepositAction Success);

      /// <summary>
      /// Fixes the amount and the per-denomination counts of the running deposit, so that
      /// GetDepositAmount and GetDepositCounts return settled values. It must come before
      /// EndDeposit.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/FixDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/FixDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void FixDeposit(
         string ConsumerID);

      /// <summary>
      /// Pauses or restarts acceptance, as Control chooses, during a deposit. It is legal only
      /// between BeginDeposit and FixDeposit, and only when GetCapPauseDeposit is true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/PauseDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/PauseDepositResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void PauseDeposit(
         string ConsumerID,
         CashDepositPause Control);

      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ReadCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ReadCashCountsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CashCounts ReadCashCounts(
         string ConsumerID);

      /// <summary>
      /// Drops the session's queued input along with any data and error events not yet delivered,
      /// so GetDataCount returns 0 afterwards.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ClearInputResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void ClearInput(
         string ConsumerID);

      /// <summary>
      /// Resets the data properties set by the last data event to their initial values, without
      /// touching queued events.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ClearInputPropertiesResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void ClearInputProperties(
         string ConsumerID);

      /// <summary>
      /// Runs the check at the given Level and stores its result for GetCheckHealthText. The
      /// Interactive level may need someone at the device to respond.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CheckHealthResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void CheckHealth(
         string ConsumerID,
         HealthCheckLevel Level);

      /// <summary>
      /// Takes exclusive access for this session, waiting up to Timeout milliseconds while another
      /// session holds it. Under UnifiedPOS, 0 means fail at once and -1 means wait indefinitely.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ClaimResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void Claim(
         string ConsumerID,
         int Timeout);

      /// <summary>
      /// Sends a vendor-specific Command with Data and Obj. Values the device produces come back
      /// only in the returned DirectIOData, because the arguments of a service call travel only
      /// toward the provider.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/DirectIOResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      DirectIOData DirectIO(
         string ConsumerID,
         int Command,
         int Data,
         object Obj);

      /// <summary>
      /// Gives up the claim. If the device is still enabled, UnifiedPOS disables it first, so the
      /// session's events stop.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ReleaseResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void Release(
         string ConsumerID);

      /// <summary>
      /// Resets the named statistics and needs both statistics capabilities to be true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/ResetStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void ResetStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// Returns the requested statistics as a single string rather than filling the buffer, since
      /// the list travels only toward the provider.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/RetrieveStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      string RetrieveStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// Writes the statistics given in the list; it requires GetCapUpdateStatistics to be true.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UpdateStatisticsResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void UpdateStatistics(
         string ConsumerID,
         StatisticList StatisticsBuffer);

      /// <summary>
      /// Compares the firmware in the named file with the device's and answers with a
      /// CompareFirmwareResult. Calling it before UpdateFirmware shows whether the update would
      /// move the device to a newer version.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/CompareFirmwareVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      CompareFirmwareResult CompareFirmwareVersion(
         string ConsumerID,
         string FirmwareFileName);

      /// <summary>
      /// Starts writing the firmware in the named file to the device. It needs GetCapUpdateFirmware
      /// true, and under UnifiedPOS the provider reports progress through status update events.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UpdateFirmwareResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void UpdateFirmware(
         string ConsumerID,
         string FirmwareFileName);

      /// <summary>
      /// Takes no ConsumerID, so it can be called before any session exists, for example to check
      /// the returned version before calling GenerateConsumerID.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetWSPOSVersionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      UposVersion GetWSPOSVersion();

      /// <summary>
      /// Offers a pull-side alternative to pushed events: it returns an event held for this session
      /// as one BillAcceptorEvent value. The consumer answers that event through SetEventResponse.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/PollForUPOSEventResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      BillAcceptorEvent PollForUPOSEvent(
         string ConsumerID);

      /// <summary>
      /// Returns the consumer's answer to an event obtained by PollForUPOSEvent, wrapped in a
      /// BillAcceptorEventResponse.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetEventResponseResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetEventResponse(
         string ConsumerID,
         BillAcceptorEventResponse Response);

      /// <summary>
      /// In UnifiedPOS, 0 leaves binary data as it is, 1 splits each byte into two characters
      /// (nibble), and 2 writes each byte as three decimal digits. For example, byte 0x4A becomes
      /// '4' and ':' under 1, since each nibble is added to 0x30, and becomes "074" under 2.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/GetBinaryConversionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      int GetBinaryConversion(
         string ConsumerID);

      /// <summary>
      /// Takes a plain int, so the contract itself doesn't limit the value, and checking the range
      /// falls to the provider.
      /// </summary>
      [System.ServiceModel.OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/SetBinaryConversionResponse"), System.ServiceModel.FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/UposException", Name = "UposException")]
      void SetBinaryConversion(
         string ConsumerID,
         int BinaryConversion);
   }
}
