 using System;
using System.ServiceModel;
using System.Reflection;
using TorteRo.Common;
using UnifiedPOS.SmartCardRW.V1_3;
using POS = Microsoft.PointOfService;

namespace TorteRo.SmartCardRW
{
    public partial class SmartCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.SmartCardRW.V1_3.SmartCardRW, IDisposable
    {
        string _deviceControlDescription;
        UposVersion _deviceControlVersion;
        UposVersion _wsposVersion;

        /// <summary>
        /// The private parameterless constructor keeps the type from being built without the
        /// description, versions and timeout period.
        /// </summary>
        private SmartCardRWServiceProviderBehaviorCore() { }

        /// <summary>
        /// The timeout check period goes to the base class, which uses it for session timeout
        /// checks.
        /// </summary>
        public SmartCardRWServiceProviderBehaviorCore(
            string deviceControlDescription, UposVersion deviceControlVersion,
            UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // The description and both versions are only stored here; they are kept for this
            // instance's lifetime.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        public virtual int GetDataCount(string ConsumerID)
        {
            try
            {
                // The delegate writes this captured local. If it never assigns it, zero is
                // returned.
                int value = 0;
                // The session lookup sits inside the try, so a failed lookup for an unknown or
                // expired ConsumerID is logged by the same handlers as device errors.
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device component is touched only inside this delegate, so every device
                // access goes through the session's worker thread. The result is passed back
                // through the captured local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // If the session's DeviceComponent is not an ISmartCardRW, the cast throws
                    // InvalidCastException. That exception falls to the general catch and is
                    // rethrown, not mapped to a UposException.
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).DataCount;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                // GetCurrentMethod is called in the catch block, which is in the outer method. The
                // log therefore names this public operation, not the anonymous delegate run on the
                // worker thread.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Device errors become a typed fault so remote clients get the UnifiedPOS error
                // code and the extended code instead of a generic fault. The error code goes
                // through the Convert table, then is cast to the contract's ErrorCode enum. The
                // device message becomes the fault reason. Every member below repeats this
                // mapping, so a change here should be made in all of them.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // A bare throw rethrows the same exception with its original stack trace.
                // Non-device failures are logged here and reach the service layer unchanged.
                throw;
            }
        }

        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                // The default is false if the delegate does not assign the value.
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).DataEventEnabled;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The new value is a captured parameter. A device rejection of it, such as a value
                // out of range or an unclaimed device, surfaces as a PosControlException and is
                // mapped to a fault.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ((POS.ISmartCardRW)sessionContext.DeviceComponent).DataEventEnabled = DataEventEnabled;
                });
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetOutputID(string ConsumerID)
        {
            try
            {
                // The default is zero if the delegate does not assign the value.
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).OutputID;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapCardErrorDetection(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapCardErrorDetection;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetCapInterfaceMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapInterfaceMode;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetCapIsoEmvMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapIsoEmvMode;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetCapSCPresentSensor(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapSCPresentSensor;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetCapSCSlots(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapSCSlots;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetCapTransmissionProtocol(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapTransmissionProtocol;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetInterfaceMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).InterfaceMode;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetInterfaceMode(string ConsumerID, int InterfaceMode)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The interface mode is passed to the device as given, with no range check here;
                // validation is left to the device component.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ((POS.ISmartCardRW)sessionContext.DeviceComponent).InterfaceMode = InterfaceMode;
                });
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetIsoEmvMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).IsoEmvMode;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetIsoEmvMode(string ConsumerID, int IsoEmvMode)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The ISO/EMV mode is forwarded unchecked, so an unsupported mode is reported only
                // through the device's exception.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ((POS.ISmartCardRW)sessionContext.DeviceComponent).IsoEmvMode = IsoEmvMode;
                });
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetSCPresentSensor(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).SCPresentSensor;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetSCSlot(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).SCSlot;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetSCSlot(string ConsumerID, int SCSlot)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The slot number is forwarded unchecked, so an invalid slot is reported only by
                // the device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ((POS.ISmartCardRW)sessionContext.DeviceComponent).SCSlot = SCSlot;
                });
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetTransactionInProgress(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This reads the device's transaction state at the moment of the call; it may
                    // change before the client acts on it.
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).TransactionInProgress;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetTransmissionProtocol(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).TransmissionProtocol;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                // The starting value is the enum's default, which is what comes back if the
                // delegate never assigns it.
                PowerReporting value = default(PowerReporting);
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This is the only getter that converts its result. The device enum goes
                    // through the Convert table before the cast to the contract's PowerReporting.
                    // The lookup runs on the worker thread, so a failed lookup propagates out of
                    // ExecuteOnWorkerThread to the catches below.
                    value = (PowerReporting)Convert[((POS.ISmartCardRW)sessionContext.DeviceComponent).CapPowerReporting];
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapStatisticsReporting;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CapUpdateStatistics;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                // The starting value is null, so a delegate that never assigns it yields a null
                // reply.
                string value = null;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).CheckHealthText;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This reports the device component's claim state for this session's
                    // component, read on the worker thread like every other property.
                    value = ((POS.ISmartCardRW)sessionContext.DeviceComponent).Claimed;
                });

                return value;
            }
            catch (POS.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
	}
}
