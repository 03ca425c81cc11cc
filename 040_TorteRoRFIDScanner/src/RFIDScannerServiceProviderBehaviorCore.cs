/*
 * Serves RFID scanner property reads and writes to remote consumers. Each RFIDScanner member takes
 * a ConsumerID, finds that consumer's session through GetSessionContext, and touches the session's
 * device only inside a delegate handed to the session's DeviceThread.ExecuteOnWorkerThread.
 * Getters copy the device property into a captured local inside the delegate and return it
 * afterwards, while setters push the incoming argument the other way. Every member wraps this in
 * the same two-level handler: a PosControlException is logged and turned into a
 * FaultException<UposException> whose error code passes through the Convert lookup, and any other
 * exception is logged and rethrown. Enum-valued capabilities are mapped through the same Convert
 * lookup before they are returned.
 */
using System;
using System.Reflection;
using Microsoft.PointOfService;
using System.ServiceModel;
using UnifiedPOS.RFIDScanner.V1_3;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode;
using PowerReporting = UnifiedPOS.RFIDScanner.V1_3.PowerReporting;
using WriteTagSections = UnifiedPOS.RFIDScanner.V1_3.WriteTagSections;

namespace TorteRo.RFIDScanner
{
  public partial class RFIDScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RFIDScanner.V1_3.RFIDScanner
  {
    #region private fields

    /// <summary>
    /// Assigned by the public constructor from deviceControlDescription.
    /// </summary>
    private string _deviceControlDescription;
    /// <summary>
    /// Assigned from deviceControlVersion in the public constructor; it keeps its default value if
    /// the private constructor is used.
    /// </summary>
    private UposVersion _deviceControlVersion;
    /// <summary>
    /// Assigned from wsposVersion in the public constructor, held apart from the device control
    /// version above.
    /// </summary>
    private UposVersion _wsposVersion;

    #endregion

    #region constructor

    /// <summary>
    /// Chains to the base class's parameterless constructor, so no session timeout check period is
    /// passed and all three fields keep their defaults; being private, outside code cannot call it.
    /// </summary>
    private RFIDScannerServiceProviderBehaviorCore()
    { }

    /// <summary>
    /// The base constructor receives providerSessionTimeoutCheckPeriod and runs before this body
    /// stores the other three arguments. Those arguments are stored without checks, so a null
    /// description or version is kept as given.
    /// </summary>
    public RFIDScannerServiceProviderBehaviorCore(
      string deviceControlDescription,
      UposVersion deviceControlVersion,
      UposVersion wsposVersion,
      int providerSessionTimeoutCheckPeriod)
      : base(providerSessionTimeoutCheckPeriod)
    {
      _deviceControlDescription = deviceControlDescription;
      _deviceControlVersion = deviceControlVersion;
      _wsposVersion = wsposVersion;
    }

    #endregion

    #region RFIDScanner Members

    /// <summary>
    /// Reads DataCount. This is the first of the getters, which all follow one pattern: look up the
    /// session, read on the device thread, return the captured local, and map failures to faults.
    /// </summary>
    public virtual int GetDataCount(string ConsumerID)
    {
      // The try covers the session lookup, the device call and the return, so every failure along
      // the way passes through the two catches below.
      try
      {
        // Starts at 0 because the compiler cannot see that the delegate runs, so the local must be
        // definitely assigned before the return reads it. If the delegate never assigned it, 0 is
        // what the caller would get.
        int value = 0;

        // Looks up the caller's session by ConsumerID inside the try, so a PosControlException
        // raised by the lookup becomes a fault just like one raised by the device.
        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        // The return below reads value after this call, so the result is right only if
        // ExecuteOnWorkerThread has run the delegate by the time it returns.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            // ConcretizationDevice gives the session's RFIDScanner; a session without one (not
            // opened, or closed) gets a Closed PosControlException, mapped to the fault below.
            value = ConcretizationDevice(sessionContext.Device).DataCount;
          });

