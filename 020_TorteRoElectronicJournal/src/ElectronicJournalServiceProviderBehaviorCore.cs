/*
 * Exposes an electronic journal device's properties to remote consumers through the
 * UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal contract, with one Get or Set method per
 * property. Every method follows the same path: look up the session for the consumer ID with
 * GetSessionContext, then run a small delegate through that session's
 * DeviceThread.ExecuteOnWorkerThread, which reads or writes the property on the object returned by
 * ConcretizationDevice(sessionContext.Device). Getters copy the value out through a captured
 * local. A PosControlException is logged and turned into a FaultException<UposException> carrying
 * the mapped error code; any other exception is logged and rethrown unchanged.
 */
using System;
using System.ServiceModel;
using UnifiedPOS.ElectronicJournal.V1_3;
using TorteRo.Common;
using Microsoft.PointOfService;

namespace TorteRo.ElectronicJournal
{
    public partial class ElectronicJournalServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal
    {
        /// <summary>
        /// Holds the description string passed to the public constructor; the constructor stores it
        /// as given, with no null or empty check.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Set once by the public constructor from its deviceControlVersion argument; no method
        /// here assigns it again.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Set once by the public constructor from its wsposVersion argument, alongside the device
        /// control version above.
        /// </summary>
        private UposVersion _wsposVersion;

        /// <summary>
        /// Being private, this parameterless constructor can only be called from inside the class,
        /// so outside code must use the public constructor and supply a session timeout check
        /// period.
        /// </summary>
        private ElectronicJournalServiceProviderBehaviorCore() : base() { }
        /// <summary>
        /// Passes providerSessionTimeoutCheckPeriod straight to the ServiceProviderBehavior base
        /// constructor and keeps the other three arguments in fields; no argument is validated, so
        /// nulls are stored as they come.
        /// </summary>
        public ElectronicJournalServiceProviderBehaviorCore(
            string deviceControlDescription,
            UposVersion deviceControlVersion,
            UposVersion wsposVersion,
            int providerSessionTimeoutCheckPeriod
            )
            : base(providerSessionTimeoutCheckPeriod)
        {
            // These assignments run after the base constructor has finished, because C# always
            // runs the base initializer before the constructor body.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }
        #region WSPOS-Specific Methods

        #region DataCount Property

        /// <summary>
        /// Returns the device's DataCount for the consumer's session; the result is whatever the
        /// worker-thread delegate assigned, or 0 if it assigned nothing.
        /// </summary>
        public virtual int GetDataCount(string ConsumerID)
        {
            // The session lookup sits inside the try as well, so an exception from
            // GetSessionContext goes through the same logging and fault mapping as one raised by
            // the device.
            try
            {
                // Starts at 0 because the lambda assigns it as a captured variable; C# needs the
                // local definitely assigned before it can be returned after the call.
                int value = 0;
                // The session is looked up again on every call from the ConsumerID string; nothing
                // is cached between calls.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The property is read inside the delegate given to ExecuteOnWorkerThread rather
                // than on the calling thread, and the delegate writes into the captured local that
                // the next line returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).DataCount; });
                return value;
            }
            catch (PosControlException pe)
            {
                // Passing GetCurrentMethod lets the log entry name this method without a
                // hard-coded string.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                // Converts the device exception into a typed fault: pe.ErrorCode is used as a key
                // into Convert, the result is cast to the V1_3 ErrorCode enum, and
                // ErrorCodeExtended and Message are copied unchanged; for example,
                // ErrorCodeExtended 5 reaches the client as 5.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                // Reached only for exceptions that are not PosControlException; the specific catch
                // has to stay first, because C# rejects a catch for a derived type placed after
                // catch (Exception).
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // A bare throw rethrows the same exception object with its original stack trace,
                // whereas throw e would restart the trace here.
                throw;
            }
        }
        #endregion

        #region DataEventEnabled Property

        /// <summary>
        /// Returns DataEventEnabled from the session's device; false comes back if the delegate
        /// never assigns the local.
        /// </summary>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                // False is the starting value here, matching the bool default, and it is returned
                // only if the lambda leaves it unassigned.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The same worker-thread read as in GetDataCount, here for a bool property.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).DataEventEnabled; });
                return value;
            }
            catch (PosControlException pe)
            {
                // The log entry is written before the fault is thrown, so it is recorded even
                // though the caller only sees the mapped fault.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                // The new fault carries the code and message but not the PosControlException
                // object itself.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes DataEventEnabled on the session's device; nothing is returned, so a caller learns
        /// of failure only through a fault or a rethrown exception.
        /// </summary>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                // As with the getters, an unknown or failing consumer ID surfaces here, inside the
                // try.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The DataEventEnabled parameter is captured by the closure and assigned on the
                // worker thread; this method performs no local check on the value.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled; });
            }
            catch (PosControlException pe)
            {
                // The log entry names SetDataEventEnabled, which tells a set failure apart from a
                // get failure on the same property.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // Exceptions other than PosControlException leave a setter unchanged after
                // logging, as they do in the getters.
                throw;
            }
        }
        #endregion

        #region OutputID Property

