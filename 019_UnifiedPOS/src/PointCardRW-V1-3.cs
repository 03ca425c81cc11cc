/*
 * Defines the message shapes that UnifiedPOS PINPad and PointCardRW device data takes when it is
 * written with the DataContractSerializer, together with the integer and string codes that give
 * meaning to their fields. Each [DataContract] class is a plain holder of private fields behind
 * get/set properties. Only properties marked [DataMember] go into the message, each under its
 * property name. The CollectionDataContract classes wrap List and Dictionary so that every element
 * is written under a fixed item name. PointCardRWEvent and PointCardRWEventResponse bundle the
 * per-kind event and response objects into envelopes with one nullable slot per kind, and the
 * const-only classes supply the codes that callers compare the int fields against.
 */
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
            /// Carries only the event number being answered. Because no Name is given in the
            /// attribute, the contract name is the class name qualified by the PINPad namespace.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
            public class StatusUpdateEventResponse
            {
                /// <summary>
                /// The serializer does not run field initializers when it rebuilds an object. If
                /// EventID is missing from a message it still ends up 0, because that is also
                /// default(int).
                /// </summary>
                int ident = 0;
                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value; }
                }
            }

            /// <summary>
            /// Serializes as a flat sequence in which each string is wrapped in a PropertyName
            /// element. An empty list produces an element with no children, which is different from
            /// a null list.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "PropertyName")]
            public class PropertyNameList : List<String>
            {
            }

            /// <summary>
            /// Each key/value pair is written as a Parameter element with the serializer's default
            /// Key and Value children. Because values are typed as object, a value whose type the
            /// serializer does not already know must be registered as a known type or serialization
            /// fails.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "Parameter")]
            public class ParameterList : Dictionary<String, Object>
            {
            }

            /// <summary>
            /// Has the same header fields as a plain data event (source, id, timestamp, status) and
            /// adds an optional parameter dictionary that starts out null.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
            public class DataContainedEvent
            {
                string src;
                int ident = 0;
                /// <summary>
                /// new DateTime() equals DateTime.MinValue, which is also what a deserialized
                /// instance gets when TimeStamp is absent. A caller cannot tell an unset time from
                /// the minimum date.
                /// </summary>
                DateTime stamp = new DateTime();
                int stat = 0;
                /// <summary>
                /// Stays null unless a ParameterList is assigned. Readers must handle null as well
                /// as an empty dictionary.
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
            /// Request-side counterpart of DataContainedEventResponse, with the same three members.
            /// The two stay separate contract types, so each has its own element name in messages.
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

            /// <summary>
            /// Same shape as DataContainedEventData. It is declared as a distinct type so the
            /// PointCardRW event response envelope can refer to a dedicated response contract.
            /// </summary>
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
            /// A plain constant holder with no data contract. The values are sequential selectors
            /// 0, 1 and 2, not bit flags, so combining them (1 | 2 = 3) gives no defined meaning.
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
            /// Pairs an integer with an arbitrary object payload. Data is backed by the field named
            /// iEvtNum.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
            public class DirectIOData
            {
                int iEvtNum = 0;
                object pData = null;

                /// <summary>
                /// Int32 and int are the same type, so this property serializes exactly like the
                /// int members elsewhere.
                /// </summary>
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
            /// Shares its class name with PINPad.DataContainedEventData. The two do not collide
            /// because they differ in both CLR namespace and data contract namespace.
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
            /// A separate contract from PINPad.ParameterList. It has the same element layout but
            /// sits under a different XML namespace, so a message of one cannot be read as the
            /// other.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/", ItemName = "Parameter")]
            public class ParameterList : Dictionary<String, Object>
            {
            }

            /// <summary>
            /// These extended codes overlap numerically with other device classes. 201 here is a
            /// bad key, while PointCardRW uses 201 for a read error, so a code can only be read
            /// together with the device class it came from.
            /// </summary>
            public class ExtendedError
            {
                public const int EPPAD_BAD_KEY = 201;
                public const int EFIRMWARE_BAD_FILE = 281;
                public const int ESTATS_ERROR = 280;
                public const int ESTATS_DEPENDENCY = 282;
            }

            /// <summary>
            /// The power codes occupy 2001–2004 and the firmware update codes 2100 and 2200–2205.
            /// The declaration order does not follow the numeric order, so code must refer to these
            /// by name and never by position.
            /// </summary>
            public class Status
            {
                public const int SUE_POWER_ONLINE = 2001;  // UpdateStatus - Power - online
                public const int SUE_POWER_OFF = 2002; // UpdateStatus - Power - POS is successfully brought offline vi UPOS method
                public const int SUE_POWER_OFFLINE = 2003;   // UpdateStatus - Power - POS is Abnormally Offline
                public const int SUE_POWER_OFF_OFFLINE = 2004;// UpdateStatus - Power - POS is succefully brought back online by the Svc after it failed to stay Online using the Releasee (Error Recovery).
                public const int SUE_UF_COMPLETE = 2200;  // UpdateStatus - firmware update complete
                public const int SUE_UF_PROGRESS = 2100;  // UpdateStatus - firmware update progress - status %
                public const int SUE_UF_FAILED_DEV_OK = 2201   ;// UpdateStatus - firmware update failed, device can be used
                public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;      // UpdateStatus - firmware update failed, device is dead
                public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;           // UpdateStatus - firmware update failed, device state unknown
                public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;// UpdateStatus - firmware update completed, original firmware not restored.
                /// <summary>
                /// Declared after 2204 and 2205 even though its value is 2203. The firmware failure
                /// codes still form the contiguous block 2201–2205.
                /// </summary>
                public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;  // UpdateStatus - firmware update failed, device needs correct firmware downloaded to be used
            }

            /// <summary>
            /// The values start at 1, so an int status field left at its default of 0 matches none
            /// of them.
            /// </summary>
            public class DataEventStatus
            {
                public const int PPAD_SUCCESS = 1;
                public const int PPAD_TIMEOUT = 2;
                public const int PPAD_CANCEL = 3;
            }
        }
    }
}

