using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Configuration;
using System.ServiceModel.Configuration;

using TorteRo.Common;
using UnifiedPOS.FiscalPrinter.V1_3;
using PosControlException = Microsoft.PointOfService.PosControlException;

namespace TorteRo.FiscalPrinter
{
    /// <summary>
    /// This class handles the messages of the Fiscal Printer service, passing each request
    /// to the Fiscal Printer device on the worker thread of the consumer's session.
    /// </summary>
    /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter"/>
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, IDisposable
    {
        #region Device Properties

        #region GetCapUpdateStatistics

        /// <summary>
        /// Indicates whether or not the Fiscal Printer supports the retrieval and updating of
        /// fiscal statistics using the RetrieveStatistics method and the UpdateStatistics method 
        /// respectively.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>boolean - true if the RetrieveStatistics and UpdateStatistics methods are supported, otherwise false</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetCapUpdateStatistics"/>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            // Every device member below follows this shape. It looks up the caller's session, runs
            // the device access on that session's worker thread, and turns a device error into a
            // UposException fault. A ConsumerID with no session fails in the lookup, before the
            // device is touched.
            try
            {
                // The false start value is only there for definite assignment. The caller gets the
                // value the delegate wrote, because ret is read only after ExecuteOnWorkerThread
                // returns.
                bool ret = false;
                // An unknown ConsumerID fails in this lookup, which goes through the general catch
                // below.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The device object is only touched inside a delegate run on the session's worker
                // thread, never directly on the WCF request thread. New device calls should be
                // added the same way.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                // The exception is logged before conversion, so the device's own error code and
                // message are kept in the log alongside the fault.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Convert maps the library's error code onto the contract's ErrorCode.
                // ErrorCodeExtended is passed through unchanged, and ex.Message becomes the fault
                // reason.
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                // Anything that is not a device error, such as an unknown session or a failed
                // cast, is logged and rethrown with a bare throw so the stack trace survives. It
                // reaches the client as a general fault, not as a UposException fault.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region GetCheckHealthText

        /// <summary>
        /// Returns the text and status information returned by the most recently performed
        /// health check.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>string - the text of the most recently performed health check</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetCheckHealthText"/>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                string ret = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).CheckHealthText; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region GetClaimed

        /// <summary>
        /// Indicates whether or not this object has successfully claimed exclusive access to the Fiscal Printer.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>boolean - true if the Fiscal Printer has been claimed, otherwise false</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetClaimed"/>
        public virtual bool GetClaimed(string ConsumerID)
        {
            // This reports the claim held through this session's own device object only.
            // GetEncryptedClaimedConsumerID is the member that checks across all sessions.
            try
            {
                bool ret = false ;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).Claimed; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region GetDeviceEnabled & SetDeviceEnabled

        /// <summary>
        /// This property indicates the enabling/disabling of the Fiscal Printer device.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>boolean - true if enabled, otherwise false</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetDeviceEnabled"/>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.SetDeviceEnabled"/>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool ret = false;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).DeviceEnabled; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// This property indicates the enabling/disabling of the Fiscal Printer device.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <param name="DeviceEnabled">boolean - (set true to enable, false to disable)</param>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetDeviceEnabled"/>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.SetDeviceEnabled"/>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            // The new value is captured by the delegate and applied on the worker thread. A
            // refusal from the device comes back to the caller as a UposException fault.
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled; }
                    );
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetFreezeEvents & SetFreezeEvents

        /// <summary>
        /// This property inhibits the event queue.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>boolean - the freeze events state</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetFreezeEvents"/>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.SetFreezeEvents"/>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool ret = false ;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).FreezeEvents; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// This property inhibits the event queue.
        /// </summary>
        /// <remarks>
        /// If it is set to true, the event queue will be inhibited. The initial value of
        /// FreezeEvents is false.
        /// The effect of freezing events depends on the value of DeviceEnabled. Setting FreezeEvents
        /// to true has no effect until the device is enabled. Setting FreezeEvents to true while
        /// the device is enabled cancels any events currently enqueued, and inhibits queuing
        /// of any new events. If FreezeEvents is then set to false, queuing of new events is
        /// enabled.
        /// </remarks>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <param name="FreezeEvents">boolean - the new value of FreezeEvents</param>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetFreezeEvents"/>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.SetFreezeEvents"/>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            // The value is captured and applied on the worker thread like SetDeviceEnabled. Its
            // effect depends on DeviceEnabled at the time, as the remarks above describe.
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents; }
                    );
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetPowerNotify & SetPowerNotify

        /// <summary>
        /// This property controls whether or not the power reporting and notification is conducted
        /// by the Fiscal Printer.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>PowerNotification - type (Disabled, Enabled)</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetPowerNotify"/>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.SetPowerNotify"/>
        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                PowerNotification ret = PowerNotification.Disabled;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The library's PowerNotify value is mapped to the contract enum through Convert.
                // Disabled is only the definite-assignment start.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = (PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// This property controls whether or not the power reporting and notification is conducted
        /// by the Fiscal Printer.
        /// </summary>
        /// <remarks>
        /// If PowerNotification is Enabled, the power notification mechanism will be enabled,
        /// and the PowerState property will return a valid value. The application should note
        /// that, since power reporting and power notification are optional functions,
        /// some devices may not be able to provide all the power reporting and notification
        /// functionality identified in the definition of the above values.
        /// </remarks>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <param name="PowerNotify">PowerNotification - (Enabled or Disabled)</param>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetPowerNotify"/>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.SetPowerNotify"/>
        public virtual void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The mapping runs the other way here. The contract value goes through Convert and
                // is then cast to the library's PowerNotification before it is assigned.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify]; }
                    );
            }
            catch (PosControlException ex)
             {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetPowerState

        /// <summary>
        /// Returns the state of power for the Fiscal Printer as reported by the Fiscal Printer.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>PowerState - the current power state</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetPowerState"/>
        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Unknown is only the definite-assignment start. The returned state always
                // comes from the device, mapped through Convert.
                PowerState ret = PowerState.Unknown;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = (PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; }
                    );
                return ret;
            }
            catch (PosControlException ex)
             {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetState

        /// <summary>
        /// This property indicates the current state of the Fiscal Printer control
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>ControlState - the current state of the Fiscal Printer control</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetState"/>
        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                // Idle is only the definite-assignment start. The device's State is mapped to the
                // contract's ControlState through Convert.
                ControlState ret = ControlState.Idle;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = (ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; }
                    );
                return ret;
            }
            catch (PosControlException ex)
             {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetCapCompareFirmwareVersion

        /// <summary>
        /// indicates whether the Fiscal Printer supports the ability to compare the physical device
        /// firmware version with the firmware version found in an external file using the CompareFirmwareVersion
        /// method.
        /// </summary>
        /// <remarks>
        /// If this property is true, then the Fiscal Printer supports the ability to compare the
        /// physical device firmware version with the firmware version found in an external file
        /// using the CompareFirmwareVersion method.
        /// </remarks>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>boolean - true if the CompareFirmwareVersion method is supported, otherwise false</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetCapCompareFirmwareVersion"/>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool ret = false;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetCapUpdateFirmware

        /// <summary>
        /// indicates whether the Fiscal Printer supports the ability to update the firmware
        /// using the UpdateFirmware method.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>boolean - true if the UpdateFirmware method is supported, otherwise false</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        /// <seealso cref="UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter.GetCapUpdateFirmware"/>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool ret = false;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware; }
                    );
                return ret;
            }
            catch (PosControlException ex)
             {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #endregion 

        #region Core Common Properties

        #region GetDeviceControlDescription

        /// <summary>
        /// This property returns a device control description. If the property value is a null
        /// string, it means it has not been assigned yet.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>string - the device control description</returns>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        { 
            // The returned context is discarded. The lookup only makes an unknown ConsumerID fail,
            // as it does for every other member. The description is the provider-wide field, the
            // same for all sessions, and is never read from the device. There is no try block
            // here, so a lookup failure is neither logged nor converted by this method.
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }
        #endregion

        #region GetDeviceControlVersion

        /// <summary>
        /// This property returns the version of the device control. 
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>UposVersion - the device control version</returns>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // The same rule applies as for the description. The lookup only validates ConsumerID,
            // and the version returned is the provider-wide field, not one read from the device.
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }
        #endregion

        #region GetDeviceServiceDescription

        /// <summary>
        /// This property returns the service provider description.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>string - the device service description</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            // Unlike the control description, the service description is read from the session's
            // device object.
            try
            {
                string ret = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription; }
                    );
                return ret;
            }
             catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetDeviceServiceVersion

        /// <summary>
        /// This property returns the version number of the service program. 
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>UposVersion - the device service version</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // The 0.0.0 start value is only for definite assignment.
                Version ret = new Version(0, 0, 0);
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; }
                    );
                return new UposVersion()
                    {
                        Build = ret.Build,
                        Major = ret.Major,
                        Minor = ret.Minor
                    };
            }
             catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region GetPhysicalDeviceDescription

        /// <summary>
        /// This property returns a description of the hardware being controlled by the control.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>string - the physical device description</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string ret = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).DeviceDescription; }
                    );
                return ret;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region GetPhysicalDeviceName

        /// <summary>
        /// This property returns the manufacturer name and model name of the hardware being
        /// controlled by the control.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <returns>string - the physical device name</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string ret = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ret = ConcretizationDevice(sessionContext.Device).DeviceName; }
                    );
                return ret;
            }
            catch (PosControlException ex)
             {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #endregion

        #region Common Properties

        #region GetEncryptedClaimedConsumerID

        /// <summary>
        /// This property returns the encrypted ConsumerID of the client session 
        /// that has claimed the Fiscal Printer device.
        /// </summary>
        /// <returns>string - the encrypted consumerID if it's claimed, otherwise return null</returns>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            // This method takes no ConsumerID, so it answers for whichever session holds the
            // claim. Only the encrypted form of the id leaves this method, and null means no
            // session reported the device as claimed.
            try
            {
                // The id list is taken once, before the loop. Sessions may be closed while the
                // loop below works through it.
                ICollection<string> sessions = GetAllSessionIDs();
                string claimedConsumerID = null;
                bool restart;

                // Loops through the available sessions to determine if any have claimed the device;
                // the loop starts over when a session becomes unavailable while it is being checked.
                do
                {
                    // restart is cleared at the start of each pass, and only an
                    // InvalidOperationException sets it. That abandons the current pass and walks
                    // the list again from the first id; a session that fails again on a later pass
                    // is skipped. A PosControlException from one session's
                    // device is ignored, so one failing device does not stop the search for a
                    // claim held by another session.
                    restart = false;
                    foreach (string id in sessions)
                    {
                        // A found id ends the pass at once. claimedConsumerID is never reset, so a
                        // restart after a find also ends straight away and the found id is kept.
                        try
                        {
                            // If the device is claimed, the consumerID is retrieved then exit the loop;
                            // otherwise the next session id will be retrieved.
                            if (claimedConsumerID != null) break;

                            // A session that was removed after the id list was taken throws
                            // KeyNotFoundException here, and that session is skipped.
                            ISessionContext sessionContext = GetSessionContext(id);

                            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                                delegate()
                                {
                                    // Claimed is read through each session's own context on that
                                    // session's worker thread. The first session reporting true
                                    // wins, and later sessions are not checked.
                                    if (ConcretizationDevice(sessionContext.Device).Claimed)
                                    { 
                                        claimedConsumerID = id;
                                    }
                                }
                                );
                        }
                        catch (KeyNotFoundException) { }
                        catch (InvalidOperationException) { restart = true; break; }
                        catch (PosControlException) { }
                    }
                } while (restart);

                if (claimedConsumerID != null) 
                    return EncryptConsumerID(claimedConsumerID);
                else 
                    return null;
            }
             catch (PosControlException ex)
            {
                // Per-session device errors are swallowed in the loop. This catch therefore only
                // sees PosControlException raised outside those calls.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #endregion 

        #region Common Methods

        #region OpenSession

        /// <summary>
        /// Opens of the service context associated with an application's session.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <param name="EndpointAddress">A string containing the reply endpoint address.</param>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            // The session context is built, its events are wired, and the endpoint settings are
            // applied before the session is registered. If any step before AddSession throws, no
            // session is registered.
            try
            {
                UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventHandlerProxy = null;

                // Only a null address skips the callback channel, and the session is then created
                // with a null event proxy. Any other string, including an empty one, is passed to
                // EndpointAddress and must be a valid absolute URI.
                if (!string.Equals(EndpointAddress, null))
                {
                    // The binding and contract settings come from the client endpoint named
                    // FiscalPrinterEventPort in the configuration. Only the address is taken from
                    // the caller.
                    ChannelFactory<UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent> factory =
                        new ChannelFactory<UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent>(
                        "FiscalPrinterEventPort",
                        new System.ServiceModel.EndpointAddress(EndpointAddress));

                    // The proxy is created here but not opened explicitly. A WCF channel opens on
                    // its first call.
                    eventHandlerProxy = factory.CreateChannel();
                }        

                ISessionContext sessionContext = CreateSessionContext(ConsumerID, eventHandlerProxy);

                // The handlers are attached before the session is added, so the session is never
                // reachable through the session list without them.
                sessionContext.ServiceDirectIOEvent += SessionContext_ServiceDirectIOEvent;
                sessionContext.ServiceDataEvent += SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent += SessionContext_ServiceErrorEvent;
                sessionContext.ServiceOutputCompleteEvent += SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent += SessionContext_ServiceStatusUpdateEvent;
                
                // Update the FiscalPrinter use the default setting.
                foreach (System.ServiceModel.Description.ServiceEndpoint ep in OperationContext.Current.Host.Description.Endpoints)
                {
                    // OperationContext.Current is only set during a service call, so this code
                    // must run inside the WCF operation. Settings come only from the endpoint this
                    // request arrived on. If no endpoint matches, or the matching one has no
                    // ConfigDeviceBehavior, the values set by CreateSessionContext stay. If
                    // several endpoints match, the last one applied wins.
                    if (ep.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        ConfigDeviceBehavior CDB = ep.Behaviors.Find<ConfigDeviceBehavior>();
                        if (CDB != null)
                        {
                            sessionContext.DeviceName = CDB.deviceName;
                            sessionContext.ProviderSessionTimeout = CDB.providerSessionTimeout;
                            // Positive timeouts from the configuration are multiplied by 1000, so
                            // 30 becomes 30000. Zero and negative values are passed through
                            // unscaled, so 0 stays 0 and -1 stays -1. The same rule applies to the
                            // response timeout on the next line.
                            sessionContext.EventPollingTimeout = (CDB.eventPollingTimeout > 0) ? CDB.eventPollingTimeout * 1000 : CDB.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = (CDB.eventResponseTimeout > 0) ? CDB.eventResponseTimeout * 1000 : CDB.eventResponseTimeout;
                            sessionContext.CodePageConversion = CDB.codePageConversion;
                        }
                    }
                }

                // The session is registered last, so other calls can only find it with its
                // handlers and settings already in place.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region OpenDevice

        /// <summary>
        /// This method establishes a logical connection between the specified Fiscal Printer
        /// object and the corresponding physical device.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The device is created for the session, opened, and its events are
                        // handed to the session context, which raises them to this core; all of
                        // it runs in one delegate on the session's worker thread.
                        base.OpenDeviceInSessionContext(sessionContext, "FiscalPrinter", sessionContext.DeviceName);
                        Microsoft.PointOfService.FiscalPrinter device = ConcretizationDevice(sessionContext.Device);
                        device.Open();
                        device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                        device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                        device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                        device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                    }
                    );
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region CloseDevice

        /// <summary>
        /// This method severs the logical connection between the specified object and its device,
        /// setting the Opened property to false.
        /// </summary>
        /// <param name="ConsumerID">Identification string of a consumer to use a device.</param>
        /// <exception cref="FaultException{T}">When the UnifiedPOS exception is thrown.</exception>
        public virtual void CloseDevice(string ConsumerID)
        {
            // DisposeDevice closes the device, unhooks the events OpenDevice hooked and drops it
            // from the session, so a later OpenDevice creates it afresh.
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { DisposeDevice(sessionContext); }
                    );
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    },
                    ex.Message);
            }
            catch (Exception ex)
            { 
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #endregion
	}
}
