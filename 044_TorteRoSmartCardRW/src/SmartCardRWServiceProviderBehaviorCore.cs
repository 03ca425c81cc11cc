 /*
  * Serves SmartCardRW device properties over a service contract, one consumer session at a time:
  * each member takes a ConsumerID, resolves its ISessionContext with GetSessionContext and, except
  * for the two device control members, does exactly one read or write of the session's device
  * inside a delegate that ExecuteOnWorkerThread runs on that session's DeviceThread. Getters store
  * the device value in a local captured by the delegate and return it once the worker call is
  * back. Enum values (power reporting, power notify, power state, control state) and
  * PosControlException error codes are translated between the device library's types and the
  * contract's types through the Convert table, while ints, bools and strings pass through
  * unchanged. A PosControlException is logged and rethrown as FaultException<UposException>, and
  * any other exception is logged and rethrown as it is. The device control description and version
  * come from the constructor, not from the device.
  */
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
        /// <summary>
        /// These three values are set only by the public constructor; the description and the
        /// device control version are later returned as-is by GetDeviceControlDescription and
        /// GetDeviceControlVersion.
        /// </summary>
        string _deviceControlDescription;
        UposVersion _deviceControlVersion;
        UposVersion _wsposVersion;

        /// <summary>
        /// Being private, it stops code outside the class from creating an instance without the
        /// description, versions and timeout check period that the public constructor requires.
        /// </summary>
        private SmartCardRWServiceProviderBehaviorCore() { }

        /// <summary>
        /// The timeout check period goes straight to the ServiceProviderBehavior base constructor,
        /// and the other arguments are only stored. Nothing is validated, so a null description
        /// given here is later returned as null.
        /// </summary>
        public SmartCardRWServiceProviderBehaviorCore(
            string deviceControlDescription, UposVersion deviceControlVersion,
            UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        /// <summary>
        /// Reads the device's DataCount for the caller's session. Every device-backed member below
        /// has this shape: look up the session, run one property access on the session's
        /// DeviceThread, then return the captured value or translate the failure.
        /// </summary>
        public virtual int GetDataCount(string ConsumerID)
        {
            try
            {
                // Starts at 0 and is captured by the anonymous delegate, so the assignment made on
                // the worker thread is what gets returned. The 0 comes back only if the delegate
                // never assigns it.
                int value = 0;
                // The lookup sits inside the try, so a failure for an unknown ConsumerID is logged
                // and passes through one of the catches just like a device failure.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Every device access in this class goes through the session's DeviceThread rather
                // than running on the calling thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // If the session's device is not a SmartCardRW, ConcretizationDevice gives null
                    // and the access throws NullReferenceException. That exception falls to the
                    // general catch and is rethrown, not mapped to a UposException.
                    value = ConcretizationDevice(sessionContext.Device).DataCount;
                });

                // Read only after ExecuteOnWorkerThread has returned, so the result is whatever
                // the delegate stored by then.
                return value;
            }
            catch (POS.PosControlException ex)
            {
                // MethodBase.GetCurrentMethod names the enclosing member, so each wrapper logs
                // under its own method name.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // The PosControlException becomes a typed fault that the contract can carry. Its
                // ErrorCode is translated through the Convert table and cast to the contract's
                // ErrorCode, ErrorCodeExtended is copied unchanged, and the original message
                // becomes the fault reason. If the Convert lookup itself throws, that new
                // exception leaves this catch instead of the fault.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Anything that is not a PosControlException is logged and then rethrown with a
                // bare throw, which keeps the original stack trace. It is not turned into a fault
                // here.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads DataEventEnabled. The false here is only the starting value of the local and never
        /// serves as a fallback on error, because any failure leaves through a catch instead of
        /// reaching the return.
        /// </summary>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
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

        /// <summary>
        /// The new flag is captured by the delegate and written on the worker thread. Nothing is
        /// returned, so success shows only as the absence of an exception.
        /// </summary>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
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

        /// <summary>
        /// Reads the device's OutputId property and passes the int back with no conversion.
        /// </summary>
        public virtual int GetOutputID(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).OutputId;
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

        /// <summary>
        /// Capability getters like this one read a single device property and return it
        /// unconverted; only the enum-typed members further down go through Convert.
        /// </summary>
        public virtual bool GetCapCardErrorDetection(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCardErrorDetection;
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

        /// <summary>
        /// Returns CapInterfaceMode as the raw int the device reports, with no mapping to contract
        /// constants.
        /// </summary>
        public virtual int GetCapInterfaceMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapInterfaceMode;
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

        /// <summary>
        /// CapIsoEmvMode is likewise passed back as the device's int.
        /// </summary>
        public virtual int GetCapIsoEmvMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapIsoEmvMode;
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

        /// <summary>
        /// Returns CapSCPresentSensor as an int without conversion.
        /// </summary>
        public virtual int GetCapSCPresentSensor(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSCPresentSensor;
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

        /// <summary>
        /// CapSCSlots is read as an int and returned exactly as the device reports it, including 0.
        /// </summary>
        public virtual int GetCapSCSlots(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSCSlots;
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

        /// <summary>
        /// CapTransmissionProtocol comes back as the device's int value.
        /// </summary>
        public virtual int GetCapTransmissionProtocol(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapTransmissionProtocol;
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

        /// <summary>
        /// Reads the current InterfaceMode, the same device property that SetInterfaceMode below
        /// writes.
        /// </summary>
        public virtual int GetInterfaceMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).InterfaceMode;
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

        /// <summary>
        /// The int is assigned to the device's InterfaceMode exactly as received, with no range
        /// check here. A PosControlException the device raises for an unacceptable value reaches
        /// the caller as a UposException fault.
        /// </summary>
        public virtual void SetInterfaceMode(string ConsumerID, int InterfaceMode)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).InterfaceMode = InterfaceMode;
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

        /// <summary>
        /// Reads IsoEmvMode, the property that SetIsoEmvMode writes.
        /// </summary>
        public virtual int GetIsoEmvMode(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).IsoEmvMode;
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

        /// <summary>
        /// As in SetInterfaceMode, the value is written unchanged, and a rejection the device
        /// raises as PosControlException comes back as a fault.
        /// </summary>
        public virtual void SetIsoEmvMode(string ConsumerID, int IsoEmvMode)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).IsoEmvMode = IsoEmvMode;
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

        /// <summary>
        /// Reads SCPresentSensor as the device's int.
        /// </summary>
        public virtual int GetSCPresentSensor(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).SCPresentSensor;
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

        /// <summary>
        /// Reads the device's SCSlot value as an int.
        /// </summary>
        public virtual int GetSCSlot(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).SCSlot;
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

        /// <summary>
        /// Writes SCSlot unchanged. No check against GetCapSCSlots is made here, so only the device
        /// decides whether the value is accepted.
        /// </summary>
        public virtual void SetSCSlot(string ConsumerID, int SCSlot)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).SCSlot = SCSlot;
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

        /// <summary>
        /// The flag is read once on the worker thread at the time of the call, and nothing here
        /// caches it between calls.
        /// </summary>
        public virtual bool GetTransactionInProgress(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).TransactionInProgress;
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

        /// <summary>
        /// Reads TransmissionProtocol as an int.
        /// </summary>
        public virtual int GetTransmissionProtocol(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).TransmissionProtocol;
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
                // default(PowerReporting) is the enum's zero value, which is returned only if the
                // delegate never assigns.
                PowerReporting value = default(PowerReporting);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Unlike the getters above, this one converts its result. The device enum goes
                    // through the Convert table before the cast to the contract's PowerReporting.
                    // The lookup runs on the worker thread, so a failed lookup propagates out of
                    // ExecuteOnWorkerThread to the catches below.
                    value = (PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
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

        /// <summary>
        /// Reads CapStatisticsReporting as a plain bool.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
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

        /// <summary>
        /// Reads CapUpdateStatistics as a plain bool.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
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

        /// <summary>
        /// Reads CheckHealthText. The local starts as null, so null comes back if the delegate
        /// never stores a value, and a null text from the device is passed through as it is.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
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

        /// <summary>
        /// Reads Claimed from the session's device; the answer reflects the device object of this
        /// session, not any other consumer's.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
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

        // The common properties below are read and set on the device in the same way as the ones
        // above (their ConsumerID-less versions in the _1_3 piece are left out of the build).

        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            // The session lookup and the device access share one try, so both kinds of failure are
            // logged and handled the same way.
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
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

        /// <summary>
        /// Writes DeviceEnabled on the worker thread, passing the bool straight through.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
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

        /// <summary>
        /// Reads FreezeEvents from the device.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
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

        /// <summary>
        /// Writes FreezeEvents straight to the device, with the same fault mapping as the other
        /// setters.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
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

        /// <summary>
        /// The device's PowerNotify enum is looked up in Convert and cast to the contract's
        /// PowerNotification.
        /// </summary>
        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Disabled is only the starting value of the local and is returned only if the
                // delegate never assigns.
                PowerNotification value = PowerNotification.Disabled;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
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

        /// <summary>
        /// Here the conversion runs the other way: the contract value is looked up in Convert and
        /// cast to POS.PowerNotification before assignment, so the table must hold entries for both
        /// directions.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (POS.PowerNotification)Convert[PowerNotify];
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

        /// <summary>
        /// Maps the device's PowerState through Convert to the contract enum; the local starts at
        /// PowerState.Unknown.
        /// </summary>
        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                PowerState value = PowerState.Unknown;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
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

        /// <summary>
        /// Maps the device's State through Convert to a ControlState. Closed is only the initial
        /// value of the local.
        /// </summary>
        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                ControlState value = ControlState.Closed;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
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

        /// <summary>
        /// Reads CapCompareFirmwareVersion as a bool.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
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

        /// <summary>
        /// Reads CapUpdateFirmware as a bool.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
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

        /// <summary>
        /// Unlike the device-backed getters, this member has no try block, so a GetSessionContext
        /// failure reaches the caller without being logged or mapped to a fault.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // The session is looked up so that an unknown ConsumerID fails as on the other calls;
            // the value itself was fixed at construction and does not come from the device.
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        /// <summary>
        /// Works like GetDeviceControlDescription: the session is only checked, the constructor's
        /// version is returned, and a lookup failure passes through unlogged.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }

        /// <summary>
        /// The description is read from the device's ServiceObjectDescription on every call, not
        /// from a stored field. A null value is passed through unchanged.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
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

        /// <summary>
        /// Turns the device's System.Version into the contract's UposVersion after the worker call
        /// returns.
        /// </summary>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // The starting Version(0, 0, 0) has Build 0, so a delegate that never assigns
                // yields 0.0.0. If the device returns null, reading value.Major on the return line
                // throws a NullReferenceException, which the general catch logs and rethrows.
                Version value = new Version(0, 0, 0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });

                // The Revision part of the service object's version is not sent.
                return new UposVersion { Major = value.Major, Minor = value.Minor, Build = value.Build };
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

        /// <summary>
        /// Reads the device's DeviceDescription for the physical device description.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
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

        /// <summary>
        /// Reads DeviceName for the physical device name. As with the other string getters, null
        /// from the device is returned as null.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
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