namespace UnifiedPOS
{
    namespace PointCardRW
    {
        namespace V1_3
        {
            /// <summary>
            /// The same two-member layout as PINPadEvents.DirectIOData, but in the PointCardRW data
            /// contract namespace.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class DirectIOData
            {
                int iEvtNum = 0;
                object pData = null;

                [DataMember()]
                public Int32 Data
                {
                    get { return iEvtNum; }
                    set { iEvtNum = value; }
                }

                [DataMember()]
                public object Obj
                {
                    get { return pData; }
                    set { pData = value; }
                }
            }

            /// <summary>
            /// Does not derive from Exception. It is a serializable record of an error code and an
            /// extended code, not something that can be thrown.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class UposException
            {
                /// <summary>
                /// Holds an ErrorCode value. When ErrorCode is missing from a message, this field
                /// is left at that type's default.
                /// </summary>
                ErrorCode err;
                int ext;

                [DataMember()]
                public ErrorCode ErrorCode
                {
                    get { return err; }
                    set { err = value; }
                }

                /// <summary>
                /// 拡張Error番号を取得する。
                /// </summary>
                [DataMember()]
                public int ErrorCodeExtended
                {
                    get { return ext; }
                    set { ext = value; }
                }
            }

            /// <summary>
            /// All three parts default to 0. A deserialized version with any part absent therefore
            /// reads as 0 for that part.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class UposVersion
            {
                int iMajorVersion = 0;
                int iMinorVersion = 0;
                int iBuildVersion = 0;

                [DataMember()]
                public int Major
                {
                    get { return iMajorVersion; }
                    set { iMajorVersion = value; }
                }
                [DataMember()]
                public int Minor
                {
                    get { return iMinorVersion; }
                    set { iMinorVersion = value; }
                }
                [DataMember()]
                public int Build
                {
                    get { return iBuildVersion; }
                    set { iBuildVersion = value; }
                }
            }

