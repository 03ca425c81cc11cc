// The PINPad and PINPadEvents types of ../../PointCardRW-V1-3.cs, which is left out of the build
// until the PointCardRW types it also holds are complete; keep the two copies alike.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace UnifiedPOS
{
    namespace PINPad
    {
        namespace V1_3
        {
            /// <summary>
            /// Every type in this namespace uses this same contract namespace. Changing it renames
            /// the XML elements on the wire, so both ends must change together.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
            public class StatusUpdateEventResponse
            {
                int ident = 0;
                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value; }
                }
            }

            /// <summary>
            /// ItemName sets the XML element name of each entry, so renaming it breaks peers that
            /// still expect "PropertyName".
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "PropertyName")]
            public class PropertyNameList : List<String>
            {
            }

            /// <summary>
            /// Dictionary values are typed as object. DataContractSerializer can only write or read
            /// a value whose runtime type is a primitive or a declared known type; any other type
            /// makes serialization fail.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "Parameter")]
            public class ParameterList : Dictionary<String, Object>
            {
            }

            /// <summary>
            /// None of the members set an Order, so DataContractSerializer writes them in
            /// alphabetical order of member name. Renaming a property changes both the element name
            /// and its position.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
            public class DataContainedEvent
            {
                string src;
                int ident = 0;
                /// <summary>
                /// new DateTime() is DateTime.MinValue. A stamp that was never set goes out as that
                /// value rather than being left out.
                /// </summary>
                DateTime stamp = new DateTime();
                int stat = 0;
                /// <summary>
                /// This stays null until assigned, so a reader must handle Parameters being absent
                /// as well as empty.
                /// </summary>
                ParameterList param = null;

                [DataMember()]
                public string Source
                {
                    get { return src; }
                    set { src = value; }
                }

                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value; }
                }

                [DataMember()]
                public DateTime TimeStamp
                {
                    get { return stamp; }
                    set { stamp = value; }
                }

                [DataMember()]
                public int Status
                {
                    get { return stat; }
                    set { stat = value; }
                }

                [DataMember()]
                public ParameterList Parameters
                {
                    get { return param; }
                    set { param = value; }
                }
            }

            /// <summary>
            /// This has the same shape as DataContainedEventResponse. Because the two are separate
            /// contracts, their element names differ even though their fields match.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
            public class DataContainedEventData
            {
                int ident = 0;
                bool ena = false;
                bool clr = false;

                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value; }
                }

                [DataMember()]
                public bool SetDataEventEnabled
                {
                    get { return ena; }
                    set { ena = value; }
                }

                [DataMember()]
                public bool CallClearInputProperties
                {
                    get { return clr; }
                    set { clr = value; }
                }
            }

            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
            public class DataContainedEventResponse
            {
                int ident = 0;
                bool ena = false;
                bool clr = false;

                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value; }
                }

                [DataMember()]
                public bool SetDataEventEnabled
                {
                    get { return ena; }
                    set { ena = value; }
                }

                [DataMember()]
                public bool CallClearInputProperties
                {
                    get { return clr; }
                    set { clr = value; }
                }
            }

            /// <summary>
            /// These values are compared as plain ints. A value outside 0..2 matches none of them.
            /// </summary>
            public class BinaryConversion
            {
                public const int BC_NONE = 0;
                public const int BC_NIBBLE = 1;
                public const int BC_DECIMAL = 2;
            }
        }
    }
}

namespace UnifiedPOS
{
    namespace PINPadEvents
    {
        namespace V1_3
        {
            /// <summary>
            /// This contract namespace differs from the PINPad one. That lets types with the same
            /// class name, such as DataContainedEventData, coexist on the wire without clashing.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
            public class DirectIOData
            {
                int iEvtNum = 0;
                /// <summary>
                /// Obj is typed as object, so the same known-type rule as ParameterList applies to
                /// whatever is put here.
                /// </summary>
                object pData = null;

                [DataMember()]
                public Int32 Data
                {
                    get { return iEvtNum; }
                    set{ iEvtNum = value; }
                }

                [DataMember()]
                public object Obj
                {
                    get { return pData; }
                    set { pData = value; }
                }
            }

            /// <summary>
            /// This is a separate contract from PINPad.V1_3.DataContainedEventData, with identical
            /// members but a different XML namespace. A message built with one will not deserialize
            /// as the other.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
            public class DataContainedEventData
            {
                int ident = 0;
                bool ena = false;
                bool clr = false;

                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value; }
                }

                [DataMember()]
                public bool SetDataEventEnabled
                {
                    get { return ena; }
                    set { ena = value; }
                }

                [DataMember()]
                public bool CallClearInputProperties
                {
                    get { return clr; }
                    set { clr = value; }
                }
            }

            /// <summary>
            /// This is a separate contract from PINPad.V1_3.ParameterList. The element name is the
            /// same, but the namespace differs.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/", ItemName = "Parameter")]
            public class ParameterList : Dictionary<String, Object>
            {
            }

            public class ExtendedError
            {
                /// <summary>
                /// Extended error 201 also appears as EPCRW_READ in PointCardRW. The number only
                /// has meaning together with the device class that reported it.
                /// </summary>
                public const int EPPAD_BAD_KEY = 201;
                public const int EFIRMWARE_BAD_FILE = 281;
                /// <summary>
                /// 280, 281 and 282 use the same values as the PointCardRW ExtendedError, so shared
                /// handling of these three codes works for both device classes.
                /// </summary>
                public const int ESTATS_ERROR = 280;
                public const int ESTATS_DEPENDENCY = 282;
            }

            /// <summary>
            /// These are the wire values of status update events, and they are not listed in
            /// numeric order (2203 comes after 2205). Check for collisions by value, not by
            /// position.
            /// </summary>
            public class Status
            {
                public const int SUE_POWER_ONLINE = 2001;  // UpdateStatus - Power - online
                public const int SUE_POWER_OFF = 2002; // UpdateStatus - Power - POS is successfully brought offline vi UPOS method
                public const int SUE_POWER_OFFLINE = 2003;   // UpdateStatus - Power - POS is Abnormally Offline
                public const int SUE_POWER_OFF_OFFLINE = 2004;// UpdateStatus - Power - POS is succefully brought back online by the Svc after it failed to stay Online using the Releasee (Error Recovery).
                public const int SUE_UF_COMPLETE = 2200;  // UpdateStatus - firmware update complete
                /// <summary>
                /// This is the only progress code, and it is separate from the 2200-range results.
                /// A range test such as "&gt;= 2200" picks out completion or failure only.
                /// </summary>
                public const int SUE_UF_PROGRESS = 2100;  // UpdateStatus - firmware update progress - status %
                public const int SUE_UF_FAILED_DEV_OK = 2201   ;// UpdateStatus - firmware update failed, device can be used
                public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;      // UpdateStatus - firmware update failed, device is dead
                public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;           // UpdateStatus - firmware update failed, device state unknown
                public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;// UpdateStatus - firmware update completed, original firmware not restored.
                public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;  // UpdateStatus - firmware update failed, device needs correct firmware downloaded to be used
            }

            public class DataEventStatus
            {
                /// <summary>
                /// The numbering starts at 1, so a Status left at its default of 0 matches none of
                /// these.
                /// </summary>
                public const int PPAD_SUCCESS = 1;
                public const int PPAD_TIMEOUT = 2;
                public const int PPAD_CANCEL = 3;
            }
        }
    }
}
