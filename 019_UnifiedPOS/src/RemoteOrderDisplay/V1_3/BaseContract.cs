/*
 * Holds the shared data contracts and constant sets for the remote order display. The contract
 * classes are plain property bags that DataContractSerializer reads and writes under the display's
 * contract namespace, and their setters keep any value given. The constant classes come in two
 * kinds: bit flags meant to be ORed into a single int, and exclusive codes of which exactly one is
 * chosen. Callers send these numbers as they are, so changing a constant changes what goes over
 * the wire.
 */
namespace UnifiedPOS.RemoteOrderDisplay.V1_3 {
	using System.Runtime.Serialization;

	/// <summary>
	/// This has the same shape as the printer events' DirectIOData, but it is a separate type in a
	/// separate contract namespace, so a message written as one will not deserialize as the other.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DirectIOData {
		
		private int dataField;
		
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
	/// This class carries error data only. It derives from no exception type, so it cannot be
	/// thrown as it stands.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class UposException {

		private ErrorCode errorCodeField;

		private int errorCodeExtendedField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public ErrorCode ErrorCode {
			get {
				return this.errorCodeField;
			}
			set {
				this.errorCodeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int ErrorCodeExtended {
			get {
				return this.errorCodeExtendedField;
			}
			set {
				this.errorCodeExtendedField = value;
			}
		}
	}

	/// <summary>
	/// Major, Minor and Build are independent ints, and the class defines no comparison of its own.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class UposVersion {
		
		private int majorField;
		
		private int minorField;
		
		private int buildField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Major {
			get {
				return this.majorField;
			}
			set {
				this.majorField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Minor {
			get {
				return this.minorField;
			}
			set {
				this.minorField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Build {
			get {
				return this.buildField;
			}
			set {
				this.buildField = value;
			}
		}
	}
	
	/// <summary>
	/// Both Name and Value are strings, so numeric statistics travel as text and any parsing is
	/// left to the reader.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class Statistic {
		
		private string nameField;
		
		private string valueField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

	/// <summary>
    /// Contants
    /// </summary>
    public class StatisticCategories {
        /// <summary>
        /// All
        /// </summary>
		public const string All = "";
        public const string Manufacturer = "M_";
        public const string Upos = "U_";
    }

    /// <summary>
    /// Contants
    /// </summary>
    public class DeviceUnits {
        /// <summary>
        /// Each unit is a single bit equal to 1 shifted left by its number minus one, so units
        /// combine with OR. For example, ROD_UID_1 | ROD_UID_3 is 1 + 4 = 5, and a unit n is
        /// present when (mask &amp; ROD_UID_n) != 0.
        /// </summary>
        public const int ROD_UID_1 = 1;
        public const int ROD_UID_2 = 2;
        public const int ROD_UID_3 = 4;
        public const int ROD_UID_4 = 8;
        public const int ROD_UID_5 = 16;
        public const int ROD_UID_6 = 32;
        public const int ROD_UID_7 = 64;
        public const int ROD_UID_8 = 128;
        public const int ROD_UID_9 = 256;
        public const int ROD_UID_10 = 512;
        public const int ROD_UID_11 = 1024;
        public const int ROD_UID_12 = 2048;
        public const int ROD_UID_13 = 4096;
        public const int ROD_UID_14 = 8192;
        public const int ROD_UID_15 = 16384;
        public const int ROD_UID_16 = 32768;
        public const int ROD_UID_17 = 65536;
        public const int ROD_UID_18 = 131072;
        public const int ROD_UID_19 = 262144;
        public const int ROD_UID_20 = 524288;
        public const int ROD_UID_21 = 1048576;
        public const int ROD_UID_22 = 2097152;
        public const int ROD_UID_23 = 4194304;
        public const int ROD_UID_24 = 8388608;
        public const int ROD_UID_25 = 16777216;
        public const int ROD_UID_26 = 33554432;
        public const int ROD_UID_27 = 67108864;
        public const int ROD_UID_28 = 134217728;
        public const int ROD_UID_29 = 268435456;
        public const int ROD_UID_30 = 536870912;
        public const int ROD_UID_31 = 1073741824;
        /// <summary>
        /// Bit 31 is the sign bit of a 32-bit int, so 1 &lt;&lt; 31 is -2147483648 (int.MinValue).
        /// Any mask that includes unit 32 is negative, and a mask with all 32 units set is -1.
        /// </summary>
        public const int ROD_UID_32 = -2147483648;
    }

    /// <summary>
    /// Attributes to combine when selecting a color output
    /// </summary>
    public class VideoAttributes {
        /// <summary>
        /// One byte packs four fields: bits 0 to 2 hold the foreground color (0 to 7), bit 3 is
        /// intensity, bits 4 to 6 hold the background color as color × 16, and bit 7 is blink. For
        /// example, ROD_ATTR_FG_RED | ROD_ATTR_INTENSITY | ROD_ATTR_BG_BLUE is 4 + 8 + 16 = 28.
        /// </summary>
        public const int ROD_ATTR_FG_BLACK = 0;
        public const int ROD_ATTR_FG_BLUE = 1;
        public const int ROD_ATTR_FG_GREEN = 2;
        public const int ROD_ATTR_FG_CYAN = 3;
        public const int ROD_ATTR_FG_RED = 4;
        public const int ROD_ATTR_FG_MAGENTA = 5;
        public const int ROD_ATTR_FG_BROWN = 6;
        public const int ROD_ATTR_FG_GRAY = 7;
        public const int ROD_ATTR_INTENSITY = 8;
        /// <summary>
        /// Both black values are 0, so black adds nothing to a combination, and an attribute of 0
        /// means black on black with no intensity or blink.
        /// </summary>
        public const int ROD_ATTR_BG_BLACK = 0;
        public const int ROD_ATTR_BG_BLUE = 16;
        public const int ROD_ATTR_BG_GREEN = 32;
        public const int ROD_ATTR_BG_CYAN = 48;
        public const int ROD_ATTR_BG_RED = 64;
        public const int ROD_ATTR_BG_MAGENTA = 80;
        public const int ROD_ATTR_BG_BROWN = 96;
        public const int ROD_ATTR_BG_GRAY = 112;
        public const int ROD_ATTR_BLINK = 128;
    }

    public class RemoteOrderDisplayEventTypes {
        /// <summary>
        /// The touch event types are distinct bits, so a mask holding all three is 1 + 2 + 4 = 7.
        /// </summary>
        public const int ROD_DE_TOUCH_UP = 1;
        public const int ROD_DE_TOUCH_DOWN = 2;
        public const int ROD_DE_TOUCH_MOVE = 4;
    }

    /// <summary>
    /// The setters do not tie the fields to each other, so IsColor, Colors, Rows and Columns are
    /// only as consistent as the sender made them.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public class VideoMode {

        private int colorsField;

        private int columnsField;

        private bool isColorField;

        private int modeIdField;

        private int rowsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsColor {
            get {
                return this.isColorField;
            }
            set {
                this.isColorField = value;
            }
        }
        
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModeId {
            get {
                return this.modeIdField;
            }
            set {
                this.modeIdField = value;
            }
        }
        
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
    
    /// <summary>
    /// Here 201 to 205 name display errors, although the printer's ExtendedError uses the same
    /// numbers for other conditions. 280 to 282 keep the same names and values in both classes.
    /// </summary>
    public class ExtendedError {
        public const int EROD_BADCLK = 201;
        public const int EROD_NOCLOCKS = 202;
        public const int EROD_NOREGION = 203;
        public const int EROD_NOBUFFERS = 204;
        public const int EROD_NOROOM = 205;
        public const int EFIRMWARE_BAD_FILE = 281;
        public const int ESTATS_ERROR = 280;
        public const int ESTATS_DEPENDENCY = 282;
    }
    
    public class Wait {
        /// <summary>
        /// A negative timeout cannot be a real duration, which lets -1 stand apart from every
        /// finite wait, including 0.
        /// </summary>
        public const int FOREVER = -1;
    }
	
	public class CharacterSet {
		public const int ROD_CS_UNICODE = 997; // The display controls the character set 
		public const int ROD_CS_ASCII = 998; // Uses ASCII Character set
		public const int ROD_CS_ANSI = 999; // Uses ANSI Character set
	}

	public class ClockId {
		/// <summary>
		/// A value of 0 selects every clock at once rather than one clock identifier.
		/// </summary>
		public const int All = 0;
	}
}