            /// <summary>
            /// A single name/value pair in which both parts are strings. Numeric statistics have to
            /// be parsed by the reader.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class Statistic
            {
                string name;
                string value;

                [DataMember()]
                public string Name
                {
                    get { return name; }
                    set { name = value; }
                }
                [DataMember()]
                public string Value
                {
                    get { return value; }
                    // The field and the setter's implicit parameter are both called value, so
                    // this. is needed to assign the field. Inside the getter, value can only mean
                    // the field.
                    set { this.value = value; }
                }
            }

            /// <summary>
            /// Written as a sequence of Statistic elements, each with its Name and Value children.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/", ItemName = "Statistic")]
            public class StatisticList : List<Statistic>
            {
            }

            /// <summary>
            /// Manufacturer and Upos are two-character prefixes ("M_" and "U_").
            /// </summary>
            public class StatisticCategories
            {
                public const string All = "";
                public const string Manufacturer = "M_";
                public const string Upos = "U_";

            }

            /// <summary>
            /// Provides one state slot per track, Track1 to Track6, matching the six PCRW_TRACK
            /// flags. Each slot is independent and keeps its type's default until it is assigned.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class PointCardReadWriteStates
            {
                PointCardReadWriteState tr1;
                PointCardReadWriteState tr2;
                PointCardReadWriteState tr3;
                PointCardReadWriteState tr4;
                PointCardReadWriteState tr5;
                PointCardReadWriteState tr6;

                [DataMember()]
                public PointCardReadWriteState Track1
                {
                    get { return tr1; } 
                    set { tr1 = value; }
                }

                [DataMember()]
                public PointCardReadWriteState Track2
                {
                    get { return tr2; }
                    set { tr2 = value; }
                }

                [DataMember()]
                public PointCardReadWriteState Track3
                {
                    get { return tr3; }
                    set { tr3 = value; }
                }

                [DataMember()]
                public PointCardReadWriteState Track4
                {
                    get { return tr4; }
                    set { tr4 = value; }
                }

                [DataMember()]
                public PointCardReadWriteState Track5
                {
                    get { return tr5; }
                    set { tr5 = value; }
                }

                [DataMember()]
                public PointCardReadWriteState Track6
                {
                    get { return tr6; }
                    set { tr6 = value; }
                }
            }

            /// <summary>
            /// A per-track integer length for tracks 1 to 6. Any track not assigned reads as 0.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class PointCardReceiveLengths
            {
                int tr1;
                int tr2;
                int tr3;
                int tr4;
                int tr5;
                int tr6;

                [DataMember()]
                public int Track1
                {
                    get { return tr1; }
                    set { tr1 = value; }
                }

                [DataMember()]
                public int Track2
                {
                    get { return tr2; }
                    set { tr2 = value; }
                }

                [DataMember()]
                public int Track3
                {
                    get { return tr3; }
                    set { tr3 = value; }
                }

                [DataMember()]
                public int Track4
                {
                    get { return tr4; }
                    set { tr4 = value; }
                }

                [DataMember()]
                public int Track5
                {
                    get { return tr5; }
                    set { tr5 = value; }
                }

                [DataMember()]
                public int Track6
                {
                    get { return tr6; }
                    set { tr6 = value; }
                }
            }

            /// <summary>
            /// Each int is written inside a CharacterSet element. The values are meant to be
            /// compared against the character set constants below.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/", ItemName = "CharacterSet")]
            public class CharacterSetList : List<Int32>
            {
            }

            /// <summary>
            /// A list of typeface names, each written as a FontTypeface element.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/", ItemName = "FontTypeface")]
            public class FontTypefaceList : List<string>
            {
            }

