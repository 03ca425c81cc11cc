// Stand-in for Microsoft POS for .NET (Microsoft.PointOfService), which no package registry
// serves: the common enums, exceptions, event arguments and value types that the WS-POS
// providers call, written from their calls. Values follow the UnifiedPOS constants.
using System;

namespace Microsoft.PointOfService
{
    public enum ErrorCode
    {
        Success = 0, Closed = 101, Claimed = 102, NotClaimed = 103, NoService = 104, Disabled = 105,
        Illegal = 106, NoHardware = 107, Offline = 108, NoExist = 109, Exists = 110, Failure = 111,
        Timeout = 112, Busy = 113, Extended = 114, Deprecated = 115
    }

    public enum ErrorLocus { Output = 1, Input = 2, InputData = 3 }

    public enum ErrorResponse { Retry = 11, Clear = 12, ContinueInput = 13 }

    public enum ControlState { Closed = 1, Idle = 2, Busy = 3, Error = 4 }

    public enum PowerReporting { None = 0, Standard = 1, Advanced = 2 }

    public enum PowerNotification { Disabled = 0, Enabled = 1 }

    public enum PowerState { Unknown = 2000, Online = 2001, Off = 2002, Offline = 2003, OffOffline = 2004 }

    public enum HealthCheckLevel { Internal = 1, External = 2, Interactive = 3 }

    public enum CompareFirmwareResult { Older = 1, Same = 2, Equal = 2, Newer = 3, Different = 4, Unknown = 5 }

    public enum StatisticCategories { All = 0, Upos = 1, Manufacturer = 2 }

    public enum BinaryConversion { None = 0, Nibble = 1, Decimal = 2 }

    /// <summary>The character sets of the printers and displays (PosPrinter, LineDisplay, PointCardRW).</summary>
    public enum CharacterSetCapability { Numeric = 0, Alpha = 1, Kana = 10, Kanji = 11, Unicode = 997, Ascii = 998 }

    public interface ILegacyControlObject
    {
        BinaryConversion BinaryConversion { get; set; }
    }

    /// <summary>
    /// Derives straight from Exception here; in POS for .NET it derives from PosException, so a
    /// handler that catches PosException does not catch it from this stub.
    /// </summary>
    public class PosControlException : Exception
    {
        public PosControlException(string message, ErrorCode errorCode)
            : this(message, errorCode, 0, null) { }

        public PosControlException(string message, ErrorCode errorCode, int errorCodeExtended)
            : this(message, errorCode, errorCodeExtended, null) { }

        public PosControlException(string message, ErrorCode errorCode, Exception innerException)
            : this(message, errorCode, 0, innerException) { }

        public PosControlException(string message, ErrorCode errorCode, int errorCodeExtended, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
        }

        public ErrorCode ErrorCode { get; private set; }

        public int ErrorCodeExtended { get; private set; }
    }

    public class DirectIOData
    {
        public DirectIOData() { }

        public DirectIOData(int data, object obj)
        {
            Data = data;
            Object = obj;
        }

        public int Data { get; set; }

        public object Object { get; set; }
    }

    public class Statistic
    {
        public Statistic(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }

    public abstract class PosEventArgs : EventArgs
    {
        protected PosEventArgs()
        {
            TimeStamp = DateTime.Now;
        }

        public int EventId { get; internal set; }

        public DateTime TimeStamp { get; private set; }
    }

    public class DataEventArgs : PosEventArgs
    {
        public DataEventArgs(int status) { Status = status; }

        public int Status { get; private set; }
    }

    public class DirectIOEventArgs : PosEventArgs
    {
        public DirectIOEventArgs(int eventNumber, int data, object obj)
        {
            EventNumber = eventNumber;
            Data = data;
            Object = obj;
        }

        public int EventNumber { get; private set; }

        public int Data { get; set; }

        public object Object { get; set; }
    }

    public class DeviceErrorEventArgs : PosEventArgs
    {
        public DeviceErrorEventArgs(ErrorCode errorCode, int errorCodeExtended, ErrorLocus errorLocus, ErrorResponse errorResponse)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
            ErrorLocus = errorLocus;
            ErrorResponse = errorResponse;
        }

        public ErrorCode ErrorCode { get; private set; }

        public int ErrorCodeExtended { get; private set; }

        public ErrorLocus ErrorLocus { get; private set; }

        public ErrorResponse ErrorResponse { get; set; }
    }

    public class OutputCompleteEventArgs : PosEventArgs
    {
        public OutputCompleteEventArgs(int outputId) { OutputId = outputId; }

        public int OutputId { get; private set; }
    }

    public class StatusUpdateEventArgs : PosEventArgs
    {
        public StatusUpdateEventArgs(int status) { Status = status; }

        public int Status { get; private set; }
    }

    public class TransitionEventArgs : PosEventArgs
    {
        public TransitionEventArgs(int eventNumber, int data, string text)
        {
            EventNumber = eventNumber;
            Data = data;
            String = text;
        }

        public int EventNumber { get; private set; }

        public int Data { get; set; }

        public string String { get; set; }
    }

    public delegate void DataEventHandler(object sender, DataEventArgs e);

    public delegate void DirectIOEventHandler(object sender, DirectIOEventArgs e);

    public delegate void DeviceErrorEventHandler(object sender, DeviceErrorEventArgs e);

    public delegate void OutputCompleteEventHandler(object sender, OutputCompleteEventArgs e);

    public delegate void StatusUpdateEventHandler(object sender, StatusUpdateEventArgs e);

    public delegate void TransitionEventHandler(object sender, TransitionEventArgs e);
}

namespace Microsoft.PointOfService.BaseServiceObjects
{
    // Named by the providers' using directives; no type of it is called.
    internal static class NamespaceMarker { }
}
