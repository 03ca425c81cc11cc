/*
 * Declares the WCF request-reply contract a fiscal printer service exposes over SOAP: property
 * getters and setters, Cap capability queries, session and device lifecycle calls, receipt,
 * document and report printing, statistics, firmware and an event poll. Every operation except
 * GenerateConsumerID, GetWSPOSVersion and GetEncryptedClaimedConsumerID takes the caller's
 * ConsumerID first. None is one-way, so even void calls wait for a reply. Each declares the same
 * UposException fault, and the contract sets no call order: Begin and End pairs and session steps
 * are ordered only by the provider.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.FiscalPrinter.V1_3
{
	/// <summary>
	/// WCF service contract of the fiscal printer: the operations the provider core implements,
	/// plus GenerateConsumerID, GetProviderSessionTimeout and KeepAlive of its base class. The
	/// Action URIs are the SOAP routing keys, and the parameter names are the message part names.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
	public interface FiscalPrinter
	{
		/// <summary>
		/// GetDateType pairs with SetDateType; the Action URI, not the method name, is what an
		/// incoming request is matched against, so each URI must stay unique within the contract
		/// and equal to what clients send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDateType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDateTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalDateType GetDateType(
			string ConsumerID);

		/// <summary>
		/// Sets the FiscalDateType that GetDateType then returns; the part name DateType travels in
		/// the message, so a client built against this spelling stops matching if it changes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDateType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDateTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetDateType(
			string ConsumerID,
			FiscalDateType DateType);

		/// <summary>
		/// Read-only: the contract has no SetDayOpened, so callers can observe this bool but never
		/// write it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDayOpened", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDayOpenedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetDayOpened(
			string ConsumerID);

		/// <summary>
		/// Read-only int; the Description parameters of the print operations are plain strings with
		/// no size bound in the message shape, so any limit against this value is applied by the
		/// provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDescriptionLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDescriptionLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetDescriptionLength(
			string ConsumerID);

		/// <summary>
		/// Reads back the flag SetDuplicateReceipt writes; GetCapDuplicateReceipt and
		/// PrintDuplicateReceipt are the other operations named for duplicate receipts.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDuplicateReceipt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDuplicateReceiptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetDuplicateReceipt(
			string ConsumerID);

		/// <summary>
		/// Sends a single bool and returns nothing, but the call is still request-reply, so a
		/// rejection the provider raises as the declared fault reaches the caller instead of being
		/// dropped.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDuplicateReceipt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDuplicateReceiptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetDuplicateReceipt(
			string ConsumerID,
			bool DuplicateReceipt);

		/// <summary>
		/// First of five read-only error getters with no setters; each is its own round trip, so
		/// reading all five need not give values from one single moment.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorLevel", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorLevelResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalErrorLevel GetErrorLevel(
			string ConsumerID);

		/// <summary>
		/// Returns an int of the same type as GetOutputID, so the two values can be compared
		/// directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorOutID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorOutIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetErrorOutID(
			string ConsumerID);

		/// <summary>
		/// Returns FiscalPrinterState, the same type GetPrinterState returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalPrinterState GetErrorState(
			string ConsumerID);

		/// <summary>
		/// Returns FiscalPrinterStations, the type PrintNormal's Station takes, not the
		/// FiscalReceiptStation type of the receipt-station property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalPrinterStations GetErrorStation(
			string ConsumerID);

		/// <summary>
		/// Text only: unlike DirectIO, this reply has no object slot for structured detail.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorString", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetErrorStringResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetErrorString(
			string ConsumerID);

		/// <summary>
		/// Returns FiscalReceiptStation, the type BeginFixedOutput's Station takes; PrintNormal
		/// takes FiscalPrinterStations instead, and the two are separate types that need an
		/// explicit conversion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFiscalReceiptStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFiscalReceiptStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalReceiptStation GetFiscalReceiptStation(
			string ConsumerID);

		/// <summary>
		/// The part name FiscalReceiptStation equals its type name; GetCapFiscalReceiptStation is
		/// the capability flag named for this setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFiscalReceiptStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFiscalReceiptStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetFiscalReceiptStation(
			string ConsumerID,
			FiscalReceiptStation FiscalReceiptStation);

		/// <summary>
		/// Reads the FiscalReceiptType set below; GetCapFiscalReceiptType is the capability flag
		/// sharing the name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFiscalReceiptType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFiscalReceiptTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalReceiptType GetFiscalReceiptType(
			string ConsumerID);

		/// <summary>
		/// Sends the new FiscalReceiptType in one part named FiscalReceiptType.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFiscalReceiptType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFiscalReceiptTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetFiscalReceiptType(
			string ConsumerID,
			FiscalReceiptType FiscalReceiptType);

		/// <summary>
		/// Reads the bool SetFlagWhenIdle writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFlagWhenIdle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFlagWhenIdleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetFlagWhenIdle(
			string ConsumerID);

		/// <summary>
		/// Replaces the stored flag with the bool sent; the contract keeps no state of its own
		/// between this call and the getter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFlagWhenIdle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFlagWhenIdleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetFlagWhenIdle(
			string ConsumerID,
			bool FlagWhenIdle);

		/// <summary>
		/// Journal paper state with no setter; GetCapJrnEmptySensor is the capability flag named
		/// for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetJrnEmpty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetJrnEmptyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetJrnEmpty(
			string ConsumerID);

		/// <summary>
		/// Read-only like GetJrnEmpty; GetCapJrnNearEndSensor is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetJrnNearEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetJrnNearEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetJrnNearEnd(
			string ConsumerID);

		/// <summary>
		/// Read-only int; PrintRecMessage's Message is an unbounded string in the message shape, so
		/// the provider, not the contract, holds messages to this length.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetMessageLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetMessageLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetMessageLength(
			string ConsumerID);

		/// <summary>
		/// Reads the FiscalMessageType that SetMessageType sets.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetMessageType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetMessageTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalMessageType GetMessageType(
			string ConsumerID);

		/// <summary>
		/// The part name MessageType must keep this spelling for clients to match.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetMessageType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetMessageTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetMessageType(
			string ConsumerID,
			FiscalMessageType MessageType);

		/// <summary>
		/// Read-only count; SetHeaderLine takes LineNumber as a plain int, and nothing in the
		/// contract checks it against this count.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetNumHeaderLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetNumHeaderLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetNumHeaderLines(
			string ConsumerID);

		/// <summary>
		/// Read-only int of the same type as GetErrorOutID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for Get/SetAdditionalHeader; those operations keep the same
		/// message shape whatever this returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAdditionalHeader", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAdditionalHeaderResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapAdditionalHeader(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAdditionalLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAdditionalLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapAdditionalLines(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for Get/SetAdditionalTrailer, the trailer counterpart of
		/// GetCapAdditionalHeader.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAdditionalTrailer", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAdditionalTrailerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapAdditionalTrailer(
			string ConsumerID);

		/// <summary>
		/// Capability flag for amount adjustments; PrintRecItemAdjustment and
		/// PrintRecSubtotalAdjustment take a FiscalAdjustment whose values this does not limit on
		/// the wire.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAmountAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapAmountAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapAmountAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetChangeDue and SetChangeDue.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapChangeDue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapChangeDueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapChangeDue(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetCheckTotal and SetCheckTotal.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapCheckTotal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapCheckTotalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapCheckTotal(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetCoverOpen; a false here does not stop GetCoverOpen from
		/// being called.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapCoverSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapCoverSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapCoverSensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag paired with the DoubleWidth bool of SetHeaderLine and SetTrailerLine;
		/// those parameters are sent whatever this returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapDoubleWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapDoubleWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapDoubleWidth(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetDuplicateReceipt, SetDuplicateReceipt and
		/// PrintDuplicateReceipt.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapDuplicateReceipt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapDuplicateReceiptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapDuplicateReceipt(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapEmptyReceiptIsVoidable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapEmptyReceiptIsVoidableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapEmptyReceiptIsVoidable(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetFiscalReceiptStation and SetFiscalReceiptStation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapFiscalReceiptStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapFiscalReceiptStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapFiscalReceiptStation(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetFiscalReceiptType and SetFiscalReceiptType.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapFiscalReceiptType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapFiscalReceiptTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapFiscalReceiptType(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for BeginFixedOutput, PrintFixedOutput and EndFixedOutput.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapFixedOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapFixedOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapFixedOutput(
			string ConsumerID);

		/// <summary>
		/// Capability flag for a VAT table, read beside GetNumVatRates and GetVatEntry.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapHasVatTable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapHasVatTableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapHasVatTable(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapIndependentHeader", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapIndependentHeaderResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapIndependentHeader(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for BeginItemList and EndItemList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapItemList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapItemListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapItemList(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetJrnEmpty.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapJrnEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapJrnEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapJrnEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetJrnNearEnd.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapJrnNearEndSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapJrnNearEndSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapJrnNearEndSensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag for a journal station; GetJrnEmpty and GetJrnNearEnd stay callable
		/// whatever this returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapJrnPresent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapJrnPresentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapJrnPresent(
			string ConsumerID);

		/// <summary>
		/// Capability flag for multiple contractors, read before using GetContractorID and
		/// SetContractorID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapMultiContractor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapMultiContractorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapMultiContractor(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for BeginNonFiscal and EndNonFiscal.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapNonFiscalMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapNonFiscalModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapNonFiscalMode(
			string ConsumerID);

		/// <summary>
		/// Capability flag bearing on PrintRecItemVoid and the other void calls, whose parameters
		/// identify an item by value rather than by position.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapOnlyVoidLastItem", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapOnlyVoidLastItemResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapOnlyVoidLastItem(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapOrderAdjustmentFirst", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapOrderAdjustmentFirstResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapOrderAdjustmentFirst(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for PrintRecPackageAdjustment and PrintRecPackageAdjustVoid.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPackageAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPackageAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPackageAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag for percent adjustments; the Amount of the adjustment calls is the same
		/// decimal part whether it holds an amount or a percentage.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPercentAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPercentAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPercentAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag for positive adjustments; the contract sends signed decimals and leaves
		/// their sign to the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPositiveAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPositiveAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPositiveAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag for positive subtotal adjustments, read beside
		/// PrintRecSubtotalAdjustment.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPositiveSubtotalAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPositiveSubtotalAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPositiveSubtotalAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for SetPreLine and SetPostLine with their getters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPostPreLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPostPreLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPostPreLine(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for PrintPowerLossReport.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPowerLossReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPowerLossReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPowerLossReport(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetPredefinedPaymentLines.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPredefinedPaymentLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPredefinedPaymentLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapPredefinedPaymentLines(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for PrintRecNotPaid.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapReceiptNotPaid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapReceiptNotPaidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapReceiptNotPaid(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetRecEmpty.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRecEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRecEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapRecEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetRecNearEnd.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRecNearEndSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRecNearEndSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapRecNearEndSensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag for a receipt station; GetRecEmpty and GetRecNearEnd stay callable
		/// whatever this returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRecPresent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRecPresentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapRecPresent(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetRemainingFiscalMemory.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRemainingFiscalMemory", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapRemainingFiscalMemoryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapRemainingFiscalMemory(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetReservedWord.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapReservedWord", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapReservedWordResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapReservedWord(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for SetCurrency, whose result GetActualCurrency reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetCurrency", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetCurrencyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSetCurrency(
			string ConsumerID);

		/// <summary>
		/// Capability flag for SetHeaderLine, which has no separate getter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetHeader", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetHeaderResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSetHeader(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for SetPOSID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetPOSID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetPOSIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSetPOSID(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for SetStoreFiscalID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetStoreFiscalID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetStoreFiscalIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSetStoreFiscalID(
			string ConsumerID);

		/// <summary>
		/// Capability flag for SetTrailerLine, the trailer counterpart of GetCapSetHeader.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetTrailer", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetTrailerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSetTrailer(
			string ConsumerID);

		/// <summary>
		/// Capability flag for changing VAT rates through SetVatValue and SetVatTable.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetVatTable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSetVatTableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSetVatTable(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetSlpEmpty.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSlpEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag for slip fiscal documents, read before BeginFiscalDocument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpFiscalDocument", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpFiscalDocumentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSlpFiscalDocument(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpFullSlip", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpFullSlipResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSlpFullSlip(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetSlpNearEnd.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpNearEndSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpNearEndSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSlpNearEndSensor(
			string ConsumerID);

		/// <summary>
		/// Capability flag for a slip station; the slip getters and GetSlipSelection stay callable
		/// whatever this returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpPresent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpPresentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSlpPresent(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpValidation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSlpValidationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSlpValidation(
			string ConsumerID);

		/// <summary>
		/// Capability flag for amount adjustments on the subtotal, read before
		/// PrintRecSubtotalAdjustment.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSubAmountAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSubAmountAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSubAmountAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag for percent adjustments on the subtotal; PrintRecSubtotalAdjustment
		/// carries either kind in the same decimal Amount.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSubPercentAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSubPercentAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSubPercentAdjustment(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for PrintRecSubtotal.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSubtotal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapSubtotalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapSubtotal(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for GetTotalizerType and SetTotalizerType.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapTotalizerType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapTotalizerTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapTotalizerType(
			string ConsumerID);

		/// <summary>
		/// Capability flag for BeginTraining, EndTraining and GetTrainingModeActive.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapTrainingMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapTrainingModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapTrainingMode(
			string ConsumerID);

		/// <summary>
		/// Capability flag with no operation of a matching name in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapValidateJournal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapValidateJournalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapValidateJournal(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for PrintXReport; PrintZReport has no matching flag here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapXReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapXReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapXReport(
			string ConsumerID);

		/// <summary>
		/// Returns FiscalCurrency, the type SetCurrency takes as NewCurrency; reading and writing
		/// use different operation names, so there is no SetActualCurrency.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetActualCurrency", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetActualCurrencyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalCurrency GetActualCurrency(
			string ConsumerID);

		/// <summary>
		/// Reads the string SetAdditionalHeader stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAdditionalHeader", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAdditionalHeaderResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetAdditionalHeader(
			string ConsumerID);

		/// <summary>
		/// One string part; a string holding characters XML 1.0 cannot carry, such as most control
		/// characters below 0x20, fails serialization before the request is sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetAdditionalHeader", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetAdditionalHeaderResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetAdditionalHeader(
			string ConsumerID,
			string AdditionalHeader);

		/// <summary>
		/// Reads the string SetAdditionalTrailer stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAdditionalTrailer", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAdditionalTrailerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetAdditionalTrailer(
			string ConsumerID);

		/// <summary>
		/// Same shape as SetAdditionalHeader, with the part named AdditionalTrailer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetAdditionalTrailer", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetAdditionalTrailerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetAdditionalTrailer(
			string ConsumerID,
			string AdditionalTrailer);

		/// <summary>
		/// Read-only int; amount parameters are decimal, which travels as xs:decimal, so 12.50
		/// arrives as exactly 12.50, and this count is a provider value the contract does not
		/// apply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAmountDecimalPlaces", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAmountDecimalPlacesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetAmountDecimalPlaces(
			string ConsumerID);

		/// <summary>
		/// Reads the bool SetAsyncMode writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		/// <summary>
		/// Whatever the provider does with output while this is true, each call stays request-reply
		/// at the WCF level, so its reply still returns once the provider answers.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		/// <summary>
		/// Change due travels as a string, not a decimal, so the provider decides how it is
		/// formatted.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetChangeDue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetChangeDueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetChangeDue(
			string ConsumerID);

		/// <summary>
		/// Sends the string part ChangeDue; GetCapChangeDue is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetChangeDue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetChangeDueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetChangeDue(
			string ConsumerID,
			string ChangeDue);

		/// <summary>
		/// Reads the bool SetCheckTotal writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCheckTotal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCheckTotalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCheckTotal(
			string ConsumerID);

		/// <summary>
		/// Sends one bool part; GetCapCheckTotal is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetCheckTotal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetCheckTotalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetCheckTotal(
			string ConsumerID,
			bool CheckTotal);

		/// <summary>
		/// Reads the FiscalContractorID SetContractorID stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetContractorID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetContractorIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalContractorID GetContractorID(
			string ConsumerID);

		/// <summary>
		/// GetCapMultiContractor is the capability flag to read before setting this.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetContractorID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetContractorIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetContractorID(
			string ConsumerID,
			FiscalContractorID ContractorID);

		/// <summary>
		/// Read-only int with no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCountryCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCountryCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetCountryCode(
			string ConsumerID);

		/// <summary>
		/// Read-only; GetCapCoverSensor is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCoverOpen", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCoverOpenResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCoverOpen(
			string ConsumerID);

		/// <summary>
		/// Read-only count; SetTrailerLine takes LineNumber as a plain int that the contract does
		/// not check against it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetNumTrailerLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetNumTrailerLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetNumTrailerLines(
			string ConsumerID);

		/// <summary>
		/// Read-only count; VatID parameters elsewhere are plain ints that the contract does not
		/// check against it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetNumVatRates", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetNumVatRatesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetNumVatRates(
			string ConsumerID);

		/// <summary>
		/// Reads the string SetPostLine stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPostLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPostLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetPostLine(
			string ConsumerID);

		/// <summary>
		/// Sends the string part PostLine; GetCapPostPreLine is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPostLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPostLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetPostLine(
			string ConsumerID,
			string PostLine);

		/// <summary>
		/// The only read that returns a PaymentLinesList; there is no setter for it here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPredefinedPaymentLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPredefinedPaymentLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		PaymentLinesList GetPredefinedPaymentLines(
			string ConsumerID);

		/// <summary>
		/// Reads the string SetPreLine stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPreLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPreLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetPreLine(
			string ConsumerID);

		/// <summary>
		/// Sends the string part PreLine, the counterpart of SetPostLine.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPreLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPreLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetPreLine(
			string ConsumerID,
			string PreLine);

		/// <summary>
		/// Returns the same FiscalPrinterState type as GetErrorState, so the two can be compared
		/// directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPrinterState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPrinterStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalPrinterState GetPrinterState(
			string ConsumerID);

		/// <summary>
		/// Read-only int; PrintRecItem and related calls send Quantity as an int, so with 3 decimal
		/// places a quantity of 1.5 is sent as 1500.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetQuantityDecimalPlaces", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetQuantityDecimalPlacesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetQuantityDecimalPlaces(
			string ConsumerID);

		/// <summary>
		/// Read-only int with no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetQuantityLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetQuantityLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetQuantityLength(
			string ConsumerID);

		/// <summary>
		/// Receipt paper state with no setter; GetCapRecEmptySensor is the capability flag named
		/// for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetRecEmpty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetRecEmptyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetRecEmpty(
			string ConsumerID);

		/// <summary>
		/// Read-only; GetCapRecNearEndSensor is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetRecNearEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetRecNearEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetRecNearEnd(
			string ConsumerID);

		/// <summary>
		/// Read-only int; GetCapRemainingFiscalMemory is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetRemainingFiscalMemory", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetRemainingFiscalMemoryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetRemainingFiscalMemory(
			string ConsumerID);

		/// <summary>
		/// Read-only string; GetCapReservedWord is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetReservedWord", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetReservedWordResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetReservedWord(
			string ConsumerID);

		/// <summary>
		/// Slip paper state with no setter; GetCapSlpEmptySensor is the capability flag named for
		/// it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetSlpEmpty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetSlpEmptyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetSlpEmpty(
			string ConsumerID);

		/// <summary>
		/// Read-only; GetCapSlpNearEndSensor is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetSlpNearEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetSlpNearEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetSlpNearEnd(
			string ConsumerID);

		/// <summary>
		/// Reads the FiscalSlipSelection that SetSlipSelection stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetSlipSelection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetSlipSelectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalSlipSelection GetSlipSelection(
			string ConsumerID);

		/// <summary>
		/// The part name SlipSelection must keep this spelling for clients to match.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetSlipSelection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetSlipSelectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetSlipSelection(
			string ConsumerID,
			FiscalSlipSelection SlipSelection);

		/// <summary>
		/// Reads the FiscalTotalizerType that SetTotalizerType stores.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetTotalizerType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetTotalizerTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalTotalizerType GetTotalizerType(
			string ConsumerID);

		/// <summary>
		/// GetCapTotalizerType is the capability flag named for this setter; the GetTotalizer call
		/// takes a different type, FiscalTotalizer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetTotalizerType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetTotalizerTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetTotalizerType(
			string ConsumerID,
			FiscalTotalizerType TotalizerType);

		/// <summary>
		/// Read-only; BeginTraining and EndTraining are the only operations in this contract named
		/// for training.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetTrainingModeActive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetTrainingModeActiveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetTrainingModeActive(
			string ConsumerID);

		/// <summary>
		/// The one Cap getter here that returns an enum rather than a bool; it pairs with
		/// GetPowerNotify, SetPowerNotify and GetPowerState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for RetrieveStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for UpdateStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Read-only string, paired by name with CheckHealth, which takes a HealthCheckLevel and
		/// returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Read-only; Claim and Release are the operations in this contract named for claiming.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Reads the bool SetDeviceEnabled writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Sends one bool; as with all setters here, the contract checks nothing about Claim or
		/// OpenDevice having come first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// Reads the bool SetFreezeEvents writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// Sends one bool part named FreezeEvents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Returns PowerNotification, the type SetPowerNotify takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// GetCapPowerReporting returns the PowerReporting enum to read before setting this.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Read-only PowerState with no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns ControlState; no operation sets it directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for CompareFirmwareVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Capability flag named for UpdateFirmware.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Read-only string describing the device control.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, the same type GetDeviceServiceVersion and GetWSPOSVersion return.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string describing the device service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, so it can be compared with GetDeviceControlVersion without
		/// conversion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string with no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// Read-only string with no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// The request has no ConsumerID part, so the reply cannot depend on which consumer asks;
		/// it comes only from provider state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// Takes ConsumerID and EndpointAddress as plain strings; nothing in the message shape
		/// checks that the address is well formed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Takes only ConsumerID; the contract leaves any need for OpenSession first to the
		/// provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// The counterpart of OpenDevice, also carrying only ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// The counterpart of OpenSession; it has no EndpointAddress part.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Timeout is a plain int with no range in the contract, so negative or zero values reach
		/// the provider as sent; EndRemoval is the matching end call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Takes only ConsumerID; EndTraining is the matching end call and GetTrainingModeActive
		/// reads the result.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginTraining", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginTrainingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginTraining(
			string ConsumerID);

		/// <summary>
		/// Takes only ConsumerID and returns nothing; any error state it clears is read back
		/// through the GetError getters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ClearError", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ClearErrorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void ClearError(
			string ConsumerID);

		/// <summary>
		/// End call for BeginFiscalDocument; the contract does not pair the two calls itself.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndFiscalDocument", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndFiscalDocumentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndFiscalDocument(
			string ConsumerID);

		/// <summary>
		/// PrintHeader is the same bool part BeginFiscalReceipt takes, sent again at the end of the
		/// receipt.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndFiscalReceipt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndFiscalReceiptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndFiscalReceipt(
			string ConsumerID,
			bool PrintHeader);

		/// <summary>
		/// End call for BeginFixedOutput.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndFixedOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndFixedOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndFixedOutput(
			string ConsumerID);

		/// <summary>
		/// End call for BeginInsertion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndInsertion(
			string ConsumerID);

		/// <summary>
		/// End call for BeginItemList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndItemList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndItemListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndItemList(
			string ConsumerID);

		/// <summary>
		/// End call for BeginNonFiscal.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndNonFiscal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndNonFiscalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndNonFiscal(
			string ConsumerID);

		/// <summary>
		/// End call for BeginRemoval.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		/// <summary>
		/// End call for BeginTraining.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndTraining", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/EndTrainingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void EndTraining(
			string ConsumerID);

		/// <summary>
		/// OptArgs is a plain int here, while GetTotalizer's OptArgs is a FiscalTotalizer, so the
		/// two same-named parts take different types; the reply is a FiscalDataItem.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalDataItem GetData(
			string ConsumerID,
			FiscalData DataItem,
			int OptArgs);

		/// <summary>
		/// Returns a DateTime; the serializer keeps its Kind, writing Utc with a Z, Local with an
		/// offset and Unspecified with neither.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetDateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		DateTime GetDate(
			string ConsumerID);

		/// <summary>
		/// VatID is an int and OptArgs a FiscalTotalizer; the total comes back as a string rather
		/// than a decimal, so the caller must parse it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetTotalizer", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetTotalizerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GetTotalizer(
			string ConsumerID,
			int VatID,
			FiscalTotalizer OptArgs);

		/// <summary>
		/// Unlike GetTotalizer, OptArgs here is an int and the result an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetVatEntry", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetVatEntryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetVatEntry(
			string ConsumerID,
			int VatID,
			int OptArgs);

		/// <summary>
		/// Takes only ConsumerID; GetCapDuplicateReceipt and the DuplicateReceipt flag are named
		/// for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintDuplicateReceipt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintDuplicateReceiptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintDuplicateReceipt(
			string ConsumerID);

		/// <summary>
		/// One string part per line; the line sequence exists only in the order of calls, which the
		/// contract does not track.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintFiscalDocumentLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintFiscalDocumentLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintFiscalDocumentLine(
			string ConsumerID,
			string DocumentLine);

		/// <summary>
		/// DocumentType and LineNumber are plain ints and Data a string; BeginFixedOutput takes the
		/// same DocumentType.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintFixedOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintFixedOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintFixedOutput(
			string ConsumerID,
			int DocumentType,
			int LineNumber,
			string Data);

		/// <summary>
		/// Station is FiscalPrinterStations, not FiscalReceiptStation; Data is one string, so text
		/// with characters XML 1.0 cannot carry fails serialization on the client.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintNormal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintNormalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintNormal(
			string ConsumerID,
			FiscalPrinterStations Station,
			string Data);

		/// <summary>
		/// Date1 and Date2 are sent as two DateTime parts; each keeps its own Kind, so mixing a Utc
		/// and an Unspecified value sends one with a Z and one without.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintPeriodicTotalsReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintPeriodicTotalsReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintPeriodicTotalsReport(
			string ConsumerID,
			DateTime Date1,
			DateTime Date2);

		/// <summary>
		/// Takes only ConsumerID; GetCapPowerLossReport is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintPowerLossReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintPowerLossReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintPowerLossReport(
			string ConsumerID);

		/// <summary>
		/// Amount is decimal, so 10.05 travels exactly as 10.05 instead of as a binary
		/// approximation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecCash", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecCashResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecCash(
			string ConsumerID,
			decimal Amount);

		/// <summary>
		/// Price and UnitPrice are decimal, Quantity is an int scaled by GetQuantityDecimalPlaces,
		/// VatInfo is an int and UnitName a string; the part names here are Price and UnitPrice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItem", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItem(
			string ConsumerID,
			string Description,
			decimal Price,
			int Quantity,
			int VatInfo,
			decimal UnitPrice,
			string UnitName);

		/// <summary>
		/// AdjustmentType is FiscalAdjustment, while the package calls below take
		/// FiscalAdjustmentType, so the two adjustment types are not interchangeable.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemAdjustment(
			string ConsumerID,
			FiscalAdjustment AdjustmentType,
			string Description,
			decimal Amount,
			int VatInfo);

		/// <summary>
		/// Same four parts as PrintRecItemAdjustment, in the same order and with the same names.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemAdjustmentVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemAdjustmentVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemAdjustmentVoid(
			string ConsumerID,
			FiscalAdjustment AdjustmentType,
			string Description,
			decimal Amount,
			int VatInfo);

		/// <summary>
		/// PrintRecItem's six data parts plus SpecialTax as a decimal and SpecialTaxName as a
		/// string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemFuel", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemFuelResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemFuel(
			string ConsumerID,
			string Description,
			decimal Price,
			int Quantity,
			int VatInfo,
			decimal UnitPrice,
			string UnitName,
			decimal SpecialTax,
			string SpecialTaxName);

		/// <summary>
		/// Carries fewer parts than PrintRecItemFuel: no Quantity, UnitPrice, UnitName or
		/// SpecialTaxName, so a void names the item by Description, Price, VatInfo and SpecialTax
		/// only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemFuelVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemFuelVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemFuelVoid(
			string ConsumerID,
			string Description,
			decimal Price,
			int VatInfo,
			decimal SpecialTax);

		/// <summary>
		/// Same parts, names and types as PrintRecItem, so a caller can send the values of an
		/// earlier item unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemVoid(
			string ConsumerID,
			string Description,
			decimal Price,
			int Quantity,
			int VatInfo,
			decimal UnitPrice,
			string UnitName);

		/// <summary>
		/// One string part; GetMessageLength and GetMessageType are the related getters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecMessage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecMessageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecMessage(
			string ConsumerID,
			string Message);

		/// <summary>
		/// Description and a decimal Amount; GetCapReceiptNotPaid is the capability flag named for
		/// it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecNotPaid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecNotPaidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecNotPaid(
			string ConsumerID,
			string Description,
			decimal Amount);

		/// <summary>
		/// The only adjustment call taking a list: VatAdjustments is a VatInfoList rather than one
		/// VatInfo int, and AdjustmentType is FiscalAdjustmentType.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecPackageAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecPackageAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecPackageAdjustment(
			string ConsumerID,
			FiscalAdjustmentType AdjustmentType,
			string Description,
			VatInfoList VatAdjustments);

		/// <summary>
		/// Like PrintRecPackageAdjustment but without a Description part.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecPackageAdjustVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecPackageAdjustVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecPackageAdjustVoid(
			string ConsumerID,
			FiscalAdjustmentType AdjustmentType,
			VatInfoList VatAdjustments);

		/// <summary>
		/// Description, a decimal Amount and an int VatInfo; PrintRecItemRefund is the itemised
		/// form.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecRefund", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecRefundResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecRefund(
			string ConsumerID,
			string Description,
			decimal Amount,
			int VatInfo);

		/// <summary>
		/// Same parts, names and types as PrintRecRefund.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecRefundVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecRefundVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecRefundVoid(
			string ConsumerID,
			string Description,
			decimal Amount,
			int VatInfo);

		/// <summary>
		/// Amount is a decimal; GetCapSubtotal is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecSubtotal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecSubtotalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecSubtotal(
			string ConsumerID,
			decimal Amount);

		/// <summary>
		/// AdjustmentType is FiscalAdjustment, with Description and a decimal Amount but no
		/// VatInfo, unlike PrintRecItemAdjustment.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecSubtotalAdjustment", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecSubtotalAdjustmentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecSubtotalAdjustment(
			string ConsumerID,
			FiscalAdjustment AdjustmentType,
			string Description,
			decimal Amount);

		/// <summary>
		/// Unlike PrintRecSubtotalAdjustment, this has no Description part.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecSubtotalAdjustVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecSubtotalAdjustVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecSubtotalAdjustVoid(
			string ConsumerID,
			FiscalAdjustment AdjustmentType,
			decimal Amount);

		/// <summary>
		/// TaxID travels as a string, so leading zeros and letters reach the provider unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecTaxID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecTaxIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecTaxID(
			string ConsumerID,
			string TaxID);

		/// <summary>
		/// Total and Payment are separate exact decimals, for example 10.00 and 20.00; any change
		/// between them is worked out by the provider, not by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecTotal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecTotalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecTotal(
			string ConsumerID,
			decimal Total,
			decimal Payment,
			string Description);

		/// <summary>
		/// Takes only a Description string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecVoid(
			string ConsumerID,
			string Description);

		/// <summary>
		/// StartNum and EndNum are strings rather than numbers, so the provider parses them
		/// according to ReportType.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintReport(
			string ConsumerID,
			ReportType ReportType,
			string StartNum,
			string EndNum);

		/// <summary>
		/// Takes only ConsumerID; GetCapXReport is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintXReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintXReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintXReport(
			string ConsumerID);

		/// <summary>
		/// Takes only ConsumerID; there is no GetCapZReport flag in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintZReport", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintZReportResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintZReport(
			string ConsumerID);

		/// <summary>
		/// Takes only ConsumerID and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ResetPrinter", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ResetPrinterResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void ResetPrinter(
			string ConsumerID);

		/// <summary>
		/// NewCurrency is the FiscalCurrency type that GetActualCurrency returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetCurrency", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetCurrencyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetCurrency(
			string ConsumerID,
			FiscalCurrency NewCurrency);

		/// <summary>
		/// One DateTime part; as with GetDate, its Kind decides whether a zone marker is written.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetDateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetDate(
			string ConsumerID,
			DateTime Date);

		/// <summary>
		/// LineNumber is a plain int, Text a string and DoubleWidth a bool; GetNumHeaderLines
		/// reports the count but nothing ties the two together on the wire.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetHeaderLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetHeaderLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetHeaderLine(
			string ConsumerID,
			int LineNumber,
			string Text,
			bool DoubleWidth);

		/// <summary>
		/// POSID and CashierID are two string parts in this order; swapping the arguments still
		/// serializes, since both are strings.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPOSID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetPOSIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetPOSID(
			string ConsumerID,
			string POSID,
			string CashierID);

		/// <summary>
		/// The part is named ID, not StoreFiscalID, and clients must use that name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetStoreFiscalID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetStoreFiscalIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetStoreFiscalID(
			string ConsumerID,
			string ID);

		/// <summary>
		/// Same parts as SetHeaderLine; GetNumTrailerLines reports the matching count.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetTrailerLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetTrailerLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetTrailerLine(
			string ConsumerID,
			int LineNumber,
			string Text,
			bool DoubleWidth);

		/// <summary>
		/// Takes only ConsumerID, so it can act only on values the provider already holds;
		/// SetVatValue is the one operation here that sends a VatValue.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetVatTable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetVatTableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetVatTable(
			string ConsumerID);

		/// <summary>
		/// VatValue is a string, not a decimal, so its format is read by the provider; VatID is an
		/// int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetVatValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetVatValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetVatValue(
			string ConsumerID,
			int VatID,
			string VatValue);

		/// <summary>
		/// ItemName and VatID; GetCapItemList and BeginItemList are the related operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/VerifyItem", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/VerifyItemResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void VerifyItem(
			string ConsumerID,
			string ItemName,
			int VatID);

		/// <summary>
		/// Itemised refund with PrintRecItem's shape, but the parts are named Amount and UnitAmount
		/// instead of Price and UnitPrice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemRefund", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemRefundResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemRefund(
			string ConsumerID,
			string Description,
			decimal Amount,
			int Quantity,
			int VatInfo,
			decimal UnitAmount,
			string UnitName);

		/// <summary>
		/// Same parts, names and types as PrintRecItemRefund.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemRefundVoid", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PrintRecItemRefundVoidResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void PrintRecItemRefundVoid(
			string ConsumerID,
			string Description,
			decimal Amount,
			int Quantity,
			int VatInfo,
			decimal UnitAmount,
			string UnitName);

		/// <summary>
		/// Takes only ConsumerID and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// DocumentAmount is an int, not a decimal like the receipt amounts; EndFiscalDocument is
		/// the matching end call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginFiscalDocument", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginFiscalDocumentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginFiscalDocument(
			string ConsumerID,
			int DocumentAmount);

		/// <summary>
		/// PrintHeader is a bool; EndFiscalReceipt is the matching end call and takes the same
		/// part.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginFiscalReceipt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginFiscalReceiptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginFiscalReceipt(
			string ConsumerID,
			bool PrintHeader);

		/// <summary>
		/// Station is FiscalReceiptStation and DocumentType an int, the same DocumentType
		/// PrintFixedOutput takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginFixedOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginFixedOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginFixedOutput(
			string ConsumerID,
			FiscalReceiptStation Station,
			int DocumentType);

		/// <summary>
		/// Timeout is a plain int with no range in the contract; EndInsertion is the matching end
		/// call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginInsertion(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// VatID is an int; EndItemList is the matching end call and VerifyItem also takes a VatID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginItemList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginItemListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginItemList(
			string ConsumerID,
			int VatID);

		/// <summary>
		/// Takes only ConsumerID; EndNonFiscal is the matching end call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginNonFiscal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/BeginNonFiscalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void BeginNonFiscal(
			string ConsumerID);

		/// <summary>
		/// Level is a HealthCheckLevel; the call returns nothing, and GetCheckHealthText reads the
		/// result afterwards.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is a plain int passed as sent; GetClaimed reads the result and Release is the
		/// counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Command and Data are ints and Obj is typed object, so any runtime type placed in Obj
		/// must be known to the serializer or the call fails; the reply is DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Counterpart of Claim, taking only ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// StatisticsBuffer is a StatisticList; RetrieveStatistics and UpdateStatistics take the
		/// same part name and type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The only statistics call with a result, returned as a single string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// GetCapUpdateStatistics is the capability flag named for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// FirmwareFileName is a string path interpreted on the provider's side; the result is a
		/// CompareFirmwareResult.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Same string part as CompareFirmwareVersion; it returns nothing, so the outcome is known
		/// only from the reply or a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes no ConsumerID and returns the same UposVersion type as the device version getters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Returns one FiscalPrinterEvent per call; SetEventResponse is the call that sends a
		/// FiscalPrinterEventResponse back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		FiscalPrinterEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Response is a FiscalPrinterEventResponse; the contract does not tie it to a particular
		/// PollForUPOSEvent result.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			FiscalPrinterEventResponse Response);

		/// <summary>
		/// Reads the int SetBinaryConversion writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// The part is named binaryConversion in lower camel case, unlike every other part here;
		/// the wire name follows this spelling, so it must stay as it is.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int binaryConversion);

		/// <summary>
		/// Takes no ConsumerID and returns a string, the same type every ConsumerID parameter in
		/// this contract takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Returns an int; it pairs by name with KeepAlive, and the contract sets no unit for the
		/// value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Takes only ConsumerID and returns nothing; it is request-reply, so a failure comes back
		/// to the caller as the declared fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);
	}
}