            /// <summary>
            /// Each int is written inside a LineChars element.
            /// </summary>
            [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/", ItemName = "LineChars")]
            public class LineCharsList : List<Int32>
            {
            }

            /// <summary>
            /// PCRW_CCS_UNICODE (997) and PCRW_CCS_ASCII (998) have the same values as the
            /// identically named constants in CharacterSet, so a value compares equal whichever
            /// class's constant is used.
            /// </summary>
            public class CharacterSetCapability
            {
                public const int PCRW_CCS_ALPHA = 1;
                public const int PCRW_CCS_KANA = 10;
                public const int PCRW_CCS_KANJI = 11;
                public const int PCRW_CCS_UNICODE = 997;
                public const int PCRW_CCS_ASCII = 998;
            }

            /// <summary>
            /// Powers of two, so several tracks combine into one mask. For example, Track1 | Track3
            /// = 1 | 4 = 5, and testing (mask &amp; PCRW_TRACK3) != 0 picks out track 3. All six
            /// together make 63.
            /// </summary>
            public class PointCardRWTracks
            {
                public const int PCRW_TRACK1 = 1;
                public const int PCRW_TRACK2 = 2;
                public const int PCRW_TRACK3 = 4;
                public const int PCRW_TRACK4 = 8;
                public const int PCRW_TRACK5 = 16;
                public const int PCRW_TRACK6 = 32;
            }

            /// <summary>
            /// The device-specific codes run 201–209, and the statistics and firmware codes 280–282
            /// match the PINPadEvents values with the same names.
            /// </summary>
            public class ExtendedError
            {
                public const int EPCRW_READ = 201;
                public const int EPCRW_WRITE = 202;
                public const int EPCRW_JAM = 203;
                public const int EPCRW_MOTOR = 204;
                public const int EPCRW_COVER = 205;
                public const int EPCRW_PRINTER = 206;
                public const int EPCRW_RELEASE = 207;
                public const int EPCRW_DISPLAY = 208;
                public const int EPCRW_NOCARD = 209;
                public const int ESTATS_ERROR = 280;
                public const int EFIRMWARE_BAD_FILE = 281;
                public const int ESTATS_DEPENDENCY = 282;
            }

            /// <summary>
            /// PCRW_CCS_ANSI (999) is found only here, and the other two values agree with
            /// CharacterSetCapability.
            /// </summary>
            public class CharacterSet
            {
                public const int PCRW_CCS_ANSI = 999;
                public const int PCRW_CCS_ASCII = 998;
                public const int PCRW_CCS_UNICODE = 997;
            }

            /// <summary>
            /// Each constant's value is exactly its own name, so it can be used directly as a
            /// Statistic.Name.
            /// </summary>
            public class StatisticProperties
            {
                public const string CommunicationErrorCount = "CommunicationErrorCount";
                public const string DeviceCategory = "DeviceCategory";
                public const string FirmwareRevision = "FirmwareRevision";
                public const string HoursPoweredCount = "HoursPoweredCount";
                public const string InstallationDate = "InstallationDate";
                public const string Interface = "Interface";
                public const string ManufactureDate = "ManufactureDate";
                public const string ManufacturerName = "ManufacturerName";
                public const string MechanicalRevision = "MechanicalRevision";
                public const string ModelName = "ModelName";
                public const string SerialNumber = "SerialNumber";
                public const string UnifiedPOSVersion = "UnifiedPOSVersion";
            }

            /// <summary>
            /// -1 is negative, so it cannot be mistaken for any real non-negative wait length.
            /// </summary>
            public class Wait
            {
                public const int FOREVER = -1;
            }
            /// <summary>
            /// An envelope with one nullable slot for each event kind. Nothing here enforces how
            /// many slots are filled, so a reader must null-check each one before using it.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class PointCardRWEvent
            {
                DataEvent de = null;
                DirectIOEvent die = null;
                ErrorEvent ee = null;
                OutputCompleteEvent oe = null;
                StatusUpdateEvent ue = null;
                DataContainedEvent dc = null;

                [DataMember()]
                public DataEvent DataEvent
                {
                    get { return de; }
                    set { de = value; }
                }

                [DataMember()]
                public DirectIOEvent DirectIOEvent
                {
                    get { return die; }
                    set { die = value; }
                }

                [DataMember()]
                public ErrorEvent ErrorEvent
                {
                    get { return ee; }
                    set { ee = value; }
                }

                [DataMember()]
                public OutputCompleteEvent OutputCompleteEvent
                {
                    get { return oe; }
                    set { oe = value; }
                }

                [DataMember()]
                public StatusUpdateEvent StatusUpdateEvent
                {
                    get { return ue; }
                    set { ue = value; }
                }

                [DataMember()]
                public DataContainedEvent DataContainedEvent
                {
                    get { return dc; }
                    set { dc = value; }
                }
            }
            /// <summary>
            /// The response-side envelope, with one nullable slot per response kind. As with the
            /// event envelope, any number of slots may be null, and readers have to check each
            /// slot.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class PointCardRWEventResponse
            {
                DataEventResponse der = null;
                DataContainedEventResponse der2 = null;
                DirectIOEventResponse ier = null;
                ErrorEventResponse eer = null;
                OutputCompleteEventResponse oer = null;
                StatusUpdateEventResponse uer = null;

                [DataMember()]
                public DataEventResponse DataEventResponse
                {
                    get { return der; }
                    set { der = value; }
                }

                [DataMember()]
                public DataContainedEventResponse DataContainedEventResponse
                {
                    get { return der2; }
                    set { der2 = value; }
                }

                [DataMember()]
                public DirectIOEventResponse DirectIOEventResponse
                {
                    get { return ier; }
                    set { ier = value; }
                }

                [DataMember()]
                public ErrorEventResponse ErrorEventResponse
                {
                    get { return eer; }
                    set { eer = value; }
                }

                [DataMember()]
                public OutputCompleteEventResponse OutputCompleteEventResponse
                {
                    get { return oer; }
                    set { oer = value; }
                }

                [DataMember()]
                public StatusUpdateEventResponse StatusUpdateEventResponse
                {
                    get { return uer; }
                    set { uer = value; }
                }
            }

            /// <summary>
            /// Carries the event header: source, id, timestamp and status. Unlike
            /// DataContainedEvent, it has no parameter dictionary.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class DataEvent
            {
                string src;
                int ident = 0;
                /// <summary>
                /// This field has no initializer, so it is default(DateTime), which is
                /// DateTime.MinValue, until it is set.
                /// </summary>
                DateTime stamp;
                int stat = 0;

                [DataMember()]
                public string Source
                {
                    get { return src; }
                    set { src = value;}
                }
                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value;}
                }

