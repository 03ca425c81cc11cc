using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.Biometrics.V1_3
{
    /// <summary>
    /// UnifiedPOS error codes in OPOS order from 0, as the other WS-POS contracts number them
    /// (the provider uses 5 for Illegal). The BiometricsEvents ErrorCode is numbered the same.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum ErrorCode
    {
        [EnumMember]
        Closed = 0,

        [EnumMember]
        Claimed = 1,

        [EnumMember]
        NotClaimed = 2,

        [EnumMember]
        NoService = 3,

        [EnumMember]
        Disabled = 4,

        [EnumMember]
        Illegal = 5,

        [EnumMember]
        NoHardware = 6,

        [EnumMember]
        Offline = 7,

        [EnumMember]
        NoExist = 8,

        [EnumMember]
        Exists = 9,

        [EnumMember]
        Failure = 10,

        [EnumMember]
        Timeout = 11,

        [EnumMember]
        Busy = 12,

        [EnumMember]
        Extended = 13,

        [EnumMember]
        Deprecated = 14,
    }

    /// <summary>
    /// Numbered as the BiometricsEvents ErrorLocus, as the provider casts between them by number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Output = 1,

        [EnumMember]
        Input = 2,

        [EnumMember]
        InputData = 3,
    }

    /// <summary>
    /// Numbered as the BiometricsEvents ErrorResponse, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Retry = 11,

        [EnumMember]
        Clear = 12,

        [EnumMember]
        ContinueInput = 13,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum ControlState
    {
        [EnumMember]
        Closed = 1,

        [EnumMember]
        Idle = 2,

        [EnumMember]
        Busy = 3,

        [EnumMember]
        Error = 4,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum PowerReporting
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Standard = 1,

        [EnumMember]
        Advanced = 2,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,

        [EnumMember]
        Enabled = 1,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum PowerState
    {
        [EnumMember]
        Unknown = 2000,

        [EnumMember]
        Online = 2001,

        [EnumMember]
        Off = 2002,

        [EnumMember]
        Offline = 2003,

        [EnumMember]
        OffOffline = 2004,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        Internal = 1,

        [EnumMember]
        External = 2,

        [EnumMember]
        Interactive = 3,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// Error is the provider's result before the device has answered.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Error = 0,

        [EnumMember]
        Older = 1,

        [EnumMember]
        Same = 2,

        [EnumMember]
        Newer = 3,

        [EnumMember]
        Different = 4,

        [EnumMember]
        Unknown = 5,
    }

    /// <summary>
    /// UnifiedPOS sensor color values (BIO_CSC_*), as the provider casts the device's int
    /// values to this enum.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum SensorColor
    {
        [EnumMember]
        Monochrome = 1,

        [EnumMember]
        Grayscale = 2,

        [EnumMember]
        Color16 = 4,

        [EnumMember]
        Color256 = 8,

        [EnumMember]
        FullColor = 16,
    }

    /// <summary>
    /// UnifiedPOS sensor orientation values (BIO_SO_*), as the provider casts the device's int
    /// values to this enum.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum SensorOrientation
    {
        [EnumMember]
        Normal = 1,

        [EnumMember]
        Right = 2,

        [EnumMember]
        Inverted = 3,

        [EnumMember]
        Left = 4,
    }

    /// <summary>
    /// UnifiedPOS sensor type values (BIO_ST_*), as the provider casts the device's int values to
    /// this enum.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum SensorType
    {
        [EnumMember]
        FacialFeatures = 1,

        [EnumMember]
        Voice = 2,

        [EnumMember]
        Fingerprint = 3,

        [EnumMember]
        Iris = 4,

        [EnumMember]
        Retina = 5,

        [EnumMember]
        HandGeometry = 6,

        [EnumMember]
        SignatureDynamics = 7,

        [EnumMember]
        KeystrokeDynamics = 8,

        [EnumMember]
        LipMovement = 9,

        [EnumMember]
        ThermalFaceImage = 10,

        [EnumMember]
        ThermalHandImage = 11,

        [EnumMember]
        Gait = 12,

        [EnumMember]
        Password = 13,
    }

    /// <summary>
    /// Purpose of a biometric information record; Unspecified is the default (0) value.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public enum BIRPurpose
    {
        [EnumMember]
        Unspecified = 0,

        [EnumMember]
        Enroll = 1,

        [EnumMember]
        EnrollForVerificationOnly = 2,

        [EnumMember]
        EnrollForIdentificationOnly = 3,

        [EnumMember]
        Verify = 4,

        [EnumMember]
        Identify = 5,

        [EnumMember]
        Audit = 6,
    }
}
