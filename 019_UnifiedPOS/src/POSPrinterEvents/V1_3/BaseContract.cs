/*
 * Defines the printer's direct-I/O payload as a data contract, and the printer-specific extended
 * error codes as integer constants.
 */
namespace UnifiedPOS.POSPrinterEvents.V1_3 {
	using System.Runtime.Serialization;


	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinterEvents/")]
	public class DirectIOData {

		private int dataField;
		
		/// <summary>
		/// Obj is typed object, so DataContractSerializer can write it only when its runtime type
		/// is one the serializer knows, such as a primitive or a registered known type. This class
		/// declares no known types of its own.
		/// </summary>
		private object objField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Data {
			get {
				return this.dataField;
			}
			set {
				this.dataField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public object Obj {
			get {
				return this.objField;
			}
			set {
				this.objField = value;
			}
		}
	}

    /// <summary>
    /// The printer codes run from 201 to 216, and 280 to 282 are set apart. The numbers 201 to 205
    /// reappear with other names in the remote order display's ExtendedError, so a code has to be
    /// read against the device class that raised it.
    /// </summary>
    public class ExtendedError {
        public const int EPTR_COVER_OPEN = 201;
        public const int EPTR_JRN_EMPTY = 202;
        public const int EPTR_REC_EMPTY = 203;
        public const int EPTR_SLP_EMPTY = 204;
        public const int EPTR_SLP_FORM = 205;
        public const int EPTR_TOOBIG = 206;
        public const int EPTR_BADFORMAT = 207;
        public const int EPTR_JRN_CARTRIDGE_REMOVED = 208;
        public const int EPTR_JRN_CARTRIDGE_EMPTY = 209;
        public const int EPTR_JRN_HEAD_CLEANING = 210;
        public const int EPTR_REC_CARTRIDGE_REMOVED = 211;
        public const int EPTR_REC_CARTRIDGE_EMPTY = 212;
        public const int EPTR_REC_HEAD_CLEANING = 213;
        public const int EPTR_SLP_CARTRIDGE_REMOVED = 214;
        public const int EPTR_SLP_CARTRIDGE_EMPTY = 215;
        public const int EPTR_SLP_HEAD_CLEANING = 216;
        public const int ESTATS_ERROR = 280;
        public const int EFIRMWARE_BAD_FILE = 281;
        public const int ESTATS_DEPENDENCY = 282;
	}
}
