/*
 * Declares the request-reply SOAP operations of a check scanner provider. Each device property
 * becomes a Get operation, and a Set operation where it can be written, because WCF binds
 * operations only to methods. All operations but three take the caller's ConsumerID first, and
 * every one declares UposException as its typed fault, so device errors reach clients as
 * FaultException<UposException>. None is marked one-way, so even void calls wait for a reply and
 * can fault. The contract sets no SessionMode and no IsInitiating or IsTerminating flags, so WCF
 * itself does not enforce a call order.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.CheckScanner.V1_3
{
	/// <summary>
	/// WCF service contract for the check scanner: the operations TorteRo.CheckScanner's core
	/// implements, plus the session operations of its base class. The Action URIs are the SOAP
	/// routing keys.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
	public interface CheckScanner
	{
		/// <summary>
		/// Read-only count with no Set partner; the int is the whole reply, carried in the
		/// GetDataCountResponse message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Paired with SetDataEventEnabled below; they are two operations because OperationContract
		/// applies only to methods, not to properties.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// The bool travels as a message part named DataEventEnabled, so renaming the parameter
		/// changes that element and breaks clients built against the old name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Getter half of the AutoDisable pair; reading it is still a full request-reply round trip
		/// to the service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// Void but not one-way: the caller still waits for SetAutoDisableResponse and may get a
		/// UposException fault instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// BinaryConversion is a plain int on the wire, so the contract itself accepts any int
		/// value and expresses no range.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// Setter partner of GetBinaryConversion; a request whose Action URI does not match this
		/// string exactly is not dispatched here and fails with an action-not-supported fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// Like every Cap operation in this contract, it has no Set partner, so a client can only
		/// read it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoContrast", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoContrastResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapAutoContrast(
			string ConsumerID);

		/// <summary>
		/// Read-only bool. Each Cap operation returns one value per call, so reading all
		/// capabilities costs one round trip apiece.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoGenerateFileID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoGenerateFileIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapAutoGenerateFileID(
			string ConsumerID);

		/// <summary>
		/// The return type has no error slot, so a device that cannot answer can only be reported
		/// as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoGenerateImageTagData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoGenerateImageTagDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapAutoGenerateImageTagData(
			string ConsumerID);

		/// <summary>
		/// Read-only bool. Two operations sharing one Action URI would make WCF reject the contract
		/// when the service loads, so each Action here is distinct.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoSize", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapAutoSizeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapAutoSize(
			string ConsumerID);

		/// <summary>
		/// Unlike most Cap operations, this one returns an int rather than a bool, so it can carry
		/// more than a yes or no answer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetCapColor(
			string ConsumerID);

		/// <summary>
		/// Read-only capability; the writable ConcurrentMICR setting is a separate Get/Set pair
		/// further down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapConcurrentMICR", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapConcurrentMICRResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapConcurrentMICR(
			string ConsumerID);

		/// <summary>
		/// Capability flag, readable only; the Contrast value itself is an int Get/Set pair further
		/// down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapContrast", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapContrastResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapContrast(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; DefineCropArea below is the operation that takes crop-area coordinates.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapDefineCropArea", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapDefineCropAreaResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapDefineCropArea(
			string ConsumerID);

		/// <summary>
		/// Int-valued capability; the ImageFormat value itself is read and written through
		/// GetImageFormat and SetImageFormat.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapImageFormat", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapImageFormatResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetCapImageFormat(
			string ConsumerID);

		/// <summary>
		/// Read-only bool with its own Action URI, distinct from GetCapAutoGenerateImageTagData
		/// above despite the similar name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapImageTagData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapImageTagDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapImageTagData(
			string ConsumerID);

		/// <summary>
		/// Declares the same fault type, fault Action and fault Name as every other operation, so a
		/// client can catch faults from any call in one way.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapMICRDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapMICRDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapMICRDevice(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; StoreImage below is the operation that takes a crop area ID to store.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapStoreImageFiles", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapStoreImageFilesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapStoreImageFiles(
			string ConsumerID);

		/// <summary>
		/// Read-only bool and the last Cap operation in this block; the power, statistics and
		/// firmware Cap operations come later.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapValidationDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapValidationDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapValidationDevice(
			string ConsumerID);

		/// <summary>
		/// The int reply is written in a GetColorResult element inside GetColorResponse, which is
		/// WCF's default name for a return value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetColor(
			string ConsumerID);

		/// <summary>
		/// Sends one int that the contract does not bound, and returns nothing but the empty reply
		/// on success.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetColor(
			string ConsumerID,
			int Color);

		/// <summary>
		/// Writable setting paired with SetConcurrentMICR; GetCapConcurrentMICR above is a
		/// separate, read-only operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetConcurrentMICR", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetConcurrentMICRResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetConcurrentMICR(
			string ConsumerID);

		/// <summary>
		/// The parameter shares the setting's name, and that name is also its element name in the
		/// request body.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetConcurrentMICR", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetConcurrentMICRResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetConcurrentMICR(
			string ConsumerID,
			bool ConcurrentMICR);

		/// <summary>
		/// Int setting; GetCapContrast and GetCapAutoContrast above are bool capabilities, not this
		/// value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetContrast", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetContrastResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetContrast(
			string ConsumerID);

		/// <summary>
		/// Void request-reply: success shows only as the empty reply, and failure only as a
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetContrast", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetContrastResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetContrast(
			string ConsumerID,
			int Contrast);

		/// <summary>
		/// Read-only count; GetMaxCropAreas further down is another read-only int with no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCropAreaCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCropAreaCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetCropAreaCount(
			string ConsumerID);

		/// <summary>
		/// Height and width are separate operations, so setting both takes two calls, and the
		/// contract does not make them atomic together.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDocumentHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDocumentHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetDocumentHeight(
			string ConsumerID);

		/// <summary>
		/// Takes an int; setting the width as well means a second, independent round trip through
		/// SetDocumentWidth.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDocumentHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDocumentHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetDocumentHeight(
			string ConsumerID,
			int DocumentHeight);

		/// <summary>
		/// Width getter that mirrors GetDocumentHeight; both return plain ints.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDocumentWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDocumentWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetDocumentWidth(
			string ConsumerID);

		/// <summary>
		/// Setter for the width; like the height setter, it returns nothing and can fault with
		/// UposException.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDocumentWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDocumentWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetDocumentWidth(
			string ConsumerID,
			int DocumentWidth);

		/// <summary>
		/// The contract places no restriction on the returned string, so a null or empty reply is
		/// not ruled out here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetFileID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetFileIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetFileID(
			string ConsumerID);

		/// <summary>
		/// Sends a string the contract does not mark as required, so nothing at this level rejects
		/// a null or empty FileID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetFileID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetFileIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetFileID(
			string ConsumerID,
			string FileID);

		/// <summary>
		/// Int value paired with SetFileIndex, independent in the contract of the string FileID
		/// pair above.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetFileIndex", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetFileIndexResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetFileIndex(
			string ConsumerID);

		/// <summary>
		/// Setter partner of GetFileIndex; it takes a single int, and the contract gives no bounds.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetFileIndex", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetFileIndexResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetFileIndex(
			string ConsumerID,
			int FileIndex);

		/// <summary>
		/// The byte array is serialized as base64 text, which grows it by a third; for example,
		/// 300,000 image bytes become 400,000 characters in the reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		byte[] GetImageData(
			string ConsumerID);

		/// <summary>
		/// Int value read here and written by SetImageFormat; GetCapImageFormat above is the
		/// read-only capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageFormat", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageFormatResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetImageFormat(
			string ConsumerID);

		/// <summary>
		/// Setter partner of GetImageFormat; it takes a plain int with no range set by the
		/// contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetImageFormat", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetImageFormatResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetImageFormat(
			string ConsumerID,
			int ImageFormat);

		/// <summary>
		/// Returns the ImageMemoryStatus type of this namespace; as a read-only operation it has no
		/// Set partner.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageMemoryStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageMemoryStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		ImageMemoryStatus GetImageMemoryStatus(
			string ConsumerID);

		/// <summary>
		/// String getter paired with SetImageTagData; GetCapImageTagData and
		/// GetCapAutoGenerateImageTagData above are separate bool capabilities.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageTagData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetImageTagDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetImageTagData(
			string ConsumerID);

		/// <summary>
		/// Sends the tag text as a single string element named ImageTagData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetImageTagData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetImageTagDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetImageTagData(
			string ConsumerID,
			string ImageTagData);

		/// <summary>
		/// Returns the MapMode type, whose name SetMapMode also reuses as its parameter name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetMapMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetMapModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		MapMode GetMapMode(
			string ConsumerID);

		/// <summary>
		/// The parameter and its type share the name MapMode, which C# allows; the parameter, not
		/// the type, names the request element.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetMapMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetMapModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetMapMode(
			string ConsumerID,
			MapMode MapMode);

		/// <summary>
		/// Read-only int; the crop area IDs passed to DefineCropArea, RetrieveImage and StoreImage
		/// are separate ints that the contract does not check against this value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetMaxCropAreas", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetMaxCropAreasResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetMaxCropAreas(
			string ConsumerID);

		/// <summary>
		/// Int quality with a Set partner; GetQualityList below returns the QualityList type
		/// instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetQuality(
			string ConsumerID);

		/// <summary>
		/// Setter partner of GetQuality; the contract accepts any int here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetQuality(
			string ConsumerID,
			int Quality);

		/// <summary>
		/// Returns a whole QualityList in one reply, so the full list crosses the wire on every
		/// call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetQualityList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetQualityListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		QualityList GetQualityList(
			string ConsumerID);

		/// <summary>
		/// Read-only int with no setter in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetRemainingImagesEstimate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetRemainingImagesEstimateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetRemainingImagesEstimate(
			string ConsumerID);

		/// <summary>
		/// Begins the common device operations. It returns the PowerReporting type of this
		/// namespace, which the unqualified name resolves to, not the CashDrawer enum of the same
		/// name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; the statistics operations further down each take a StatisticList buffer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Read-only bool, separate from GetCapStatisticsReporting; UpdateStatistics below is the
		/// operation it is named for.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; CompareFirmwareVersion below returns this namespace's
		/// CompareFirmwareResult.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; UpdateFirmware below is the matching operation and takes a file name
		/// string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// CheckHealth below returns void, so this separate string getter is the contract's only
		/// reply named for health checks.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Read-only bool; claiming and releasing go through Claim and Release, not through a
		/// setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Getter of the DeviceEnabled pair; its bool reply sits in GetDeviceEnabledResult.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Sends one bool; like the other setters it waits for the empty reply before the client
		/// call returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// Getter of the FreezeEvents pair, a separate round trip from the setter below.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// Setter partner of GetFreezeEvents; the bool travels in an element named FreezeEvents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Returns this namespace's PowerNotification, with SetPowerNotify as its writer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// The parameter is named PowerNotify while its type is PowerNotification; the parameter
		/// name is what appears in the request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Returns this namespace's PowerState; it has no Set partner.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns this namespace's ControlState, and the contract has no SetState operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Read-only string. This and the five getters after it report descriptions, names and
		/// versions, four as strings and two as UposVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns the UposVersion type, the same type GetDeviceServiceVersion and GetWSPOSVersion
		/// return.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string describing the service layer, with no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion like GetDeviceControlVersion, so a client reads both layers'
		/// versions in the same form.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Read-only string; GetPhysicalDeviceName below is a separate call with its own string
		/// reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// Read-only string and the last of the descriptive getters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Takes the endpoint address as a plain string, so WCF does not check at this contract
		/// level that it is a valid URI.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Takes only the ConsumerID; the device to open is not a parameter of this operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// Counterpart of OpenDevice with the same single parameter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Not marked IsTerminating, so WCF does not close the client channel when this call
		/// returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// The int Timeout is passed as is; the contract defines neither its unit nor any special
		/// values.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Counterpart of Claim; it takes no timeout, only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// Returns void, so a failed check can come back only as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Void call taking only the ConsumerID; ClearInputProperties below is a separate
		/// operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Separate from ClearInput, so a client wanting both makes two calls.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// Obj is typed object, so the DataContractSerializer must know its runtime type as a known
		/// type or serialization fails; Command and Data are plain ints.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Begin and End are separate request-reply calls, so the client holds no open call between
		/// BeginInsertion and EndInsertion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/BeginInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/BeginInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void BeginInsertion(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Ends the insertion begun by BeginInsertion; it takes no timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/EndInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/EndInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void EndInsertion(
			string ConsumerID);

		/// <summary>
		/// Like BeginInsertion, it takes an int Timeout whose unit the contract does not state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Counterpart of BeginRemoval, a separate round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		/// <summary>
		/// Takes a CheckImageClear value named By; RetrieveMemory reuses the name By for a
		/// different type, CheckImageLocate.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClearImage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ClearImageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void ClearImage(
			string ConsumerID,
			CheckImageClear By);

		/// <summary>
		/// All five ints after the ConsumerID share one type, so swapping X and Y or CX and CY at a
		/// call site still compiles; each travels under its own element name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/DefineCropArea", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/DefineCropAreaResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void DefineCropArea(
			string ConsumerID,
			int CropAreaID,
			int X,
			int Y,
			int CX,
			int CY);

		/// <summary>
		/// Returns void; the contract's only byte[] reply is GetImageData above.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/RetrieveImage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/RetrieveImageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void RetrieveImage(
			string ConsumerID,
			int CropAreaID);

		/// <summary>
		/// Takes a CheckImageLocate value named By and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/RetrieveMemory", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/RetrieveMemoryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void RetrieveMemory(
			string ConsumerID,
			CheckImageLocate By);

		/// <summary>
		/// Takes a crop area ID like RetrieveImage and returns void.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/StoreImage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/StoreImageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void StoreImage(
			string ConsumerID,
			int CropAreaID);

		/// <summary>
		/// Takes this namespace's StatisticList; as with any non-ref parameter, changes the service
		/// makes to it are not sent back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The only statistics operation with a reply: the buffer goes from client to service only,
		/// and the result comes back as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Sends a StatisticList and returns void, so the reply carries no per-statistic outcome.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The firmware travels as a file name string, not as file contents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes the same file name string as CompareFirmwareVersion and returns void.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// The parameter is named list, lowercase unlike every other parameter here, and that
		/// lowercase name is the request element's name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// One of three operations with no ConsumerID parameter, so any caller can invoke it
		/// without holding an ID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// Takes no ConsumerID, so a client can read the version before it has any session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Takes no ConsumerID and returns a string, so a consumer with no ID yet can call it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Returns an int whose unit the contract does not state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Void request-reply call with only the ConsumerID; the reply itself is the only sign of
		/// success.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Returns a single CheckScannerEvent per call, so several pending events take repeated
		/// polls.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		CheckScannerEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// The contract has no event ID parameter, so any link to an earlier polled event has to be
		/// carried inside the Response value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			CheckScannerEventResponse Response);
	}
}
