namespace TorteRo.PINPad
{
  using System;
  using System.ServiceModel;
  using System.Reflection;
  using Microsoft.PointOfService;
  using TorteRo.Common;
  using UnifiedPOS.PINPad.V1_3;
  using ErrorCode = UnifiedPOS.PINPad.V1_3.ErrorCode;

  /// <summary>
  /// PINPad provider behavior.
  /// </summary>
  public partial class PINPadServiceProviderBehaviorCore : ServiceProviderBehavior, PINPad, IDisposable
  {
    /// <summary>
    /// Write a value to the Prompt device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="Prompt">To set prompt information</param>
    public virtual void SetPrompt(string ConsumerID, int Prompt)
    {
      // The try covers both the session lookup and the worker-thread call, so a failure in either
      // one becomes a service fault or a rethrow here.
      try
      {
        // The session is looked up from the caller's ConsumerID on every call. Each request works
        // only on the device claimed for that session.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        // The device property is touched only through the session's worker thread, so all device
        // access for the session goes through that one thread.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          // This inner handler logs on the worker thread, where the failure happened, and then
          // rethrows. The outer handlers log it again and decide whether it becomes a fault.
          try
          {
            ConcretizationDevice(sessionContext.Device).Prompt = (PinPadMessage)Prompt;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            // A bare throw keeps the original stack trace and exception type. The outer handlers
            // depend on the type to tell a PosControlException from any other failure.
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        // This catch must stay before the general Exception catch. If the order were swapped,
        // device errors would skip the conversion and reach the client without a UposException
        // fault.
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // The POS error code is mapped through the Convert table into the service's ErrorCode. The
        // extended code and message are copied unchanged. A code that is missing from the table
        // fails here instead of producing a fault.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        // Any other exception is logged and rethrown as it is, with no UposException detail
        // attached.
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the PromptLanguage device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the prompt language information</returns>
    public virtual System.String GetPromptLanguage(string ConsumerID)
    {
      // Same pattern as SetPrompt, except the result is carried out of the worker delegate through
      // a captured local.
      try
      {
        // The value starts as null and stays null unless the worker delegate assigns it.
        string value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        // The captured value is read only after ExecuteOnWorkerThread returns. This is correct
        // only if the call has run the delegate to completion by the time it returns.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).PromptLanguage;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        // If the delegate threw, control never reaches this line, so a null here means the device
        // itself returned null.
        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the PromptLanguage device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="PromptLanguage">To set prompt language information</param>
    public virtual void SetPromptLanguage(string ConsumerID, System.String PromptLanguage)
    {
      // Same structure as SetPrompt. The string is passed to the device as given, including null.
      try
      {
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        // The write runs on the session's worker thread, like every other device access.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).PromptLanguage = PromptLanguage;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the TerminalID device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the TerminalID information </returns>
    public virtual System.String GetTerminalID(string ConsumerID)
    {
      try
      {
        // The value stays null unless the device read succeeds.
        string value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        // The read happens on the worker thread, and the result is used only after the call
        // returns.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).TerminalId;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the TerminalID device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="TerminalID">To set TerminalID information</param>
    public virtual void SetTerminalID(string ConsumerID, System.String TerminalID)
    {
      try
      {
        // The terminal ID is written as given, with no checks in this layer.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).TerminalId = TerminalID;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the Track1Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the Track1Data information</returns>
    public virtual System.Byte[] GetTrack1Data(string ConsumerID)
    {
      try
      {
        // The captured array starts as null. The array the device returns is passed back as it is.
        byte[] value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        // The track data is read on the worker thread, and the result is used after the call
        // returns.
        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).Track1Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the Track1Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="Track1Data">To set track1 information</param>
    public virtual void SetTrack1Data(string ConsumerID, System.Byte[] Track1Data)
    {
      try
      {
        // The array reference is handed to the device as given. Null and empty arrays are not
        // checked here.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).Track1Data = Track1Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the Track2Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the Track2Data information</returns>
    public virtual System.Byte[] GetTrack2Data(string ConsumerID)
    {
      try
      {
        // Same pattern as GetTrack1Data: null unless the device read assigns a value.
        byte[] value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).Track2Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the Track2Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="Track2Data">To set track2 information</param>
    public virtual void SetTrack2Data(string ConsumerID, System.Byte[] Track2Data)
    {
      try
      {
        // Same pattern as SetTrack1Data. The caller's array is passed through unchecked.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).Track2Data = Track2Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the Track3Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the Track3Data information</returns>
    public virtual System.Byte[] GetTrack3Data(string ConsumerID)
    {
      try
      {
        // Same pattern as GetTrack1Data.
        byte[] value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).Track3Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the Track3Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="Track3Data">To set track3 information</param>
    public virtual void SetTrack3Data(string ConsumerID, System.Byte[] Track3Data)
    {
      try
      {
        // Same pattern as SetTrack1Data.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).Track3Data = Track3Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the Track4Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the Track4Data information</returns>
    public virtual System.Byte[] GetTrack4Data(string ConsumerID)
    {
      try
      {
        // Same pattern as GetTrack1Data.
        byte[] value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).Track4Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the Track4Data device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="Track4Data">To set track4 information</param>
    public virtual void SetTrack4Data(string ConsumerID, System.Byte[] Track4Data)
    {
      try
      {
        // Same pattern as SetTrack1Data.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).Track4Data = Track4Data;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the TransactionType device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the transaction type</returns>
    public virtual UnifiedPOS.PINPad.V1_3.EFTTransactionType GetTransactionType(string ConsumerID)
    {
      try
      {
        // Credit is only the initial value of the local. A value actually returned always comes
        // from the device, because a failed read throws before the return.
        UnifiedPOS.PINPad.V1_3.EFTTransactionType value = UnifiedPOS.PINPad.V1_3.EFTTransactionType.Credit;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            // The device's transaction type is cast to the service enum by its underlying numeric
            // value. The two enums must keep matching numbers, or the client receives a different
            // member or an undefined value.
            value = (UnifiedPOS.PINPad.V1_3.EFTTransactionType)ConcretizationDevice(sessionContext.Device).TransactionType;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the TransactionType device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="TransactionType">To set transaction type</param>
    public virtual void SetTransactionType(string ConsumerID, UnifiedPOS.PINPad.V1_3.EFTTransactionType TransactionType)
    {
      try
      {
        // The write casts in the opposite direction, again by number. A service value with no
        // internal counterpart is passed on as an undefined enum value.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).TransactionType = (Microsoft.PointOfService.EftTransactionType)TransactionType;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// CapPowerReporting
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Indicates if power reporting functionality is supported</returns>
    public virtual UnifiedPOS.PINPad.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
    {
      try
      {
        // None is only the initial value of the local. It is never returned after a failed read.
        UnifiedPOS.PINPad.V1_3.PowerReporting value = UnifiedPOS.PINPad.V1_3.PowerReporting.None;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            // The device value is cast to the service enum by number, so both enums must keep the
            // same numeric values.
            value = (UnifiedPOS.PINPad.V1_3.PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// CapStatisticsReporting
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Indicates if statistics functionality is supported</returns>
    public virtual System.Boolean GetCapStatisticsReporting(string ConsumerID)
    {
      try
      {
        // False is only the initial value. A returned false comes from the device.
        bool value = false;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// CapUpdateStatistics
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Indicates if UpdateStatistics functionality is supported</returns>
    public virtual System.Boolean GetCapUpdateStatistics(string ConsumerID)
    {
      try
      {
        // Same pattern as GetCapStatisticsReporting.
        bool value = false;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// CheckHealthText
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Text description of current state of device or device controls</returns>
    public virtual System.String GetCheckHealthText(string ConsumerID)
    {
      try
      {
        // The health text stays null unless the device read assigns it.
        string value = null;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Claimed
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Indicates if this application has claimed device exclusivity</returns>
    public virtual System.Boolean GetClaimed(string ConsumerID)
    {
      try
      {
        // This reads the claim state through the session's device on the worker thread,
        // like the other properties.
        bool value = false;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).Claimed;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the DeviceEnabled device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Retrieve the device state</returns>
    public virtual System.Boolean GetDeviceEnabled(string ConsumerID)
    {
      try
      {
        // False is only the initial value. A returned false comes from the device.
        bool value = false;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the DeviceEnabled device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="DeviceEnabled">To enabling a device off</param>
    public virtual void SetDeviceEnabled(string ConsumerID, System.Boolean DeviceEnabled)
    {
      try
      {
        // Enabling or disabling runs on the worker thread. A device refusal arrives as a
        // PosControlException and is returned as a fault.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Read a value from the FreezeEvents device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <returns>Get the freeze event</returns>
    public virtual System.Boolean GetFreezeEvents(string ConsumerID)
    {
      try
      {
        // False is only the initial value. A returned false comes from the device.
        bool value = false;
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });

        return value;
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }

    /// <summary>
    /// Write a value to the FreezeEvents device.
    /// </summary>
    /// <param name="ConsumerID">ClientControlID</param>
    /// <param name="FreezeEvents">To set the freeze event</param>
    public virtual void SetFreezeEvents(string ConsumerID, System.Boolean FreezeEvents)
    {
      try
      {
        // The freeze state is written on the worker thread, in order with the session's other
        // device calls.
        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
        {
          try
          {
            ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
          }
          catch (Exception ex)
          {
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // worker thread exception logging
            throw;
          }
        });
      }
      catch (PosControlException posEx)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), posEx); // service entry exception logging, convert exception
        // Same error mapping as in SetPrompt.
        throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
      }
      catch (Exception ex)
      {
        this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex); // service entry exception logging, not convert exception
        throw;
      }
    }
  }
}
