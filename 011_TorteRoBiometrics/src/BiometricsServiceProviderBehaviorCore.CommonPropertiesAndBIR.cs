/*
 * Serves the Biometrics service contract's common device properties and its BIR-related members by
 * forwarding each call to a POS device held in a per-consumer session. Members resolve an
 * ISessionContext from the ConsumerID. Most then do the device access inside a delegate run
 * through that session's DeviceThread, and return the value the delegate captured. Enums pass
 * between the POS library and the contract through the Convert indexer, and records and versions
 * are copied field by field. A PosControlException is logged and turned into a
 * FaultException<UposException> with a mapped error code; other exceptions are logged and
 * rethrown. The sensor geometry getters always fault.
 */
using System;
using System.Reflection;

using Microsoft.PointOfService;

using TorteRo.Common;

using UnifiedPOS.Biometrics.V1_3;

using PowerReporting = UnifiedPOS.Biometrics.V1_3.PowerReporting;
using PowerNotification = UnifiedPOS.Biometrics.V1_3.PowerNotification;
using PowerState = UnifiedPOS.Biometrics.V1_3.PowerState;
using ControlState = UnifiedPOS.Biometrics.V1_3.ControlState;
using BiometricsInformationRecord = UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord;

namespace TorteRo.Biometrics
{
    public partial class BiometricsServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Biometrics.V1_3.Biometrics

    {
        #region Biometrics members