        /// <summary>
        /// Returns the device's OutputId; note that the contract method spells it OutputID while
        /// the device property is OutputId.
        /// </summary>
        public virtual int GetOutputID(string ConsumerID)
        {
            try
            {
                // 0 is the fallback result if the delegate leaves it unassigned.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Reads OutputId through the same ExecuteOnWorkerThread path; the value is copied
                // into the local before the method returns it.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).OutputId; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region AutoDisable Property

        /// <summary>
        /// Returns AutoDisable from the session's device, read on the worker thread.
        /// </summary>
        public virtual bool GetAutoDisable(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The read goes through ConcretizationDevice each time rather than a stored device
                // reference, so it always uses the device held by the current session context.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).AutoDisable; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Assigns AutoDisable on the worker thread from the captured parameter; it shares
        /// GetAutoDisable's session lookup and error handling.
        /// </summary>
        public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The assignment happens inside the delegate, so any PosControlException raised by
                // the device setter reaches the catch below.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable; });
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region AsyncMode Property

        /// <summary>
        /// Returns AsyncMode from the session's device; false is the fallback if the delegate
        /// assigns nothing.
        /// </summary>
        public virtual bool GetAsyncMode(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The same captured-local read pattern as the other bool getters.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).AsyncMode; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes AsyncMode on the session's device through the worker thread; no value is
        /// returned.
        /// </summary>
        public virtual void SetAsyncMode(string ConsumerID, bool AsyncMode)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The AsyncMode parameter is passed into the lambda by capture and written to the
                // device property there.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode; });
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                // As in every method here, pe.ErrorCode is mapped through Convert before the cast,
                // so the fault code may differ numerically from the device code.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapAddMarker Property

        /// <summary>
        /// Reports CapAddMarker; like the other Cap getters in this class it has no matching
        /// setter.
        /// </summary>
        public virtual bool GetCapAddMarker(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The capability is read on the worker thread like the settable properties, so it
                // needs a valid session just as they do.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapAddMarker; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapErasableMedium Property

        /// <summary>
        /// Returns CapErasableMedium from the session's device, defaulting to false if the delegate
        /// assigns nothing.
        /// </summary>
        public virtual bool GetCapErasableMedium(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapErasableMedium; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapInitializeMedium Property

        /// <summary>
        /// Returns CapInitializeMedium through the same session lookup and worker-thread read.
        /// </summary>
        public virtual bool GetCapInitializeMedium(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapInitializeMedium; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapMediumIsAvailable Property

        /// <summary>
        /// Returns CapMediumIsAvailable, read on the worker thread for the consumer's session.
        /// </summary>
        public virtual bool GetCapMediumIsAvailable(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapMediumIsAvailable; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapPrintContent Property

        /// <summary>
        /// Returns CapPrintContent; its errors are handled the same way as the other getters.
        /// </summary>
        public virtual bool GetCapPrintContent(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapPrintContent; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapPrintContentFile Property

        /// <summary>
        /// Returns CapPrintContentFile from the session's device.
        /// </summary>
        public virtual bool GetCapPrintContentFile(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapPrintContentFile; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapRetrieveCurrentMarker Property

        /// <summary>
        /// Returns CapRetrieveCurrentMarker through the shared session and worker-thread path.
        /// </summary>
        public virtual bool GetCapRetrieveCurrentMarker(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapRetrieveCurrentMarker; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapRetrieveMarker Property

        /// <summary>
        /// Returns CapRetrieveMarker from the session's device, false if unassigned.
        /// </summary>
        public virtual bool GetCapRetrieveMarker(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapRetrieveMarker; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapRetrieveMarkerByDateTime Property

        /// <summary>
        /// Returns CapRetrieveMarkerByDateTime, read on the worker thread.
        /// </summary>
        public virtual bool GetCapRetrieveMarkerByDateTime(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapRetrieveMarkerByDateTime; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapRetrieveMarkersDateTime Property

        /// <summary>
        /// Returns CapRetrieveMarkersDateTime; the name differs from CapRetrieveMarkerByDateTime
        /// above, and each maps to its own device property.
        /// </summary>
        public virtual bool GetCapRetrieveMarkersDateTime(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapRetrieveMarkersDateTime; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapStation Property

        /// <summary>
        /// Unlike the other Cap getters, this one returns an int, so its fallback when the delegate
        /// assigns nothing is 0 instead of false.
        /// </summary>
        public virtual int GetCapStation(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Copies the device's int CapStation into the captured local for return.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapStation; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapStorageEnabled Property

        /// <summary>
        /// Returns CapStorageEnabled from the session's device.
        /// </summary>
        public virtual bool GetCapStorageEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapStorageEnabled; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapSuspendPrintContent Property

        /// <summary>
        /// Returns CapSuspendPrintContent through the shared read path.
        /// </summary>
        public virtual bool GetCapSuspendPrintContent(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapSuspendPrintContent; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapSuspendQueryContent Property

        /// <summary>
        /// Returns CapSuspendQueryContent from the session's device, read on the worker thread.
        /// </summary>
        public virtual bool GetCapSuspendQueryContent(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapSuspendQueryContent; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region CapWaterMark Property

        /// <summary>
        /// Returns CapWaterMark; an unknown consumer ID or a device error is handled as in the
        /// other getters.
        /// </summary>
        public virtual bool GetCapWaterMark(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).CapWaterMark; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region FlagWhenIdle Property

        /// <summary>
        /// Returns FlagWhenIdle from the session's device; this class offers only a getter for it,
        /// so the value cannot be changed through these methods.
        /// </summary>
        public virtual bool GetFlagWhenIdle(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // As in every getter, the result is only what the delegate stored before
                // ExecuteOnWorkerThread returned.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).FlagWhenIdle; });
                return value;
            }
            catch (PosControlException pe)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[pe.ErrorCode], ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // Ends the last property; non-device exceptions are rethrown unchanged here just
                // as in every method above.
                throw;
            }
        }
        #endregion

        #endregion
    }
}
