/*
 * Declares the request-reply operations a client uses to drive an electronic journal over SOAP.
 * Every operation except three takes a ConsumerID string first. GenerateConsumerID is one of the
 * three that need none, so it can be called before the caller holds any ID. Each Action is the
 * namespace plus the operation name, and each ReplyAction appends Response. Every operation
 * declares the same UposException fault, which clients receive as FaultException<UposException>.
 * Properties are split into GetX and SetX operations, and the capability values have getters only.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.ElectronicJournal.V1_3
{
	/// <summary>
	/// WCF service contract for the electronic journal: the operations TorteRo.ElectronicJournal's
	/// core implements, plus the session operations of its base class. The Action URIs are the SOAP
	/// routing keys.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/")]
	public interface ElectronicJournal
	{
		/// <summary>
		/// This is a read-only int: no SetDataCount is declared, so clients cannot change the count
		/// through this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// This is the getter of the DataEventEnabled pair. A failure comes back as a UposException
		/// fault, never as a false result.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// The operation returns void but is still request-reply, because IsOneWay is not set. The
		/// caller blocks until the SetDataEventEnabledResponse message or a fault arrives.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// This is a read-only int with no matching setter, so clients never write OutputID through
		/// this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// The contract passes the ConsumerID string through without checks, so how an unknown,
		/// empty or null ID is handled is up to the service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// Parameter names such as AutoDisable become XML element names in the request body.
		/// Renaming a parameter breaks clients built against the current names.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// This is the getter of the AsyncMode pair. A bool has no null state on the wire, so a
		/// missing value can only be signalled by a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		/// <summary>
		/// As with every setter here, the new value follows ConsumerID. Parameter order fixes the
		/// element order in the message body.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		/// <summary>
		/// BinaryConversion is returned as a raw int, not an enum, so the contract gives its values
		/// no names.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// Any int, negative ones included, passes serialization. Rejecting an unsupported value is
		/// left to the service, which can answer with a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// This is the first of the read-only capability queries that run through GetCapWaterMark.
		/// No SetCap counterpart exists anywhere in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapAddMarker", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapAddMarkerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapAddMarker(
			string ConsumerID);

		/// <summary>
		/// Each capability getter is its own round trip, so reading every capability costs one
		/// request-reply exchange per value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapErasableMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapErasableMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapErasableMedium(
			string ConsumerID);

		/// <summary>
		/// The name matches InitializeMedium further down, but an interface cannot make one
		/// operation depend on another. Any order between the two is for the caller and the service
		/// to keep.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapInitializeMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapInitializeMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapInitializeMedium(
			string ConsumerID);

		/// <summary>
		/// This is distinct from GetMediumIsAvailable below, which has its own Action URI and reply
		/// message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapMediumIsAvailable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapMediumIsAvailableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapMediumIsAvailable(
			string ConsumerID);

		/// <summary>
		/// This sits next to GetCapPrintContentFile, and the two have separate Actions, so a client
		/// can query either without the other.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapPrintContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapPrintContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapPrintContent(
			string ConsumerID);

		/// <summary>
		/// The result comes back in a GetCapPrintContentFileResponse message, whose name is the
		/// Action with Response appended.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapPrintContentFile", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapPrintContentFileResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapPrintContentFile(
			string ConsumerID);

		/// <summary>
		/// The reply carries only a bool, so nothing beyond yes or no can be returned without
		/// changing the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveCurrentMarker", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveCurrentMarkerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapRetrieveCurrentMarker(
			string ConsumerID);

		/// <summary>
		/// The name stem matches RetrieveMarker, which takes a MarkerType plus a session number and
		/// a document number.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveMarker", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveMarkerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapRetrieveMarker(
			string ConsumerID);

		/// <summary>
		/// The name stem matches RetrieveMarkerByDateTime, an operation that passes its date and
		/// time as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveMarkerByDateTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveMarkerByDateTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapRetrieveMarkerByDateTime(
			string ConsumerID);

		/// <summary>
		/// Note the plural Markers: this Action differs from GetCapRetrieveMarkerByDateTime above.
		/// Swapping the two strings would route requests to the wrong method.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveMarkersDateTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapRetrieveMarkersDateTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapRetrieveMarkersDateTime(
			string ConsumerID);

		/// <summary>
		/// Unlike the bool capability getters, this returns an int, and the contract attaches no
		/// names to its values.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		int GetCapStation(
			string ConsumerID);

		/// <summary>
		/// This is a capability bool. StorageEnabled itself is a separate read-write pair declared
		/// further down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapStorageEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapStorageEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapStorageEnabled(
			string ConsumerID);

		/// <summary>
		/// This is a capability bool. SuspendPrintContent and ResumePrintContent appear below as
		/// void operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapSuspendPrintContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapSuspendPrintContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapSuspendPrintContent(
			string ConsumerID);

		/// <summary>
		/// This is a capability bool. SuspendQueryContent and ResumeQueryContent are declared
		/// below, next to the print versions.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapSuspendQueryContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapSuspendQueryContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapSuspendQueryContent(
			string ConsumerID);

		/// <summary>
		/// This is the last capability getter of the group. The read-write pair GetWaterMark and
		/// SetWaterMark appears later.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapWaterMark", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapWaterMarkResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapWaterMark(
			string ConsumerID);

		/// <summary>
		/// This is the getter of the FlagWhenIdle pair. UposException is its only declared fault,
		/// so any other service failure reaches the client as an untyped fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetFlagWhenIdle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetFlagWhenIdleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetFlagWhenIdle(
			string ConsumerID);

		/// <summary>
		/// The reply is sent only after the service has handled the request, because the operation
		/// is two-way even though it returns void.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetFlagWhenIdle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetFlagWhenIdleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetFlagWhenIdle(
			string ConsumerID,
			bool FlagWhenIdle);

		/// <summary>
		/// The decimal travels as xs:decimal, which keeps exact digits instead of rounding as a
		/// double would.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumFreeSpace", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumFreeSpaceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		decimal GetMediumFreeSpace(
			string ConsumerID);

		/// <summary>
		/// The medium ID comes back as a string, and a null result arrives as a nil element.
		/// Callers have to handle null as well as empty.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetMediumID(
			string ConsumerID);

		/// <summary>
		/// This is a read-only bool with no setter, so clients never write medium availability
		/// through this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumIsAvailable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumIsAvailableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetMediumIsAvailable(
			string ConsumerID);

		/// <summary>
		/// This is a decimal, like GetMediumFreeSpace. Both are read-only, and the contract does
		/// not relate one value to the other.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumSize", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetMediumSizeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		decimal GetMediumSize(
			string ConsumerID);

		/// <summary>
		/// This is the getter of the Station pair. It uses int, the same type that GetCapStation
		/// returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		int GetStation(
			string ConsumerID);

		/// <summary>
		/// Station is an unconstrained int at contract level. An out-of-range value is refused only
		/// if the service raises a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetStation(
			string ConsumerID,
			int Station);

		/// <summary>
		/// This is the getter of the StorageEnabled pair. GetCapStorageEnabled above is a separate
		/// read-only query.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetStorageEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetStorageEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetStorageEnabled(
			string ConsumerID);

		/// <summary>
		/// The parameter name StorageEnabled fixes the name of the request element that carries the
		/// new value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetStorageEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetStorageEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetStorageEnabled(
			string ConsumerID,
			bool StorageEnabled);

		/// <summary>
		/// This is a read-only bool: no SetSuspended is declared, and the contract itself does not
		/// link this value to the Suspend or Resume operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetSuspended", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetSuspendedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetSuspended(
			string ConsumerID);

		/// <summary>
		/// This is the getter of the WaterMark pair declared next.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetWaterMark", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetWaterMarkResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetWaterMark(
			string ConsumerID);

		/// <summary>
		/// This is the setter for WaterMark. The new value is the second parameter, after
		/// ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetWaterMark", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetWaterMarkResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetWaterMark(
			string ConsumerID,
			bool WaterMark);

		/// <summary>
		/// It returns a PowerReporting data contract instead of an int, so the wire format is
		/// whatever that type defines.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// This is a statistics capability bool. ResetStatistics, RetrieveStatistics and
		/// UpdateStatistics below each take a StatisticList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// The name stem matches UpdateStatistics, but the interface enforces no link between the
		/// two.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// This is a capability bool. CompareFirmwareVersion below returns a CompareFirmwareResult
		/// for a given firmware file name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// This is a capability bool. UpdateFirmware below takes the firmware file name as a plain
		/// string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// It returns a string. CheckHealth below returns void, so text can only be read back
		/// through a separate call such as this one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// This is a read-only bool: no SetClaimed is declared, and Claim and Release are separate
		/// operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// This is the getter of the DeviceEnabled pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// The reply message is SetDeviceEnabledResponse even though the return type is void.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// This is the getter of the FreezeEvents pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// This is the setter for FreezeEvents. It takes a bool after ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// It returns a PowerNotification rather than a bool, so the value is typed by that data
		/// contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// A value the serializer cannot map fails while the request is deserialized, before the
		/// service method runs.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// This is read-only: no SetPowerState is declared in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// It returns a ControlState and has no setter, so clients cannot write this state through
		/// the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// This is a read-only string with no setter, like GetDeviceServiceDescription further
		/// down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// It returns a UposVersion data contract rather than a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// This is a read-only string. Null and empty are both possible results at contract level.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// It returns a UposVersion, the same type that GetDeviceControlVersion and GetWSPOSVersion
		/// use.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// This is a read-only string with no setter in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// This is a read-only string. Like the other description getters, it takes only
		/// ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// The EndpointAddress arrives as a plain string. The contract neither parses nor validates
		/// it, so a malformed address reaches the service unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// It takes only ConsumerID. OpenSession is the only operation that receives an
		/// EndpointAddress.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// The operation returns void and is two-way, so the only way it can report a failure is a
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// It takes only ConsumerID and returns nothing. Failures come back as a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// The contract does not define Timeout's unit or any special values. A long timeout can
		/// outlast the client binding's SendTimeout, which then ends the wait with a
		/// TimeoutException.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// It takes only ConsumerID. Claim above is the only operation that takes a Timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The operation returns void and is two-way. The caller waits for ClearInputResponse or a
		/// fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// This has the same shape as ClearInput but its own Action, so the two are dispatched to
		/// different methods.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// At contract level, Marker may be any string, including empty or null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/AddMarker", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/AddMarkerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void AddMarker(
			string ConsumerID,
			string Marker);

		/// <summary>
		/// It takes only ConsumerID, like its query counterpart CancelQueryContent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CancelPrintContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CancelPrintContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void CancelPrintContent(
			string ConsumerID);

		/// <summary>
		/// It takes only ConsumerID. Its Action differs from CancelPrintContent only in the word
		/// Query.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CancelQueryContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CancelQueryContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void CancelQueryContent(
			string ConsumerID);

		/// <summary>
		/// It takes no argument beyond ConsumerID, so no medium is named in the request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/EraseMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/EraseMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void EraseMedium(
			string ConsumerID);

		/// <summary>
		/// MediumID is passed as a string, the same type that GetMediumID returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/InitializeMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/InitializeMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void InitializeMedium(
			string ConsumerID,
			string MediumID);

		/// <summary>
		/// FromMarker and ToMarker are both strings, so passing them in swapped order cannot be
		/// detected by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/PrintContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/PrintContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void PrintContent(
			string ConsumerID,
			string FromMarker,
			string ToMarker);

		/// <summary>
		/// FileName is an uninterpreted string, and how the service resolves it is not fixed by the
		/// contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/PrintContentFile", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/PrintContentFileResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void PrintContentFile(
			string ConsumerID,
			string FileName);

		/// <summary>
		/// The parameters are PrintContent's markers with FileName placed first. The elements are
		/// written in this order.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/QueryContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/QueryContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void QueryContent(
			string ConsumerID,
			string FileName,
			string FromMarker,
			string ToMarker);

		/// <summary>
		/// It takes only ConsumerID and returns void, like the other Suspend and Resume operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ResumePrintContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ResumePrintContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void ResumePrintContent(
			string ConsumerID);

		/// <summary>
		/// This is the query counterpart of ResumePrintContent, with its own Action.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ResumeQueryContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ResumeQueryContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void ResumeQueryContent(
			string ConsumerID);

		/// <summary>
		/// It takes only ConsumerID. ResumePrintContent above is the matching operation by name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SuspendPrintContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SuspendPrintContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SuspendPrintContent(
			string ConsumerID);

		/// <summary>
		/// This is the query counterpart of SuspendPrintContent, with its own Action.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SuspendQueryContent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SuspendQueryContentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SuspendQueryContent(
			string ConsumerID);

		/// <summary>
		/// It returns the marker as a string. MarkerType selects which kind of marker is asked for.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveCurrentMarker", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveCurrentMarkerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string RetrieveCurrentMarker(
			string ConsumerID,
			MarkerType MarkerType);

		/// <summary>
		/// SessionNumber and DocumentNumber are unconstrained ints at contract level.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveMarker", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveMarkerResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string RetrieveMarker(
			string ConsumerID,
			MarkerType MarkerType,
			int SessionNumber,
			int DocumentNumber);

		/// <summary>
		/// The DateTime parameter is a string, not System.DateTime, so serialization does no date
		/// parsing and no time-zone conversion. MarkerNumber is also a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveMarkerByDateTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveMarkerByDateTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string RetrieveMarkerByDateTime(
			string ConsumerID,
			MarkerType MarkerType,
			string DateTime,
			string MarkerNumber);

		/// <summary>
		/// It takes one marker string and returns a string. The contract does not define the format
		/// of either.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveMarkersDateTime", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveMarkersDateTimeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string RetrieveMarkersDateTime(
			string ConsumerID,
			string Marker);

		/// <summary>
		/// Level is a HealthCheckLevel value, and the call itself returns void.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Obj is typed object, so the DataContractSerializer writes its runtime type with
		/// xsi:type. Serialization fails for a type the contract does not know.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// It takes a StatisticList and returns void.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// It takes a StatisticList but returns the result as a single string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The operation is void and two-way, so rejected updates come back as a UposException
		/// fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// It returns a CompareFirmwareResult. The file name is passed as a plain string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// The operation is void and two-way, so the client waits until the service replies or
		/// faults.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// This parameter is named list in lower case, unlike all the others, and that exact name
		/// becomes the request element name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// It takes no ConsumerID, so nothing in the request identifies the caller at contract
		/// level.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// It takes no arguments and returns a UposVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// It takes no arguments, and it returns a string, the same type as the ConsumerID that
		/// every other operation except two needs.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// It returns an int. The contract does not state its unit.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// It carries only ConsumerID and returns nothing, but it is still two-way and can fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// ConsumerID is the only input, so the service decides which ElectronicJournalEvent, if
		/// any, to return.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		ElectronicJournalEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// The Action already ends in Response, so the ReplyAction rule yields
		/// SetEventResponseResponse. Both strings must stay as they are for peers to match.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			ElectronicJournalEventResponse Response);
	}
}
