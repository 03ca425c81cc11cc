/*
 * Declares the request-reply SOAP operations that let a remote client drive a cash changer. Each
 * Action URI is the contract namespace plus the operation name, and each reply action adds
 * "Response"; the WCF dispatcher routes incoming messages by these strings, so client and service
 * must match them exactly. Session-scoped calls pass a ConsumerID string first. OpenSession is the
 * only call that takes an EndpointAddress. PollForUPOSEvent hands out events, and SetEventResponse
 * answers them. The System import supplies the String alias used by RetrieveStatistics.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// WCF service contract of the cash changer: the operations the provider's core implements.
	/// Properties travel as Get/Set operations, and every call but GenerateConsumerID,
	/// GetEncryptedClaimedConsumerID and GetWSPOSVersion names the caller's session by ConsumerID.
	/// Every operation declares UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public interface CashChanger
	{
		/// <summary>
		/// Read side of the CurrentService property. Like most getters here it takes only the
		/// session ID and returns the value as the reply body; a failure arrives as an
		/// UposException fault, not a return code.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrentService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrentServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetCurrentService(
			string ConsumerID);

		/// <summary>
		/// Setters are void but not one-way, so the caller still waits for the reply message and
		/// can receive the fault if the provider rejects the value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetCurrentService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetCurrentServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetCurrentService(
			string ConsumerID,
			int CurrentService);

		/// <summary>
		/// Running total of the deposit in progress as an int; GetDepositCounts gives the units
		/// that make it up.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetDepositAmount(
			string ConsumerID);

		/// <summary>
		/// Returns a CashUnits object, the same type as GetExitCashList and GetCurrencyCashList, so
		/// one reader can handle all three.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositCashListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashUnits GetDepositCashList(
			string ConsumerID);

		/// <summary>
		/// Returns a DepositCodeList, a separate type from the CurrencyCodeList that
		/// GetCurrencyCodeList returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositCodeListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		DepositCodeList GetDepositCodeList(
			string ConsumerID);

		/// <summary>
		/// Counts of the deposit so far as a CashCountList, the same type that AdjustCashCounts and
		/// DispenseCash take as input.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositCountsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashCountList GetDepositCounts(
			string ConsumerID);

		/// <summary>
		/// Deposit state as a CashDepositStatus value, worth checking between BeginDeposit and
		/// EndDeposit before moving the deposit on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDepositStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashDepositStatus GetDepositStatus(
			string ConsumerID);

		/// <summary>
		/// Number of exits on the device; UnifiedPOS numbers exits from 1 up to this count, which
		/// is the range SetCurrentExit accepts.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceExits", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceExitsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetDeviceExits(
			string ConsumerID);

		/// <summary>
		/// Empty, near-empty or jam state as a CashChangerStatus, unlike GetState, which reports
		/// the service's ControlState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashChangerStatus GetDeviceStatus(
			string ConsumerID);

		/// <summary>
		/// Units the current exit can dispense, so the answer depends on the value last set with
		/// SetCurrentExit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetExitCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetExitCashListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashUnits GetExitCashList(
			string ConsumerID);

		/// <summary>
		/// Full and near-full side of the cash status as a CashChangerFullStatus; GetDeviceStatus
		/// covers the empty side.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetFullStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetFullStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashChangerFullStatus GetFullStatus(
			string ConsumerID);

		/// <summary>
		/// Meaningful only where GetCapRealTimeData reports the capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetRealTimeDataEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetRealTimeDataEnabled(
			string ConsumerID);

		/// <summary>
		/// Check GetCapRealTimeData before setting this, since a device without the capability has
		/// nothing to switch on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetRealTimeDataEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetRealTimeDataEnabled(
			string ConsumerID,
			bool RealTimeDataEnabled);

		/// <summary>
		/// Plain int in the reply body; GetCurrentService and SetCurrentService also exchange ints
		/// in the same service-selection group.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetServiceCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetServiceCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetServiceCount(
			string ConsumerID);

		/// <summary>
		/// Returns a ServiceIndex object rather than an int, unlike the other service-selection
		/// calls.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetServiceIndex", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetServiceIndexResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		ServiceIndex GetServiceIndex(
			string ConsumerID);

		/// <summary>
		/// If this reports no power reporting, SetPowerNotify has nothing to enable.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// True when the device keeps statistics, which RetrieveStatistics depends on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// True when statistics can be written, which ResetStatistics and UpdateStatistics depend
		/// on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Text result of the last CheckHealth on this session; read it after CheckHealth returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Whether this session holds the exclusive claim taken by Claim and given up by Release.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Read side of DeviceEnabled; device operations such as deposits and dispenses expect it
		/// to be true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// UnifiedPOS only lets an exclusive-use device such as a cash changer be enabled once it
		/// is claimed, so Claim must succeed first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// Read side of FreezeEvents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// While true, the provider holds events back; setting it to false lets the held events be
		/// delivered again.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Read side of AsyncMode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		/// <summary>
		/// When true, DispenseCash and DispenseChange return before dispensing ends, and the
		/// outcome is read later through GetAsyncResultCode and GetAsyncResultCodeExtended.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		/// <summary>
		/// Result code of the last asynchronous dispense; it has meaning only after that dispense
		/// has finished.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetAsyncResultCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetAsyncResultCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetAsyncResultCode(
			string ConsumerID);

		/// <summary>
		/// Extended code that goes with GetAsyncResultCode, used when the basic code says the error
		/// is extended.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetAsyncResultCodeExtended", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetAsyncResultCodeExtendedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetAsyncResultCodeExtended(
			string ConsumerID);

		/// <summary>
		/// True when the device accepts deposits; BeginDeposit and the other deposit calls depend
		/// on it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapDeposit(
			string ConsumerID);

		/// <summary>
		/// Whether deposits raise data events, which DataEventEnabled and DataCount then govern.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapDepositDataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapDepositDataEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapDepositDataEvent(
			string ConsumerID);

		/// <summary>
		/// Whether ReadCashCounts can say that its counts may be inexact.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapDiscrepancy", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapDiscrepancyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapDiscrepancy(
			string ConsumerID);

		/// <summary>
		/// The sensor flags from here through GetCapNearFullSensor say which states GetDeviceStatus
		/// and GetFullStatus can actually report.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Full-sensor flag; without it GetFullStatus cannot report a full state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapFullSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapFullSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapFullSensor(
			string ConsumerID);

		/// <summary>
		/// Jam-sensor flag; without it GetDeviceStatus cannot report a jam.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapJamSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapJamSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapJamSensor(
			string ConsumerID);

		/// <summary>
		/// Near-empty sensor flag, the counterpart of GetCapEmptySensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapNearEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapNearEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapNearEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Near-full sensor flag, the counterpart of GetCapFullSensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapNearFullSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapNearFullSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapNearFullSensor(
			string ConsumerID);

		/// <summary>
		/// PauseDeposit depends on this capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapPauseDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapPauseDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapPauseDeposit(
			string ConsumerID);

		/// <summary>
		/// SetRealTimeDataEnabled depends on this capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapRealTimeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapRealTimeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapRealTimeData(
			string ConsumerID);

		/// <summary>
		/// Whether EndDeposit can hand the inserted cash back; a repay action needs this
		/// capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapRepayDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapRepayDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapRepayDeposit(
			string ConsumerID);

		/// <summary>
		/// Units of the currency chosen with SetCurrencyCode, so the answer changes when the
		/// currency changes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrencyCashList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrencyCashListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashUnits GetCurrencyCashList(
			string ConsumerID);

		/// <summary>
		/// Read side of the active currency code.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrencyCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetCurrencyCode(
			string ConsumerID);

		/// <summary>
		/// Pick a value from GetCurrencyCodeList; the cash lists read afterwards follow the
		/// currency set here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetCurrencyCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetCurrencyCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetCurrencyCode(
			string ConsumerID,
			string CurrencyCode);

		/// <summary>
		/// Currency codes the device supports, the valid inputs for SetCurrencyCode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrencyCodeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrencyCodeListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CurrencyCodeList GetCurrencyCodeList(
			string ConsumerID);

		/// <summary>
		/// Read side of the exit used by dispenses.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrentExit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCurrentExitResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetCurrentExit(
			string ConsumerID);

		/// <summary>
		/// Chooses the exit for later dispenses and for GetExitCashList, from 1 up to the count
		/// from GetDeviceExits.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetCurrentExit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetCurrentExitResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetCurrentExit(
			string ConsumerID,
			int CurrentExit);

		/// <summary>
		/// Number of data events queued and not yet delivered; ClearInput empties that queue.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Read side of DataEventEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// UnifiedPOS switches this off each time a data event is delivered, so a caller sets it
		/// again to receive the next one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Read side of PowerNotify.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// UnifiedPOS accepts a change only while the device is disabled, so set this before
		/// enabling the device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Current power state as a PowerState value, which is reported only when power
		/// notification is on.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// ControlState of the service, the state to check when a call returns a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// CompareFirmwareVersion depends on this capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// UpdateFirmware depends on this capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Descriptive text of the control layer; the version comes separately from
		/// GetDeviceControlVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returned as an UposVersion rather than a string, like GetDeviceServiceVersion and
		/// GetWSPOSVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Descriptive text of the service layer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Service version as an UposVersion, which can be compared field by field with the control
		/// version.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Descriptive text of the physical device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// Name of the physical device as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Takes no ConsumerID, unlike the claim calls around it, so it can be called without a
		/// session; the answer is a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// Sends a PropertyNameList for the session's event requests; the contract has no matching
		/// getter to read it back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// The only operation with an EndpointAddress parameter; CloseSession ends what this opens.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Paired with CloseDevice, and comes before Claim and the other device calls on the same
		/// session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// Ends device use opened by OpenDevice; the session stays open until CloseSession.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Ends the session opened by OpenSession; after this the ConsumerID no longer names a live
		/// session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Tells the provider the real unit counts, in the same CashCountList form DispenseCash
		/// takes, for a device that cannot count what it holds.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/AdjustCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/AdjustCashCountsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void AdjustCashCounts(
			string ConsumerID,
			CashCountList CashCounts);

		/// <summary>
		/// UnifiedPOS orders a deposit as BeginDeposit, then FixDeposit, then EndDeposit, with
		/// PauseDeposit allowed in between; the GetDeposit calls report progress.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/BeginDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/BeginDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void BeginDeposit(
			string ConsumerID);

		/// <summary>
		/// The CashDepositAction passed as Success chooses how the deposit ends; a repay choice
		/// depends on GetCapRepayDeposit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/EndDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/EndDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void EndDeposit(
			string ConsumerID,
			CashDepositAction Success);

		/// <summary>
		/// Dispenses exactly the units listed in the CashCountList from the current exit; under
		/// AsyncMode it returns before the cash is out.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/DispenseCash", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/DispenseCashResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void DispenseCash(
			string ConsumerID,
			CashCountList CashCounts);

		/// <summary>
		/// Takes only an int Amount and lets the device choose the units, unlike DispenseCash;
		/// AsyncMode applies here too.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/DispenseChange", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/DispenseChangeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void DispenseChange(
			string ConsumerID,
			int Amount);

		/// <summary>
		/// Settles the deposit so GetDepositAmount and GetDepositCounts stop changing; it must come
		/// after BeginDeposit and before EndDeposit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/FixDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/FixDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void FixDeposit(
			string ConsumerID);

		/// <summary>
		/// Stops or resumes accepting cash according to the CashDepositPause value; it depends on
		/// GetCapPauseDeposit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/PauseDeposit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/PauseDepositResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void PauseDeposit(
			string ConsumerID,
			CashDepositPause Control);

		/// <summary>
		/// Returns a CashCounts object, a different type from the CashCountList used for deposit
		/// and dispense counts.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ReadCashCounts", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ReadCashCountsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashCounts ReadCashCounts(
			string ConsumerID);

		/// <summary>
		/// Drops queued input events for the session, which brings GetDataCount back to zero.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Resets the properties filled by the last delivered data or error event, without touching
		/// queued events.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// Runs a test at the HealthCheckLevel given; its text result is read afterwards through
		/// GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is in milliseconds; UnifiedPOS uses -1 to wait without limit and 0 to fail at
		/// once when another session holds the claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Vendor pass-through: Command and Data are ints and Obj is typed as object, so whatever
		/// is sent in Obj must be a type the serializer knows at both ends. The reply is a
		/// DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Gives up the claim taken by Claim; UnifiedPOS also disables the device if it is still
		/// enabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The StatisticList names the statistics to reset; this depends on GetCapUpdateStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Returns the requested statistics as a single String; this depends on
		/// GetCapStatisticsReporting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		String RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Writes the statistics named in the StatisticList; this depends on
		/// GetCapUpdateStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The firmware file is sent as a plain string name, and the comparison comes back as a
		/// CompareFirmwareResult; this depends on GetCapCompareFirmwareVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes the same string file name as CompareFirmwareVersion; this depends on
		/// GetCapUpdateFirmware.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes no ConsumerID, so a client can check the service version before it has a session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Fetches the next event for the session as a CashChangerEvent; an event that needs an
		/// answer goes back through SetEventResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		CashChangerEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Answers an event from PollForUPOSEvent with a CashChangerEventResponse for the same
		/// session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			CashChangerEventResponse Response);

		/// <summary>
		/// The parameter is spelled consumerID, and that spelling is its element name in the
		/// message, so renaming it changes what clients must send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		/// <summary>
		/// Both parameters use lower camel case on the wire, like GetBinaryConversion, so the
		/// request elements differ in case from the other setters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// Needs no session and returns a string, the type that the ConsumerID parameters take.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Session timeout as an int, which a client can use to decide how often to call KeepAlive.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Carries only the ConsumerID; as a void request-reply call it can still return an
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);
	}
}