        return value;

      }
      catch (PosControlException posControlException)
      {
        // MethodInfo.GetCurrentMethod is evaluated in the outer method's catch, so the log entry
        // names GetDataCount rather than the anonymous delegate.
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        // A typed WCF fault carries the UposException detail to the client. Convert is indexed by
        // the POS for .NET error code, and its result is cast to the contract's ErrorCode; the
        // extended code and the message pass through unchanged.
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        // Anything other than a PosControlException is logged the same way and rethrown with a
        // bare throw, which keeps the original stack trace and carries no UposException detail.
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Same read pattern as GetDataCount, applied to DataEventEnabled. The false start value is
    /// returned only if the delegate never assigned the flag.
    /// </summary>
    public virtual bool GetDataEventEnabled(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Writes DataEventEnabled on the device thread, with the parameter captured by the delegate.
    /// Nothing is returned, so a failed set reaches the caller only as a fault or a rethrown
    /// exception.
    /// </summary>
    public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
    {
      try
      {
        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            // The write runs inside the delegate, so it happens on the same device thread as every
            // read of this property.
            ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
          });
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads AutoDisable under the shared pattern, with false as the fallback when the delegate
    /// does not assign.
    /// </summary>
    public virtual bool GetAutoDisable(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).AutoDisable;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Writes AutoDisable as given; no check is made here, so the device property's setter decides
    /// whether the value is accepted.
    /// </summary>
    public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
    {
      try
      {
        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
          });
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads OutputID and passes the int through unchanged, with 0 as the initial value.
    /// </summary>
    public virtual int GetOutputID(string ConsumerID)
    {
      try
      {
        int value = 0;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).OutputID;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads CapMultipleProtocols as a raw int. Unlike CapWriteTag and CapPowerReporting, it is not
    /// mapped through Convert.
    /// </summary>
    public virtual int GetCapMultipleProtocols(string ConsumerID)
    {
      try
      {
        int value = 0;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapMultipleProtocols;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads the CapDisableTag capability flag under the shared pattern.
    /// </summary>
    public virtual bool GetCapDisableTag(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapDisableTag;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads ProtocolMask as an int with no translation, in the same form that SetProtocolMask
    /// accepts.
    /// </summary>
    public virtual int GetProtocolMask(string ConsumerID)
    {
      try
      {
        int value = 0;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).ProtocolMask;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Writes ProtocolMask as given, with no masking or range check here. Whether a value is
    /// accepted is left to the device property's setter.
    /// </summary>
    public virtual void SetProtocolMask(string ConsumerID, int ProtocolMask)
    {
      try
      {
        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            ConcretizationDevice(sessionContext.Device).ProtocolMask = ProtocolMask;
          });
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        // ErrorCodeExtended is copied without translation, so device-specific extended codes reach
        // the client exactly as the device reported them.
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Returns the CurrentTagID byte array as the device property yields it, with no copy made
    /// here. Null is the fallback if the delegate never assigns.
    /// </summary>
    public virtual byte[] GetCurrentTagID(string ConsumerID)
    {
      try
      {
        byte[] value = null;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CurrentTagID;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Returns CurrentTagUserData the same way as GetCurrentTagID: the array reference from the
    /// device is returned as is, starting from null.
    /// </summary>
    public virtual byte[] GetCurrentTagUserData(string ConsumerID)
    {
      try
      {
        byte[] value = null;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CurrentTagUserData;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads CurrentTagProtocol as a plain int, not passed through Convert.
    /// </summary>
    public virtual int GetCurrentTagProtocol(string ConsumerID)
    {
      try
      {
        int value = 0;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CurrentTagProtocol;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads TagCount under the shared pattern, with 0 as the initial value.
    /// </summary>
    public virtual int GetTagCount(string ConsumerID)
    {
      try
      {
        int value = 0;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).TagCount;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads the CapContinuousRead capability flag.
    /// </summary>
    public virtual bool GetCapContinuousRead(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapContinuousRead;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads ContinuousReadMode, which is the current mode rather than the CapContinuousRead
    /// capability returned above.
    /// </summary>
    public virtual bool GetContinuousReadMode(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).ContinuousReadMode;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads the CapReadTimer capability flag.
    /// </summary>
    public virtual bool GetCapReadTimer(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapReadTimer;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads ReadTimerInterval as an int and returns it without any unit conversion.
    /// </summary>
    public virtual int GetReadTimerInterval(string ConsumerID)
    {
      try
      {
        int value = 0;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).ReadTimerInterval;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Writes ReadTimerInterval as given; for example, 500 reaches the device property as 500. If
    /// that setter throws a PosControlException, it is mapped to a fault as in the reads.
    /// </summary>
    public virtual void SetReadTimerInterval(string ConsumerID, int ReadTimerInterval)
    {
      try
      {
        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            ConcretizationDevice(sessionContext.Device).ReadTimerInterval = ReadTimerInterval;
          });
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads CapWriteTag and maps it to the contract type. The device value indexes Convert, and
    /// the result is cast to the aliased V1_3 WriteTagSections.
    /// </summary>
    public virtual WriteTagSections GetCapWriteTag(string ConsumerID)
    {
      try
      {
        // default(WriteTagSections) is the enum's zero value, and it is returned only if the
        // delegate never assigns.
        WriteTagSections value = default(WriteTagSections);

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            // The Convert lookup and the cast both run inside the delegate, so any failure in the
            // mapping happens while the delegate runs on the device thread.
            value = (WriteTagSections)Convert[ConcretizationDevice(sessionContext.Device).CapWriteTag];
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads the CapLockTag capability flag.
    /// </summary>
    public virtual bool GetCapLockTag(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapLockTag;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads CapPowerReporting and, like GetCapWriteTag, translates it through Convert into the
    /// contract's PowerReporting enum.
    /// </summary>
    public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
    {
      try
      {
        PowerReporting value = default(PowerReporting);

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            // Without this translation, the POS for .NET value could not be assigned to the V1_3
            // PowerReporting local; the cast binds the Convert result to the contract enum.
            value = (PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads the CapStatisticsReporting capability flag.
    /// </summary>
    public virtual bool GetCapStatisticsReporting(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }

    /// <summary>
    /// Reads CapUpdateStatistics, the last capability getter. Like the others, it returns the flag
    /// captured on the device thread.
    /// </summary>
    public virtual bool GetCapUpdateStatistics(string ConsumerID)
    {
      try
      {
        bool value = false;

        ISessionContext sessionContext = GetSessionContext(ConsumerID);


        sessionContext.DeviceThread.ExecuteOnWorkerThread(
          delegate
          {
            value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
          });

        return value;
      }
      catch (PosControlException posControlException)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), posControlException);
        throw new FaultException<UposException>(
          new UposException()
          {
            ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
            ErrorCodeExtended = posControlException.ErrorCodeExtended
          },
          posControlException.Message);
      }
      catch (Exception exception)
      {
        LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
        throw;
      }
    }
    #endregion

  }
}
