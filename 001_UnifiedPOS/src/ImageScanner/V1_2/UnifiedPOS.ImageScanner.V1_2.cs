/*
 * Defines the data contract enumerations for the ImageScanner service, each tagged with the same
 * ImageScanner namespace so that a data contract serializer matches them by that namespace and by
 * member name. Every member carries EnumMemberAttribute with no explicit Value, so a value is
 * serialized as its member name, not its integer. Renaming a member therefore changes the wire
 * contract. The explicit numbers only matter for in-process casts, comparisons and default values.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.ImageScanner.V1_2
{
    /// <summary>Notification value for firmware comparison.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum CompareFirmwareResult
    {
        /// <summary>
        /// Members here are numbered in alphabetical order of their names. A new member should take
        /// an unused number rather than be slotted in alphabetically, because renumbering would
        /// change what existing integer casts and stored numbers mean.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Different = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Newer = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Older = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Same = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }

    /// <summary>
    /// Usage states of the UnifiedPOS device. In effect, these are the various states of the system in which a
    /// client would attempt to access the device.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum ControlState
    {
        /// <summary>
        /// Busy is 0, so a ControlState field that was never assigned reads as Busy, not Closed or
        /// Idle.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 3,
    }

    /// <summary>Actual POS for .NET error codes.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum ErrorCode
    {
        /// <summary>
        /// Success is 14, not 0, so default(ErrorCode) is Busy. A zero or unset value must not be
        /// read as success.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claimed = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Illegal = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoExist = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoHardware = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoService = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotClaimed = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 13,
        /// <summary>
        /// Success sits in alphabetical position like the other codes, so checks for it must
        /// compare by name or by the value 14, never against zero.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 15,
    }

    /// <summary>The indication of the state of the device after an error has occurred.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum ErrorLocus
    {
        /// <summary>
        /// Input is 0, so it is the value of an unassigned ErrorLocus.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Input = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputData = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Output = 2,
    }

    /// <summary>The error response to put the device into the desired device state.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum ErrorResponse
    {
        /// <summary>
        /// Clear is 0 and thus the default ErrorResponse when none is set.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clear = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContinueInput = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retry = 2,
    }

    /// <summary>Specifies the type of image being captured.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum FrameType
    {
        /// <summary>
        /// Still is 0, so an unassigned FrameType reads as Still.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Still = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Video = 1,
    }

    /// <summary>The health check level of <see cref="IDevice.CheckHealth"/>.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum HealthCheckLevel
    {
        /// <summary>
        /// External is 0 and therefore the default HealthCheckLevel.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 2,
    }

    /// <summary>Specifies the image capture mode.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum ImageMode
    {
        /// <summary>
        /// Unlike the alphabetically numbered enums above, these numbers follow listing order.
        /// DecodeOnly is the default at 0.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DecodeOnly = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StillOnly = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StillAndDecode = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VideoAndDecode = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VideoAndStill = 4,
        /// <summary>
        /// All is a distinct member with the number 5, not a bitwise combination. The type has no
        /// FlagsAttribute, and 5 is not the union of 1, 2, 3 and 4, which would be 7. OR-ing modes
        /// together does not produce All.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 5,
    }

    /// <summary>Specifies the quality of image being captured.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
    public enum ImageQuality
    {
        /// <summary>
        /// Numbers rise from Low to High in listing order, so numeric comparison follows that
        /// order, and Low is the default at 0.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 2,
    }
}
