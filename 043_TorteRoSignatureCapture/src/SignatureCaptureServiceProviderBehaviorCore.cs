/*
 * Exposes a signature-capture device as a web-service provider. Each public operation takes a
 * consumer ID, looks up that consumer's session context, and runs the matching
 * Microsoft.PointOfService call on the session's DeviceThread through ExecuteOnWorkerThread.
 * Values cross between the library's enums and the UnifiedPOS V1_3 contract enums through the
 * static Convert and EventConvert tables, and a library PosControlException leaves as a
 * FaultException carrying a UposException with the converted code. A consumer's life runs
 * OpenSession, OpenDevice, then device calls, then CloseDevice and CloseSession. Device events
 * reach the consumer in one of two ways: pushed over a callback channel when OpenSession got an
 * endpoint address, or parked on the session context for PollForUPOSEvent and answered with
 * SetEventResponse, the two sides meeting through wait objects and fields on that context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using TorteRo.Common;


namespace TorteRo.SignatureCapture
{
  /// <summary>
  /// Implements the SignatureCapture V1_3 service contract on top of ServiceProviderBehavior, whose
  /// members supply the session store, logging, temp-file handling and ARTS string conversion used
  /// throughout. The class itself keeps no per-consumer state: its only instance fields are the
  /// three values fixed at construction, and everything else lives on the session contexts it looks
  /// up.
  /// </summary>
  public class SignatureCaptureServiceProviderBehaviorCore :
    ServiceProviderBehavior,
    UnifiedPOS.SignatureCapture.V1_3.SignatureCapture,
    System.IDisposable
  {
    /// <summary>
    /// Two-way lookup between Microsoft.PointOfService enums and their
    /// UnifiedPOS.SignatureCapture.V1_3 twins for power reporting, power notification, power state,
    /// control state, health-check level, firmware comparison and error code. Keys are boxed enums,
    /// and a boxed enum only equals a value of the same enum type, so both directions share one
    /// dictionary without clashing: Microsoft ErrorCode.Busy and V1_3 ErrorCode.Busy are separate
    /// keys. A value with no entry makes the indexer throw KeyNotFoundException, and every result
    /// has to be cast back to the enum type the caller needs.
    /// </summary>
    static protected Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
    {
      { Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.SignatureCapture.V1_3.PowerReporting.Advanced },
      { Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.SignatureCapture.V1_3.PowerReporting.None },
      { Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.SignatureCapture.V1_3.PowerReporting.Standard },
      { UnifiedPOS.SignatureCapture.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced },
      { UnifiedPOS.SignatureCapture.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None },
      { UnifiedPOS.SignatureCapture.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard },

      { Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.SignatureCapture.V1_3.PowerNotification.Disabled },
      { Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.SignatureCapture.V1_3.PowerNotification.Enabled },
      { UnifiedPOS.SignatureCapture.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled },
      { UnifiedPOS.SignatureCapture.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled },

      { Microsoft.PointOfService.PowerState.Off, UnifiedPOS.SignatureCapture.V1_3.PowerState.Off },
      { Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.SignatureCapture.V1_3.PowerState.Offline },
      { Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.SignatureCapture.V1_3.PowerState.OffOffline },
      { Microsoft.PointOfService.PowerState.Online, UnifiedPOS.SignatureCapture.V1_3.PowerState.Online },
      { Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.SignatureCapture.V1_3.PowerState.Unknown },
      { UnifiedPOS.SignatureCapture.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off },
      { UnifiedPOS.SignatureCapture.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline },
      { UnifiedPOS.SignatureCapture.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline },
      { UnifiedPOS.SignatureCapture.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online },
      { UnifiedPOS.SignatureCapture.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown },

      { Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.SignatureCapture.V1_3.ControlState.Busy },
      { Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.SignatureCapture.V1_3.ControlState.Closed },
      { Microsoft.PointOfService.ControlState.Error, UnifiedPOS.SignatureCapture.V1_3.ControlState.Error },
      { Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.SignatureCapture.V1_3.ControlState.Idle },
      { UnifiedPOS.SignatureCapture.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy },
      { UnifiedPOS.SignatureCapture.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed },
      { UnifiedPOS.SignatureCapture.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error },
      { UnifiedPOS.SignatureCapture.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle },

      { Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel.External },
      { Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel.Interactive },
      { Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel.Internal },
      { UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
      { UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
      { UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },

      { Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Different },
      { Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Newer },
      { Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Older },
      { Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Same },
      { Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Unknown },
      { UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different },
      { UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer },
      { UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older },
      { UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same },
      { UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown },

      { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Busy },
      { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Claimed },
      { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Closed },
      { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Deprecated },
      { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Disabled },
      { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Exists },
      { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Extended },
      { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Failure },
      { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal },
      { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NoExist },
      { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NoHardware },
      { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NoService },
      { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NotClaimed },
      { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Offline },
      { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Timeout },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
    };

    /// <summary>
    /// Same scheme for event payloads: error code, error locus and error response between
    /// Microsoft.PointOfService and UnifiedPOS.SignatureCaptureEvents.V1_3. The two tables cannot
    /// be merged because both use the Microsoft ErrorCode values as keys, and a dictionary
    /// initializer throws on a repeated key. The last three entries run one way only, from the
    /// SignatureCapture.V1_3 ErrorResponse to the Microsoft one; the polling path needs them to
    /// turn a SetEventResponse answer back into a device response.
    /// </summary>
    static protected Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
    {
      { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Busy },
      { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Claimed },
      { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Closed },
      { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Deprecated },
      { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Disabled },
      { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Exists },
      { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Extended },
      { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Failure },
      { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Illegal },
      { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NoExist },
      { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NoHardware },
      { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NoService },
      { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NotClaimed },
      { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Offline },
      { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Timeout },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
      { Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus.Input },
      { Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus.InputData },
      { Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus.Output },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output },
      { Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse.Clear },
      { Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse.ContinueInput },
      { Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse.Retry },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
      { UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },

      { UnifiedPOS.SignatureCapture.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
      { UnifiedPOS.SignatureCapture.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
    };

    /// <summary>
    /// Returned as-is by GetDeviceControlDescription to every consumer; it is never read from a
    /// device.
    /// </summary>
    private string _deviceControlDescription;
    /// <summary>
    /// Returned by GetDeviceControlVersion; like the description it is fixed at construction and
    /// shared by all sessions.
    /// </summary>
    private UnifiedPOS.SignatureCapture.V1_3.UposVersion _deviceControlVersion;
    /// <summary>
    /// The value GetWSPOSVersion reports; unlike the other two it is served without any consumer ID
    /// or session.
    /// </summary>
    private UnifiedPOS.SignatureCapture.V1_3.UposVersion _wsposVersion;

    /// <summary>
    /// Private so the class cannot be built without the three reported values and the base's
    /// timeout-check period.
    /// </summary>
    private SignatureCaptureServiceProviderBehaviorCore()
    {
    }

    /// <summary>
    /// Stores the reported values and passes providerSessionTimeoutCheckPeriod to the base
    /// unchanged; no device is touched and no session exists yet.
    /// </summary>
    public SignatureCaptureServiceProviderBehaviorCore(
      String deviceControlDescription,
      UnifiedPOS.SignatureCapture.V1_3.UposVersion deviceControlVersion,
      UnifiedPOS.SignatureCapture.V1_3.UposVersion wsposVersion,
      int providerSessionTimeoutCheckPeriod)
      : base(providerSessionTimeoutCheckPeriod)
    {
      // No null or range checks are made, so a null description is later handed to consumers as
      // null.
      _deviceControlDescription = deviceControlDescription;
      _deviceControlVersion = deviceControlVersion;
      _wsposVersion = wsposVersion;
    }

    /// <summary>
    /// Shows the pattern every device property accessor below follows: fetch the session, run the
    /// device read on the session's DeviceThread through ExecuteOnWorkerThread, and return what the
    /// delegate stored in a captured local. The code requires that the delegate has finished by the
    /// time ExecuteOnWorkerThread returns, because the local is read right after.
    /// </summary>
    virtual public int GetDataCount(string ConsumerID)
    {
      try
      {
        // The initializer is needed because an assignment inside a lambda does not count toward
        // definite assignment; it is also the value returned if the delegate never assigns.
        int value = 0;
        // The lookup happens on the calling thread before any device work, and an exception from
        // it reaches the same catch clauses as a device error.
        var sessionContext = GetSessionContext(ConsumerID);

        // The device is touched only inside this delegate, so all device access for the session
        // goes through its one DeviceThread.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // With no device open, ConcretizationDevice throws before DataCount is read, and the
          // Closed error takes the PosControlException path below, reaching the consumer as a
          // Closed fault.
          value = ConcretizationDevice(sessionContext.Device).DataCount;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        // The log entry names the running method through reflection, so each accessor's lines stay
        // distinct without a hand-written name.
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        // Maps the library error to the contract fault: ErrorCode goes through Convert, while
        // ErrorCodeExtended and the message pass unchanged. Example: a PosControlException with
        // ErrorCode.NotClaimed becomes a FaultException whose detail carries V1_3
        // ErrorCode.NotClaimed and the same extended code.
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        // A bare throw keeps the original stack trace; anything that is not a PosControlException
        // reaches the caller unconverted after being logged.
        throw;
      }
    }

    /// <summary>
    /// Reads the device flag that gates delivery of data events; false is only the placeholder
    /// until the delegate runs.
    /// </summary>
    virtual public bool GetDataEventEnabled(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Writes the flag on the device thread with nothing cached in the session, so a later
    /// GetDataEventEnabled reads the device again. The data-event handlers further down can also
    /// set it back to true when a consumer's answer asks for that.
    /// </summary>
    virtual public void SetDataEventEnabled(
      string ConsumerID,
      bool DataEventEnabled)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // The bool goes to the device as given; if the device refuses it, the
          // PosControlException returns as a converted fault.
          ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Plain read of the device's AutoDisable flag; both sides use bool, so no table lookup is
    /// involved.
    /// </summary>
    virtual public bool GetAutoDisable(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).AutoDisable;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Same write pattern as SetDataEventEnabled: the value goes straight to the device on its
    /// thread and nothing is kept here.
    /// </summary>
    virtual public void SetAutoDisable(
      string ConsumerID,
      bool AutoDisable)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Capability read passed through as a bool with no conversion.
    /// </summary>
    virtual public bool GetCapDisplay(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapDisplay;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Capability read; it does not gate SetRealTimeDataEnabled here, which forwards to the device
    /// whatever this reports.
    /// </summary>
    virtual public bool GetCapRealTimeData(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapRealTimeData;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Capability read passed through unchanged.
    /// </summary>
    virtual public bool GetCapUserTerminated(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapUserTerminated;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// The device's horizontal coordinate limit. GetPointArray copies points without scaling, so
    /// this range applies to them exactly as the device reports them.
    /// </summary>
    virtual public int GetMaximumX(string ConsumerID)
    {
      try
      {
        int value = 0;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).MaximumX;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Vertical counterpart of GetMaximumX, read the same way.
    /// </summary>
    virtual public int GetMaximumY(string ConsumerID)
    {
      try
      {
        int value = 0;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).MaximumY;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Copies the device's point array into a contract PointList element by element; only X and Y
    /// are carried over.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.PointList GetPointArray(string ConsumerID)
    {
      try
      {
        // The list is created on the calling thread and filled inside the delegate, so the caller
        // sees it complete only once ExecuteOnWorkerThread has returned.
        var result = new UnifiedPOS.SignatureCapture.V1_3.PointList();
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // Read once into a local so the property getter runs a single time. An empty array
          // yields an empty list; a null one makes the foreach throw NullReferenceException, which
          // leaves through the generic catch.
          var deviceArray = ConcretizationDevice(sessionContext.Device).PointArray;

          foreach (var p in deviceArray)
          {
            var point = new UnifiedPOS.SignatureCapture.V1_3.Point();
            // Example: a device point (120, 45) becomes a contract Point with X 120 and Y 45;
            // order in the list follows the device array.
            point.X = p.X;
            point.Y = p.Y;
            result.Add(point);
          }
        });

        return result;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Returns the device's RawData array as the property gives it; no decoding or conversion
    /// happens here, and null stays null since that is also the local's start value.
    /// </summary>
    virtual public byte[] GetRawData(string ConsumerID)
    {
      try
      {
        byte[] value = null;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).RawData;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Plain read of the real-time data flag; false is only the placeholder.
    /// </summary>
    virtual public bool GetRealTimeDataEnabled(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Forwards the new flag to the device on its thread; no capability check is made here first.
    /// </summary>
    virtual public void SetRealTimeDataEnabled(
      string ConsumerID,
      bool RealTimeDataEnabled)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled = RealTimeDataEnabled;
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// The device's Microsoft PowerReporting value is looked up in Convert and unboxed to the V1_3
    /// enum, name for name: Advanced to Advanced, Standard to Standard, None to None.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
    {
      try
      {
        // None is only the start value, not a fallback; a device value missing from the table
        // throws KeyNotFoundException instead.
        UnifiedPOS.SignatureCapture.V1_3.PowerReporting value = UnifiedPOS.SignatureCapture.V1_3.PowerReporting.None;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = (UnifiedPOS.SignatureCapture.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Plain bool read; the statistics methods below do not consult it themselves and leave any
    /// refusal to the device.
    /// </summary>
    virtual public bool GetCapStatisticsReporting(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Plain bool read; UpdateStatistics does not check it before calling the device.
    /// </summary>
    virtual public bool GetCapUpdateStatistics(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Returns the device's CheckHealthText as read; null stays null.
    /// </summary>
    virtual public String GetCheckHealthText(string ConsumerID)
    {
      try
      {
        String value = null;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Answers for this consumer's own device instance; GetEncryptedClaimedConsumerID reads the
    /// same property across every session to find which one holds the claim.
    /// </summary>
    virtual public bool GetClaimed(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).Claimed;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Plain read of the enabled flag through the usual worker-thread pattern.
    /// </summary>
    virtual public bool GetDeviceEnabled(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Forwards the new enabled state to the device; nothing about it is recorded on the session.
    /// </summary>
    virtual public void SetDeviceEnabled(
      string ConsumerID,
      bool DeviceEnabled)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Reads the device's FreezeEvents flag. Release sets it to true for the length of its work and
    /// then restores the saved value.
    /// </summary>
    virtual public bool GetFreezeEvents(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Writes the flag the consumer controls; Release reads this value before freezing and puts it
    /// back afterwards.
    /// </summary>
    virtual public void SetFreezeEvents(
      string ConsumerID,
      bool FreezeEvents)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Converted from the Microsoft PowerNotification to the V1_3 enum through Convert; Disabled is
    /// just the placeholder.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
    {
      try
      {
        UnifiedPOS.SignatureCapture.V1_3.PowerNotification value = UnifiedPOS.SignatureCapture.V1_3.PowerNotification.Disabled;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = (UnifiedPOS.SignatureCapture.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Goes the other way: the V1_3 value is looked up in Convert and cast to the Microsoft enum
    /// before assignment, so V1_3 Enabled becomes Microsoft Enabled. A numeric value outside the
    /// enum has no entry and throws KeyNotFoundException instead of reaching the device.
    /// </summary>
    virtual public void SetPowerNotify(
      string ConsumerID,
      UnifiedPOS.SignatureCapture.V1_3.PowerNotification PowerNotify)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Maps the device's PowerState through Convert; all five states (Off, Offline, OffOffline,
    /// Online, Unknown) have entries in both directions.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.PowerState GetPowerState(string ConsumerID)
    {
      try
      {
        UnifiedPOS.SignatureCapture.V1_3.PowerState value = UnifiedPOS.SignatureCapture.V1_3.PowerState.Unknown;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = (UnifiedPOS.SignatureCapture.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Returns the device's control state mapped through Convert. With no device open, the consumer
    /// gets a Closed fault from ConcretizationDevice, not a ControlState.Closed value; Closed here
    /// is only the start value.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.ControlState GetState(string ConsumerID)
    {
      try
      {
        UnifiedPOS.SignatureCapture.V1_3.ControlState value = UnifiedPOS.SignatureCapture.V1_3.ControlState.Closed;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = (UnifiedPOS.SignatureCapture.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Capability read only; CompareFirmwareVersion below calls the device without checking it.
    /// </summary>
    virtual public bool GetCapCompareFirmwareVersion(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Capability read only; UpdateFirmware below does not consult it.
    /// </summary>
    virtual public bool GetCapUpdateFirmware(string ConsumerID)
    {
      try
      {
        bool value = false;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Answers from the value given at construction, without using the device thread or any device.
    /// </summary>
    virtual public String GetDeviceControlDescription(string ConsumerID)
    {
      // The context is fetched only for the lookup's effect and then dropped. This method has no
      // try block, so an exception from the lookup is neither logged nor converted here.
      var sessionContext = GetSessionContext(ConsumerID);
      return _deviceControlDescription;
    }

    /// <summary>
    /// Same shape as GetDeviceControlDescription: a session lookup whose result is unused, then the
    /// constructor value.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
    {
      var sessionContext = GetSessionContext(ConsumerID);
      return _deviceControlVersion;
    }

    /// <summary>
    /// Unlike GetDeviceControlDescription, this comes from the open device's
    /// ServiceObjectDescription, so it fails with Closed before OpenDevice.
    /// </summary>
    virtual public String GetDeviceServiceDescription(string ConsumerID)
    {
      try
      {
        String value = null;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Converts the device's System.Version into the contract's three-part UposVersion.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
    {
      try
      {
        // Start value 0.0.0 so the fields can be read even if the delegate leaves it alone; a null
        // ServiceObjectVersion would replace it and make the field reads below throw
        // NullReferenceException.
        Version value = new Version(0, 0, 0);
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
        });

        return new UnifiedPOS.SignatureCapture.V1_3.UposVersion()
        {
          Build = value.Build,
          Major = value.Major,
          Minor = value.Minor
        };
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Reads DeviceDescription from the open device through the usual pattern.
    /// </summary>
    virtual public String GetPhysicalDeviceDescription(string ConsumerID)
    {
      try
      {
        String value = null;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Reads DeviceName from the open device; the name configured for the session in OpenSession is
    /// not consulted here.
    /// </summary>
    virtual public String GetPhysicalDeviceName(string ConsumerID)
    {
      try
      {
        String value = null;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          value = ConcretizationDevice(sessionContext.Device).DeviceName;
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Chooses which device properties travel with each data event. A null list turns the feature
    /// off, so data events go out plain; any non-null list, even an empty one, makes them go out as
    /// DataContainedEvent carrying those property values.
    /// </summary>
    public void SetEventRequestProperties(string ConsumerID, UnifiedPOS.SignatureCapture.V1_3.PropertyNameList list)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        // The null case needs no device, so it skips the device thread and works before
        // OpenDevice.
        if (list == null)
        {
          sessionContext.EventRequestProperties = null;
        }
        else
        {
          sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
          {
            var device = ConcretizationDevice(sessionContext.Device);
            // Names are checked by reflection against the device object's runtime type, so public
            // properties of a derived service object are accepted too. Matching is case-sensitive:
            // "DataCount" passes where "datacount" fails.
            Type type = device.GetType();
            // The new list replaces the old one before checking starts, so the earlier selection
            // is lost whether or not the new one succeeds.
            sessionContext.EventRequestProperties = new List<string>();

            foreach (var property_name in list)
            {
              PropertyInfo property = type.GetProperty(property_name);
              if (property == null)
              {
                // All or nothing: on the first unknown name the selection is cleared rather than
                // left half-filled, and the ArgumentException leaves through the generic catch
                // unconverted. Example: ["DataCount", "Nope"] ends with no selection at all.
                sessionContext.EventRequestProperties = null;
                throw new ArgumentException("Device does not have the specified property:" + property_name);
              }
              // Duplicates are not filtered, so a repeated name is stored twice.
              sessionContext.EventRequestProperties.Add(property_name);
            }
          });
        }
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Scans every session for the one whose device reports Claimed and returns that consumer ID in
    /// encrypted form, or null when none does. It takes no consumer ID, so it works without a
    /// session of its own.
    /// </summary>
    public virtual string GetEncryptedClaimedConsumerID()
    {
      try
      {
        // The ID list is taken once and reused on every retry below.
        var sessionIDList = GetAllSessionIDs();
        string claimedConsumerID = null;

        // The whole scan restarts while walking the list raises InvalidOperationException, the
        // exception collection enumerators throw when the collection underneath changes mid-walk.
        while (true)
        {
          try
          {
            foreach (var id in sessionIDList)
            {
              try
              {
                // The stop check sits at the top of the next pass because the claim test runs
                // inside a delegate, from which a break cannot leave the foreach. It also ends a
                // restarted scan at once when an ID was already found.
                if (claimedConsumerID != null)
                {
                  break;
                }

                // A KeyNotFoundException from this lookup or a PosControlException from the
                // device, such as Closed for a session with no open device, only skips that
                // session.
                var sessionContext = GetSessionContext(id);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                  // Each device is read on its own session's thread, one session at a time. With
                  // three sessions where only the second is claimed, the scan reads sessions one
                  // and two and stops before the third.
                  if (ConcretizationDevice(sessionContext.Device).Claimed == true)
                  {
                    claimedConsumerID = id;
                  }
                });
              }
              catch (KeyNotFoundException)
              {
              }
              catch (Microsoft.PointOfService.PosControlException)
              {
              }
            }
            // Reached when the walk completes without an enumeration error; it leaves the retry
            // loop.
            break;
          }
          catch (InvalidOperationException)
          {
            continue;
          }
        }

        // Only a found ID is encrypted; EncryptConsumerID is not called when nothing is claimed.
        return claimedConsumerID != null ? EncryptConsumerID(claimedConsumerID) : null;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Registers a new session for ConsumerID and fixes how its events travel. With an
    /// EndpointAddress, events are pushed to that address and the polling methods refuse the
    /// session; with null, the consumer must fetch events with PollForUPOSEvent and answer them
    /// with SetEventResponse.
    /// </summary>
    virtual public void OpenSession(string ConsumerID, string EndpointAddress)
    {
      try
      {
        UnifiedPOS.SignatureCaptureEvents.V1_3.SignatureCaptureEvent callbackInstance = null;

        if (EndpointAddress != null)
        {
          // The binding and contract come from the client endpoint configuration named
          // SignatureCaptureEventPort; only the address comes from the caller.
          var factory = new System.ServiceModel.ChannelFactory<UnifiedPOS.SignatureCaptureEvents.V1_3.SignatureCaptureEvent>("SignatureCaptureEventPort", new System.ServiceModel.EndpointAddress(EndpointAddress));
          callbackInstance = factory.CreateChannel();
        }

        // The context receives the callback proxy, or null in polling mode.
        var sessionContext = CreateSessionContext(ConsumerID, callbackInstance);

        // Five service-side handlers are attached here; CloseSessionResources hands the same five
        // to CloseSessionBase.
        sessionContext.ServiceDirectIOEvent += SessionContext_ServiceDirectIOEvent;
        sessionContext.ServiceDataEvent += SessionContext_ServiceDataEvent;
        sessionContext.ServiceErrorEvent += SessionContext_ServiceErrorEvent;
        sessionContext.ServiceOutputCompleteEvent += SessionContext_ServiceOutputCompleteEvent;
        sessionContext.ServiceStatusUpdateEvent += SessionContext_ServiceStatusUpdateEvent;

        // Settings come from the behaviors of the service endpoint that received this call,
        // matched by comparing addresses with the channel's local address. This needs a live WCF
        // operation, since OperationContext.Current is null outside one. If no endpoint matches,
        // or the match has no ConfigDeviceBehavior, the context keeps the values
        // CreateSessionContext gave it.
        foreach (var se in System.ServiceModel.OperationContext.Current.Host.Description.Endpoints)
        {
          if (se.Address.Equals(System.ServiceModel.OperationContext.Current.Channel.LocalAddress))
          {
            var configDevice = se.Behaviors.Find<ConfigDeviceBehavior>();
            if (configDevice != null)
            {
              // DeviceName is what OpenDevice later passes to OpenDeviceInSessionContext to choose
              // the device.
              sessionContext.DeviceName = configDevice.deviceName;
              sessionContext.ProviderSessionTimeout = configDevice.providerSessionTimeout;
              // UnifiedPOS Spec Format Seconds,WSPOS Spec Milliseconds.
              // Only positive values are scaled. Zero or negative values pass through unchanged,
              // so their special meaning (if any) in the wait calls is kept. Example: 30 becomes
              // 30000 ms, while -1 stays -1.
              sessionContext.EventPollingTimeout = configDevice.eventPollingTimeout > 0 ? configDevice.eventPollingTimeout * 1000 : configDevice.eventPollingTimeout;
              // UnifiedPOS Spec Format Seconds,WSPOS Spec Milliseconds.
              sessionContext.EventResponseTimeout = configDevice.eventResponseTimeout > 0 ? configDevice.eventResponseTimeout * 1000 : configDevice.eventResponseTimeout;
              // Used with IsLegacySO by DirectIO and the DirectIO event paths when converting ARTS
              // binary strings.
              sessionContext.CodePageConversion = configDevice.codePageConversion;
            }
          }
        }

        // SessionContext append to sessions.
        // The session is added last, so a failure in any earlier step leaves no half-built
        // session registered.
        AddSession(ConsumerID, sessionContext);
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        // Session-setup library errors get the same fault conversion as device calls.
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Creates and opens the device on its worker thread, then hooks the session's device event
    /// handlers. Hooking after Open means a failed Open leaves no handlers attached.
    /// </summary>
    virtual public void OpenDevice(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // Asks the base to set up the device for the SignatureCapture category under the
          // configured DeviceName on the session; the Open call below needs that device in place,
          // or ConcretizationDevice raises Closed.
          base.OpenDeviceInSessionContext(sessionContext, "SignatureCapture", sessionContext.DeviceName);
          ConcretizationDevice(sessionContext.Device).Open();

          // Register Device Event Handlers.
          ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
          // The handlers belong to the session context, so this device reports only to its own
          // session; DisposeDevice removes the same four.
          ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
          ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
          ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Closes the device but leaves the session registered. After a close that goes through,
    /// sessionContext.Device is null, so later device calls on the session fail with Closed until
    /// OpenDevice runs again.
    /// </summary>
    virtual public void CloseDevice(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // Runs on the device thread, unlike the same call made from CloseSessionResources.
          DisposeDevice(sessionContext);
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    virtual public void CloseSession(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);
        

        // Device and session resources are released before the context leaves the registry; if the
        // release throws, RemoveSessionContext is not reached and the session stays registered.
        CloseSessionResources(sessionContext);

        RemoveSessionContext(ConsumerID);
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Plain forward with no arguments; the input discarded is whatever the device holds.
    /// </summary>
    virtual public void ClearInput(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // A closed or missing device returns as a converted fault like any other device error.
          ConcretizationDevice(sessionContext.Device).ClearInput();
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    virtual public void ClearInputProperties(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // The data handlers also make this call themselves when a DataContainedEvent answer sets
          // CallClearInputProperties.
          ConcretizationDevice(sessionContext.Device).ClearInputProperties();
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// FormName is passed through untouched; an empty or unknown form is left to the device to
    /// reject, which comes back as a converted fault.
    /// </summary>
    virtual public void BeginCapture(
      string ConsumerID,
      String FormName)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).BeginCapture(FormName);
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Ends the capture started by BeginCapture; the captured points are then read through
    /// GetPointArray or GetRawData.
    /// </summary>
    virtual public void EndCapture(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).EndCapture();
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Level is mapped through Convert before the call, so V1_3 Interactive becomes Microsoft
    /// Interactive. Any text the device call returns is dropped here; consumers read
    /// CheckHealthText through GetCheckHealthText.
    /// </summary>
    virtual public void CheckHealth(
      string ConsumerID,
      UnifiedPOS.SignatureCapture.V1_3.HealthCheckLevel Level)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Timeout is passed to the device unchanged, with no range check here.
    /// </summary>
    virtual public void Claim(
      string ConsumerID,
      int Timeout)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          ConcretizationDevice(sessionContext.Device).Claim(Timeout);
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Obj is expected to be a string; any other type makes the cast throw InvalidCastException.
    /// The device's returned Object goes through the reverse conversion before it is returned.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.DirectIOData DirectIO(
      string ConsumerID,
      int Command,
      int Data,
      object Obj)
    {
      try
      {
        // Placeholder replaced by the device's answer; it exists so value is definitely assigned
        // before the return reads it.
        var value = new Microsoft.PointOfService.DirectIOData();
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          string objStr = (string)Obj;
          // Turns the consumer's ARTS binary string into the string form the service object takes,
          // using the session's legacy flag and code-page setting.
          var obj = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, objStr);
          value = ConcretizationDevice(sessionContext.Device).DirectIO(
            Command, Data, obj);
        });

        // Built on the calling thread after the device call. value.Object must be a string or
        // null, otherwise the cast throws InvalidCastException and the generic catch passes it on.
        return new UnifiedPOS.SignatureCapture.V1_3.DirectIOData()
        {
          Data = value.Data,
          Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
        };
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Release is bracketed by FreezeEvents = true and a restore of the caller's value. This keeps
    /// event handlers from running while the claim is given up. The value is restored also when
    /// Release or the file cleanup throws.
    /// </summary>
    virtual public void Release(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // Saved first so the finally block can put back whatever the consumer had, true or
          // false.
          bool originalFreezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
          ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
          try
          {
            // restore all Thread-queue of device-event to origin queue,and Thread-queue of device-event must be empty.
            WaitForEventHandlerReturned(sessionContext);

            // Release runs only after the handler wait, while events are still frozen.
            ConcretizationDevice(sessionContext.Device).Release();

            // must clear device temp file
            DeleteAsyncTemporaryFiles(sessionContext);
          }
          finally
          {
            // Runs even when Release or the cleanup throws, so the consumer's FreezeEvents setting
            // survives a failed release.
            ConcretizationDevice(sessionContext.Device).FreezeEvents = originalFreezeEvents;
          }
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Chooses the library overload from the number of names in StatisticsBuffer; only each entry's
    /// Name is used, any Value is ignored.
    /// </summary>
    virtual public void ResetStatistics(
      string ConsumerID,
      UnifiedPOS.SignatureCapture.V1_3.StatisticList StatisticsBuffer)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          var device = ConcretizationDevice(sessionContext.Device);
          var names = new List<string>();
          // A null StatisticsBuffer makes this foreach throw NullReferenceException on the device
          // thread.
          foreach (var statistic in StatisticsBuffer)
          {
            names.Add(statistic.Name);
          }
          // Example: an empty buffer resets everything; one entry named "U_" resets the UPOS
          // category; ["A", "B"] resets those two by name. Category prefixes are recognised only
          // as the sole entry, so ["U_", "M_"] is passed on as two plain names.
          switch (names.Count)
          {
            case 0:
              {
                // reset all the statistics
                device.ResetStatistics();
                break;
              }
            case 1:
              {
                switch (names[0])
                {
                  // As the only entry, an empty name selects every category rather than a
                  // statistic named by the empty string.
                  case "":
                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                    break;
                  case "M_":
                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                    break;
                  case "U_":
                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                    break;
                  default:
                    // Any other single name resets just that statistic; an unknown name is left
                    // for the device to reject.
                    device.ResetStatistic(names[0]);
                    break;
                }
                break;
              }
            default:
              {
                // Two or more names go to the array overload in buffer order, duplicates included.
                device.ResetStatistics(names.ToArray());
                break;
              }
          }
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Same name-count dispatch as ResetStatistics, returning the device's result string unchanged;
    /// null is only the start value.
    /// </summary>
    virtual public String RetrieveStatistics(
      string ConsumerID,
      UnifiedPOS.SignatureCapture.V1_3.StatisticList StatisticsBuffer)
    {
      try
      {
        String res = null;
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          var device = ConcretizationDevice(sessionContext.Device);
          var names = new List<string>();
          foreach (var statistic in StatisticsBuffer)
          {
            names.Add(statistic.Name);
          }
          switch (names.Count)
          {
            case 0:
              {
                // retrieve all the statistics
                res = device.RetrieveStatistics();
                break;
              }
            case 1:
              {
                switch (names[0])
                {
                  case "":
                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                    break;
                  case "M_":
                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                    break;
                  case "U_":
                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                    break;
                  default:
                    // A single ordinary name retrieves that one statistic through the singular
                    // overload.
                    res = device.RetrieveStatistic(names[0]);
                    break;
                }
                break;
              }
            default:
              {
                // Several names are retrieved together in one device call and one result string.
                res = device.RetrieveStatistics(names.ToArray());
                break;
              }
          }
        });
        return res;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Carries both Name and Value into library Statistic objects and dispatches on their count the
    /// way ResetStatistics does.
    /// </summary>
    virtual public void UpdateStatistics(
      string ConsumerID,
      UnifiedPOS.SignatureCapture.V1_3.StatisticList StatisticsBuffer)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          var device = ConcretizationDevice(sessionContext.Device);
          var stats = new List<Microsoft.PointOfService.Statistic>();
          foreach (var statistic in StatisticsBuffer)
          {
            // Each entry becomes one Statistic, so names and values stay paired in buffer order.
            stats.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
          }
          switch (stats.Count)
          {
            case 0:
              {
                // update all the statistics
                device.UpdateStatistics(stats.ToArray());
                break;
              }
            case 1:
              {
                // With one entry a category prefix applies its single Value to the whole category:
                // an entry named "M_" sets every manufacturer statistic to that Value.
                var stat = stats[0];
                switch (stat.Name)
                {
                  case "":
                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, stat.Value);
                    break;
                  case "M_":
                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, stat.Value);
                    break;
                  case "U_":
                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, stat.Value);
                    break;
                  default:
                    device.UpdateStatistic(stat.Name, stat.Value);
                    break;
                }
                break;
              }
            default:
              {
                // Several entries are sent as one array, each statistic with its own value.
                device.UpdateStatistics(stats.ToArray());
                break;
              }
          }
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Hands FirmwareFileName to UriToTempFileHelper, which calls back with a temp file name; the
    /// comparison runs inside that callback.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult CompareFirmwareVersion(
      string ConsumerID,
      String FirmwareFileName)
    {
      try
      {
        // Unknown stays the answer if the callback never runs.
        var result = UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult.Unknown;

        // The second argument is true here, while UpdateFirmware passes false for the same
        // parameter.
        UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, (tempFileName) =>
        {
          // The session is looked up inside the callback, so a bad consumer ID is only noticed
          // after the helper has done its part.
          var sessionContext = GetSessionContext(ConsumerID);

          sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
          {
            // Must delete temp files in performing close session.
            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

            // The temp name is recorded before the device call, so it is queued for deletion even
            // when the comparison throws. The Microsoft result is mapped through Convert, for
            // example Newer to V1_3 Newer.
            result = (UnifiedPOS.SignatureCapture.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
          });
        });
        return result;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Same helper-and-callback flow as CompareFirmwareVersion, with no result to return.
    /// </summary>
    virtual public void UpdateFirmware(
      string ConsumerID,
      String FirmwareFileName)
    {
      try
      {
        UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, (tempFileName) =>
        {
          var sessionContext = GetSessionContext(ConsumerID);

          sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
          {
            // Must delete temp files in performing close session.
            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

            // The device updates from the temp copy, not from the name the consumer sent.
            ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
          });
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Needs no session or device, so it answers even before OpenSession.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.UposVersion GetWSPOSVersion()
    {
      return _wsposVersion;
    }

    /// <summary>
    /// Delivers a device data event. In callback mode it pushes DataEvent, or DataContainedEvent
    /// with the requested property values, and applies the consumer's answer; in polling mode it
    /// parks the event for PollForUPOSEvent and waits for SetEventResponse. The device's event
    /// thread is held until delivery ends either way, and every exception is logged and swallowed,
    /// so none returns to the device library.
    /// </summary>
    protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
    {
      try
      {
        // The sender is the session context that raised the service event; a sender of another
        // type gives null and the flag write then throws into the catch below.
        var sessionContext = sender as ISessionContext;
        // It is the flag indicating that UPOS event is being called back from device.
        sessionContext.UPOSEventHandlingOnGoing = true;

        // A non-null ConsumerEventPort is the callback mode that PollForUPOSEvent and
        // SetEventResponse refuse.
        if (sessionContext.ConsumerEventPort != null)
        {
          // The push runs on a new thread that this handler joins right away, so the device's
          // event thread stays blocked until the push finishes, is given up, or fails.
          var upos_thread = new System.Threading.Thread(() =>
          {
            try
            {
              // If the stored port is not of the events contract this is null; the first call then
              // throws NullReferenceException and the loop gives up as for any non-network error.
              var consumerEvent = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

              // Retry loop shared by every push handler: a TimeoutException or
              // EndpointNotFoundException waits one second and tries again for as long as the
              // session is open, with no attempt limit; any other exception ends the loop without
              // a log entry and the event goes undelivered.
              while (true)
              {
                try
                {
                  if (sessionContext.EventRequestProperties != null)
                  {
                    // Properties are read here on the notify thread, not on the session's device
                    // thread.
                    var device = ConcretizationDevice(sessionContext.Device);
                    Type type = device.GetType();
                    var param = new UnifiedPOS.SignatureCaptureEvents.V1_3.ParameterList();
                    foreach (var parameter in sessionContext.EventRequestProperties)
                    {
                      // Names were checked against the device type by SetEventRequestProperties;
                      // each value goes out boxed as the property returned it.
                      var value = type.GetProperty(parameter).GetValue(device, null);
                      param.Add(parameter, value);
                    }
                    var res = consumerEvent.DataContainedEvent(
                      sessionContext.ConsumerID,
                      sessionContext.Device.ToString(),
                      e.EventId,
                      e.TimeStamp,
                      e.Status,
                      param);
                    // The consumer's answer can ask for ClearInputProperties and for
                    // DataEventEnabled to be switched back on; false leaves the device as it is.
                    if (res.CallClearInputProperties)
                    {
                      device.ClearInputProperties();
                    }
                    if (res.SetDataEventEnabled)
                    {
                      device.DataEventEnabled = true;
                    }
                  }
                  else
                  {
                    consumerEvent.DataEvent(
                      sessionContext.ConsumerID,
                      sessionContext.Device.ToString(),
                      e.EventId,
                      e.TimeStamp,
                      e.Status);
                  }

                  break;
                }
                catch (Exception ec2)
                {
                  if (ec2 is System.TimeoutException ||
                    ec2 is System.ServiceModel.EndpointNotFoundException)
                  {
                    //retry.
                    if (sessionContext.IsClosed)
                    {
                      // The session closed while retrying, so the event is given up.
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                      break;
                    }
                    else
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                      // One-second pause between attempts while the session stays open.
                      System.Threading.Thread.Sleep(1000);
                    }
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            catch (Exception ec)
            {
              // Reached only by exceptions outside the inner try; it logs and rethrows on the
              // notify thread.
              LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
              throw;
            }
          });
          upos_thread.Start();
          // Join returns once the notify thread ends, however it ended.
          upos_thread.Join();
        }
        else
        {
          // Polling mode: the args are stored where PollForUPOSEvent reads them, then
          // DeviceEventHappened wakes a waiting poll.
          sessionContext.DeviceEventArgs = e;

          sessionContext.DeviceEventHappened.Signal();

          // Waits up to EventResponseTimeout, already converted to milliseconds in OpenSession; on
          // timeout the event counts as answered with no changes to the device.
          if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
          {
            // The stored flags only matter for a DataContainedEvent, that is when request
            // properties are set; a plain DataEvent answer has nothing to apply.
            if (sessionContext.EventRequestProperties != null)
            {
              if (sessionContext.CallClearInputProperties)
              {
                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
              }
              if (sessionContext.SetDataEventEnabled)
              {
                ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
              }
            }
          }
        }
      }
      catch (System.ObjectDisposedException ex)
      {
        // ObjectDisposedException gets its own clause but the same handling: logged and swallowed.
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      finally
      {
        // The flag is cleared on every exit, including after logged failures, so it is true only
        // while a handler is running.
        var sessionContext = sender as ISessionContext;
        sessionContext.UPOSEventHandlingOnGoing = false;
      }
    }

    /// <summary>
    /// Delivers a DirectIO event and writes the consumer's answer back into e.Data and e.Object,
    /// which is how the reply reaches the service object.
    /// </summary>
    protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
    {
      try
      {
        var sessionContext = sender as ISessionContext;
        // It is the flag indicating that UPOS event is being called back from device.
        sessionContext.UPOSEventHandlingOnGoing = true;

        if (sessionContext.ConsumerEventPort != null)
        {
          var upos_thread = new System.Threading.Thread(() =>
          {
            try
            {
              var consumerEvent = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

              while (true)
              {
                try
                {
                  // e.Object must be a string or null; it is turned into an ARTS binary string for
                  // the consumer, and the reply is turned back the other way.
                  string objStr = (string)e.Object;
                  var obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, objStr);
                  var result = consumerEvent.DirectIOEvent(
                    sessionContext.ConsumerID,
                    sessionContext.Device.ToString(),
                    e.EventId,
                    e.TimeStamp,
                    e.EventNumber,
                    e.Data,
                    obj);

                  // Written only after a successful call; when delivery is given up, e keeps the
                  // device's own Data and Object.
                  e.Data = result.Data;
                  e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)result.Obj);
                  break;
                }
                catch (Exception ec2)
                {
                  // Same retry rule as the data handler: network timeouts retry while the session
                  // is open, anything else ends delivery.
                  if (ec2 is System.TimeoutException ||
                    ec2 is System.ServiceModel.EndpointNotFoundException)
                  {
                    //retry.
                    if (sessionContext.IsClosed)
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                      break;
                    }
                    else
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                      System.Threading.Thread.Sleep(1000);
                    }
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            catch (Exception ec)
            {
              LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
              throw;
            }
          });
          upos_thread.Start();
          upos_thread.Join();
        }
        else
        {
          sessionContext.DeviceEventArgs = e;

          sessionContext.DeviceEventHappened.Signal();

          if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
          {
            // SetEventResponse stores a DirectIOData for a DirectIO answer; on timeout this block
            // is skipped and e is left unchanged.
            UnifiedPOS.SignatureCapture.V1_3.DirectIOData eventResponse = sessionContext.DeviceEventResponse as UnifiedPOS.SignatureCapture.V1_3.DirectIOData;

            e.Data = eventResponse.Data;
            e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)eventResponse.Obj);
          }
        }
      }
      catch (System.ObjectDisposedException ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      finally
      {
        var sessionContext = sender as ISessionContext;
        sessionContext.UPOSEventHandlingOnGoing = false;
      }
    }

    /// <summary>
    /// Delivers an error event and sets e.ErrorResponse from the consumer's answer, which tells the
    /// device how to go on.
    /// </summary>
    protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
    {
      try
      {
        var sessionContext = sender as ISessionContext;
        // It is the flag indicating that UPOS event is being called back from device.
        sessionContext.UPOSEventHandlingOnGoing = true;

        if (sessionContext.ConsumerEventPort != null)
        {
          var upos_thread = new System.Threading.Thread(() =>
          {
            try
            {
              var consumerEvent = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

              while (true)
              {
                try
                {
                  // Code, locus and response go out through EventConvert; a value missing there
                  // throws KeyNotFoundException, which is not a retry case, so the loop ends and e
                  // keeps its original response.
                  var res = consumerEvent.ErrorEvent(
                    sessionContext.ConsumerID,
                    sessionContext.Device.ToString(),
                    e.EventId,
                    e.TimeStamp,
                    (UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
                    e.ErrorCodeExtended,
                    (UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                    (UnifiedPOS.SignatureCaptureEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);

                  // Example: the consumer answers Retry, and e.ErrorResponse becomes the Microsoft
                  // Retry.
                  e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[res];
                  break;
                }
                catch (Exception ec2)
                {
                  if (ec2 is System.TimeoutException ||
                    ec2 is System.ServiceModel.EndpointNotFoundException)
                  {
                    //retry.
                    if (sessionContext.IsClosed)
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                      // When the session closes during retries the response is forced to Clear;
                      // when a non-network exception ends the loop, e.ErrorResponse keeps the
                      // value the device offered.
                      e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                      break;
                    }
                    else
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                      System.Threading.Thread.Sleep(1000);
                    }
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            catch (Exception ec)
            {
              LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
              throw;
            }
          });
          upos_thread.Start();
          upos_thread.Join();
        }
        else
        {
          sessionContext.DeviceEventArgs = e;

          sessionContext.DeviceEventHappened.Signal();

          if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
          {
            // The answer SetEventResponse stored as a V1_3 ErrorResponse goes back through the
            // one-way EventConvert entries.
            UnifiedPOS.SignatureCapture.V1_3.ErrorResponse eventResponse = (UnifiedPOS.SignatureCapture.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
            e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[eventResponse];
          }
          else
          {
            // No answer in time means Clear, the same choice made when a push is abandoned on a
            // closed session.
            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
          }
        }
      }

      catch (System.ObjectDisposedException ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      finally
      {
        var sessionContext = sender as ISessionContext;
        sessionContext.UPOSEventHandlingOnGoing = false;
      }
    }

    /// <summary>
    /// Handles output-complete events within the same frame as the other handlers; in polling mode
    /// the event is parked for PollForUPOSEvent, which reports it as an event with no member
    /// assigned.
    /// </summary>
    protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
    {
      try
      {
        var sessionContext = sender as ISessionContext;
        // It is the flag indicating that UPOS event is being called back from device.
        sessionContext.UPOSEventHandlingOnGoing = true;

        if (sessionContext.ConsumerEventPort != null)
        {
          var upos_thread = new System.Threading.Thread(() =>
          {
            try
            {
              var consumerEvent = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

              while (true)
              {
                try
                {
                  break;
                }
                catch (Exception ec2)
                {
                  if (ec2 is System.TimeoutException ||
                    ec2 is System.ServiceModel.EndpointNotFoundException)
                  {
                    //retry.
                    if (sessionContext.IsClosed)
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                      break;
                    }
                    else
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                      System.Threading.Thread.Sleep(1000);
                    }
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            catch (Exception ec)
            {
              LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
              throw;
            }
          });
          upos_thread.Start();
          upos_thread.Join();
        }
        else
        {
          sessionContext.DeviceEventArgs = e;

          sessionContext.DeviceEventHappened.Signal();

          // The wait's outcome is not used; the handler returns either way, at the latest after
          // EventResponseTimeout.
          sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
        }
      }
      catch (System.ObjectDisposedException ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      finally
      {
        var sessionContext = sender as ISessionContext;
        sessionContext.UPOSEventHandlingOnGoing = false;
      }
    }

    /// <summary>
    /// Pushes the status value to the consumer, or parks it for polling; nothing from any answer
    /// flows back to the device.
    /// </summary>
    protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
    {
      try
      {
        var sessionContext = sender as ISessionContext;
        // It is the flag indicating that UPOS event is being called back from device.
        sessionContext.UPOSEventHandlingOnGoing = true;

        if (sessionContext.ConsumerEventPort != null)
        {
          var upos_thread = new System.Threading.Thread(() =>
          {
            try
            {
              var consumerEvent = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

              while (true)
              {
                try
                {
                  // Same retry rules as the data handler; the call's result is not read.
                  consumerEvent.StatusUpdateEvent(
                    sessionContext.ConsumerID,
                    sessionContext.Device.ToString(),
                    e.EventId,
                    e.TimeStamp,
                    e.Status);

                  break;
                }
                catch (Exception ec2)
                {
                  if (ec2 is System.TimeoutException ||
                    ec2 is System.ServiceModel.EndpointNotFoundException)
                  {
                    //retry.
                    if (sessionContext.IsClosed)
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                      break;
                    }
                    else
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                      System.Threading.Thread.Sleep(1000);
                    }
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            catch (Exception ec)
            {
              LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
              throw;
            }
          });
          upos_thread.Start();
          upos_thread.Join();
        }
        else
        {
          sessionContext.DeviceEventArgs = e;

          sessionContext.DeviceEventHappened.Signal();

          // A StatusUpdate answer only ends this wait, since SetEventResponse stores nothing for
          // it.
          sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
        }
      }
      catch (System.ObjectDisposedException ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      finally
      {
        var sessionContext = sender as ISessionContext;
        sessionContext.UPOSEventHandlingOnGoing = false;
      }
    }

    /// <summary>
    /// Transition events follow the same frame as the others: the busy flag, the joined notify
    /// thread in callback mode, and park-and-wait in polling mode.
    /// </summary>
    protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
    {
      try
      {
        var sessionContext = sender as ISessionContext;
        // It is the flag indicating that UPOS event is being called back from device.
        sessionContext.UPOSEventHandlingOnGoing = true;

        if (sessionContext.ConsumerEventPort != null)
        {
          var upos_thread = new System.Threading.Thread(() =>
          {
            try
            {
              var consumerEvent = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

              while (true)
              {
                try
                {
                  break;
                }
                catch (Exception ec2)
                {
                  if (ec2 is System.TimeoutException ||
                    ec2 is System.ServiceModel.EndpointNotFoundException)
                  {
                    //retry.
                    if (sessionContext.IsClosed)
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                      break;
                    }
                    else
                    {
                      LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                      System.Threading.Thread.Sleep(1000);
                    }
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            catch (Exception ec)
            {
              LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
              throw;
            }
          });
          upos_thread.Start();
          upos_thread.Join();
        }
        else
        {
          sessionContext.DeviceEventArgs = e;

          sessionContext.DeviceEventHappened.Signal();

          // Waits for an answer or the timeout; the outcome is not used.
          sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
        }
      }
      catch (System.ObjectDisposedException ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
      }
      finally
      {
        var sessionContext = sender as ISessionContext;
        sessionContext.UPOSEventHandlingOnGoing = false;
      }
    }

    /// <summary>
    /// Polling-mode delivery: blocks until a device handler parks an event, a newer poll takes
    /// over, or EventPollingTimeout passes, then turns the parked Microsoft event args into a V1_3
    /// SignatureCaptureEvent. It only reads the event; the device handler stays blocked until
    /// SetEventResponse answers or its own timeout passes.
    /// </summary>
    virtual public UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEvent PollForUPOSEvent(string ConsumerID)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        if (sessionContext.ConsumerEventPort != null)
        {
          // Sessions opened with an endpoint address get their events pushed, so polling them is
          // refused as Illegal.
          throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
          {
            ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
          }, "bi-direction mode.", new System.ServiceModel.FaultCode("Server"));
        }

        // The lock lets one newcomer at a time ask the running poll to stop and wait for it to end
        // before taking over; a third caller waits at the lock meanwhile.
        lock (sessionContext)
        {
          if (sessionContext.IsPollingNow)
          {
            sessionContext.OtherPollForUPOSEventCalled.Signal();
            // If the end signal does not arrive within EventPollingTimeout, the new poll carries
            // on anyway.
            sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
          }
        }

        // Set outside the lock; this flag is how the next caller learns there is a poll to
        // preempt.
        sessionContext.IsPollingNow = true;

        var waits = new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled };
        // Index 0 means a device event arrived and 1 means another poll preempted this one; any
        // other value is treated as a timeout.
        int index = sessionContext.DeviceEventHappened.WaitForAny(waits, sessionContext.EventPollingTimeout);

        try
        {
          if (index != 0)
          {
            LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
            // Returning null rather than a fault tells the consumer that no event came in time.
            return null;
          }
          else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
          {
            var e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;

            var upos_event = new UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEvent();
            upos_event.DirectIOEvent = new UnifiedPOS.SignatureCapture.V1_3.DirectIOEvent();
            upos_event.DirectIOEvent.Source = sessionContext.Device.ToString();
            upos_event.DirectIOEvent.EventID = e.EventId;
            upos_event.DirectIOEvent.TimeStamp = e.TimeStamp;
            upos_event.DirectIOEvent.EventNumber = e.EventNumber;
            upos_event.DirectIOEvent.Data = e.Data;
            // Same ARTS conversion as the pushed DirectIO event, using the session's legacy flag
            // and code page.
            upos_event.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO,
              sessionContext.CodePageConversion, (string)e.Object);
            return upos_event;
          }
          else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
          {
            var e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
            var upos_event = new UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEvent();

            // Request properties decide the shape exactly as in the push path: none gives
            // DataEvent, a list gives DataContainedEvent.
            if (sessionContext.EventRequestProperties == null)
            {
              upos_event.DataEvent = new UnifiedPOS.SignatureCapture.V1_3.DataEvent();
              upos_event.DataEvent.Source = sessionContext.Device.ToString();
              upos_event.DataEvent.EventID = e.EventId;
              upos_event.DataEvent.TimeStamp = e.TimeStamp;
              upos_event.DataEvent.Status = e.Status;
            }
            else
            {
              // Property values are read at poll time on the polling thread, so they reflect the
              // device then, not at the moment the event was raised.
              var device = ConcretizationDevice(sessionContext.Device);
              Type type = device.GetType();

              UnifiedPOS.SignatureCapture.V1_3.ParameterList param = new UnifiedPOS.SignatureCapture.V1_3.ParameterList();
              foreach (var parameter in sessionContext.EventRequestProperties)
              {
                object value = type.GetProperty(parameter).GetValue(device, null);
                param.Add(parameter, value);
              }

              upos_event.DataContainedEvent = new UnifiedPOS.SignatureCapture.V1_3.DataContainedEvent();
              upos_event.DataContainedEvent.Source = sessionContext.Device.ToString();
              upos_event.DataContainedEvent.EventID = e.EventId;
              upos_event.DataContainedEvent.TimeStamp = e.TimeStamp;
              upos_event.DataContainedEvent.Status = e.Status;
              upos_event.DataContainedEvent.Parameters = param;
            }
            return upos_event;
          }
          else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
          {
            var e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;

            var upos_event = new UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEvent();
            upos_event.ErrorEvent = new UnifiedPOS.SignatureCapture.V1_3.ErrorEvent();
            upos_event.ErrorEvent.Source = sessionContext.Device.ToString();
            upos_event.ErrorEvent.EventID = e.EventId;
            upos_event.ErrorEvent.TimeStamp = e.TimeStamp;
            // Error fields go through EventConvert, as in the push path.
            upos_event.ErrorEvent.ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)EventConvert[e.ErrorCode];
            upos_event.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
            upos_event.ErrorEvent.ErrorLocus = (UnifiedPOS.SignatureCapture.V1_3.ErrorLocus)EventConvert[e.ErrorLocus];
            upos_event.ErrorEvent.ErrorResponse = (UnifiedPOS.SignatureCapture.V1_3.ErrorResponse)EventConvert[e.ErrorResponse];
            return upos_event;
          }
          else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
          {
            // An output-complete event comes back as a SignatureCaptureEvent with no member
            // assigned here.
            var upos_event = new UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEvent();
            return upos_event;
          }
          else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
          {
            var e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;

            var upos_event = new UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEvent();
            upos_event.StatusUpdateEvent = new UnifiedPOS.SignatureCapture.V1_3.StatusUpdateEvent();
            upos_event.StatusUpdateEvent.Source = sessionContext.Device.ToString();
            upos_event.StatusUpdateEvent.EventID = e.EventId;
            upos_event.StatusUpdateEvent.TimeStamp = e.TimeStamp;
            upos_event.StatusUpdateEvent.Status = e.Status;
            return upos_event;
          }
          else
          {
            // Any other parked args type, including none at all, ends as a Failure fault.
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Failure,
            }, "Invalid Device Event type.", new System.ServiceModel.FaultCode("Server"));
          }
        }
        finally
        {
          // Runs on every exit, including the null and fault returns, so later polls see no poll
          // running.
          sessionContext.IsPollingNow = false;

          if (index == 1) // Other PollForUPOSEvent been called.
          {
            // Only a preempted poll signals, releasing the newcomer waiting inside the lock above.
            sessionContext.PreviousPollForUPOSEventEnded.Signal();
          }
        }
      }
      catch (Exception ex)
      {
        // Unlike the device accessors, a PosControlException here is only logged and rethrown, not
        // converted.
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Polling-mode answer to the event PollForUPOSEvent returned: checks that the response kind
    /// fits the parked args type and that its EventID matches, stores what the waiting handler
    /// needs, then releases it.
    /// </summary>
    virtual public void SetEventResponse(
      string ConsumerID,
      UnifiedPOS.SignatureCapture.V1_3.SignatureCaptureEventResponse Response)
    {
      try
      {
        var sessionContext = GetSessionContext(ConsumerID);

        if (sessionContext.ConsumerEventPort != null)
        {
          throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
          {
            ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
          }, "bi-direction mode.", new System.ServiceModel.FaultCode("Server"));
        }

        // Only the first non-null member counts, in the order DirectIO, Data, DataContained,
        // Error, StatusUpdate. A null Response throws NullReferenceException here, which is logged
        // and rethrown.
        if (Response.DirectIOEventResponse != null)
        {
          var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
          if (deviceEvent == null)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid Operation.", new System.ServiceModel.FaultCode("Server"));
          }
          // Example: with parked DirectIO args of EventId 12, a response with EventID 11 is
          // refused as Illegal and the handler keeps waiting.
          if (Response.DirectIOEventResponse.EventID != deviceEvent.EventId)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid EventID.", new System.ServiceModel.FaultCode("Server"));
          }
          // Read back by the DirectIO handler as DirectIOData.
          sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
        }
        else if (Response.DataEventResponse != null)
        {
          var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
          if (deviceEvent == null)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid Operation.", new System.ServiceModel.FaultCode("Server"));
          }
          // A plain DataEvent answer is only checked; nothing is stored before the handler is
          // released.
          if (Response.DataEventResponse.EventID != deviceEvent.EventId)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid EventID.", new System.ServiceModel.FaultCode("Server"));
          }
        }
        else if (Response.DataContainedEventResponse != null)
        {
          var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
          if (deviceEvent == null)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid Operation.", new System.ServiceModel.FaultCode("Server"));
          }
          if (Response.DataContainedEventResponse.EventID != deviceEvent.EventId)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid EventID.", new System.ServiceModel.FaultCode("Server"));
          }
          // These flags stay on the context until the next DataContained answer overwrites them;
          // the data handler reads them when request properties are set.
          sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
          sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
        }
        else if (Response.ErrorEventResponse != null)
        {
          var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
          if (deviceEvent == null)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid Operation.", new System.ServiceModel.FaultCode("Server"));
          }
          if (Response.ErrorEventResponse.EventID != deviceEvent.EventId)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid EventID.", new System.ServiceModel.FaultCode("Server"));
          }
          // Stored as the V1_3 ErrorResponse; the error handler converts it back through
          // EventConvert.
          sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
        }
        else if (Response.StatusUpdateEventResponse != null)
        {
          var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
          if (deviceEvent == null)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid Operation.", new System.ServiceModel.FaultCode("Server"));
          }
          if (Response.StatusUpdateEventResponse.EventID != deviceEvent.EventId)
          {
            throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
            {
              ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
            }, "Invalid EventID.", new System.ServiceModel.FaultCode("Server"));
          }
        }
        else
        {
          // A response with no member set is refused as Illegal and nothing is signalled.
          throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
          {
            ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
          }, "Invalid EventResponse argument.", new System.ServiceModel.FaultCode("Server"));
        }

        // Reached only after one branch validated; this lets the blocked device handler go on.
        sessionContext.SetEventResponseCalled.Signal();
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Only forwards to the base; this class holds nothing of its own to dispose of.
    /// </summary>
    public override void Dispose()
    {
      base.Dispose();
    }

    /// <summary>
    /// Three outcomes, all Illegal faults: an ID that IsValidSessionID rejects, an existing ID when
    /// throwWhenExistId asks for a new one, and an unknown ID when it asks for an existing one.
    /// Example: with throwWhenExistId true, an ID already registered fails as Duplicated; with
    /// false, an ID never registered fails as Not Active.
    /// </summary>
    protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
    {
      // The format check comes first, so a malformed ID is reported as invalid even if it is also
      // unregistered.
      if (!IsValidSessionID(consumerID))
      {
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
        }, "Invalid sessionID.", new System.ServiceModel.FaultCode("Server"));
      }
      if (throwWhenExistId)
      {
        if (IsExistSession(consumerID))
        {
          throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
          {
            ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
          }, "Duplicated sessionID.", new System.ServiceModel.FaultCode("Server"));
        }
      }
      else
      {
        if (!IsExistSession(consumerID))
        {
          throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
          {
            ErrorCode = UnifiedPOS.SignatureCapture.V1_3.ErrorCode.Illegal,
          }, "Not Active sessionID.", new System.ServiceModel.FaultCode("Server"));
        }
      }
    }

    /// <summary>
    /// Closes the device first, then lets CloseSessionBase finish the session with the same five
    /// handlers OpenSession attached. DisposeDevice runs on the calling thread here, not through
    /// the session's device thread.
    /// </summary>
    protected override void CloseSessionResources(TorteRo.Common.ISessionContext sessionContext)
    {
      DisposeDevice(sessionContext);
      CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent, SessionContext_ServiceErrorEvent,
        SessionContext_ServiceOutputCompleteEvent, SessionContext_ServiceStatusUpdateEvent, null);
    }

    /// <summary>
    /// Shared by CloseDevice and CloseSessionResources. With no device it returns at once and no
    /// temp files are deleted; with a device already in the Closed state it skips the close steps,
    /// keeps the device reference and handlers, and only deletes temp files.
    /// </summary>
    virtual protected void DisposeDevice(ISessionContext sessionContext)
    {
      if (sessionContext.Device == null)
      {
        return;
      }

      var device = ConcretizationDevice(sessionContext.Device);

      if (device.State != Microsoft.PointOfService.ControlState.Closed)
      {
        // @@Must be FreezeEvents = true:prevent that the device event blocks an IPOSFactory.Release(IPOSDevice) call.

        /* This is to stop new events arriving and causing an exception*/
        device.FreezeEvents = true;

        // restore all Thread-queue of device-event to origin queue,and Thread-queue of device-event must be empty.
        WaitForEventHandlerReturned(sessionContext);

        // Close comes after the wait for running handlers and before the handlers are detached.
        device.Close();
        // @@Must be UnRegister Device Event Handlers:
        //   Device object is shared variables, if don't UnRegister, will a number of device objects handling
        //   events produced by some sessions in a device object, this will be a very serious error.
        device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
        device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
        device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
        device.DataEvent -= sessionContext.DeviceDataEventHandler;
        // Clearing the reference makes later device calls on this session fail with Closed through
        // ConcretizationDevice.
        sessionContext.Device = null;
      }

      // must clear device temp file.
      DeleteAsyncTemporaryFiles(sessionContext);
    }

    /// <summary>
    /// Turns a missing device into the library's Closed error, which the worker thread passes on
    /// and the callers map to a Closed fault. A device that is not a SignatureCapture yields null.
    /// </summary>
    virtual protected Microsoft.PointOfService.SignatureCapture ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
    {
      if (device == null)
      {
        throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
      }

      return device as Microsoft.PointOfService.SignatureCapture;
    }

    /// <summary>
    /// Narrows the stored callback object to the events contract; anything else, including null,
    /// gives null.
    /// </summary>
    virtual protected UnifiedPOS.SignatureCaptureEvents.V1_3.SignatureCaptureEvent ConcretizationConsumerEventPort(Object deviceEvent)
    {
      return deviceEvent as UnifiedPOS.SignatureCaptureEvents.V1_3.SignatureCaptureEvent;
    }

    /// <summary>
    /// Only legacy service objects have a BinaryConversion; for others the answer is 0. It casts
    /// sessionContext.Device straight to ILegacyControlObject instead of going through
    /// ConcretizationDevice, so a missing device is not turned into a Closed error here.
    /// </summary>
    public int GetBinaryConversion(string consumerID)
    {
      try
      {
        int value = 0;
        var sessionContext = GetSessionContext(consumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          if (sessionContext.IsLegacySO)
          {
            // The library enum goes out as its int value.
            value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
          }
          else
          {
            value = 0;
          }
        });

        return value;
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Any int is cast to the library enum with no range check; on a non-legacy service object the
    /// call does nothing and reports no error.
    /// </summary>
    public void SetBinaryConversion(string consumerID, int binaryConversion)
    {
      try
      {
        var sessionContext = GetSessionContext(consumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          if (sessionContext.IsLegacySO)
          {
            ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
          }
        });
      }
      catch (Microsoft.PointOfService.PosControlException ec)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ec);
        throw new System.ServiceModel.FaultException<UnifiedPOS.SignatureCapture.V1_3.UposException>(new UnifiedPOS.SignatureCapture.V1_3.UposException()
        {
          ErrorCode = (UnifiedPOS.SignatureCapture.V1_3.ErrorCode)Convert[ec.ErrorCode],
          ErrorCodeExtended = ec.ErrorCodeExtended
        }, ec.Message);
      }
      catch (Exception ex)
      {
        LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
        throw;
      }
    }

    /// <summary>
    /// Explicit interface implementation that hands ID creation to the base class.
    /// </summary>
    string UnifiedPOS.SignatureCapture.V1_3.SignatureCapture.GenerateConsumerID()
    {
      return base.GenerateConsumerID();
    }
  } // SignatureCaptureServiceProviderBehaviorCore
}
