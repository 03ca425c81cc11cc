/*
 * Declares every remote operation of the POS printer as one WCF service contract: capability
 * queries, Get and Set property pairs, print and media commands, and session, claim, statistics,
 * firmware and event calls. Each operation takes a ConsumerID string first except
 * GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion, which are the only calls
 * that can be made without one. Every operation repeats the same UposException fault declaration
 * with one shared fault Action, so a client catches the same FaultException<UposException>
 * whichever call failed and must know from its own call site which operation raised it. Station
 * properties are split by the Jrn, Rec and Slp prefixes, while print commands choose a station
 * through a PrinterStation argument.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.POSPrinter.V1_3
{
	/// <summary>
	/// WCF service contract of the POS printer: the operations the provider core implements. The
	/// Action URIs are the SOAP routing keys, and the parameter names are the message part names.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
	public interface POSPrinter
	{
		/// <summary>
		/// Ruled-line capability for the Rec station; it returns an int rather than a bool, so
		/// callers get a value to compare instead of a yes or no flag.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRuledLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRuledLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapRecRuledLine(
			string ConsumerID);

		/// <summary>
		/// Slp counterpart of GetCapRecRuledLine; ruled-line capability is asked for the Rec and
		/// Slp stations only, and this contract has no Jrn version.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRuledLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRuledLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapSlpRuledLine(
			string ConsumerID);

		/// <summary>
		/// Draws on the station named by Station through the points in PositionList. Direction,
		/// width and color travel as plain ints, while LineStyle is the PrinterLineStyle enum, so
		/// only the style is held to named values by the contract itself; any range check on the
		/// int arguments is left to the implementation. The matching capability queries are
		/// GetCapRecRuledLine and GetCapSlpRuledLine.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DrawRuledLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DrawRuledLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void DrawRuledLine(
			string ConsumerID,
			PrinterStation Station,
			PositionList PositionList,
			int LineDirection,
			int LineWidth,
			PrinterLineStyle LineStyle,
			int LineColor);

		/// <summary>
		/// Read-only int: no operation in this contract takes an output ID as an argument, so
		/// callers only read and compare it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// Returns the CharacterSetCapability type, a richer answer than the bool capability
		/// queries; the current set number itself is read and written as an int through
		/// GetCharacterSet and SetCharacterSet.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		CharacterSetCapability GetCapCharacterSet(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the Jrn and Rec pair; together with the JrnSlp and RecSlp queries it
		/// covers each two-station combination of Jrn, Rec and Slp.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnRec", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnRecResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapConcurrentJrnRec(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the Jrn and Slp pair, asked separately because each of the three
		/// pairings returns its own answer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnSlp", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnSlpResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapConcurrentJrnSlp(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the Rec and Slp pair, the last of the three two-station
		/// combinations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentRecSlp", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentRecSlpResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapConcurrentRecSlp(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired by name with GetCoverOpen, the read-only getter for the current
		/// cover state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCoverSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCoverSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapCoverSensor(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with the MapCharacterSet property, which has both a getter and a
		/// setter below.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapMapCharacterSet(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired by name with TransactionPrint, which takes a station and a
		/// PrinterTransactionControl value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapTransaction", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapTransactionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapTransaction(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the Jrn station as a whole; the other GetCapJrn queries describe
		/// features of that same station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnPresent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnPresentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnPresent(
			string ConsumerID);

		/// <summary>
		/// Bool capability, distinct from GetCapJrnColor, which returns an int instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrn2Color", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrn2ColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrn2Color(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Jrn station; Rec and Slp each have a Bold query of the
		/// same shape.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnBold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnBoldResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnBold(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability, reported independently of GetCapJrnDwide and
		/// GetCapJrnDwideDhigh.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDhigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDhighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnDhigh(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Jrn station; the combined DwideDhigh form is asked for
		/// in a separate query.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwide", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwideResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnDwide(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the combined Dwide and Dhigh form; read it directly rather than
		/// deriving it from the two single queries, because the contract returns it as its own
		/// value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwideDhigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwideDhighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnDwideDhigh(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with GetJrnEmpty, the getter that reports the current state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Jrn station, one of many same-shaped queries that take
		/// only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnItalic", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnItalicResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnItalic(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with GetJrnNearEnd, which reports the current state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnNearEndSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnNearEndSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnNearEndSensor(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Jrn station; Rec and Slp each have an Underline query
		/// with the same signature.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnUnderline", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnUnderlineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapJrnUnderline(
			string ConsumerID);

		/// <summary>
		/// Returns an int rather than a bool; the cartridge state itself comes from
		/// GetJrnCartridgeState as a PrinterCartridgeStates value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnCartridgeSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnCartridgeSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapJrnCartridgeSensor(
			string ConsumerID);

		/// <summary>
		/// Returns an int, unlike GetCapJrn2Color; Rec and Slp have matching int-valued Color
		/// queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapJrnColor(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the Rec station as a whole; the remaining GetCapRec queries describe
		/// that station's features.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPresent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPresentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecPresent(
			string ConsumerID);

		/// <summary>
		/// Bool capability, asked separately from the int-valued GetCapRecColor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRec2Color", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRec2ColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRec2Color(
			string ConsumerID);

		/// <summary>
		/// Bool capability for bar codes on the Rec station, related by name to PrintBarCode and
		/// GetRecBarCodeRotationList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBarCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBarCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecBarCode(
			string ConsumerID);

		/// <summary>
		/// Bool capability for bitmaps on the Rec station, related by name to PrintBitmap,
		/// PrintMemoryBitmap, SetBitmap and GetRecBitmapRotationList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBitmapResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecBitmap(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Rec station, with the same shape as the Jrn and Slp Bold
		/// queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBoldResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecBold(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability, reported apart from the Dwide and combined DwideDhigh queries
		/// for the same station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDhigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDhighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecDhigh(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Rec station; the combined form has its own query on the
		/// next operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwide", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwideResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecDwide(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the combined Dwide and Dhigh form on the Rec station, returned
		/// independently of the two single queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwideDhigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwideDhighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecDwideDhigh(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with GetRecEmpty, which reports the current state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Rec station, one of the same-shaped ConsumerID-only
		/// queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecItalic", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecItalicResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecItalic(
			string ConsumerID);

		/// <summary>
		/// Bool rotation capability; with GetCapRecRight90 and GetCapRecRotate180 it relates by
		/// name to RotatePrint and the RotateSpecial property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecLeft90", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecLeft90Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecLeft90(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with GetRecNearEnd, which reports the current state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecNearEndSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecNearEndSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecNearEndSensor(
			string ConsumerID);

		/// <summary>
		/// Bool capability asked for the Rec station only; CutPaper takes no station argument, and
		/// GetRecLinesToPaperCut is also Rec-only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPapercut", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPapercutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecPapercut(
			string ConsumerID);

		/// <summary>
		/// Bool rotation capability for the Rec station, asked separately from Left90 and
		/// Rotate180.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRight90", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRight90Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecRight90(
			string ConsumerID);

		/// <summary>
		/// Bool rotation capability for the Rec station, the third of its three rotation queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRotate180", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRotate180Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecRotate180(
			string ConsumerID);

		/// <summary>
		/// Bool capability that only the Rec station has in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecStamp", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecStampResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecStamp(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Rec station, with the same signature as the Jrn and Slp
		/// Underline queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecUnderline", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecUnderlineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecUnderline(
			string ConsumerID);

		/// <summary>
		/// Returns an int rather than a bool; the live state comes from GetRecCartridgeState as a
		/// PrinterCartridgeStates value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecCartridgeSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecCartridgeSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapRecCartridgeSensor(
			string ConsumerID);

		/// <summary>
		/// Returns an int, unlike the bool GetCapRec2Color.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapRecColor(
			string ConsumerID);

		/// <summary>
		/// Rec-only int capability, related by name to MarkFeed, whose Type argument is also an
		/// int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecMarkFeed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecMarkFeedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapRecMarkFeed(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the Slp station as a whole; the remaining GetCapSlp queries describe
		/// that station's features.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPresent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPresentResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpPresent(
			string ConsumerID);

		/// <summary>
		/// Bool capability only Slp has, alongside the Slp-only GetSlpMaxLines and
		/// GetSlpLinesNearEndToEnd getters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpFullslip", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpFullslipResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpFullslip(
			string ConsumerID);

		/// <summary>
		/// Bool capability, asked separately from the int-valued GetCapSlpColor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlp2Color", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlp2ColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlp2Color(
			string ConsumerID);

		/// <summary>
		/// Bool capability for bar codes on the Slp station, related by name to PrintBarCode and
		/// GetSlpBarCodeRotationList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBarCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBarCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpBarCode(
			string ConsumerID);

		/// <summary>
		/// Bool capability for bitmaps on the Slp station, related by name to the bitmap print
		/// operations and GetSlpBitmapRotationList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBitmapResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpBitmap(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Slp station, the last of the three station Bold queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBoldResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpBold(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability, reported apart from Dwide and the combined DwideDhigh query.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDhigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDhighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpDhigh(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Slp station; the combined form is asked for separately.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwide", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwideResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpDwide(
			string ConsumerID);

		/// <summary>
		/// Bool capability for the combined Dwide and Dhigh form on the Slp station, its own value
		/// rather than a derived one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwideDhigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwideDhighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpDwideDhigh(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with GetSlpEmpty, which reports the current state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpEmptySensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpEmptySensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpEmptySensor(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Slp station, one of the ConsumerID-only queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpItalic", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpItalicResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpItalic(
			string ConsumerID);

		/// <summary>
		/// Bool rotation capability for the Slp station, one of its three rotation queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpLeft90", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpLeft90Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpLeft90(
			string ConsumerID);

		/// <summary>
		/// Bool capability paired with GetSlpNearEnd, which reports the current state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpNearEndSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpNearEndSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpNearEndSensor(
			string ConsumerID);

		/// <summary>
		/// Bool rotation capability for the Slp station, asked separately from Left90 and
		/// Rotate180.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRight90", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRight90Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpRight90(
			string ConsumerID);

		/// <summary>
		/// Bool rotation capability for the Slp station, the third of its rotation queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRotate180", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRotate180Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpRotate180(
			string ConsumerID);

		/// <summary>
		/// Bool feature capability for the Slp station, matching the Jrn and Rec Underline queries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpUnderline", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpUnderlineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpUnderline(
			string ConsumerID);

		/// <summary>
		/// Bool capability related to GetSlpPrintSide and ChangePrintSide, both of which use the
		/// PrinterSide enum.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBothSidesPrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBothSidesPrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpBothSidesPrint(
			string ConsumerID);

		/// <summary>
		/// Returns an int rather than a bool; the live state comes from GetSlpCartridgeState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpCartridgeSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpCartridgeSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapSlpCartridgeSensor(
			string ConsumerID);

		/// <summary>
		/// Returns an int, unlike the bool GetCapSlp2Color.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCapSlpColor(
			string ConsumerID);

		/// <summary>
		/// Reads the bool AsyncMode property that SetAsyncMode writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		/// <summary>
		/// Writes AsyncMode; renaming the AsyncMode parameter would change the message part
		/// existing clients send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		/// <summary>
		/// Returns the PrinterCartridgeNotify enum rather than a bool, though it pairs with a
		/// setter like the bool properties do.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCartridgeNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCartridgeNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterCartridgeNotify GetCartridgeNotify(
			string ConsumerID);

		/// <summary>
		/// Writes the notify setting as a PrinterCartridgeNotify value, so only that enum's named
		/// members serialize.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCartridgeNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCartridgeNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetCartridgeNotify(
			string ConsumerID,
			PrinterCartridgeNotify CartridgeNotify);

		/// <summary>
		/// Returns the current character set as an int; GetCharacterSetList returns the
		/// CharacterSetList type for comparison.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetCharacterSet(
			string ConsumerID);

		/// <summary>
		/// Takes the set as a plain int; the contract does not restrict it to GetCharacterSetList
		/// entries, so any range check is left to the implementation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetCharacterSet(
			string ConsumerID,
			int CharacterSet);

		/// <summary>
		/// Read-only list returned as the CharacterSetList type; there is no setter for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSetList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSetListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		CharacterSetList GetCharacterSetList(
			string ConsumerID);

		/// <summary>
		/// Read-only bool state: the contract offers no SetCoverOpen.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCoverOpen", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCoverOpenResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCoverOpen(
			string ConsumerID);

		/// <summary>
		/// Returns PrinterErrorLevel; with GetErrorStation and GetErrorString it forms a read-only
		/// group of error properties.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorLevel", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorLevelResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterErrorLevel GetErrorLevel(
			string ConsumerID);

		/// <summary>
		/// Returns a PrinterStation, the same enum the print operations take, so the value can be
		/// passed straight back as a Station argument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterStation GetErrorStation(
			string ConsumerID);

		/// <summary>
		/// Read-only string in the error group, with no matching setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorString", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorStringResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetErrorString(
			string ConsumerID);

		/// <summary>
		/// Read-only list returned as the FontTypefaceList type; there is no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFontTypefaceList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFontTypefaceListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		FontTypefaceList GetFontTypefaceList(
			string ConsumerID);

		/// <summary>
		/// Reads the bool FlagWhenIdle property written by SetFlagWhenIdle.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFlagWhenIdle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFlagWhenIdleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetFlagWhenIdle(
			string ConsumerID);

		/// <summary>
		/// Writes FlagWhenIdle; the parameter name is the wire part name and must stay as it is.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFlagWhenIdle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFlagWhenIdleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetFlagWhenIdle(
			string ConsumerID,
			bool FlagWhenIdle);

		/// <summary>
		/// Reads the bool MapCharacterSet property; GetCapMapCharacterSet reports the related
		/// capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetMapCharacterSet(
			string ConsumerID);

		/// <summary>
		/// Writes MapCharacterSet as a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetMapCharacterSet(
			string ConsumerID,
			bool MapCharacterSet);

		/// <summary>
		/// Returns the MapMode enum, so only its named members can arrive at the client.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		MapMode GetMapMode(
			string ConsumerID);

		/// <summary>
		/// The parameter is named MapMode, the same as its type, which C# allows and which fixes
		/// the message part name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetMapMode(
			string ConsumerID,
			MapMode MapMode);

		/// <summary>
		/// Returns the Rotation enum, the type SetRotateSpecial takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRotateSpecial", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRotateSpecialResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		Rotation GetRotateSpecial(
			string ConsumerID);

		/// <summary>
		/// Takes a Rotation value, whereas RotatePrint passes its rotation as a plain int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRotateSpecial", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRotateSpecialResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetRotateSpecial(
			string ConsumerID,
			Rotation RotateSpecial);

		/// <summary>
		/// Reads the current Jrn characters per line as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetJrnLineChars(
			string ConsumerID);

		/// <summary>
		/// Writes Jrn characters per line as an int; GetJrnLineCharsList returns a LineCharsList to
		/// compare against before calling.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetJrnLineChars(
			string ConsumerID,
			int JrnLineChars);

		/// <summary>
		/// Read-only LineCharsList for the Jrn station; the same type is returned for Rec and Slp.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineCharsList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineCharsListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		LineCharsList GetJrnLineCharsList(
			string ConsumerID);

		/// <summary>
		/// Reads the Jrn line height as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetJrnLineHeight(
			string ConsumerID);

		/// <summary>
		/// Writes the Jrn line height as an int, with no contract-level range.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetJrnLineHeight(
			string ConsumerID,
			int JrnLineHeight);

		/// <summary>
		/// Reads the Jrn line spacing as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetJrnLineSpacing(
			string ConsumerID);

		/// <summary>
		/// Writes the Jrn line spacing as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetJrnLineSpacing(
			string ConsumerID,
			int JrnLineSpacing);

		/// <summary>
		/// Read-only: unlike LineChars, LineHeight and LineSpacing, LineWidth has no setter for any
		/// station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetJrnLineWidth(
			string ConsumerID);

		/// <summary>
		/// Reads the bool Jrn letter quality setting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLetterQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLetterQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetJrnLetterQuality(
			string ConsumerID);

		/// <summary>
		/// Writes the bool Jrn letter quality setting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLetterQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLetterQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetJrnLetterQuality(
			string ConsumerID,
			bool JrnLetterQuality);

		/// <summary>
		/// Read-only bool state, the live reading behind GetCapJrnEmptySensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnEmpty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnEmptyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetJrnEmpty(
			string ConsumerID);

		/// <summary>
		/// Read-only bool state, the live reading behind GetCapJrnNearEndSensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnNearEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnNearEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetJrnNearEnd(
			string ConsumerID);

		/// <summary>
		/// Returns the PrinterCartridgeStates type, read-only for the Jrn station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCartridgeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCartridgeStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterCartridgeStates GetJrnCartridgeState(
			string ConsumerID);

		/// <summary>
		/// Reads the selected Jrn cartridge as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCurrentCartridge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCurrentCartridgeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetJrnCurrentCartridge(
			string ConsumerID);

		/// <summary>
		/// Selects the Jrn cartridge by int; the contract sets no bounds on the number.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnCurrentCartridge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnCurrentCartridgeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetJrnCurrentCartridge(
			string ConsumerID,
			int JrnCurrentCartridge);

		/// <summary>
		/// Reads the current Rec characters per line as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecLineChars(
			string ConsumerID);

		/// <summary>
		/// Writes Rec characters per line; compare with GetRecLineCharsList first, since the
		/// contract accepts any int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetRecLineChars(
			string ConsumerID,
			int RecLineChars);

		/// <summary>
		/// Read-only LineCharsList for the Rec station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineCharsList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineCharsListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		LineCharsList GetRecLineCharsList(
			string ConsumerID);

		/// <summary>
		/// Reads the Rec line height as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecLineHeight(
			string ConsumerID);

		/// <summary>
		/// Writes the Rec line height as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetRecLineHeight(
			string ConsumerID,
			int RecLineHeight);

		/// <summary>
		/// Reads the Rec line spacing as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecLineSpacing(
			string ConsumerID);

		/// <summary>
		/// Writes the Rec line spacing as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetRecLineSpacing(
			string ConsumerID,
			int RecLineSpacing);

		/// <summary>
		/// Read-only Rec line width; this contract has no setter for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecLineWidth(
			string ConsumerID);

		/// <summary>
		/// Reads the bool Rec letter quality setting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLetterQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLetterQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetRecLetterQuality(
			string ConsumerID);

		/// <summary>
		/// Writes the bool Rec letter quality setting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLetterQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLetterQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetRecLetterQuality(
			string ConsumerID,
			bool RecLetterQuality);

		/// <summary>
		/// Read-only bool state, the live reading behind GetCapRecEmptySensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecEmpty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecEmptyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetRecEmpty(
			string ConsumerID);

		/// <summary>
		/// Read-only bool state, the live reading behind GetCapRecNearEndSensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecNearEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecNearEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetRecNearEnd(
			string ConsumerID);

		/// <summary>
		/// Read-only int; the sideways limits have no setters and exist for Rec and Slp only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecSidewaysMaxLines(
			string ConsumerID);

		/// <summary>
		/// Read-only int, the character limit that accompanies GetRecSidewaysMaxLines.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecSidewaysMaxChars(
			string ConsumerID);

		/// <summary>
		/// Read-only int that only the Rec station has, related by name to CutPaper and
		/// GetCapRecPapercut.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLinesToPaperCut", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLinesToPaperCutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecLinesToPaperCut(
			string ConsumerID);

		/// <summary>
		/// Returns the RotationList type for Rec bar codes, related to GetCapRecBarCode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBarCodeRotationList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBarCodeRotationListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		RotationList GetRecBarCodeRotationList(
			string ConsumerID);

		/// <summary>
		/// Returns the RotationList type for Rec bitmaps, related to GetCapRecBitmap.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBitmapRotationList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBitmapRotationListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		RotationList GetRecBitmapRotationList(
			string ConsumerID);

		/// <summary>
		/// Returns the PrinterCartridgeStates type, read-only for the Rec station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCartridgeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCartridgeStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterCartridgeStates GetRecCartridgeState(
			string ConsumerID);

		/// <summary>
		/// Reads the selected Rec cartridge as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCurrentCartridge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCurrentCartridgeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetRecCurrentCartridge(
			string ConsumerID);

		/// <summary>
		/// Selects the Rec cartridge by int; the contract sets no bounds on the number.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecCurrentCartridge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecCurrentCartridgeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetRecCurrentCartridge(
			string ConsumerID,
			int RecCurrentCartridge);

		/// <summary>
		/// Reads the current Slp characters per line as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpLineChars(
			string ConsumerID);

		/// <summary>
		/// Writes Slp characters per line as an int, checked only against whatever the
		/// implementation enforces.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetSlpLineChars(
			string ConsumerID,
			int SlpLineChars);

		/// <summary>
		/// Read-only LineCharsList for the Slp station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineCharsList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineCharsListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		LineCharsList GetSlpLineCharsList(
			string ConsumerID);

		/// <summary>
		/// Reads the Slp line height as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpLineHeight(
			string ConsumerID);

		/// <summary>
		/// Writes the Slp line height as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetSlpLineHeight(
			string ConsumerID,
			int SlpLineHeight);

		/// <summary>
		/// Reads the Slp line spacing as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpLineSpacing(
			string ConsumerID);

		/// <summary>
		/// Writes the Slp line spacing as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetSlpLineSpacing(
			string ConsumerID,
			int SlpLineSpacing);

		/// <summary>
		/// Read-only Slp line width, with no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpLineWidth(
			string ConsumerID);

		/// <summary>
		/// Reads the bool Slp letter quality setting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLetterQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLetterQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetSlpLetterQuality(
			string ConsumerID);

		/// <summary>
		/// Writes the bool Slp letter quality setting.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLetterQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLetterQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetSlpLetterQuality(
			string ConsumerID,
			bool SlpLetterQuality);

		/// <summary>
		/// Read-only bool state, the live reading behind GetCapSlpEmptySensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpEmpty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpEmptyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetSlpEmpty(
			string ConsumerID);

		/// <summary>
		/// Read-only bool state, the live reading behind GetCapSlpNearEndSensor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpNearEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpNearEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetSlpNearEnd(
			string ConsumerID);

		/// <summary>
		/// Read-only int, the Slp counterpart of GetRecSidewaysMaxLines.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpSidewaysMaxLines(
			string ConsumerID);

		/// <summary>
		/// Read-only int, the Slp counterpart of GetRecSidewaysMaxChars.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpSidewaysMaxChars(
			string ConsumerID);

		/// <summary>
		/// Read-only int that only the Slp station has.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpMaxLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpMaxLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpMaxLines(
			string ConsumerID);

		/// <summary>
		/// Read-only int that only the Slp station has, related by name to GetSlpNearEnd.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLinesNearEndToEnd", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLinesNearEndToEndResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpLinesNearEndToEnd(
			string ConsumerID);

		/// <summary>
		/// Returns the RotationList type for Slp bar codes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBarCodeRotationList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBarCodeRotationListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		RotationList GetSlpBarCodeRotationList(
			string ConsumerID);

		/// <summary>
		/// Returns the RotationList type for Slp bitmaps.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBitmapRotationList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBitmapRotationListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		RotationList GetSlpBitmapRotationList(
			string ConsumerID);

		/// <summary>
		/// Read-only here: the side is changed through the ChangePrintSide method rather than a
		/// setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpPrintSide", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpPrintSideResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterSide GetSlpPrintSide(
			string ConsumerID);

		/// <summary>
		/// Returns the PrinterCartridgeStates type, read-only for the Slp station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCartridgeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCartridgeStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterCartridgeStates GetSlpCartridgeState(
			string ConsumerID);

		/// <summary>
		/// Reads the selected Slp cartridge as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCurrentCartridge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCurrentCartridgeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetSlpCurrentCartridge(
			string ConsumerID);

		/// <summary>
		/// Selects the Slp cartridge by int; the contract sets no bounds on the number.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpCurrentCartridge", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpCurrentCartridgeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetSlpCurrentCartridge(
			string ConsumerID,
			int SlpCurrentCartridge);

		/// <summary>
		/// Bool capability; page mode capability is also asked per station through the Rec and Slp
		/// queries that follow.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentPageMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentPageModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapConcurrentPageMode(
			string ConsumerID);

		/// <summary>
		/// Bool page mode capability for the Rec station.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPageMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPageModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapRecPageMode(
			string ConsumerID);

		/// <summary>
		/// Bool page mode capability for the Slp station; there is no Jrn page mode query.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPageMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPageModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapSlpPageMode(
			string ConsumerID);

		/// <summary>
		/// Returns Point, which binds to a type in this namespace or an enclosing one, since the
		/// file imports only System and System.ServiceModel and so does not reach
		/// System.Drawing.Point.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeArea", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeAreaResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		Point GetPageModeArea(
			string ConsumerID);

		/// <summary>
		/// Read-only int with no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeDescriptor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeDescriptorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetPageModeDescriptor(
			string ConsumerID);

		/// <summary>
		/// Reads the horizontal page mode position as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeHorizontalPosition", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeHorizontalPositionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetPageModeHorizontalPosition(
			string ConsumerID);

		/// <summary>
		/// Writes the horizontal page mode position as an int, with no range at the contract level.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeHorizontalPosition", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeHorizontalPositionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetPageModeHorizontalPosition(
			string ConsumerID,
			int PageModeHorizontalPosition);

		/// <summary>
		/// Read-only string describing the device service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, the same type used by GetDeviceControlVersion and GetWSPOSVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string about the physical device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// Read-only string naming the physical device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Takes no ConsumerID, so it can be called by any client, and returns the result as a
		/// string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// Takes an EndpointAddress string besides the ConsumerID; as a plain string it is not
		/// checked as a URI by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Takes only the ConsumerID; the close counterpart is CloseDevice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// Takes only the ConsumerID, mirroring OpenDevice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Takes only the ConsumerID, whereas OpenSession also took an endpoint address.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Takes only the ConsumerID and returns nothing; any error arrives as the shared
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearPrintArea", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearPrintAreaResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void ClearPrintArea(
			string ConsumerID);

		/// <summary>
		/// Takes a PageModePrintControl value, so the control must be one of that enum's named
		/// members.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PageModePrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PageModePrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PageModePrint(
			string ConsumerID,
			PageModePrintControl Control);

		/// <summary>
		/// Takes an int Timeout whose unit the contract does not state; EndInsertion completes the
		/// pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void BeginInsertion(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Takes an int Timeout; EndRemoval completes the pair.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Takes the PrinterSide enum, the same type GetSlpPrintSide returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ChangePrintSide", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ChangePrintSideResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void ChangePrintSide(
			string ConsumerID,
			PrinterSide Side);

		/// <summary>
		/// Takes an int Percentage and no station argument, unlike most print commands.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CutPaper", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CutPaperResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void CutPaper(
			string ConsumerID,
			int Percentage);

		/// <summary>
		/// Closes the sequence started by BeginInsertion, taking only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void EndInsertion(
			string ConsumerID);

		/// <summary>
		/// Closes the sequence started by BeginRemoval, taking only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		/// <summary>
		/// Takes the feed type as an int, matching the int returned by GetCapRecMarkFeed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/MarkFeed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/MarkFeedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void MarkFeed(
			string ConsumerID,
			int Type);

		/// <summary>
		/// Sends the bar code content as a string; symbology, height, width and alignment are plain
		/// ints, and only TextPosition is an enum, so the other values are not limited to named
		/// members by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBarCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBarCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PrintBarCode(
			string ConsumerID,
			PrinterStation Station,
			string Data,
			int Symbology,
			int Height,
			int Width,
			int Alignment,
			BarCodeTextPosition TextPosition);

		/// <summary>
		/// Passes a file name string rather than image bytes, so only the name crosses the wire;
		/// PrintMemoryBitmap carries the bytes instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBitmapResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PrintBitmap(
			string ConsumerID,
			PrinterStation Station,
			string FileName,
			int Width,
			int Alignment);

		/// <summary>
		/// Takes a station and a string; the same shape as PrintNormal and ValidateData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintImmediate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintImmediateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PrintImmediate(
			string ConsumerID,
			PrinterStation Station,
			string Data);

		/// <summary>
		/// Takes a station and a string, the basic print shape shared with PrintImmediate.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintNormal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintNormalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PrintNormal(
			string ConsumerID,
			PrinterStation Station,
			string Data);

		/// <summary>
		/// One Station argument covers both Data1 and Data2.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintTwoNormal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintTwoNormalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PrintTwoNormal(
			string ConsumerID,
			PrinterStation Station,
			string Data1,
			string Data2);

		/// <summary>
		/// Takes the rotation as an int named Rotation, not the Rotation enum used by
		/// SetRotateSpecial, so any int is accepted on the wire.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RotatePrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RotatePrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void RotatePrint(
			string ConsumerID,
			PrinterStation Station,
			int Rotation);

		/// <summary>
		/// Same parameters as PrintBitmap with a BitmapNumber int first, which makes this a stored
		/// bitmap set by number rather than printed at once.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetBitmapResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetBitmap(
			string ConsumerID,
			int BitmapNumber,
			PrinterStation Station,
			string FileName,
			int Width,
			int Alignment);

		/// <summary>
		/// Takes a PrinterLogoLocation value and the logo data as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetLogo", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetLogoResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetLogo(
			string ConsumerID,
			PrinterLogoLocation Location,
			string Data);

		/// <summary>
		/// Takes a station and a PrinterTransactionControl value; GetCapTransaction reports the
		/// related capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/TransactionPrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/TransactionPrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void TransactionPrint(
			string ConsumerID,
			PrinterStation Station,
			PrinterTransactionControl Control);

		/// <summary>
		/// Same station and string shape as PrintNormal, returning nothing; a rejection comes back
		/// as the UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ValidateData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ValidateDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void ValidateData(
			string ConsumerID,
			PrinterStation Station,
			string Data);

		/// <summary>
		/// Sends the image as byte[], which the data contract serializer writes as base64, so the
		/// payload grows by about a third; 300 bytes become 400 characters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintMemoryBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintMemoryBitmapResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void PrintMemoryBitmap(
			string ConsumerID,
			PrinterStation Station,
			byte[] Data,
			BitmapType Type,
			int Width,
			int Alignment);

		/// <summary>
		/// Takes only the ConsumerID and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// Returns nothing; the resulting text is read afterwards through GetCheckHealthText.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Takes an int Timeout; Release undoes the claim and GetClaimed reads its state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Command and Data are ints, but Obj is typed object, so its runtime type must be one the
		/// serializer knows or the call fails to serialize; the answer comes back as DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Takes only the ConsumerID, the counterpart of Claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// Takes a StatisticList and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes a StatisticList and returns the result as a single string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes a StatisticList and returns nothing, the write counterpart of RetrieveStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes a firmware file name string and returns CompareFirmwareResult.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes a firmware file name string and returns nothing; GetCapUpdateFirmware reports the
		/// related capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes no ConsumerID and returns UposVersion, so it can be called before a consumer ID
		/// exists.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Returns a single POSPrinterEvent per call, the pull path for printer events.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		POSPrinterEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Takes a POSPrinterEventResponse and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			POSPrinterEventResponse EventResponse);

		/// <summary>
		/// Reads the binary conversion setting as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// Writes the binary conversion setting as an int with no contract-level range.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// PowerReporting binds to a type in this namespace or an enclosing one; the enum of that
		/// name in UnifiedPOS.POSPower.V1_3 is not imported here, so edits to it leave this
		/// operation unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Bool capability related to RetrieveStatistics and ResetStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Bool capability related to UpdateStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Bool capability related to CompareFirmwareVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Bool capability related to UpdateFirmware.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Read-only string, the text side of CheckHealth, which itself returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Read-only bool reflecting Claim and Release.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Reads the bool DeviceEnabled property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Writes DeviceEnabled as a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// Reads the bool FreezeEvents property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// Writes FreezeEvents as a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// PowerNotification resolves the same way as PowerReporting above, not to the
		/// POSPower.V1_3 enum, which this file does not import.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Writes PowerNotify using that same in-scope PowerNotification type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Returns the PowerState type in scope here, not the POSPower.V1_3 enum of the same name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns the ControlState type; the contract has no setter for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Read-only string about the device control.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, like GetDeviceServiceVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Returns Rectangle, which, like Point, binds to a type in this namespace or an enclosing
		/// one rather than System.Drawing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintArea", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintAreaResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		Rectangle GetPageModePrintArea(
			string ConsumerID);

		/// <summary>
		/// Writes the page mode print area as a Rectangle.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintArea", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintAreaResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetPageModePrintArea(
			string ConsumerID,
			Rectangle PageModePrintArea);

		/// <summary>
		/// Returns the PageModePrintDirection enum.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintDirection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintDirectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PageModePrintDirection GetPageModePrintDirection(
			string ConsumerID);

		/// <summary>
		/// The parameter shares its type's name, PageModePrintDirection, which C# allows and which
		/// fixes the message part name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintDirection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintDirectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetPageModePrintDirection(
			string ConsumerID,
			PageModePrintDirection PageModePrintDirection);

		/// <summary>
		/// Returns a PrinterStation, the same enum print commands take.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		PrinterStation GetPageModeStation(
			string ConsumerID);

		/// <summary>
		/// Writes the page mode station as a PrinterStation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeStation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeStationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetPageModeStation(
			string ConsumerID,
			PrinterStation PageModeStation);

		/// <summary>
		/// Reads the vertical page mode position as an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeVerticalPosition", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeVerticalPositionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetPageModeVerticalPosition(
			string ConsumerID);

		/// <summary>
		/// Writes the vertical page mode position as an int, with no range at the contract level.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeVerticalPosition", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeVerticalPositionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void SetPageModeVerticalPosition(
			string ConsumerID,
			int PageModeVerticalPosition);

		/// <summary>
		/// Takes no ConsumerID and returns a string, the same type every other operation's
		/// ConsumerID parameter takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Returns the timeout as an int, in a unit the contract does not state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Returns nothing; its only effect is the call reaching the provider with the ConsumerID,
		/// and it pairs by name with GetProviderSessionTimeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);
	}
}
