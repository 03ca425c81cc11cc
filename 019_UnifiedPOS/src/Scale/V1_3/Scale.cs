/*
 * Declares the scale's remote contract as request-reply SOAP operations. Each operation's action
 * is the namespace plus the operation name, and its reply action adds "Response". Every operation
 * names UposException as its typed fault under one shared fault action, so device errors reach the
 * caller as SOAP faults rather than generic ones. A consumer obtains an ID from GenerateConsumerID
 * and registers it with an endpoint address through OpenSession. It then sends that ID with almost
 * every call; only GetEncryptedClaimedConsumerID, GetWSPOSVersion and GenerateConsumerID take
 * none. PollForUPOSEvent and SetEventResponse give a pull path for events and the consumer's
 * replies to them.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.Scale.V1_3
{
	/// <summary>
	/// WCF service contract for the scale: the operations TorteRo.Scale's core implements, plus the
	/// session operations of its base class. The Action URIs are the SOAP routing keys.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
	public interface Scale
	{
		/// <summary>
		/// Each device property becomes a Get operation, plus a Set operation when it is writable;
		/// read-only ones such as DataCount have only the Get. Under UnifiedPOS, DataCount is the
		/// number of queued data events, and ClearInput empties that queue.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Parameter names become the element names of the SOAP body. Renaming ConsumerID or
		/// DataEventEnabled therefore changes the wire format even though the Action string stays
		/// the same.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Under UnifiedPOS, AutoDisable set to true makes the device disable itself after
		/// delivering one input. The consumer must then call SetDeviceEnabled again to receive the
		/// next weight.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// Under UnifiedPOS, with AsyncMode true ReadWeight returns at once and the weight arrives
		/// later as a data event. With AsyncMode false, ReadWeight blocks for up to its Timeout and
		/// returns the weight directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// The Cap operations only report what the device supports and change nothing. Check the
		/// matching one first, such as GetCapDisplayText before DisplayText or GetCapZeroScale
		/// before ZeroScale, or the call is likely to come back as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapDisplay", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapDisplayResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapDisplay(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapDisplayText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapDisplayTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapDisplayText(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapFreezeValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapFreezeValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapFreezeValue(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapPriceCalculating", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapPriceCalculatingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapPriceCalculating(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapReadLiveWeightWithTare", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapReadLiveWeightWithTareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapReadLiveWeightWithTare(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapSetUnitPriceWithWeightUnit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapSetUnitPriceWithWeightUnitResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapSetUnitPriceWithWeightUnit(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapSpecialTare", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapSpecialTareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapSpecialTare(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapStatusUpdate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapStatusUpdateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapStatusUpdate(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapTarePriority", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapTarePriorityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapTarePriority(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapTareWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapTareWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapTareWeight(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapZeroScale", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapZeroScaleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapZeroScale(
			string ConsumerID);

		/// <summary>
		/// This is the bound on the length of the string that DisplayText accepts. It only matters
		/// when GetCapDisplayText is true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetMaxDisplayTextChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetMaxDisplayTextCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		int GetMaxDisplayTextChars(
			string ConsumerID);

		/// <summary>
		/// Weights cross as decimal in these properties but as int in the WeightData and Tare
		/// arguments of DoPriceCalculating and ReadLiveWeightWithTare. Callers convert between the
		/// two forms themselves.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetMaximumWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetMaximumWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal GetMaximumWeight(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetMinimumWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetMinimumWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal GetMinimumWeight(
			string ConsumerID);

		/// <summary>
		/// SalesPrice is a read-back value; the service sets it and this contract has no setter for
		/// it. Under UnifiedPOS it follows from the weight and the UnitPrice set through
		/// SetUnitPrice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetSalesPrice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetSalesPriceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal GetSalesPrice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetScaleLiveWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetScaleLiveWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal GetScaleLiveWeight(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, StatusNotify is set while the device is disabled. Once it is enabled,
		/// weight-status changes are reported as status update events.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetStatusNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetStatusNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		StatusNotify GetStatusNotify(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetStatusNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetStatusNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetStatusNotify(
			string ConsumerID,
			StatusNotify StatusNotify);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetTareWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetTareWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal GetTareWeight(
			string ConsumerID);

		/// <summary>
		/// TareWeight is sent as a decimal, and GetCapTareWeight tells whether the device accepts
		/// one. The tare value is kept by the device between calls.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetTareWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetTareWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetTareWeight(
			string ConsumerID,
			decimal TareWeight);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetUnitPrice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetUnitPriceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal GetUnitPrice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetUnitPrice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetUnitPriceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetUnitPrice(
			string ConsumerID,
			decimal UnitPrice);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetWeightUnit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetWeightUnitResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		WeightUnit GetWeightUnit(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, with ZeroValid false a read does not complete on a zero weight. It
		/// waits for a non-zero, stable reading instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetZeroValid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetZeroValidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetZeroValid(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetZeroValid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetZeroValidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetZeroValid(
			string ConsumerID,
			bool ZeroValid);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/DisplayText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/DisplayTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void DisplayText(
			string ConsumerID,
			string Data);

		/// <summary>
		/// Every argument travels by value, so none of the int or decimal arguments comes back
		/// changed. The computed values return only inside the PriceCalculatingData reply. Timeout
		/// bounds the wait, like the Timeout of ReadWeight.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/DoPriceCalculating", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/DoPriceCalculatingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		PriceCalculatingData DoPriceCalculating(
			string ConsumerID,
			int WeightData,
			int Tare,
			decimal UnitPrice,
			decimal UnitPriceX,
			int WeightUnitX,
			int WeightNumeratorX,
			int WeightDenominatorX,
			decimal Price,
			int Timeout);

		/// <summary>
		/// Item selects which values Freeze fixes or releases. GetCapFreezeValue reports whether
		/// the device supports this at all.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/FreezeValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/FreezeValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void FreezeValue(
			string ConsumerID,
			int Item,
			bool Freeze);

		/// <summary>
		/// As with DoPriceCalculating, WeightData and Tare are inputs only. The live weight and
		/// tare come back in the returned WeightWithTareData, and GetCapReadLiveWeightWithTare
		/// gates the call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/ReadLiveWeightWithTare", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ReadLiveWeightWithTareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		WeightWithTareData ReadLiveWeightWithTare(
			string ConsumerID,
			int WeightData,
			int Tare,
			int Timeout);

		/// <summary>
		/// Timeout is in milliseconds under UnifiedPOS. Whether the call blocks or returns at once
		/// depends on AsyncMode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/ReadWeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ReadWeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		decimal ReadWeight(
			string ConsumerID,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetPriceCalculationMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetPriceCalculationModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetPriceCalculationMode(
			string ConsumerID,
			int Mode);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetSpecialTare", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetSpecialTareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetSpecialTare(
			string ConsumerID,
			int Mode,
			int Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetTarePriority", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetTarePriorityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetTarePriority(
			string ConsumerID,
			int Priority);

		/// <summary>
		/// The unit price applies to WeightNumerator divided by WeightDenominator of the given
		/// WeightUnit. For example, a price of 1.99 per 100 units of that weight unit is UnitPrice
		/// 1.99 with WeightNumerator 100 and WeightDenominator 1. GetCapSetUnitPriceWithWeightUnit
		/// gates this call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetUnitPriceWithWeightUnit", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetUnitPriceWithWeightUnitResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetUnitPriceWithWeightUnit(
			string ConsumerID,
			decimal UnitPrice,
			int WeightUnit,
			int WeightNumerator,
			int WeightDenominator);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/ZeroScale", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ZeroScaleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void ZeroScale(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, ClearInput discards queued but undelivered data, which drops DataCount
		/// back to zero.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// If this reports PowerReporting.None, the device gives no power reports. Enabling them
		/// through SetPowerNotify then has no effect or is rejected.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// The text read here is produced by the last CheckHealth call. Call CheckHealth first,
		/// then GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS the scale is an exclusive-use device: Claim comes before
		/// SetDeviceEnabled(true). Release comes only after disabling or closing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// While FreezeEvents is true, events are held rather than delivered. Setting it back to
		/// false lets the held events flow in order.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, PowerNotify may only be changed while the device is disabled.
		/// GetPowerState then reports meaningful states only when notification is enabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// ControlState returns Closed, Idle, Busy or Error, which lets a consumer see whether an
		/// asynchronous read is still in progress.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// The control and service versions come back as UposVersion objects rather than the packed
		/// integers of UnifiedPOS.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// This operation takes no consumer ID, so any caller can read which encrypted ID holds the
		/// claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// EndpointAddress is where the consumer accepts pushed events. The ConsumerID registered
		/// here is the one every later call in the session carries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// The session lifecycle runs OpenSession, OpenDevice, Claim, enable, and then the reverse:
		/// disable, Release, CloseDevice, CloseSession.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Timeout is the time to wait for another holder to release the device before the call
		/// fails with a UposException.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// CheckHealth only runs the test at the given level. Its textual result is fetched
		/// afterwards through GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Obj is typed as object, so the data-contract serializer can carry only runtime types it
		/// knows about. An unknown type fails to serialize. The reply DirectIOData carries the
		/// possibly changed Data and Obj back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// ResetStatistics, RetrieveStatistics and UpdateStatistics all take a StatisticList. Only
		/// RetrieveStatistics returns anything, and it returns its result as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Only the file name string is sent, so FirmwareFileName is resolved on the service's
		/// machine, not on the consumer's machine.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// The parameter is named list in lowercase, and that name is the element name on the wire.
		/// It names the properties to be reported alongside events.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// GenerateConsumerID takes no arguments and is the starting point of a session. Its result
		/// is the value passed as ConsumerID everywhere else, beginning with OpenSession.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// The returned timeout is the interval within which the consumer calls KeepAlive, or any
		/// other operation, to hold its session open.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// PollForUPOSEvent is the pull path for events: it returns one ScaleEvent per call. A
		/// reply to an event that needs one goes back through SetEventResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		ScaleEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// The action ends in ResponseResponse because the reply suffix is added to an operation
		/// already named SetEventResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Scale/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Scale/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			ScaleEventResponse Response);
	}
}
