/*
 * Data contracts for the RFID scanner service's messages: a version, fault detail, DirectIO data,
 * statistics, and the events and replies that travel through event polling. Each class keeps its
 * values in private fields and exposes them through properties marked DataMember.
 * DataContractSerializer therefore reads and writes the properties, not the fields, and uses the
 * property names as element names in the shared contract namespace. RFIDScannerEvent wraps one of
 * six event classes, RFIDScannerEventResponse wraps one of six reply classes, and every reply
 * class carries an EventID. The classes hold no logic and do no validation, so null and default
 * values pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.RFIDScanner.V1_3
{
    /// <summary>
    /// A UnifiedPOS or WS-POS version as major, minor and build numbers, for example 1.13.0.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class UposVersion
    {

        /// <summary>
        /// Backing fields carry no DataMember attribute, so only the properties appear on the wire.
        /// An unset field reads as 0, which gives 0.0.0 for a fresh instance.
        /// </summary>
        int majorField;

        int minorField;

        int buildField;

        /// <summary>
        /// No DataMember here sets Order, so DataContractSerializer writes the members sorted by
        /// name: Build, Major, Minor, not the declaration order. A reader that expects declaration
        /// order would misplace them.
        /// </summary>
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

        /// <summary>
        /// Build takes any int, including negative values; nothing here checks its range.
        /// </summary>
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
    /// Fault detail of every operation: the UnifiedPOS error code and its extended code.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class UposException
    {

        /// <summary>
        /// If a fault is built without setting it, the code is Closed, because Closed is the first
        /// ErrorCode member and so has the value 0.
        /// </summary>
        ErrorCode errorCodeField;

        /// <summary>
        /// Defaults to 0. No rule here ties it to ErrorCode, so any int is accepted.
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

        /// <summary>
        /// Sorted by name, ErrorCode comes before ErrorCodeExtended because it is a prefix of that
        /// name. The two elements keep this order whatever the declaration order.
        /// </summary>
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
    /// Data and Obj returned by DirectIO, and sent back in a DirectIOEventResponse.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DirectIOData
    {

        /// <summary>
        /// A plain int that defaults to 0. Its meaning is left to the caller of DirectIO.
        /// </summary>
        int dataField;

        /// <summary>
        /// Declared as object, so any value may be stored. Serializing it works for primitives such
        /// as int or string. Other runtime types must be known to DataContractSerializer, for
        /// example through KnownType, or serialization throws a SerializationException.
        /// </summary>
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

        /// <summary>
        /// A null Obj is still written, as a nil element, because DataMember's EmitDefaultValue
        /// defaults to true.
        /// </summary>
        [DataMember()]
        public object Obj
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
    /// One named statistic; Value is its text.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class Statistic
    {

        string nameField;

        /// <summary>
        /// Statistic values travel as text even when they are numbers. A count of 12 is sent as
        /// "12", and the reader must parse it.
        /// </summary>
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
    /// Statistics named in ResetStatistics, RetrieveStatistics and UpdateStatistics.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/", ItemName="Statistic")]
    public class StatisticList : List<Statistic>
    {
    }

    /// <summary>
    /// Result of PollForUPOSEvent: the member of the event that happened is set.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class RFIDScannerEvent
    {

        /// <summary>
        /// Each field starts as null and only the setter changes it. The class itself does not
        /// prevent several fields from being set at once.
        /// </summary>
        DataEvent dataEventField;

        DataContainedEvent dataContainedEventField;

        DirectIOEvent directIOEventField;

        ErrorEvent errorEventField;

        OutputCompleteEvent outputCompleteEventField;

        StatusUpdateEvent statusUpdateEventField;

        /// <summary>
        /// Members left null are still serialized, as nil elements. A consumer finds the event that
        /// happened by testing each of the six properties for null.
        /// </summary>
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
        public ErrorEvent ErrorEvent
        {
            get
            {
                return errorEventField;
            }
            set
            {
                errorEventField = value;
            }
        }

        [DataMember()]
        public OutputCompleteEvent OutputCompleteEvent
        {
            get
            {
                return outputCompleteEventField;
            }
            set
            {
                outputCompleteEventField = value;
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
    }

    /// <summary>
    /// Argument of SetEventResponse: the member matching the polled event is set.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class RFIDScannerEventResponse
    {

        /// <summary>
        /// Mirrors RFIDScannerEvent, with one reply field per event field. Unset fields stay null.
        /// </summary>
        DataEventResponse dataEventResponseField;

        DataContainedEventResponse dataContainedEventResponseField;

        DirectIOEventResponse directIOEventResponseField;

        ErrorEventResponse errorEventResponseField;

        OutputCompleteEventResponse outputCompleteEventResponseField;

        StatusUpdateEventResponse statusUpdateEventResponseField;

        /// <summary>
        /// As with RFIDScannerEvent, null members are written as nil elements. The receiver has to
        /// look for the one non-null member to learn which reply was sent.
        /// </summary>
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
        public ErrorEventResponse ErrorEventResponse
        {
            get
            {
                return errorEventResponseField;
            }
            set
            {
                errorEventResponseField = value;
            }
        }

        [DataMember()]
        public OutputCompleteEventResponse OutputCompleteEventResponse
        {
            get
            {
                return outputCompleteEventResponseField;
            }
            set
            {
                outputCompleteEventResponseField = value;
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
    /// A key press of a bump bar unit; EventUnitID and EventString tell which unit and key.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DataEvent
    {

        /// <summary>
        /// Source, EventID and TimeStamp recur in every event class here. None of the event classes
        /// share a base class, so a change to one field has to be repeated in each class.
        /// </summary>
        string sourceField;

        int eventIDField;

        /// <summary>
        /// If never set, this stays at default(DateTime), the smallest DateTime value with Kind
        /// Unspecified.
        /// </summary>
        System.DateTime timeStampField;

        /// <summary>
        /// A raw int. No enum in this contract constrains it.
        /// </summary>
        int statusField;

        /// <summary>
        /// Written in name order: EventID, Source, Status, TimeStamp.
        /// </summary>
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
    /// Reply to a DataEvent; only EventID is carried back.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DataEventResponse
    {

        /// <summary>
        /// The only field of the reply. A DataEvent's Status and TimeStamp are not sent back.
        /// </summary>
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
    /// A DirectIO event; the consumer answers with a DirectIOEventResponse.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DirectIOEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        /// <summary>
        /// EventNumber is kept apart from EventID. DirectIOEventResponse carries only EventID and
        /// DirectIOData, so EventNumber is not echoed in the reply.
        /// </summary>
        int eventNumberField;

        int dataField;

        /// <summary>
        /// The same object typing as DirectIOData.Obj applies. Runtime types unknown to the
        /// serializer make serialization fail.
        /// </summary>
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
        public object Obj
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
    /// Reply to a DirectIOEvent; its Data and Obj go back to the device.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DirectIOEventResponse
    {

        int eventIDField;

        /// <summary>
        /// Null unless set. A reply that leaves it null sends no Data or Obj back, only the
        /// EventID.
        /// </summary>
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

    /// <summary>
    /// An error of the device; the consumer answers with an ErrorEventResponse of the same EventID.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class ErrorEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        /// <summary>
        /// Defaults to Closed, the 0 member of ErrorCode, when it is not set.
        /// </summary>
        ErrorCode errorCodeField;

        int errorCodeExtendedField;

        /// <summary>
        /// Defaults to Input, the first ErrorLocus member.
        /// </summary>
        ErrorLocus errorLocusField;

        /// <summary>
        /// Defaults to Retry, the first ErrorResponse member. An event built without setting it
        /// therefore reports Retry.
        /// </summary>
        ErrorResponse errorResponseField;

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

        /// <summary>
        /// In name order this element comes after EventID and before ErrorCodeExtended, ErrorLocus
        /// and ErrorResponse. Source and TimeStamp follow at the end.
        /// </summary>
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

        [DataMember()]
        public ErrorLocus ErrorLocus
        {
            get
            {
                return errorLocusField;
            }
            set
            {
                errorLocusField = value;
            }
        }

        [DataMember()]
        public ErrorResponse ErrorResponse
        {
            get
            {
                return errorResponseField;
            }
            set
            {
                errorResponseField = value;
            }
        }
    }

    /// <summary>
    /// Reply to an ErrorEvent; ErrorResponse is what the device is to do.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class ErrorEventResponse
    {

        int eventIDField;

        /// <summary>
        /// If the consumer leaves this unset, the reply carries Retry, the 0 member of
        /// ErrorResponse. An unset reply therefore asks for a retry, not Clear.
        /// </summary>
        ErrorResponse errorResponseField;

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
        public ErrorResponse ErrorResponse
        {
            get
            {
                return errorResponseField;
            }
            set
            {
                errorResponseField = value;
            }
        }
    }

    /// <summary>
    /// An asynchronous output (WriteTagData, WriteTagID, LockTag, DisableTag) has completed; OutputID names it.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class OutputCompleteEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        /// <summary>
        /// A plain int. Nothing here checks that it matches an output that was actually started.
        /// </summary>
        int outputIDField;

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
        public int OutputID
        {
            get
            {
                return outputIDField;
            }
            set
            {
                outputIDField = value;
            }
        }
    }

    /// <summary>
    /// Reply to an OutputCompleteEvent. Like DataEventResponse, it carries back only EventID.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    /// Same shape as DataEvent: Source, EventID, TimeStamp and an int Status that no enum in this
    /// contract constrains.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class StatusUpdateEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        /// <summary>
        /// Defaults to 0 when unset, and 0 cannot be told apart from a status that is really 0.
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
    /// Reply to a StatusUpdateEvent, holding only its EventID.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    /// Each string is written as a PropertyName element. Because this is a List, order and
    /// duplicates are kept exactly as added, and null entries are allowed.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/", ItemName="PropertyName")]
    public class PropertyNameList : List<string>
    {
    }

    /// <summary>
    /// With CollectionDataContract on a Dictionary, each entry is written as a Parameter element
    /// with Key and Value children, since KeyName and ValueName keep their defaults. Keys must be
    /// unique and non-null, as Dictionary requires: a duplicate Add throws ArgumentException and a
    /// null key throws ArgumentNullException. Values are typed object, so the same known-type limit
    /// as DirectIOData.Obj applies.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/", ItemName="Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }

    /// <summary>
    /// A data event whose data travels inline in Parameters, next to the same Source, EventID,
    /// TimeStamp and Status fields as DataEvent.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DataContainedEvent
    {

        string sourceField;

        int eventIDField;

        System.DateTime timeStampField;

        int statusField;

        /// <summary>
        /// Null unless set, so a reader must test it before enumerating. An empty ParameterList and
        /// a null one are written differently: the first as an empty element, the second as a nil
        /// element.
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

        /// <summary>
        /// In name order, Parameters is written after EventID and before Source, Status and
        /// TimeStamp.
        /// </summary>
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
    /// Reply to a DataContainedEvent. Besides EventID it carries two flags, and both are false when
    /// the consumer does not set them.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public class DataContainedEventResponse
    {

        int eventIDField;

        /// <summary>
        /// False by default. The reply sets it to true only on an explicit request.
        /// </summary>
        bool setDataEventEnabledField;

        /// <summary>
        /// False by default, like SetDataEventEnabled. The two flags are independent, and nothing
        /// here requires them to be set together.
        /// </summary>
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
}