        #region DeviceControl members
        /// <summary>
        /// Returns the device's CapPowerReporting, mapped through Convert and cast to the
        /// contract's PowerReporting enum.
        /// </summary>
        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            // The try covers both the session lookup and the worker-thread call, so a
            // PosControlException raised by either one ends in the first handler below.
            try
            {
                // The local starts at zero because C# does not count an assignment inside an
                // anonymous method toward definite assignment, so the return below would not
                // compile without a starting value.
                PowerReporting value = (PowerReporting) 0;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device is read inside the delegate, on the session's device thread. The
                // return below reads the captured local, so it depends on ExecuteOnWorkerThread
                // having run the delegate by the time it returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = (PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
            catch (PosControlException e)
            {
                // The current method's MethodInfo is passed along, so the log entry names this
                // getter.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The POS error code is mapped through Convert and cast to the contract's
                // ErrorCode, while ErrorCodeExtended and the message are copied unchanged. The
                // client therefore receives a typed fault instead of the raw PosControlException.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Anything other than a PosControlException is logged the same way but is not
                // converted.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw rethrows the original exception with its stack trace intact, not
                // wrapped in a fault.
                throw;
            }
        }
        /// <summary>
        /// Passes CapStatisticsReporting through as is; a bool needs no Convert mapping.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                // False only satisfies definite assignment; the delegate overwrites it with the
                // device's value.
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The same error-code translation as in GetCapPowerReporting; only
                // PosControlException gets this treatment.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes the device's CapUpdateStatistics through unchanged, using the same worker-thread
        /// read.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns the device's CheckHealthText unchanged; a null text from the device comes back
        /// as null.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                // Null is the definite-assignment placeholder; the delegate replaces it with
                // whatever text the device holds.
                string value = null;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Claimed is read from the device itself on every call; this class keeps no copy of the
        /// claim state.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns DeviceEnabled as the device reports it at the moment of the call.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Writes DeviceEnabled on the device thread. Nothing is returned, so the caller sees only
        /// success or a fault.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The assignment runs inside the delegate. A PosControlException raised by the
                // device setter is converted by the handler below once it surfaces from
                // ExecuteOnWorkerThread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // SET the value
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                    
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Setter faults carry the same mapped ErrorCode and ErrorCodeExtended as the
                // getters' faults.
                throw new System.ServiceModel.FaultException<UposException>( new UposException() {ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes FreezeEvents through without mapping.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Writes FreezeEvents on the device thread, with the same fault handling as
        /// SetDeviceEnabled.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // SET the value
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                    
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>( new UposException() {ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Reads PowerNotify and maps the POS enum to the contract's PowerNotification through
        /// Convert.
        /// </summary>
        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Zero of the contract enum is only the definite-assignment placeholder.
                PowerNotification value = (PowerNotification) 0;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = (PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Works in the reverse direction from GetPowerNotify: the contract value is looked up in
        /// Convert and cast to Microsoft.PointOfService.PowerNotification before it is assigned to
        /// the device.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify)
        {
            try
            {
                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // SET the value
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                    
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>( new UposException() {ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Maps the device's PowerState into the contract's PowerState enum through Convert.
        /// </summary>
        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                PowerState value = (PowerState) 0;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = (PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// The device exposes this value as State; it is mapped through Convert and cast to the
        /// contract's ControlState.
        /// </summary>
        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                ControlState value = (ControlState) 0;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = (ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes CapCompareFirmwareVersion through unchanged.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes CapUpdateFirmware through unchanged.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Unlike the device-backed getters, this returns a field held by this class, without the
        /// device thread and without any try/catch. An exception from GetSessionContext therefore
        /// reaches the caller unlogged and unconverted.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // The returned context is discarded; the lookup only has to run before the field is
            // read.
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }
        /// <summary>
        /// Has the same shape as GetDeviceControlDescription and returns the _deviceControlVersion
        /// field.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }
        /// <summary>
        /// The contract's service description comes from the device's ServiceObjectDescription.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Converts the device's System.Version into the contract's UposVersion.
        /// </summary>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // The 0.0.0 Version only satisfies definite assignment and is replaced by the
                // device's ServiceObjectVersion.
                Version value = new Version(0,0,0);

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });

                return new UposVersion { Build = value.Build, Major = value.Major, Minor = value.Minor};
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// The contract's physical device description is the device's DeviceDescription.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// The contract's physical device name is the device's DeviceName.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the value
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion  DeviceControl members

        #region Proper members

        
        /// <summary>
        /// Copies the device's current BIR into the contract's BiometricsInformationRecord on the
        /// device thread.
        /// </summary>
        public virtual BiometricsInformationRecord GetBIR(string ConsumerID)
        {
            try
            {
                // This empty record is only the definite-assignment placeholder. The delegate
                // always replaces it, either with null or with a new copy.
                BiometricsInformationRecord result = new BiometricsInformationRecord();

                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {                
                    // Retrieve the property, converted to the contract's record
                    Microsoft.PointOfService.BiometricsInformationRecord bir = ConcretizationDevice(sessionContext.Device).BIR;
                    // A null BIR yields null, not an empty record. Otherwise the data block is
                    // taken through GetBiometricDataBlock, Purpose and SensorType are mapped
                    // through Convert, and Version keeps only Major, Minor and Build.
                    result = bir == null ? null : new BiometricsInformationRecord
                    {
                        BiometricDataBlock = bir.GetBiometricDataBlock(),
                        BiometricDataBlockSize = bir.BiometricDataBlockSize,
                        CreatedTime = bir.CreatedTime,
                        DataType = bir.DataType,
                        FormatId = bir.FormatId,
                        FormatOwner = bir.FormatOwner,
                        Purpose = (BIRPurpose)Convert[bir.Purpose],
                        SensorType = (UnifiedPOS.Biometrics.V1_3.SensorType)Convert[bir.SensorType],
                        Version = new UposVersion { Major = bir.Version.Major, Minor = bir.Version.Minor, Build = bir.Version.Build }
                    };
                });
                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }
        /// <summary>
        /// Always refuses the call by throwing a fault whose ErrorCode is cast directly from 5 and
        /// whose fault code is "Server". Unlike the members above, this method is not virtual.
        /// </summary>
        public int GetSensorBPP(string ConsumerID)
        {
            try
            {
                // This FaultException is not a PosControlException, so it skips the first handler
                // and lands in the general one. That handler logs it and rethrows it unchanged.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) 5},"The biometrics does not support SensorBPP.", new System.ServiceModel.FaultCode("Server"));

            }
            catch (PosControlException e)
            {
                // The fault thrown above never reaches this handler; it would only run for a
                // PosControlException.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Refuses SensorHeight with the same fixed fault as GetSensorBPP, and the general handler
        /// logs it on the way out.
        /// </summary>
        public int GetSensorHeight(string ConsumerID)
        {
            try
            {
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) 5}, "The biometrics does not support SensorHeight.", new System.ServiceModel.FaultCode("Server"));

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Refuses SensorWidth with the same fixed fault as the other two sensor getters.
        /// </summary>
        public int GetSensorWidth(string ConsumerID)
        {
            try
            {
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) 5 }, "The biometrics does not support SensorWidth.", new System.ServiceModel.FaultCode("Server"));
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Sets the session's event-request property names after checking each one against the
        /// device's runtime type. A null list clears the selection.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            try
            {
                // Obtain a session context
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Null clears the selection directly on the session, without going to the device
                // thread or touching the device.
                if (list == null)
                {
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    // Both the check and the store run inside the delegate, so when a list is
                    // given the session field is written from the device thread.
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                      {
                          // Each name must be a property of the device; on an unknown one the
                          // selection is cleared and the call is refused with Illegal.
                          Type deviceType = ConcretizationDevice(sessionContext.Device).GetType();
                          // An empty list never enters the loop and is stored as an empty,
                          // non-null selection. That is different from null, which clears it.
                          foreach (string name in list)
                          {
                              // Type.GetProperty(string) finds a public property by exact,
                              // case-sensitive name, so "claimed" fails where "Claimed" passes. A
                              // name that matches more than one property raises
                              // AmbiguousMatchException, which is handled by the general handler.
                              if (deviceType.GetProperty(name) == null)
                              {
                                  // The selection is cleared before the throw, so a rejected call
                                  // also drops any list stored earlier. For example,
                                  // ["Claimed","Bogus"] passes Claimed, fails on Bogus, and leaves
                                  // EventRequestProperties null.
                                  sessionContext.EventRequestProperties = null;
                                  // The Illegal code is mapped through Convert by the
                                  // PosControlException handler below when it builds the fault.
                                  throw new PosControlException("Device does not have the specified property:" + name, Microsoft.PointOfService.ErrorCode.Illegal);
                              }
                          }
                          // This line is reached only when every name resolved to a property on
                          // the device type.
                          sessionContext.EventRequestProperties = list;
                      });
                }
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Rejected names reach the client as a UposException fault whose message includes
                // the offending name.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion  Proper members

        #endregion  Biometrics members
    }
}
