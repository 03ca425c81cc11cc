/*
 * Declares the request-reply WCF contract a CAT provider exposes, with one operation per device
 * method and per property read or write. The contract uses Get and Set operation pairs instead of
 * properties, because a WCF service contract can only expose methods. Every operation except
 * GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion takes a ConsumerID string
 * first, and OpenSession also takes the consumer's EndpointAddress. Each operation declares the
 * same UposException fault with one shared fault Action, so a WCF client receives a failure as a
 * typed FaultException<UposException> that it can catch apart from transport errors. Operations
 * that return void report failure only through that fault.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// WCF service contract of the CAT: the operations TorteRo.CAT's core implements, plus the
	/// session operations of its base class. The Action URIs are the SOAP routing keys.
	/// </summary>
	[ServiceContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public interface CAT {
		/// <summary>
		/// Type is a CATLogs value, the same enum GetCapDailyLog returns, so a consumer can compare
		/// the kind of log it wants with what the device reports before calling. The reply is void:
		/// no log text comes back here, and this contract exposes the log only through GetDailyLog
		/// as a string.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AccessDailyLog", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AccessDailyLogResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AccessDailyLog(
			string ConsumerID,
			int SequenceNumber,
			CATLogs Type,
			int Timeout);

		/// <summary>
		/// The authorize operations all return void. Results tied to a transaction, such as
		/// approval code, slip number, balance or settled amount, are not in the reply. In this
		/// contract they can only be read through the separate Get operations declared below, each
		/// a further round trip with the same ConsumerID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeCompletion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeCompletionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AuthorizeCompletion(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			decimal TaxOthers,
			int Timeout);

		/// <summary>
		/// Amount and TaxOthers are decimal, which WCF maps to xs:decimal, so currency values stay
		/// exact. With double, 0.1 + 0.2 gives 0.30000000000000004; with decimal it stays 0.3.
		/// GetCapTaxOthers is the matching capability query for the TaxOthers figure.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizePreSales", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizePreSalesResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AuthorizePreSales(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			decimal TaxOthers,
			int Timeout);

		/// <summary>
		/// AuthorizeRefund has the same five parameters as AuthorizeSales. The bool from
		/// GetCapAuthorizeRefund lets a consumer find out whether the device supports refunds
		/// before it calls, instead of learning it from a UposException fault.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeRefund", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeRefundResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AuthorizeRefund(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			decimal TaxOthers,
			int Timeout);

		/// <summary>
		/// SequenceNumber is an int the caller supplies on every authorize operation, and
		/// GetSequenceNumber returns an int. A consumer can compare the value it reads back with
		/// the one it sent, to tie the results it reads afterwards to this request.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeSales", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeSalesResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AuthorizeSales(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			decimal TaxOthers,
			int Timeout);

		/// <summary>
		/// AuthorizeVoid, AuthorizeVoidPreSales and the sale forms have message bodies of identical
		/// shape. Only the distinct Action strings make WCF route each message to its own method,
		/// so two operations must never share an Action.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeVoid", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeVoidResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AuthorizeVoid(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			decimal TaxOthers,
			int Timeout);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeVoidPreSales", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/AuthorizeVoidPreSalesResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void AuthorizeVoidPreSales(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			decimal TaxOthers,
			int Timeout);

		/// <summary>
		/// CashDeposit has no TaxOthers argument, unlike the authorize operations. Code that builds
		/// authorize requests cannot be reused here unchanged. Support is reported by the bool from
		/// GetCapCashDeposit.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/CashDeposit", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/CashDepositResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void CashDeposit(
			string ConsumerID,
			int SequenceNumber,
			decimal Amount,
			int Timeout);

		/// <summary>
		/// CheckCard sends only a sequence number and a timeout, and its void reply carries nothing
		/// back. In this contract, card details such as the account number or card company are
		/// exposed only by separate getters like GetAccountNumber and GetCardCompanyID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/CheckCard", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/CheckCardResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void CheckCard(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// The reply is void, so the outcome of the check is not returned here. The contract
		/// exposes its text separately through GetCheckHealthText, which a consumer reads in a
		/// second call.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/CheckHealthResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Claim carries an int Timeout. Release is the counterpart operation, and GetClaimed
		/// reports the current state as a bool. All three are keyed only by the ConsumerID
		/// argument.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/ClaimResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// ClearOutput takes no data and returns nothing. Any outcome other than success reaches
		/// the client only as a UposException fault.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/ClearOutput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/ClearOutputResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// Closing the device and closing the session are separate operations, just as OpenDevice
		/// and OpenSession are separate. Ending a consumer's use therefore takes two calls, each
		/// with the same ConsumerID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/CloseDeviceResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/CloseSessionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// FirmwareFileName is a plain string, both here and in UpdateFirmware. The message carries
		/// the file's name, not its bytes. The result comes back as a CompareFirmwareResult;
		/// GetCapCompareFirmwareVersion reports whether comparison is supported.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Obj is typed object, so the data-contract serializer can send it only if its runtime
		/// type is a primitive or a type the serializer knows. Any other type makes the call fail
		/// during serialization, before the message leaves the client.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/DirectIOResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// GenerateConsumerID takes no ConsumerID and returns a string, so it is callable before
		/// the consumer has any ID to pass to the other operations.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// GetAccountNumber returns a string, as do GetApprovalCode, GetSlipNumber,
		/// GetTransactionNumber and GetCenterResultCode. A value like "000123" therefore keeps its
		/// leading zeros and is not limited to the int range; converting it to a number would turn
		/// it into 123.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetAccountNumber", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetAccountNumberResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetAccountNumber(
			string ConsumerID);

		/// <summary>
		/// The value is an opaque string in both directions, read here and written by
		/// SetAdditionalSecurityInformation. The bool from GetCapAdditionalSecurityInformation
		/// reports whether the device supports it at all.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetAdditionalSecurityInformation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetAdditionalSecurityInformation(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetApprovalCode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetApprovalCodeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetApprovalCode(
			string ConsumerID);

		/// <summary>
		/// AsyncMode crosses the wire as a bool in both directions. SetAsyncMode is its only writer
		/// in this contract.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		/// <summary>
		/// GetBalance returns decimal, as does GetSettledAmount, matching the decimal amounts the
		/// authorize operations send. Totals therefore pass both ways without any conversion to
		/// floating point.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetBalance", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetBalanceResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		decimal GetBalance(
			string ConsumerID);

		/// <summary>
		/// BinaryConversion is an int, not an enum. Any int passes serialization in either
		/// direction, so the contract itself does not restrict which values reach the provider
		/// through SetBinaryConversion.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// Of the GetCap operations from here through GetCapUpdateStatistics, all return bool
		/// except two. GetCapDailyLog returns CATLogs and GetCapPowerReporting returns
		/// PowerReporting, so a client cannot treat every capability result as a flag.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAdditionalSecurityInformation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapAdditionalSecurityInformation(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeCompletion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeCompletionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapAuthorizeCompletion(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizePreSales", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizePreSalesResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapAuthorizePreSales(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeRefund", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeRefundResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapAuthorizeRefund(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeVoid", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeVoidResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapAuthorizeVoid(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeVoidPreSales", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapAuthorizeVoidPreSalesResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapAuthorizeVoidPreSales(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCashDeposit", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCashDepositResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapCashDeposit(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCenterResultCode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCenterResultCodeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapCenterResultCode(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCheckCard", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCheckCardResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapCheckCard(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Returns the same CATLogs type that AccessDailyLog accepts as its Type argument.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapDailyLog", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapDailyLogResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		CATLogs GetCapDailyLog(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapInstallments", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapInstallmentsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapInstallments(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapLockTerminal", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapLockTerminalResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapLockTerminal(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapLogStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapLogStatusResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapLogStatus(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapPaymentDetail", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapPaymentDetailResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapPaymentDetail(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapTaxOthers", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapTaxOthersResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapTaxOthers(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapTrainingMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapTrainingModeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapTrainingMode(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapTransactionNumber", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapTransactionNumberResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapTransactionNumber(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapUnlockTerminal", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapUnlockTerminalResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapUnlockTerminal(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCardCompanyID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCardCompanyIDResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetCardCompanyID(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCenterResultCode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCenterResultCodeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetCenterResultCode(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetClaimedResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDailyLog", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDailyLogResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetDailyLog(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// GetDeviceControlVersion, GetDeviceServiceVersion and GetWSPOSVersion all return
		/// UposVersion. Of the three, only GetWSPOSVersion can be called without a ConsumerID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Takes no ConsumerID, so the request does not identify the caller. The encrypted value
		/// comes back as a string.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetEncryptedClaimedConsumerID();

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// GetLogStatus returns DealingLogStatus, a type distinct from the CATLogs used by
		/// AccessDailyLog and GetCapDailyLog. GetCapLogStatus supplies the bool capability for this
		/// property.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetLogStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetLogStatusResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		DealingLogStatus GetLogStatus(
			string ConsumerID);

		/// <summary>
		/// OutputID is an int. This contract declares no setter for it, so consumers can only read
		/// it.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetOutputID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetOutputIDResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// GetPaymentCondition and GetTransactionType return enums. A value outside their members
		/// cannot be serialized, so it fails on the provider side before any reply is sent.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPaymentCondition", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPaymentConditionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		PaymentCondition GetPaymentCondition(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPaymentDetail", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPaymentDetailResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetPaymentDetail(
			string ConsumerID);

		/// <summary>
		/// PaymentMedia is the only enum property here with both a getter and a setter. The
		/// SetPaymentMedia parameter shares its type's name.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPaymentMedia", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPaymentMediaResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		PaymentMedia GetPaymentMedia(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// The PowerNotification setting can be read and written, while GetPowerState returns a
		/// PowerState with no setter. Reporting support comes from GetCapPowerReporting.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetPowerStateResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// This contract declares no setter for the session timeout. KeepAlive is declared as a
		/// separate operation that takes only the ConsumerID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetSequenceNumber", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetSequenceNumberResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		int GetSequenceNumber(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetSettledAmount", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetSettledAmountResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		decimal GetSettledAmount(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetSlipNumber", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetSlipNumberResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetSlipNumber(
			string ConsumerID);

		/// <summary>
		/// GetState returns ControlState and, unlike most properties here, has no setter in this
		/// contract.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetStateResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetTrainingMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetTrainingModeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		bool GetTrainingMode(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetTransactionNumber", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetTransactionNumberResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string GetTransactionNumber(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetTransactionType", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetTransactionTypeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		CreditTransactionType GetTransactionType(
			string ConsumerID);

		/// <summary>
		/// Takes no parameters at all, so it can be called before GenerateConsumerID or
		/// OpenSession.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// KeepAlive returns nothing and sets no named property. Its only input is the ConsumerID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/KeepAliveResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void KeepAlive(
			string ConsumerID);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/LockTerminal", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/LockTerminalResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void LockTerminal(
			string ConsumerID);

		/// <summary>
		/// OpenDevice takes only the ConsumerID, so no argument of this call chooses which device
		/// is opened.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/OpenDeviceResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// OpenSession is the only operation that carries an EndpointAddress. The address travels
		/// as a plain string, so WCF does not check that it is a valid address when it receives the
		/// message.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/OpenSessionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Returns a CATEvent in the response body. In the bump bar callback contract, by contrast,
		/// events arrive as requests sent to the consumer.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		CATEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Release is the counterpart of Claim and takes only the ConsumerID.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/ReleaseResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// ResetStatistics, RetrieveStatistics and UpdateStatistics all take a StatisticList. Only
		/// RetrieveStatistics returns data, and it returns it as a string.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetAdditionalSecurityInformation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetAdditionalSecurityInformation(
			string ConsumerID,
			string AdditionalSecurityInformation);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// DeviceEnabled is a bool written here and read back through GetDeviceEnabled.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// The consumer's response travels here as a separate request carrying a CATEventResponse.
		/// The bump bar callbacks work differently: ErrorEvent, for example, returns its answer in
		/// the callback's own reply.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetEventResponseResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetEventResponse(
			string ConsumerID,
			CATEventResponse Response);

		/// <summary>
		/// FreezeEvents is a bool pair with GetFreezeEvents. Like every setter here, this call has
		/// a void reply, and any failure surfaces as a UposException fault.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetPaymentMedia", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetPaymentMediaResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetPaymentMedia(
			string ConsumerID,
			PaymentMedia PaymentMedia);

		/// <summary>
		/// PowerNotify is set through the PowerNotification enum, and a value outside its members
		/// fails during serialization on the client.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// The TrainingMode bool is read back through GetTrainingMode. GetCapTrainingMode reports
		/// whether training mode is supported.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/SetTrainingMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/SetTrainingModeResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void SetTrainingMode(
			string ConsumerID,
			bool TrainingMode);

		/// <summary>
		/// UnlockTerminal pairs with LockTerminal, and each has its own capability query,
		/// GetCapUnlockTerminal and GetCapLockTerminal.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UnlockTerminal", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/UnlockTerminalResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void UnlockTerminal(
			string ConsumerID);

		/// <summary>
		/// UpdateFirmware uses the same plain FirmwareFileName string as CompareFirmwareVersion and
		/// returns void. Support is reported by GetCapUpdateFirmware.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// UpdateStatistics is the third operation that takes a StatisticList. It returns nothing,
		/// and GetCapUpdateStatistics reports whether the device supports it.
		/// </summary>
		[OperationContract(Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CAT/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CAT/UposException", Name="UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);
	}
}