                [DataMember()]
                public DateTime TimeStamp
                {
                    get { return stamp; }
                    set { stamp = value;}
                }

                [DataMember()]
                public int Status
                {
                    get { return stat; }
                    set { stat = value;}
                }
            }

            /// <summary>
            /// Carries only the id of the data event being answered. An id that is never set reads
            /// as 0.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class DataEventResponse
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
            /// Has the DataEvent header fields plus an event number, an integer payload and an
            /// object payload. Any of the numbers left unset read as 0.
            /// </summary>
            [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
            public class DirectIOEvent
            {
                string src;
                int ident = 0;
                DateTime stamp;
                int en = 0;
                int dta = 0;
                /// <summary>
                /// Typed as object, so a payload of a type the serializer does not already know
                /// must be registered as a known type or writing the event fails.
                /// </summary>
                object ptr = null;

                [DataMember()]
                public string Source
                {
                    get { return src; }
                    set { src = value;}
                }
                [DataMember()]
                public int EventID
                {
                    get { return ident; }
                    set { ident = value;}
                }

                [DataMember()]
                public DateTime TimeStamp
                {
                    get { return stamp; }
                    set { stamp = value;}
                }

                [DataMember()]
                public int EventNumber
                {
                    get { return en; }
                    set { en = value;}
                }

                [DataMember()]
                public int Data
                {
                    get { return dta; }
                    set { dta = value;}
                }

                [DataMember()]
                public object Obj
                {
                    get { return ptr; }
                    set { ptr = value;}
                }
            }
        }
    }
}
