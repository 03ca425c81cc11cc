/*
 * Defines the value sets for the PINPad 1.3 data contracts: result codes, error handling, device
 * state, power, firmware comparison and the PIN pad's display, language and EFT transaction kinds.
 * Every enum is a DataContract and marks each member with a bare EnumMember, so
 * DataContractSerializer writes the member name. Members are listed alphabetically rather than by
 * number, so a new member must state its number explicitly. Renaming a member changes the wire
 * form, and renumbering one changes where a numeric cast lands.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.PINPad.V1_3
{
    // The members carry the UnifiedPOS (POS for .NET) numbers: the provider casts some of them
    // to and from the POS for .NET enums by number. On the wire they go by name.

    /// <summary>
    /// UnifiedPOS result codes (the POS for .NET numbers, which the provider casts by).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum ErrorCode
    {
        /// <summary>
        /// Because of the alphabetical order, position says nothing about value: Busy is 113 while
        /// the next member, Claimed, is 102, and the set spans 101 to 115.
        /// </summary>
        [EnumMember()]
        Busy = 113,
        [EnumMember()]
        Claimed = 102,
        [EnumMember()]
        Closed = 101,
        [EnumMember()]
        Deprecated = 115,
        [EnumMember()]
        Disabled = 105,
        [EnumMember()]
        Exists = 110,
        [EnumMember()]
        Extended = 114,
        [EnumMember()]
        Failure = 111,
        [EnumMember()]
        Illegal = 106,
        [EnumMember()]
        NoExist = 109,
        [EnumMember()]
        NoHardware = 107,
        [EnumMember()]
        NoService = 104,
        [EnumMember()]
        NotClaimed = 103,
        [EnumMember()]
        Offline = 108,
        [EnumMember()]
        Timeout = 112,
    }

    /// <summary>
    /// No member is 0, yet an unset enum field holds 0, and DataContractSerializer refuses to write
    /// a value that has no EnumMember, so an ErrorLocus field must be assigned before it is sent.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum ErrorLocus
    {
        [EnumMember()]
        Input = 2,
        [EnumMember()]
        InputData = 3,
        [EnumMember()]
        Output = 1,
    }

    /// <summary>
    /// Numbered 11 to 13 with no 0 member, so an unset ErrorResponse cannot be serialized either.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum ErrorResponse
    {
        [EnumMember()]
        Clear = 12,
        [EnumMember()]
        ContinueInput = 13,
        [EnumMember()]
        Retry = 11,
    }

    /// <summary>
    /// Closed is 1, so a field left at its default of 0 is not Closed but an unnamed value that
    /// cannot be written.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum ControlState
    {
        [EnumMember()]
        Busy = 3,
        [EnumMember()]
        Closed = 1,
        [EnumMember()]
        Error = 4,
        [EnumMember()]
        Idle = 2,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum HealthCheckLevel
    {
        [EnumMember()]
        External = 2,
        [EnumMember()]
        Interactive = 3,
        [EnumMember()]
        Internal = 1,
    }

    /// <summary>
    /// Disabled is 0, so a newly created PowerNotification field already holds a valid member.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum PowerNotification
    {
        [EnumMember()]
        Disabled = 0,
        [EnumMember()]
        Enabled = 1,
    }

    /// <summary>
    /// None is 0, so an unassigned PowerReporting field reads as None.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum PowerReporting
    {
        [EnumMember()]
        Advanced = 2,
        [EnumMember()]
        None = 0,
        [EnumMember()]
        Standard = 1,
    }

    /// <summary>
    /// The values run from 2000 to 2004, with Unknown lowest, so the default 0 names no state; a
    /// cast from a number outside that range also yields an unnamed value.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum PowerState
    {
        [EnumMember()]
        Off = 2002,
        [EnumMember()]
        OffOffline = 2004,
        [EnumMember()]
        Offline = 2003,
        [EnumMember()]
        Online = 2001,
        [EnumMember()]
        Unknown = 2000,
    }

    /// <summary>
    /// Numbered 1 to 5 with Unknown last at 5; nothing maps to 0.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum CompareFirmwareResult
    {
        [EnumMember()]
        Different = 4,
        [EnumMember()]
        Newer = 3,
        [EnumMember()]
        Older = 1,
        [EnumMember()]
        Same = 2,
        [EnumMember()]
        Unknown = 5,
    }

    /// <summary>
    /// What the PIN pad can show (PPAD_DISP_ values).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum PINPadDisplay
    {
        [EnumMember()]
        None = 5,
        [EnumMember()]
        PINRestricted = 2,
        [EnumMember()]
        RestrictedList = 3,
        [EnumMember()]
        RestrictedOrder = 4,
        [EnumMember()]
        Unrestricted = 1,
    }

    /// <summary>
    /// Which prompt languages the PIN pad offers (PPAD_LANG_ values).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum PINPadLanguage
    {
        /// <summary>
        /// None is 1 here, not 0, unlike PowerReporting.None, so the default value is not None.
        /// </summary>
        [EnumMember()]
        None = 1,
        [EnumMember()]
        One = 2,
        [EnumMember()]
        PINRestricted = 3,
        [EnumMember()]
        Unrestricted = 4,
    }

    /// <summary>
    /// PPAD_TRANS_ values.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum EFTTransactionType
    {
        [EnumMember()]
        Admin = 5,
        [EnumMember()]
        Credit = 2,
        [EnumMember()]
        Debit = 1,
        [EnumMember()]
        Inquiry = 3,
        [EnumMember()]
        Reconcile = 4,
    }

    /// <summary>
    /// PPAD_EFT_ values.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public enum EFTTransactionCompletion
    {
        /// <summary>
        /// Normal is 1 and Abnormal is 2; 0 has no member.
        /// </summary>
        [EnumMember()]
        Abnormal = 2,
        [EnumMember()]
        Normal = 1,
    }
}
