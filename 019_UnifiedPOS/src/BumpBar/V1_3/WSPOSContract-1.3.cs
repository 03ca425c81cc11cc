/*
 * Declares the message shapes for the bump-bar and cash-changer services. Classes marked as data
 * contracts expose get/set properties that the data contract serializers read and write, and plain
 * classes hold integer and string constants. Each contract class is a set of private fields behind
 * properties, with no logic, validation or constructors, so values pass through unchanged and
 * unset members keep their type defaults. Event classes carry a source, event ID, timestamp and a
 * status or payload, and each response class carries an event ID. CashChangerEvent and
 * CashChangerEventResponse group one member per event kind, and several type names repeat across
 * namespaces as separate types.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace UnifiedPOS.BumpBar.V1_3
{
    /// <summary>
    /// Only properties marked DataMember are serialized; the unmarked private backing field is not
    /// written on its own. With no Name given, the element takes the property name, so renaming
    /// EventID changes the wire format for every peer.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public class OutputCompleteEventResponse
    {

        int eventIDField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }
    }

    /// <summary>
    /// Source, EventID, TimeStamp and Status are declared again in each event class instead of
    /// being inherited, so a change to this common shape has to be repeated in every event class of
    /// each namespace. With no Order on DataMember, the serializer writes members in alphabetical
    /// order rather than in declaration order.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public class StatusUpdateEvent
    {

        string sourceField;

        int eventIDField;

        /// <summary>
        /// DateTime is a value type, so an event whose time was never assigned serializes as
        /// DateTime.MinValue rather than being left out.
        /// </summary>
        System.DateTime timeStampField;

        /// <summary>
        /// Any int is accepted and forwarded unchanged. The named codes in the BumpBarEvents Status
        /// class are plain constants, and their type does not tie them to this property.
        /// </summary>
        int statusField;

        [DataMember()]
        public string Source
        {
            get
            {
                return sourceField;
            }
            set
            {
                sourceField = value;
            }
        }

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public System.DateTime TimeStamp
        {
            get
            {
                return timeStampField;
            }
            set
            {
                timeStampField = value;
            }
        }

        [DataMember()]
        public int Status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }
    }

    /// <summary>
    /// Carries only the EventID; none of the event's source, time or status is repeated in the
    /// response.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public class StatusUpdateEventResponse
    {

        int eventIDField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }
    }

    /// <summary>
    /// The subclass adds no members. It exists so the collection contract can name each string
    /// element PropertyName. An empty list serializes with no items.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/", ItemName="PropertyName")]
    public class PropertyNameList : List<string>
    {
    }

    /// <summary>
    /// Each key/value pair is written as a Parameter item, using the default Key and Value element
    /// names. Values are typed object, so the serializer must know each runtime value type or
    /// serialization fails. Dictionary throws on a duplicate key passed to Add, and the indexer
    /// overwrites the existing entry.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/", ItemName="Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }

    /// <summary>
    /// Has the same four header members as StatusUpdateEvent, plus a Parameters dictionary for the
    /// contained data.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public class DataContainedEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        int statusField;

        /// <summary>
        /// Starts as null, because no constructor creates an empty ParameterList. The data contract
        /// serializer also skips constructors when it builds received objects, so a default added
        /// in a constructor would not apply to deserialized instances.
        /// </summary>
        ParameterList parametersField;

        [DataMember()]
        public string Source
        {
            get
            {
                return sourceField;
            }
            set
            {
                sourceField = value;
            }
        }

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public System.DateTime TimeStamp
        {
            get
            {
                return timeStampField;
            }
            set
            {
                timeStampField = value;
            }
        }

        [DataMember()]
        public int Status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }

        [DataMember()]
        public ParameterList Parameters
        {
            get
            {
                return parametersField;
            }
            set
            {
                parametersField = value;
            }
        }
    }

    /// <summary>
    /// Has the same three members, with the same names and types, as DataContainedEventResponse
    /// below. The two are still distinct types, and a value of one cannot be assigned to the other.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public class DataContainedEventData
    {

        int eventIDField;

        /// <summary>
        /// Both flags are bools, so when a sender never sets them they arrive as false.
        /// </summary>
        bool setDataEventEnabledField;

        bool callClearInputPropertiesField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public bool SetDataEventEnabled
        {
            get
            {
                return setDataEventEnabledField;
            }
            set
            {
                setDataEventEnabledField = value;
            }
        }

        [DataMember()]
        public bool CallClearInputProperties
        {
            get
            {
                return callClearInputPropertiesField;
            }
            set
            {
                callClearInputPropertiesField = value;
            }
        }
    }

    /// <summary>
    /// Has the same member list as DataContainedEventData above. Edits to one shape do not carry
    /// over to the other.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public class DataContainedEventResponse
    {

        int eventIDField;

        bool setDataEventEnabledField;

        bool callClearInputPropertiesField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public bool SetDataEventEnabled
        {
            get
            {
                return setDataEventEnabledField;
            }
            set
            {
                setDataEventEnabledField = value;
            }
        }

        [DataMember()]
        public bool CallClearInputProperties
        {
            get
            {
                return callClearInputPropertiesField;
            }
            set
            {
                callClearInputPropertiesField = value;
            }
        }
    }
    /// <summary>
    /// A plain constant holder, not a data contract. C# const values are copied into calling code
    /// at build time, so changing 0, 1 or 2 here only takes effect in callers once they are
    /// rebuilt.
    /// </summary>
    public class BinaryConversion
    {

        public const int BC_NONE = 0;

        public const int BC_NIBBLE = 1;

        public const int BC_DECIMAL = 2;
    }
}

namespace UnifiedPOS.BumpBarEvents.V1_3
{

    /// <summary>
    /// Obj is typed object, so whatever is assigned is serialized under its runtime type, and the
    /// serializer must know that type. Data is a plain int and defaults to 0.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/")]
    public class DirectIOData
    {

        int dataField;

        object objField;

        [DataMember()]
        public int Data
        {
            get
            {
                return dataField;
            }
            set
            {
                dataField = value;
            }
        }

        [DataMember()]
        public Object Obj
        {
            get
            {
                return objField;
            }
            set
            {
                objField = value;
            }
        }
    }

    /// <summary>
    /// Has the same members as UnifiedPOS.BumpBar.V1_3.DataContainedEventData but is a distinct
    /// type whose contract namespace differs. XML written for one does not match the other's
    /// contract.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/")]
    public class DataContainedEventData
    {

        int eventIDField;

        bool setDataEventEnabledField;

        bool callClearInputPropertiesField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public bool SetDataEventEnabled
        {
            get
            {
                return setDataEventEnabledField;
            }
            set
            {
                setDataEventEnabledField = value;
            }
        }

        [DataMember()]
        public bool CallClearInputProperties
        {
            get
            {
                return callClearInputPropertiesField;
            }
            set
            {
                callClearInputPropertiesField = value;
            }
        }
    }

    /// <summary>
    /// Same dictionary shape and item name as the BumpBar ParameterList, but it is a different type
    /// under a different contract namespace, so the two are not interchangeable.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/", ItemName="Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
    /// <summary>
    /// EFIRMWARE_BAD_FILE, ESTATS_ERROR and ESTATS_DEPENDENCY have the same values as in the
    /// cash-changer ExtendedError below, but they are declared separately. Nothing links the two
    /// sets, so editing one leaves the other as it was.
    /// </summary>
    public class ExtendedError
    {

        public const int EFIRMWARE_BAD_FILE = 281;

        public const int ESTATS_ERROR = 280;

        public const int ESTATS_DEPENDENCY = 282;
    }
    /// <summary>
    /// The power values occupy 2001 to 2004, and the firmware-update values use 2100 and 2200 to
    /// 2205. Declaration order does not follow numeric order (2203 is declared last), which has no
    /// effect on the constants but matters when scanning the list for an unused value.
    /// </summary>
    public class Status
    {

        public const int SUE_POWER_ONLINE = 2001;

        public const int SUE_POWER_OFF = 2002;

        public const int SUE_POWER_OFFLINE = 2003;

        public const int SUE_POWER_OFF_OFFLINE = 2004;

        public const int SUE_UF_COMPLETE = 2200;

        public const int SUE_UF_PROGRESS = 2100;

        public const int SUE_UF_FAILED_DEV_OK = 2201;

        public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;

        public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;

        public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;

        public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
    }
    /// <summary>
    /// Holds a single constant, 1, in the same plain-constant style as the other non-contract
    /// classes.
    /// </summary>
    public class DataEventStatus
    {

        public const int BB_DE_KEY = 1;
    }
}
namespace UnifiedPOS.CashChanger.V1_3
{

    /// <summary>
    /// Has the same shape as the BumpBarEvents DirectIOData, but under the cash-changer contract
    /// namespace. Inside this namespace, the name DirectIOData refers to this class.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class DirectIOData
    {

        int dataField;

        object objField;

        [DataMember()]
        public int Data
        {
            get
            {
                return dataField;
            }
            set
            {
                dataField = value;
            }
        }

        [DataMember()]
        public Object Obj
        {
            get
            {
                return objField;
            }
            set
            {
                objField = value;
            }
        }
    }

    /// <summary>
    /// Despite its name it has no base class, so it derives from object, not Exception. It can be
    /// serialized as data but cannot be thrown.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class UposException
    {

        ErrorCode errorCodeField;

        /// <summary>
        /// A plain int with no check. Values such as those in the ExtendedError class below are not
        /// enforced here.
        /// </summary>
        int errorCodeExtendedField;

        [DataMember()]
        public ErrorCode ErrorCode
        {
            get
            {
                return errorCodeField;
            }
            set
            {
                errorCodeField = value;
            }
        }

        [DataMember()]
        public int ErrorCodeExtended
        {
            get
            {
                return errorCodeExtendedField;
            }
            set
            {
                errorCodeExtendedField = value;
            }
        }
    }

    /// <summary>
    /// Three independent ints with no parsing, comparison or range check. A default instance reads
    /// as 0, 0, 0.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class UposVersion
    {

        int majorField;

        int minorField;

        int buildField;

        [DataMember()]
        public int Major
        {
            get
            {
                return majorField;
            }
            set
            {
                majorField = value;
            }
        }

        [DataMember()]
        public int Minor
        {
            get
            {
                return minorField;
            }
            set
            {
                minorField = value;
            }
        }

        [DataMember()]
        public int Build
        {
            get
            {
                return buildField;
            }
            set
            {
                buildField = value;
            }
        }
    }

    /// <summary>
    /// Both Name and Value are strings, so numeric statistics travel as text and the receiver must
    /// parse them.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class Statistic
    {

        string nameField;

        string valueField;

        [DataMember()]
        public string Name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        [DataMember()]
        public string Value
        {
            get
            {
                return valueField;
            }
            set
            {
                valueField = value;
            }
        }
    }
    /// <summary>
    /// Not a data contract. Like const ints, these const strings are copied into callers at build
    /// time.
    /// </summary>
    public class StatisticCategories
    {

        public const string All = "";

        public const string Manufacturer = "M_";

        public const string Upos = "U_";
    }

    /// <summary>
    /// Count and NominalValue are plain ints with no lower bound, so negative values pass through
    /// unchanged.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class CashCount
    {

        int countField;

        int nominalValueField;

        CashCountType typeField;

        [DataMember()]
        public int Count
        {
            get
            {
                return countField;
            }
            set
            {
                countField = value;
            }
        }

        [DataMember()]
        public int NominalValue
        {
            get
            {
                return nominalValueField;
            }
            set
            {
                nominalValueField = value;
            }
        }

        [DataMember()]
        public CashCountType Type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }
    }

    /// <summary>
    /// Discrepancy is stored separately and is not computed from Counts. Counts starts as null
    /// until a list is assigned.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class CashCounts
    {

        CashCountList countsField;

        bool discrepancyField;

        [DataMember()]
        public CashCountList Counts
        {
            get
            {
                return countsField;
            }
            set
            {
                countsField = value;
            }
        }

        [DataMember()]
        public bool Discrepancy
        {
            get
            {
                return discrepancyField;
            }
            set
            {
                discrepancyField = value;
            }
        }
    }

    /// <summary>
    /// Bills and Coins are set independently, and either may be null. The class does not
    /// cross-check the two lists.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class CashUnits
    {

        BillList billsField;

        CoinList coinsField;

        [DataMember()]
        public BillList Bills
        {
            get
            {
                return billsField;
            }
            set
            {
                billsField = value;
            }
        }

        [DataMember()]
        public CoinList Coins
        {
            get
            {
                return coinsField;
            }
            set
            {
                coinsField = value;
            }
        }
    }

    /// <summary>
    /// Four independent ints, each defaulting to 0 when unset, with no validation.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class ServiceIndex
    {

        int billDispenserField;

        int billAcceptorField;

        int coinDispenserField;

        int coinAcceptorField;

        [DataMember()]
        public int BillDispenser
        {
            get
            {
                return billDispenserField;
            }
            set
            {
                billDispenserField = value;
            }
        }

        [DataMember()]
        public int BillAcceptor
        {
            get
            {
                return billAcceptorField;
            }
            set
            {
                billAcceptorField = value;
            }
        }

        [DataMember()]
        public int CoinDispenser
        {
            get
            {
                return coinDispenserField;
            }
            set
            {
                coinDispenserField = value;
            }
        }

        [DataMember()]
        public int CoinAcceptor
        {
            get
            {
                return coinAcceptorField;
            }
            set
            {
                coinAcceptorField = value;
            }
        }
    }
    /// <summary>
    /// Repeats the three firmware and statistics values from the BumpBarEvents ExtendedError and
    /// adds ECHAN_OVERDISPENSE, which only this class declares.
    /// </summary>
    public class ExtendedError
    {

        public const int EFIRMWARE_BAD_FILE = 281;

        public const int ECHAN_OVERDISPENSE = 201;

        public const int ESTATS_ERROR = 280;

        public const int ESTATS_DEPENDENCY = 282;
    }
    /// <summary>
    /// Defined as -1, a value no non-negative duration can take, so code can tell this case apart
    /// from a real wait time.
    /// </summary>
    public class Wait
    {

        public const int FOREVER = -1;
    }

    /// <summary>
    /// Holds one member per event kind. Nothing here requires exactly one to be set, and any
    /// combination, including none, serializes. Unset members stay null and are written as nil
    /// elements, because EmitDefaultValue keeps its default.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class CashChangerEvent
    {

        DataEvent dataEventField;

        DirectIOEvent directIOEventField;

        StatusUpdateEvent statusUpdateEventField;

        DataContainedEvent dataContainedEventField;

        [DataMember()]
        public DataEvent DataEvent
        {
            get
            {
                return dataEventField;
            }
            set
            {
                dataEventField = value;
            }
        }

        [DataMember()]
        public DirectIOEvent DirectIOEvent
        {
            get
            {
                return directIOEventField;
            }
            set
            {
                directIOEventField = value;
            }
        }

        [DataMember()]
        public StatusUpdateEvent StatusUpdateEvent
        {
            get
            {
                return statusUpdateEventField;
            }
            set
            {
                statusUpdateEventField = value;
            }
        }

        [DataMember()]
        public DataContainedEvent DataContainedEvent
        {
            get
            {
                return dataContainedEventField;
            }
            set
            {
                dataContainedEventField = value;
            }
        }
    }

    /// <summary>
    /// Mirrors CashChangerEvent with one response member per event kind. The class does not check
    /// which members, or how many, are filled.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class CashChangerEventResponse
    {

        DataEventResponse dataEventResponseField;

        DataContainedEventResponse dataContainedEventResponseField;

        DirectIOEventResponse directIOEventResponseField;

        StatusUpdateEventResponse statusUpdateEventResponseField;

        [DataMember()]
        public DataEventResponse DataEventResponse
        {
            get
            {
                return dataEventResponseField;
            }
            set
            {
                dataEventResponseField = value;
            }
        }

        [DataMember()]
        public DataContainedEventResponse DataContainedEventResponse
        {
            get
            {
                return dataContainedEventResponseField;
            }
            set
            {
                dataContainedEventResponseField = value;
            }
        }

        [DataMember()]
        public DirectIOEventResponse DirectIOEventResponse
        {
            get
            {
                return directIOEventResponseField;
            }
            set
            {
                directIOEventResponseField = value;
            }
        }

        [DataMember()]
        public StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get
            {
                return statusUpdateEventResponseField;
            }
            set
            {
                statusUpdateEventResponseField = value;
            }
        }
    }

    /// <summary>
    /// Has the same four header members as the other event classes and carries no payload beyond
    /// Status.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class DataEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        int statusField;

        [DataMember()]
        public string Source
        {
            get
            {
                return sourceField;
            }
            set
            {
                sourceField = value;
            }
        }

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public System.DateTime TimeStamp
        {
            get
            {
                return timeStampField;
            }
            set
            {
                timeStampField = value;
            }
        }

        [DataMember()]
        public int Status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }
    }

    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class DataEventResponse
    {

        int eventIDField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }
    }

    /// <summary>
    /// Replaces Status with EventNumber, Data and Obj. Obj follows the same rule as in
    /// DirectIOData: its runtime type must be known to the serializer.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class DirectIOEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        int eventNumberField;

        int dataField;

        object objField;

        [DataMember()]
        public string Source
        {
            get
            {
                return sourceField;
            }
            set
            {
                sourceField = value;
            }
        }

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public System.DateTime TimeStamp
        {
            get
            {
                return timeStampField;
            }
            set
            {
                timeStampField = value;
            }
        }

        [DataMember()]
        public int EventNumber
        {
            get
            {
                return eventNumberField;
            }
            set
            {
                eventNumberField = value;
            }
        }

        [DataMember()]
        public int Data
        {
            get
            {
                return dataField;
            }
            set
            {
                dataField = value;
            }
        }

        [DataMember()]
        public Object Obj
        {
            get
            {
                return objField;
            }
            set
            {
                objField = value;
            }
        }
    }

    /// <summary>
    /// Returns an EventID together with a DirectIOData. In this namespace that name resolves to the
    /// cash-changer DirectIOData above, not to the BumpBarEvents class of the same name.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
    public class DirectIOEventResponse
    {

        int eventIDField;

        DirectIOData directIODataField;

        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public DirectIOData DirectIOData
        {
            get
            {
                return directIODataField;
            }
            set
            {
                directIODataField = value;
            }
        }
    }
}
