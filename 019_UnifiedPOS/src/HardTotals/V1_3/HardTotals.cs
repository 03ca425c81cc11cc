/*
 * Declares the remote operations of a hard totals device as request and reply SOAP calls: device
 * properties, storage files reached through handles, transactions, statistics, firmware, power,
 * direct I/O and event delivery. Every operation except GenerateConsumerID,
 * GetEncryptedClaimedConsumerID and GetWSPOSVersion takes the caller's ConsumerID first, so each
 * call says which consumer it comes from. All operations declare the same UposException fault with
 * one shared fault Action, so a client handles errors the same way whatever it called. The
 * lifecycle calls come in matched pairs: OpenSession and CloseSession, OpenDevice and CloseDevice,
 * Claim and Release, ClaimFile and ReleaseFile, BeginTrans with CommitTrans or Rollback.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.HardTotals.V1_3
{
	/// <summary>
	/// WCF service contract for the hard totals device: exactly the operations the provider core
	/// implements. The Action and ReplyAction URIs are the SOAP routing keys.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
	public interface HardTotals
	{
		/// <summary>
		/// Device properties appear as Get operations, with a matching Set where writable, because
		/// a WCF service contract can only expose methods. GetCapErrorDetection is the capability
		/// behind the ErrorDetection flag of Create.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapErrorDetection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapErrorDetectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapErrorDetection(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapSingleFile", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapSingleFileResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapSingleFile(
			string ConsumerID);

		/// <summary>
		/// BeginTrans, CommitTrans and Rollback are meaningful only when this capability is true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapTransactions", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapTransactionsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapTransactions(
			string ConsumerID);

		/// <summary>
		/// GetFreeData is the unassigned storage and GetTotalsSize the whole store, both in bytes;
		/// as ints, neither can report more than int.MaxValue.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetFreeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetFreeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		int GetFreeData(
			string ConsumerID);

		/// <summary>
		/// This count sets the index range for FindByIndex: with 3 files, the valid indexes are 0,
		/// 1 and 2.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetNumberOfFiles", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetNumberOfFilesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		int GetNumberOfFiles(
			string ConsumerID);

		/// <summary>
		/// The size covers the whole totals store, so it is at least the amount GetFreeData
		/// reports.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetTotalsSize", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetTotalsSizeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		int GetTotalsSize(
			string ConsumerID);

		/// <summary>
		/// True between BeginTrans and the CommitTrans or Rollback that ends that transaction.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetTransactionInProgress", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetTransactionInProgressResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetTransactionInProgress(
			string ConsumerID);

		/// <summary>
		/// Power values travel as PowerReporting, PowerNotification and PowerState enums, so a
		/// number that is not a member of the enum fails to deserialize instead of arriving as a
		/// raw int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// GetCapStatisticsReporting and GetCapUpdateStatistics are the capabilities behind
		/// RetrieveStatistics, ResetStatistics and UpdateStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// The text describes the result of the latest CheckHealth, so it is read after that call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// True while this device is held through Claim; Release ends the claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Although void, this is still request and reply, since no operation here sets IsOneWay:
		/// the caller waits for the reply and can receive the UposException fault, which a one-way
		/// call could not.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// In UnifiedPOS terms, events are held back while FreezeEvents is true and are delivered
		/// once it is set false again.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Setting power notification is meaningful only when GetCapPowerReporting is not Off.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// The ControlState reply tells apart a closed, idle, busy or failed device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// GetCapCompareFirmwareVersion goes with CompareFirmwareVersion, as GetCapUpdateFirmware
		/// goes with UpdateFirmware; read them before calling either.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Versions come back as a UposVersion object, not as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// This takes no ConsumerID, so the contract lets a caller invoke it without naming itself.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// The EndpointAddress string is the only address any operation here receives, and it is
		/// given once for the session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// CloseDevice and CloseSession undo OpenDevice and OpenSession for the same ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// The transaction started here ends with either CommitTrans or Rollback.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/BeginTrans", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/BeginTransResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void BeginTrans(
			string ConsumerID);

		/// <summary>
		/// Claims one file by its Handle, apart from Claim on the whole device; Timeout bounds how
		/// long the call may wait while the file is held elsewhere.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ClaimFile", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ClaimFileResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void ClaimFile(
			string ConsumerID,
			int Handle,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CommitTrans", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CommitTransResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void CommitTrans(
			string ConsumerID);

		/// <summary>
		/// Returns the new file's handle, the int that ClaimFile, Read, Write, Rename, SetAll,
		/// ValidateData and RecalculateValidationData take as Handle. Size is set at creation, and
		/// ErrorDetection asks for validation data, which GetCapErrorDetection says whether the
		/// device supports.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Create", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CreateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		int Create(
			string ConsumerID,
			string FileName,
			int Size,
			bool ErrorDetection);

		/// <summary>
		/// Delete and Find name a file by FileName, while Rename and the data calls take its
		/// Handle.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Delete", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/DeleteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void Delete(
			string ConsumerID,
			string FileName);

		/// <summary>
		/// Find returns its results in one TotalsFileInfo object, since a reply here has a single
		/// return value and no out parameters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Find", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/FindResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		TotalsFileInfo Find(
			string ConsumerID,
			string FileName);

		/// <summary>
		/// Gives only the file name; passing it to Find yields the rest. Listing all files means
		/// looping Index from 0 to GetNumberOfFiles minus 1.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/FindByIndex", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/FindByIndexResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string FindByIndex(
			string ConsumerID,
			int Index);

		/// <summary>
		/// Returns Count bytes from Offset in the file: Offset 10 and Count 4 cover bytes 10 to 13.
		/// The byte array travels base64-encoded in the SOAP body.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Read", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ReadResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		byte[] Read(
			string ConsumerID,
			int Handle,
			int Offset,
			int Count);

		/// <summary>
		/// Pairs with ValidateData: this rebuilds the validation data of a file, and ValidateData
		/// checks the file against it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/RecalculateValidationData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/RecalculateValidationDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void RecalculateValidationData(
			string ConsumerID,
			int Handle);

		/// <summary>
		/// Gives up a claim taken with ClaimFile on the same Handle.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ReleaseFile", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ReleaseFileResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void ReleaseFile(
			string ConsumerID,
			int Handle);

		/// <summary>
		/// Rename takes the Handle, not the old name, so the file is found first through Find or
		/// Create.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Rename", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/RenameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void Rename(
			string ConsumerID,
			int Handle,
			string NewName);

		/// <summary>
		/// Ends the transaction from BeginTrans without applying it; CommitTrans is the other way
		/// to end it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Rollback", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/RollbackResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void Rollback(
			string ConsumerID);

		/// <summary>
		/// TargetValue is an sbyte, range -128 to 127, so a fill byte above 127 is passed in signed
		/// form: 0xFF is -1 and 0x80 is -128.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetAll", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetAllResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void SetAll(
			string ConsumerID,
			int Handle,
			sbyte TargetValue);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ValidateData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ValidateDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void ValidateData(
			string ConsumerID,
			int Handle);

		/// <summary>
		/// Count bytes of Data are written into the file starting at Offset: with a 3-byte array,
		/// Offset 0 and Count 3 fill the file's first three bytes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Write", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/WriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void Write(
			string ConsumerID,
			int Handle,
			byte[] Data,
			int Offset,
			int Count);

		/// <summary>
		/// The HealthCheckLevel picks how deep the check goes, and the outcome is read afterwards
		/// with GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Claim takes the whole device for this consumer, waiting up to Timeout; GetClaimed
		/// reports it and Release ends it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Command and Data are plain ints whose meaning belongs to the device. Obj is typed
		/// object, so only runtime types the serializer knows can cross the wire. Results come back
		/// in the returned DirectIOData, since no parameter here returns a value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// ResetStatistics and UpdateStatistics take a StatisticList naming the statistics to act
		/// on; for UpdateStatistics it also carries their values.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Results come back as the returned string, not in the list, because a plain parameter
		/// travels only toward the provider and is never sent back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The CompareFirmwareResult tells whether the named firmware file is lower than, equal to,
		/// newer than or different from the device's firmware, or is invalid.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Like GenerateConsumerID, this takes no ConsumerID, so the contract lets it be asked
		/// before a consumer has one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Hands events to a consumer that asks for them; each returned HardTotalsEvent is answered
		/// through SetEventResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		HardTotalsEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// The ReplyAction ends in ResponseResponse because Response is appended to an operation
		/// name that itself ends in Response; the client must use this exact string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			HardTotalsEventResponse Response);

		/// <summary>
		/// These two use a lowercase consumerID. Parameter names become element names in the SOAP
		/// body, so here the wire name is consumerID, not ConsumerID, and renaming either side
		/// changes the message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		/// <summary>
		/// binaryConversion is a plain int with no enum, so any number reaches the provider
		/// unchecked by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// Takes no ConsumerID and returns one as a string, so a consumer can get its identifier
		/// before it makes any of the other calls.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Reports an int session timeout; KeepAlive is the call that goes with it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Carries only the ConsumerID and returns nothing, so the only thing it can tell the
		/// provider is that the consumer is still there.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);
	}
}
