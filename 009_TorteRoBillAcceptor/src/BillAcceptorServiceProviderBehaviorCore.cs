/*
 * Serves one local bill acceptor to remote clients over WCF. Each contract method resolves a
 * ConsumerID to a session context through the base class, runs the device access as a delegate on
 * that session's worker thread, stores the result in a captured local, and translates enums in
 * both directions through the static Convert table. OpenSession configures and registers a
 * session, OpenDevice opens the device and hooks its events, and CloseDevice or CloseSession tear
 * it down through DisposeDevice. Device events are either pushed over a callback channel with
 * retries, or parked in the session for PollForUPOSEvent, and SetEventResponse releases the
 * handler that waits for the client's answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using Microsoft.PointOfService;
using UnifiedPOS.BillAcceptor.V1_3;
using TorteRo.Common;
using StatisticCategories = Microsoft.PointOfService.StatisticCategories;

namespace TorteRo.BillAcceptor
{
    /// <summary>
    /// Exposes one local bill acceptor to remote clients. Every call takes a ConsumerID, resolves
    /// it to a session, and runs the device operation on that session's worker thread. Device
    /// exceptions are translated into UposException faults.
    /// </summary>
    public class BillAcceptorServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.BillAcceptor.V1_3.BillAcceptor, IDisposable
    {
        #region Constructors and Destructor

        /// <summary>
        /// Unused private constructor; instances need the description, versions and timeout check
        /// period.
        /// </summary>
        private BillAcceptorServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// The only usable constructor. The check period goes to the base constructor unchanged.
        /// The description and both versions are only stored, and three getters later return them
        /// without reading any device, so they stay fixed for the life of this service instance
        /// whatever device a session opens.
        /// </summary>
        public BillAcceptorServiceProviderBehaviorCore(
            string deviceControlDescription,
            UposVersion deviceControlVersion,
            UposVersion wsposVersion,
            int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // Stored as given, null included. Nothing here checks the values, and
            // GetDeviceControlDescription and GetDeviceControlVersion hand them to every session
            // exactly as received.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }
        #endregion Constructors and Destructor

        #region Fields

        /// <summary>
        /// Written only by the public constructor, so all sessions of this instance share one
        /// description, whichever device each session opens through OpenDevice.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Returned by GetDeviceControlVersion. It is never compared with the opened device or
        /// taken from it, unlike the service version, which GetDeviceServiceVersion reads from the
        /// service object on each call.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Returned by GetWSPOSVersion, the one contract call in this class that takes no
        /// ConsumerID and can therefore answer before OpenSession.
        /// </summary>
        private UposVersion _wsposVersion;
        #endregion Fields

        /* Native Method */

        #region BillAcceptorCapDiscrepancy

        public virtual bool GetCapDiscrepancy(
            string ConsumerID)
        {
            // Nearly every getter below follows this pattern. It fetches the session on the
            // calling thread, reads one device property inside a delegate run on that session's
            // worker thread, stores it in a captured local and returns the local. Exceptions from
            // either step go to the two catch blocks: device errors become faults, and everything
            // else is logged and rethrown.
            try
            {
                // The ConsumerID is resolved through the base class before any device work. If the
                // lookup throws, no worker call is made and the exception goes straight to the
                // catch blocks below.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // C# requires this initializer. An assignment inside an anonymous delegate does
                // not count as definite assignment for the enclosing method, so returning value
                // without it would not compile.
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapDiscrepancy; });
                // Reading value here depends on ExecuteOnWorkerThread having run the delegate to
                // completion before it returns. Every getter in this class reads its captured
                // local the same way, right after the worker call.
                return value;
            }
            catch (PosControlException expos)
            {
                // MethodBase.GetCurrentMethod() names this method in the log entry. Each log line
                // therefore identifies the contract operation that failed, even though the catch
                // bodies are identical across methods.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                // Device exceptions are returned to the client as a typed UposException fault. The
                // error code is translated through Convert, and the extended code and message are
                // kept.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                // Anything other than a PosControlException lands here, including any
                // FaultException raised during the call. It is logged and then leaves the method
                // as the same exception object, so WCF sees the original exception.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                // Other exceptions are only logged and rethrown with their original stack.
                throw;
            }
        }

        #endregion//BillAcceptorCapDiscrepancy

        #region BillAcceptorCapFullSensor

        /// <summary>
        /// Same pattern as GetCapDiscrepancy. The value is a plain bool on both sides of the
        /// service, so no Convert lookup is involved and the device's answer reaches the client as
        /// it is.
        /// </summary>
        public virtual bool GetCapFullSensor(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapFullSensor; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                // Convert is looked up inside the catch. A device ErrorCode missing from the table
                // makes the indexer throw KeyNotFoundException here. That exception leaves the
                // method in place of the fault, because a sibling catch does not handle exceptions
                // thrown from another catch block.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorCapFullSensor

        #region BillAcceptorCapJamSensor

        /// <summary>
        /// After CloseDevice the session's Device is null, so ConcretizationDevice throws a
        /// PosControlException with ErrorCode Closed inside the delegate. If it reaches the first
        /// catch, the client gets a fault whose ErrorCode is the contract's Closed.
        /// </summary>
        public virtual bool GetCapJamSensor(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapJamSensor; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCapJamSensor

        #region BillAcceptorCapNearFullSensor

        /// <summary>
        /// The bool capability is passed through unchanged. The device's actual fill level is a
        /// separate property, read through GetFullStatus with a Convert lookup.
        /// </summary>
        public virtual bool GetCapNearFullSensor(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapNearFullSensor; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorCapNearFullSensor

        #region BillAcceptorCapPauseDeposit

        /// <summary>
        /// Reports whether the device supports pausing. PauseDeposit below does not consult this
        /// value; it forwards the request to the device either way and leaves any refusal to the
        /// device.
        /// </summary>
        public virtual bool GetCapPauseDeposit(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPauseDeposit; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorCapPauseDeposit

        #region BillAcceptorCapRealTimeData

        /// <summary>
        /// Capability only. Whether real-time data is switched on is the separate
        /// RealTimeDataEnabled property, which has its own getter and setter further down.
        /// </summary>
        public virtual bool GetCapRealTimeData(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapRealTimeData; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorCapRealTimeData

        #region BillAcceptorCurrencyCode

        /// <summary>
        /// The string is returned as the device gives it. The null initializer exists only for
        /// definite assignment; a null returned by the device itself reaches the client the same
        /// way.
        /// </summary>
        public virtual string GetCurrencyCode(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                string value = null;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CurrencyCode; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// Setters follow this pattern. Nothing is captured for return, the client's value is
        /// written to the device inside the delegate, and the device decides whether the value is
        /// acceptable. A refusal raised as PosControlException becomes a fault carrying the mapped
        /// ErrorCode and the device's ErrorCodeExtended.
        /// </summary>
        public virtual void SetCurrencyCode(
            string ConsumerID,
            string CurrencyCode)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).CurrencyCode = CurrencyCode; });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCurrencyCode

        #region BillAcceptorCurrencyCodeList

        /// <summary>
        /// Returns a new contract list filled with the device's entries, so the client receives a
        /// copy rather than the device's own collection. An empty device list produces an empty,
        /// non-null list.
        /// </summary>
        public virtual CurrencyCodeList GetCurrencyCodeList(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The list is created on the calling thread and only appended to inside the
                // delegate. If reading the device property throws, the exception leaves the method
                // before this list is returned, so no partly filled list reaches the client.
                CurrencyCodeList value = new UnifiedPOS.BillAcceptor.V1_3.CurrencyCodeList();
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value.AddRange(ConcretizationDevice(sessionContext.Device).CurrencyCodeList);
                });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCurrencyCodeList

        #region BillAcceptorDataCount

        /// <summary>
        /// The int is read from the device at the moment the worker runs the delegate, and the
        /// session keeps no separate counter. Zero is both the initial value and a real answer the
        /// device can give.
        /// </summary>
        public virtual int GetDataCount(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                int value = 0;
                // Counts the data events the device has queued and not yet delivered.
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DataCount; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDataCount

        #region BillAcceptorDataEventEnabled

        /// <summary>
        /// Reads the device flag. In both delivery modes the data event handler may set
        /// DataEventEnabled back to true when the client's answer asks for it, so this value can
        /// change without any SetDataEventEnabled call.
        /// </summary>
        public virtual bool GetDataEventEnabled(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DataEventEnabled; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// Writes the flag straight to the device. The session keeps no copy, so the getter above
        /// always reads the device's current setting.
        /// </summary>
        public virtual void SetDataEventEnabled(
            string ConsumerID,
            bool DataEventEnabled)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled; });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDataEventEnabled

        #region BillAcceptorDepositAmount

        /// <summary>
        /// The amount is passed on as the device's int. Nothing here scales it by currency or unit,
        /// so its meaning follows the device's currency settings.
        /// </summary>
        public virtual int GetDepositAmount(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                int value = 0;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DepositAmount; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDepositAmount

        #region BillAcceptorDepositCashList

        /// <summary>
        /// Converts the device's CashUnits into the contract type. Both lists are created up front
        /// and filled by AddRange on the worker thread, which copies the elements across without
        /// converting them one by one.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.CashUnits GetDepositCashList(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Created empty before the device call, so the client gets empty lists rather than
                // nulls.
                UnifiedPOS.BillAcceptor.V1_3.CashUnits value = new UnifiedPOS.BillAcceptor.V1_3.CashUnits() { Bills = new BillList(), Coins = new CoinList() };
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // If the device returned null here, the next line would throw
                    // NullReferenceException inside the delegate. That is not a
                    // PosControlException, so it would reach the client through the generic catch
                    // rather than as a UposException.
                    Microsoft.PointOfService.CashUnits nativeValue = ConcretizationDevice(sessionContext.Device).DepositCashList;
                    value.Bills.AddRange(nativeValue.Bills);
                    value.Coins.AddRange(nativeValue.Coins);
                });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDepositCashList

        #region BillAcceptorDepositCodeList

        /// <summary>
        /// Same copy pattern as GetCurrencyCodeList: a new contract list receives the device's
        /// deposit codes through AddRange, and an empty device list gives an empty result.
        /// </summary>
        public virtual DepositCodeList GetDepositCodeList(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                DepositCodeList value = new UnifiedPOS.BillAcceptor.V1_3.DepositCodeList();
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value.AddRange(ConcretizationDevice(sessionContext.Device).DepositCodeList);
                });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDepositCodeList

        #region BillAcceptorDepositCounts

        /// <summary>
        /// The result keeps the order of the device's DepositCounts enumeration. When the device
        /// reports no counts, the caller receives the empty list created here.
        /// </summary>
        public virtual CashCountList GetDepositCounts(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                CashCountList value = new CashCountList();
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Each count of the running deposit is translated one to one, its Type through
                    // Convert.
                    foreach (Microsoft.PointOfService.CashCount nativeCount in ConcretizationDevice(sessionContext.Device).DepositCounts)
                    {
                        // For example, a device entry with type Bill, nominal value 1000 and count
                        // 3 becomes CashCount { Type = Bill, NominalValue = 1000, Count = 3 }.
                        // Only Type goes through Convert, and a type missing from the table would
                        // throw KeyNotFoundException inside the delegate.
                        value.Add(new UnifiedPOS.BillAcceptor.V1_3.CashCount() { Count = nativeCount.Count, NominalValue = nativeCount.NominalValue, Type = (UnifiedPOS.BillAcceptor.V1_3.CashCountType)Convert[nativeCount.Type] });
                    }
                });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDepositCounts

        #region BillAcceptorDepositStatus

        /// <summary>
        /// The device enum is boxed as a Convert key and the result is cast to the contract enum.
        /// For example, the device's CashDepositStatus.Count returns the contract's
        /// CashDepositStatus.Count. End is only the initial value the compiler requires.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus GetDepositStatus(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus value = UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.End;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus)Convert[ConcretizationDevice(sessionContext.Device).DepositStatus]; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDepositStatus

        #region BillAcceptorFullStatus

        /// <summary>
        /// Same Convert round trip as GetDepositStatus. The table holds Full, NearFull and OK in
        /// each direction, so any other device value would make the indexer throw
        /// KeyNotFoundException inside the delegate.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus GetFullStatus(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus value = UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.OK;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus)Convert[ConcretizationDevice(sessionContext.Device).FullStatus]; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorFullStatus

        #region BillAcceptorRealTimeDataEnabled

        /// <summary>
        /// A plain bool read from the device. It is switched through SetRealTimeDataEnabled, and
        /// the device may refuse that setting with a PosControlException.
        /// </summary>
        public virtual bool GetRealTimeDataEnabled(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// Writes the flag to the device. The session stores nothing itself, so the next
        /// GetRealTimeDataEnabled reads back whatever the device accepted.
        /// </summary>
        public virtual void SetRealTimeDataEnabled(
            string ConsumerID,
            bool RealTimeDataEnabled)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled = RealTimeDataEnabled; });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorRealTimeDataEnabled

        #region BillAcceptorPowerReporting

        /// <summary>
        /// Maps the device's CapPowerReporting through Convert, which lists Advanced, None and
        /// Standard in both directions. None is just the initial value before the delegate runs.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.PowerReporting GetCapPowerReporting(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                UnifiedPOS.BillAcceptor.V1_3.PowerReporting value = UnifiedPOS.BillAcceptor.V1_3.PowerReporting.None;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (UnifiedPOS.BillAcceptor.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting]; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorPowerReporting

        #region BillAcceptorCapStatisticsReporting

        /// <summary>
        /// Capability flag only. ResetStatistics, RetrieveStatistics and UpdateStatistics below do
        /// not check it; they forward their requests to the device regardless.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCapStatisticsReporting

        #region BillAcceptorCapUpdateStatistics

        /// <summary>
        /// Like GetCapStatisticsReporting, this only reports the device's flag. UpdateStatistics
        /// does not look at it before calling the device.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCapUpdateStatistics

        #region BillAcceptorCheckHealthText

        /// <summary>
        /// Returns the device's text as it is. CheckHealth below starts a check but returns
        /// nothing, so clients read its outcome through this getter afterwards.
        /// </summary>
        public virtual string GetCheckHealthText(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                string value = null;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CheckHealthText; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorCheckHealthText
        
        #region BillAcceptorClaimed

        /// <summary>
        /// Reports the claim state of this session's device. GetEncryptedClaimedConsumerID reads
        /// the same property across all sessions to find which ConsumerID holds the claim.
        /// </summary>
        public virtual bool GetClaimed(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).Claimed; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorClaimed
        
        #region BillAcceptorDeviceEnabled

        /// <summary>
        /// A plain bool from the device. A session whose device has been closed does not report
        /// false here; ConcretizationDevice throws a Closed PosControlException instead.
        /// </summary>
        public virtual bool GetDeviceEnabled(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DeviceEnabled; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// The device decides whether enabling is allowed in its current state. A refusal comes
        /// back as a PosControlException, which the first catch turns into the fault.
        /// </summary>
        public virtual void SetDeviceEnabled(
            string ConsumerID,
            bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled; });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorDeviceEnabled

        #region BillAcceptorFreezeEvents

        /// <summary>
        /// Read from the device each time. Release and DisposeDevice also write this flag: Release
        /// puts the earlier value back afterwards, while DisposeDevice leaves it true before
        /// closing the device.
        /// </summary>
        public virtual bool GetFreezeEvents(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).FreezeEvents; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// The client's value goes straight to the device. A later Release changes it for the
        /// duration of the release and then restores the value set here.
        /// </summary>
        public virtual void SetFreezeEvents(
            string ConsumerID,
            bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents; });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorFreezeEvents

        #region BillAcceptorPowerNotify

        /// <summary>
        /// The device enum is mapped through Convert, which holds Enabled and Disabled in both
        /// directions. Disabled is only the initial value.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.PowerNotification GetPowerNotify(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                UnifiedPOS.BillAcceptor.V1_3.PowerNotification value = UnifiedPOS.BillAcceptor.V1_3.PowerNotification.Disabled;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (UnifiedPOS.BillAcceptor.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// The mapping runs inside the delegate on the worker thread. For example, the contract's
        /// PowerNotification.Enabled is looked up and becomes the device's
        /// PowerNotification.Enabled before the assignment.
        /// </summary>
        public virtual void SetPowerNotify(
            string ConsumerID,
            UnifiedPOS.BillAcceptor.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify]; });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorPowerNotify

        #region BillAcceptorPowerState

        /// <summary>
        /// Converts the device's PowerState; the table covers Off, Offline, OffOffline, Online and
        /// Unknown. The initial value Unknown does not mean the device answered Unknown.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.PowerState GetPowerState(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                UnifiedPOS.BillAcceptor.V1_3.PowerState value = UnifiedPOS.BillAcceptor.V1_3.PowerState.Unknown;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (UnifiedPOS.BillAcceptor.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorPowerState

        #region BillAcceptorState

        /// <summary>
        /// A session whose Device is null does not answer Closed through this getter.
        /// ConcretizationDevice throws a PosControlException with ErrorCode Closed, so the client
        /// receives a Closed fault instead of a Closed state.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.ControlState GetState(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                UnifiedPOS.BillAcceptor.V1_3.ControlState value = UnifiedPOS.BillAcceptor.V1_3.ControlState.Closed;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (UnifiedPOS.BillAcceptor.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorState

        #region BillAcceptorCapCompareFirmwareVersion

        /// <summary>
        /// Bool capability. CompareFirmwareVersion below calls the device without checking it.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCapCompareFirmwareVersion

        #region BillAcceptorCapUpdateFirmware

        /// <summary>
        /// Bool capability. UpdateFirmware below does not check it before handing the file to the
        /// device.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                bool value = false;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }
        #endregion//BillAcceptorCapUpdateFirmware


        #region BillAcceptorDeviceControlDescription

        /// <summary>
        /// This getter has no try/catch, so an exception from the session lookup reaches WCF
        /// without being logged, unlike the getters that read the device.
        /// </summary>
        public virtual string GetDeviceControlDescription(
            string ConsumerID)
        {
            // The session lookup runs even though the description is cached at construction time,
            // so this call follows the same session rule as the others.
            ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        #endregion//BillAcceptorDeviceControlDescription
        
        #region BillAcceptorDeviceControlVersion

        /// <summary>
        /// No try/catch here either. The returned version is the constructor's UposVersion object,
        /// shared by every caller of this instance.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(
            string ConsumerID)
        {
            // Same as above: the session is looked up, and the version returned comes from the
            // constructor, not the device.
            ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }

        #endregion//BillAcceptorDeviceControlVersion
        
        #region BillAcceptorDeviceServiceDescription

        /// <summary>
        /// Unlike GetDeviceControlDescription, this description is read from the service object's
        /// ServiceObjectDescription on every call, so it depends on which device the session
        /// opened.
        /// </summary>
        public virtual string GetDeviceServiceDescription(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                string value = null;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDeviceServiceDescription
        
        #region BillAcceptorDeviceServiceVersion

        /// <summary>
        /// Reads the service object's Version on the worker thread, then rebuilds it as a
        /// UposVersion on the calling thread after the worker call.
        /// </summary>
        public virtual UposVersion GetDeviceServiceVersion(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The default 0.0.0 is returned if the worker never assigns a value. Revision is
                // not part of UposVersion, so it is dropped.
                Version value = new Version(0,0,0);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; });
                // Build, Major and Minor are copied by name. If the initial Version(0,0,0) were
                // left in place, the client would receive Major 0, Minor 0 and Build 0.
                return new UposVersion()
                {
                    Build = value.Build,
                    Major = value.Major,
                    Minor = value.Minor
                };
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDeviceServiceVersion
        
        #region BillAcceptorPhysicalDeviceDescription

        /// <summary>
        /// Maps the contract's physical device description to the device's DeviceDescription
        /// property, read live on each call.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                string value = null;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DeviceDescription; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorPhysicalDeviceDescription
        
        #region BillAcceptorPhysicalDeviceName

        /// <summary>
        /// Maps the contract's physical device name to the device's DeviceName, as the opened
        /// device reports it. This is separate from the session's configured DeviceName, which
        /// OpenDevice uses to choose the device.
        /// </summary>
        public virtual string GetPhysicalDeviceName(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                string value = null;
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DeviceName; });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /* ######################### EXTENDED ######################### */

        public virtual string GetEncryptedClaimedConsumerID()
        {
            // Takes no ConsumerID. The method scans every registered session, asks each session's
            // device on that session's own worker thread whether it holds the claim, and returns
            // at most one ID in encrypted form.
            try
            {
                // The same sequence object is walked with foreach and enumerated again from the
                // start on each retry pass. A change to the session set during a pass can
                // therefore interrupt the enumeration.
                IEnumerable<string> ids = base.GetAllSessionIDs();

                // Written by the worker delegate and kept across retry passes. Once it is set, the
                // next iteration breaks out before doing any further lookup.
                String claimedConsumerID = null;
                // Set only by the InvalidOperationException handler. Any pass that completes
                // without that exception ends the do-while loop.
                bool retry;
                do
                {
                    retry = false;
                    foreach (string id in ids)
                    {
                        try
                        {
                            // Stops at the first session found to hold the claim, so at most one
                            // ID is returned.
                            if (claimedConsumerID != null) break;
                            // A session removed after the ID list was taken makes this lookup
                            // throw KeyNotFoundException, and that session is skipped. A device
                            // that throws PosControlException, such as one already closed, is
                            // skipped in the same way.
                            ISessionContext sessionContext = base.GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                            {
                                // For sessions A, B and C visited in that order with only B
                                // claimed: A's device answers false, and B's answers true and
                                // stores B. The next iteration then breaks before C is looked up,
                                // so B is returned.
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (System.Collections.Generic.KeyNotFoundException)
                        {
                            // continue
                        }
                        catch (System.InvalidOperationException)
                        {
                            //別thread操作中に変更されると'UpdateVersion'エラーが発生し当面対処
                            retry = true;
                            // Leaves the foreach with retry set, which restarts the scan. A
                            // claimed ID found before the exception is kept, and the new pass
                            // breaks at once.
                            break;
                        }
                        catch (PosControlException)
                        {
                            // continue
                        }
                    }
                } while (retry);

                if (claimedConsumerID != null)
                {
                    // Only the encrypted form of the ID leaves the service. Null means no session
                    // holds the claim.
                    return base.EncryptConsumerID(claimedConsumerID);
                }

                // Returned when no session's device reported Claimed. That includes the case where
                // there are no sessions at all, or where the handlers above skipped every session.
                return null;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorPhysicalDeviceName

        #region BillAcceptorSetEventRequestProperties

        /// <summary>
        /// Selects which device properties accompany each data event for this session. Both
        /// delivery paths read the stored names later and fetch each value from the device by
        /// reflection at delivery time.
        /// </summary>
        public virtual void SetEventRequestProperties(
            string ConsumerID,
            PropertyNameList list)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // A null list asks for no properties: data events then carry an empty
                // parameter list.
                if (list == null)
                {
                    // Stored without touching the device, so clearing the selection works even
                    // after the device has been closed.
                    sessionContext.EventRequestProperties = null;
                    return;
                }
                // The names are checked on the worker thread because they are matched against the
                // type of the device object, which is reached only through ConcretizationDevice.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // GetType returns the runtime type of the device object, so a property
                    // declared only on that concrete class is accepted as well as the BillAcceptor
                    // base properties.
                    Type deviceType = ConcretizationDevice(sessionContext.Device).GetType();
                    // A new list is built on every call, so the session never holds a reference to
                    // the client's PropertyNameList.
                    List<string> names = new List<string>();
                    foreach (string name in list)
                    {
                        // Names are matched against the public properties of the device by exact
                        // name. An unknown name leaves the earlier list in place and is refused
                        // with Illegal.
                        if (deviceType.GetProperty(name) == null)
                        {
                            // Thrown inside the worker delegate. Illegal is mapped through Convert
                            // to the contract's Illegal when the first catch builds the fault.
                            // GetProperty with a single name argument matches names
                            // case-sensitively.
                            throw new PosControlException("Device does not have the specified property:" + name, Microsoft.PointOfService.ErrorCode.Illegal);
                        }
                        names.Add(name);
                    }
                    // Replaces the whole previous selection; names are not merged with an earlier
                    // call. For example, ["DepositAmount"] followed by ["FullStatus"] leaves only
                    // FullStatus.
                    sessionContext.EventRequestProperties = names;
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorSetEventRequestProperties

        #region openClose

        /// <summary>
        /// The first call of a session's life. It registers the session but does not open the
        /// device; OpenDevice must follow before any call that reaches sessionContext.Device
        /// through ConcretizationDevice.
        /// </summary>
        public virtual void OpenSession(
            string ConsumerID,
            string EndpointAddress)
        {
            try
            {
                // Stays null in polling mode. PollForUPOSEvent, SetEventResponse and every event
                // handler test this same field to decide which delivery mode the session uses.
                UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort = null;
                // A null endpoint address means no callback channel. The session then runs in
                // polling mode, using PollForUPOSEvent and SetEventResponse.
                if (EndpointAddress != null)
                {
                    // The endpoint configuration named BillAcceptorEventPort supplies the binding
                    // and contract settings; only the address comes from the client. The factory
                    // is a local variable, so nothing here keeps it after the channel is created.
                    ChannelFactory<UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent> factory =
                         new ChannelFactory<UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent>("BillAcceptorEventPort", new System.ServiceModel.EndpointAddress(EndpointAddress));
                    consumerEventPort = factory.CreateChannel();
                }

                // The base class builds the context around the optional event port. The ConsumerID
                // is not registered yet, so other operations cannot reach this context until
                // AddSession below.
                ISessionContext sessionContext = base.CreateSessionContext(ConsumerID, consumerEventPort);
                // Hooking these handlers is what routes device events to the client.
                // CloseSessionBase later removes them.
                sessionContext.ServiceDirectIOEvent += this.SessionContext_ServiceDirectIOEvent;
                sessionContext.ServiceDataEvent += this.SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent += this.SessionContext_ServiceErrorEvent;
                // Error and OutputComplete handlers are hooked here as well, although OpenDevice
                // subscribes only the device's Data, DirectIO and StatusUpdate events.
                sessionContext.ServiceOutputCompleteEvent += this.SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent += this.SessionContext_ServiceStatusUpdateEvent;
// Settings come from the ConfigDeviceBehavior on the endpoint whose address matches the one this
// request arrived on. If no endpoint matches, or it has no behaviour, the session keeps its
// defaults.
foreach (ServiceEndpoint i in OperationContext.Current.Host.Description.Endpoints)
{
// OperationContext.Current is set only while a WCF operation runs, so this loop needs OpenSession
// to be called through the service. The loop does not stop at a match: if several endpoints match,
// the last one's settings win.
if (i.Address.Equals(OperationContext.Current.Channel.LocalAddress))
{
// Find returns null when the endpoint has no ConfigDeviceBehavior, which is why the settings below
// are applied only inside the null check.
ConfigDeviceBehavior b = i.Behaviors.Find<ConfigDeviceBehavior>();
if (b != null)
{
// OpenDevice passes this name to OpenDeviceInSessionContext, so the matched endpoint decides which
// configured device the session opens.
sessionContext.DeviceName = b.deviceName;
// Copied without scaling, unlike the two event timeouts below. Its unit is whatever the base
// class's timeout check expects.
sessionContext.ProviderSessionTimeout = b.providerSessionTimeout;
// Configured in seconds and stored in milliseconds; for example, 30 becomes 30000. Zero and
// negative values are passed through unscaled, so special values such as -1 keep their meaning.
sessionContext.EventPollingTimeout = b.eventPollingTimeout > 0 ? b.eventPollingTimeout * 1000 : b.eventPollingTimeout;
// Same rule as the polling timeout: 10 seconds becomes 10000, while 0 and negative values are
// kept. This value bounds how long each event handler waits for SetEventResponse in polling mode.
sessionContext.EventResponseTimeout = b.eventResponseTimeout > 0 ? b.eventResponseTimeout * 1000 : b.eventResponseTimeout;
// Used by every ARTS binary conversion for this session: in DirectIO calls, in DirectIO events
// sent by callback, and in polled DirectIO events.
sessionContext.CodePageConversion = b.codePageConversion;
}
}
}
                // The session is registered only after it is fully configured, so no other call
                // sees it half set up.
                base.AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// The whole open runs as one delegate on the worker thread, so the device is created,
        /// opened and subscribed on the same thread that later serves its calls.
        /// </summary>
        public virtual void OpenDevice(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Passes the fixed category and the name set in OpenSession. If no endpoint
                    // behaviour matched there, DeviceName holds whatever value the session context
                    // started with.
                    base.OpenDeviceInSessionContext(sessionContext, "BillAcceptor", sessionContext.DeviceName);
                    // Open creates the device state, and later calls rely on it. Without it,
                    // property reads fail in the device layer.
                    ConcretizationDevice(sessionContext.Device).Open();
                    // The device raises Data, DirectIO and StatusUpdate events; DisposeDevice unhooks
                    // them.
                    ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
                    // The session's own handler delegates are subscribed, so DisposeDevice can
                    // remove them again, because delegate removal matches on the same target and
                    // method.
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// Closes only the device; the session stays registered. A second CloseDevice returns
        /// without error, because DisposeDevice returns at once when Device is already null.
        /// </summary>
        public virtual void CloseDevice(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Runs DisposeDevice on the worker thread. After this, the session stays
                    // registered but its Device is null.
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// Works whether or not CloseDevice ran first, because CloseSessionResources starts with
        /// DisposeDevice, which skips a session whose Device is already null.
        /// </summary>
        public virtual void CloseSession(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);

                // Resources are released while the session is still registered. Only then is the
                // ConsumerID removed, so it cannot be reused while its device is still closing.
                CloseSessionResources(sessionContext);

                // If CloseSessionResources throws, this removal is skipped and the ConsumerID
                // stays registered.
                base.RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion

        #region BillAcceptorAdjustCashCounts

        /// <summary>
        /// Converts the client's counts into device CashCount objects and hands them over in a
        /// single device call.
        /// </summary>
        public virtual void AdjustCashCounts(
            string ConsumerID,
            CashCountList CashCounts)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The list is built on the worker thread, inside the same call as the device
                    // operation.
                    List<Microsoft.PointOfService.CashCount> nativeCounts = new List<Microsoft.PointOfService.CashCount>();
                    // A null CashCounts list makes this foreach throw NullReferenceException
                    // inside the delegate, and an empty list sends an empty collection to the
                    // device. For example, a contract entry with Type Coin, NominalValue 100 and
                    // Count 20 becomes new CashCount(Coin, 100, 20), because the device
                    // constructor takes type, nominal value and count in that order.
                    foreach (UnifiedPOS.BillAcceptor.V1_3.CashCount uposCount in CashCounts)
                    {
                        // The client's Type is translated through Convert. A type with no table
                        // entry raises KeyNotFoundException, which is rethrown unmapped.
                        nativeCounts.Add(new Microsoft.PointOfService.CashCount((Microsoft.PointOfService.CashCountType)Convert[uposCount.Type], uposCount.NominalValue, uposCount.Count));
                    }
                    // The device receives the whole list in one call, so whether any part of an
                    // adjustment can succeed on its own is up to the device.
                    ConcretizationDevice(sessionContext.Device).AdjustCashCounts(nativeCounts);
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorAdjustCashCounts

        #region BillAcceptorBeginDeposit

        /// <summary>
        /// Forwarded to the device with no session bookkeeping. Any check of the order
        /// BeginDeposit, FixDeposit, EndDeposit is left to the device, and a refusal arrives as
        /// PosControlException.
        /// </summary>
        public virtual void BeginDeposit(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).BeginDeposit(); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorBeginDeposit

        #region BillAcceptorEndDeposit

        /// <summary>
        /// For example, the contract's CashDepositAction.Repay is looked up and becomes the
        /// device's CashDepositAction.Repay. The table also maps Change and NoChange; any other
        /// value would throw KeyNotFoundException inside the delegate.
        /// </summary>
        public virtual void EndDeposit(
            string ConsumerID,
            UnifiedPOS.BillAcceptor.V1_3.CashDepositAction Success)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The client's action is translated through Convert, like every contract enum.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).EndDeposit((Microsoft.PointOfService.CashDepositAction)Convert[Success]); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorEndDeposit

        #region BillAcceptorFixDeposit

        /// <summary>
        /// Forwarded as it is, and no session state is touched. Results are read afterwards through
        /// the deposit getters such as GetDepositAmount and GetDepositCounts.
        /// </summary>
        public virtual void FixDeposit(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).FixDeposit(); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorFixDeposit

        #region BillAcceptorPauseDeposit

        /// <summary>
        /// Control is mapped through Convert, which holds Pause and Restart in both directions. The
        /// mapping runs inside the delegate, on the worker thread.
        /// </summary>
        public virtual void PauseDeposit(
            string ConsumerID,
            UnifiedPOS.BillAcceptor.V1_3.CashDepositPause Control)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).PauseDeposit((Microsoft.PointOfService.CashDepositPause)Convert[Control]); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorPauseDeposit

        #region BillAcceptorReadCashCounts

        /// <summary>
        /// Builds a contract CashCounts from the device result inside the delegate, so the whole
        /// conversion runs on the worker thread.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.CashCounts ReadCashCounts(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Stays null until the delegate has built the result. If the device call throws,
                // the exception leaves the method and this null is never returned.
                UnifiedPOS.BillAcceptor.V1_3.CashCounts value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Discrepancy is copied as is, and each count is translated one to one.
                    Microsoft.PointOfService.CashCounts nativeCounts = ConcretizationDevice(sessionContext.Device).ReadCashCounts();
                    // Counts starts empty, so a device result with no counts still yields a
                    // non-null list.
                    value = new UnifiedPOS.BillAcceptor.V1_3.CashCounts()
                    {
                        Counts = new CashCountList(),
                        Discrepancy = nativeCounts.Discrepancy,
                    };

                    // Entries keep the device's order. For example, device counts of Bill 1000 x 3
                    // followed by Coin 100 x 5 become two contract entries in that same order.
                    foreach (Microsoft.PointOfService.CashCount nativeCount in nativeCounts.Counts)
                    {
                        UnifiedPOS.BillAcceptor.V1_3.CashCount uposCount = new UnifiedPOS.BillAcceptor.V1_3.CashCount();
                        uposCount.NominalValue = nativeCount.NominalValue;
                        uposCount.Count = nativeCount.Count;
                        // Type is the only field that needs translating; nominal value and count
                        // are plain integers.
                        uposCount.Type = (UnifiedPOS.BillAcceptor.V1_3.CashCountType)Convert[nativeCount.Type];
                        value.Counts.Add(uposCount);
                    }
                });
                return value;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorReadCashCounts

        #region BillAcceptorClearInput

        /// <summary>
        /// Forwarded as it is. An event already parked in a polling session's DeviceEventArgs is
        /// not touched here.
        /// </summary>
        public virtual void ClearInput(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).ClearInput(); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorClearInput

        #region BillAcceptorClearInputProperties

        /// <summary>
        /// Forwarded as it is. The event handlers call the same device method when a client's
        /// answer sets CallClearInputProperties.
        /// </summary>
        public virtual void ClearInputProperties(
            string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).ClearInputProperties(); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorClearInputProperties

        /// <summary>
        /// Level is mapped through Convert (Internal, External or Interactive). This call returns
        /// nothing, so the outcome is read afterwards through GetCheckHealthText.
        /// </summary>
        public virtual void CheckHealth(
            string ConsumerID,
            UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Processing with invoking the device sensitively
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #region BillAcceptorClaim

        /// <summary>
        /// Only this session's device is claimed. GetEncryptedClaimedConsumerID later finds the
        /// claiming session by reading Claimed from each session's device.
        /// </summary>
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Timeout is passed through unchanged to the device's Claim.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).Claim(Timeout); });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorClaim

        #region BillAcceptorDirectIO

        /// <summary>
        /// Sends a DirectIO command with its string data converted from the wire form, then
        /// converts the object the device returns back to the wire form for the reply.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.DirectIOData DirectIO(
            string ConsumerID,
            int Command,
            int Data,
            object Obj)
        {
            // Declared outside the try block so the delegate can assign it. It keeps its default
            // value if the device call never completes.
            Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Obj must be a string or null; any other type fails this cast. It is
                    // converted from the wire form before the device sees it.
                    string ConvertedObj = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj);
                    // Runs on the worker thread with the converted string. The DirectIOData the
                    // device returns is kept in value so the reply can be built after the worker
                    // call.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, ConvertedObj);
                });
                // The device's returned Object is converted back to the wire form using the
                // session's current settings.
                return new UnifiedPOS.BillAcceptor.V1_3.DirectIOData() { Data = value.Data, Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorDirectIO

        #region BillAcceptorRelease

        /// <summary>
        /// Releases this session's claim on the device. The release and the file cleanup run
        /// together in one delegate on the worker thread.
        /// </summary>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // The order matters: freeze events, wait for any running handler, release, delete
                // temporary files, then restore FreezeEvents. This keeps a handler from touching
                // the device during Release.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    //Hold the value of FreezeEvents.
                    var oldFreezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;

                    //The event is unnecessary to be released after Close().
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;

                    //Wait for the return of EventHandler that is on the way to be executed.
                    WaitForEventHandlerReturned(sessionContext);

                    // The inner try puts FreezeEvents back even if Release or the file cleanup
                    // throws; the exception still leaves the delegate afterwards.
                    try
                    {
                        ConcretizationDevice(sessionContext.Device).Release();

                        // Temporary files are removed after Release, once the device no longer
                        // holds them.
                        DeleteAsyncTemporaryFiles(sessionContext);
                    }
                    finally
                    {
                        //Restore FreezeEvents value. (When the instance is reused with Open() again)
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = oldFreezeEvents;
                    }
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorRelease

        #region BillAcceptorResetStatistics

        /// <summary>
        /// Reset requests are routed by how many statistic names the client sent, as the switch
        /// below shows.
        /// </summary>
        public virtual void ResetStatistics(
            string ConsumerID,
            StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Building the name list and choosing the overload both happen inside one delegate
                // on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    //まず名前のListを作る
                    Microsoft.PointOfService.BillAcceptor device = ConcretizationDevice(sessionContext.Device);
                    List<string> names = new List<string>();
                    foreach (UnifiedPOS.BillAcceptor.V1_3.Statistic stat in StatisticsBuffer)
                    {
                        // Only Name is read; any Value the client put in an entry is ignored for a
                        // reset.
                        names.Add(stat.Name);
                    }
                    // Routed by the number of names. None resets every statistic. A single name
                    // may be a category: "" for all, "M_" for manufacturer, "U_" for UPOS. Two or
                    // more names are always reset individually, so ["U_", "x"] is treated as two
                    // statistic names.
                    switch (names.Count)
                    {
                        // With no entries, the parameterless overload runs. For example, an empty
                        // StatisticList resets every statistic the device keeps.
                        case 0: //引数がないならすべて初期化する
                            device.ResetStatistics();
                            break;
                        case 1: //個別指定か、カテゴリ指定
                            // For a single entry, the name chooses between a category and one
                            // statistic. For example, ["M_"] resets the manufacturer category,
                            // while ["x"] resets only the statistic named x.
                            string name = names[0];
                            switch (name)
                            {
                                // A single empty name selects all categories. This is a different
                                // path from sending no entries, which calls the parameterless
                                // overload.
                                case "":
                                    device.ResetStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    device.ResetStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(StatisticCategories.Upos);
                                    break;
                                default:
                                    device.ResetStatistic(name);
                                    break;
                            }
                            break;
                        default: //複数個別指定
                            // Two or more names go to the array overload as they are, in the
                            // client's order and including any duplicates.
                            device.ResetStatistics(names.ToArray());
                            break;
                    }
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorResetStatistics

        #region BillAcceptorRetrieveStatistics

        /// <summary>
        /// Returns the device's result string unchanged. The routing mirrors ResetStatistics.
        /// </summary>
        public virtual String RetrieveStatistics(
            string ConsumerID,
            StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Stays null if no branch assigns it; otherwise it holds whatever string the
                // device returned.
                string res = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    //まず名前のListを作る
                    Microsoft.PointOfService.BillAcceptor device = ConcretizationDevice(sessionContext.Device);
                    List<string> names = new List<string>();
                    foreach (UnifiedPOS.BillAcceptor.V1_3.Statistic stat in StatisticsBuffer)
                    {
                        names.Add(stat.Name);
                    }
                    // Same routing as ResetStatistics. No names retrieves everything, a single
                    // name may select a category, and a list is read statistic by statistic.
                    switch (names.Count)
                    {
                        case 0: //引数がないならすべて取得する
                            res = device.RetrieveStatistics();
                            break;
                        case 1: //個別指定取得か、カテゴリ指定取得
                            // For example, ["U_"] retrieves the UnifiedPOS category, and ["x"]
                            // retrieves only the statistic named x through RetrieveStatistic.
                            string name = names[0];
                            switch (name)
                            {
                                // A single empty name asks for every category through
                                // RetrieveStatistics(All), while an empty list calls the
                                // parameterless overload.
                                case "":
                                    res = device.RetrieveStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(StatisticCategories.Upos);
                                    break;
                                default:
                                    res = device.RetrieveStatistic(name);
                                    break;
                            }
                            break;
                        default: //複数個別取得
                            // With two entries such as ["a", "b"], both names go to the array
                            // overload in that order.
                            res = device.RetrieveStatistics(names.ToArray());
                            break;
                    }
                });
                return res;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorRetrieveStatistics

        #region BillAcceptorUpdateStatistics

        /// <summary>
        /// Unlike reset and retrieve, update needs values, so each entry keeps both its name and
        /// its value.
        /// </summary>
        public virtual void UpdateStatistics(
            string ConsumerID,
            StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    //まず名前のListを作る
                    Microsoft.PointOfService.BillAcceptor device = ConcretizationDevice(sessionContext.Device);
                    List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
                    foreach (UnifiedPOS.BillAcceptor.V1_3.Statistic stat in StatisticsBuffer)
                    {
                        // Entries are copied into device Statistic objects as received, and each
                        // Value is passed on unchanged.
                        statistics.Add(new Microsoft.PointOfService.Statistic(stat.Name, stat.Value));
                    }
                    // Same routing by name count. For a single category, the one entry's Value is
                    // applied to every statistic in that category.
                    switch (statistics.Count)
                    {
                        case 0: //引数がないならすべて更新する
                            // With no entries, an empty array goes to the array overload. Reset
                            // and retrieve differ here: their zero case calls the parameterless
                            // overload.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                        case 1: //個別指定更新か、カテゴリ指定更新
                            // The entry's Name selects the target and its Value is the new value.
                            Microsoft.PointOfService.Statistic statistic = statistics[0];
                            switch (statistic.Name)
                            {
                                case "":
                                    // For example, a single entry named "" with Value 0 updates
                                    // every statistic to 0 through the All category.
                                    device.UpdateStatistics(StatisticCategories.All, statistic.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(StatisticCategories.Manufacturer, statistic.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(StatisticCategories.Upos, statistic.Value);
                                    break;
                                default:
                                    // Any other single name updates just that statistic with the
                                    // given value.
                                    device.UpdateStatistic(statistic.Name, statistic.Value);
                                    break;
                            }
                            break;
                        default: //複数個別更新
                            // Two or more entries are sent as one array, each carrying its own
                            // value.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                    }
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorUpdateStatistics

        #region BillAcceptorCompareFirmwareVersion

        /// <summary>
        /// The helper turns the firmware file name into a local temporary file before the device
        /// compares it, and the device's result is mapped back through Convert.
        /// </summary>
        public virtual UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult CompareFirmwareVersion(
            string ConsumerID,
            string FirmwareFileName)
        {
            try
            {
                // Unknown is returned unchanged if the delegate never assigns a result.
                UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult result = UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Unknown;
                // FirmwareFileName is handled as a URI. The helper runs the delegate with a local
                // temporary file name.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName)
                {
                    // The session is looked up inside the helper's callback, so an invalid
                    // ConsumerID is detected only after the helper has prepared the temporary
                    // file.
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // The temporary copy of the firmware file is registered for deletion when
                        // the device is closed.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // For example, the device's CompareFirmwareResult.Newer returns the
                        // contract's CompareFirmwareResult.Newer. The table holds Different,
                        // Newer, Older, Same and Unknown.
                        result = (UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                    });
                });
                return result;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorCompareFirmwareVersion

        #region BillAcceptorUpdateFirmware

        public virtual void UpdateFirmware(
            string ConsumerID,
            string FirmwareFileName)
        {
            try
            {
                // Passes false where CompareFirmwareVersion passes true to the same helper. Here
                // too the session is looked up only inside the callback.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    // ExecuteOnWorkerThread waits without a time limit, so a firmware update may
                    // run far longer than a normal call.
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // Recorded so the downloaded firmware file is deleted when the device is
                        // closed. A path list is kept rather than deleting immediately.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // The file name is recorded before the device call, so it is registered
                        // for deletion even if UpdateFirmware throws.
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                    });
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorUpdateFirmware

        #region BillAcceptorWSPOSVersion

        /// <summary>
        /// No ConsumerID is taken, so this can be called before any session is opened.
        /// </summary>
        public virtual UposVersion GetWSPOSVersion()
        {
            // Needs no session: the value is fixed when the service is built.
            return _wsposVersion;
        }

        #endregion//BillAcceptorWSPOSVersion

        /* ######################### EVENTS ######################### */

        #region Service Events

        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            // Runs on the device's event thread. In both delivery modes this handler returns only
            // after delivery has finished, been abandoned or timed out.
            try
            {
                // sender is the session context that raised the event. For any other sender, the
                // as cast gives null and the flag assignment below throws.
                ISessionContext sessionContext = sender as ISessionContext;
                // Marks an event as being handled for this session; the finally block below resets
                // it. Release and DisposeDevice call WaitForEventHandlerReturned after freezing
                // events, and that wait relies on this flag being accurate.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // Callback mode is chosen by whether an event port exists, which OpenSession
                // decided by passing either a channel or null.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Callback mode. The notification runs on its own thread, but Join below still
                    // blocks the device event thread until delivery finishes or is abandoned.
                    Thread nbEventNotifyThread = new Thread(delegate()
                    {
                        // Processing of the shortening at the time of the communication timeout.
                        UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort =
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // Reset at the top of each attempt, so a successful call ends the loop
                        // after one pass.
                        bool flgRetry = false;
                        do
                        {
                            try
                            {
                                flgRetry = false;
                                {
                                    // The data travels as a DataContainedEvent that carries the
                                    // device properties SetEventRequestProperties asked for (none
                                    // by default). The client's reply can ask for DataEventEnabled
                                    // to be set again and for the input properties to be cleared.
                                    Microsoft.PointOfService.BillAcceptor device = ConcretizationDevice(sessionContext.Device);
                                    // Built fresh on each attempt, so a retried notification
                                    // re-reads the requested properties and may carry newer values
                                    // than the failed attempt did.
                                    UnifiedPOS.BillAcceptorEvents.V1_3.ParameterList parameters = new UnifiedPOS.BillAcceptorEvents.V1_3.ParameterList();
                                    if (sessionContext.EventRequestProperties != null)
                                    {
                                        foreach (string name in sessionContext.EventRequestProperties)
                                        {
                                            // Each value is fetched by reflection on the device's
                                            // runtime type. The names were checked against the
                                            // device type at the time SetEventRequestProperties
                                            // stored them.
                                            parameters.Add(name, device.GetType().GetProperty(name).GetValue(device, null));
                                        }
                                    }
                                    // Blocks until the client returns its answer. A network
                                    // timeout surfaces as TimeoutException and sends the loop into
                                    // the retry branch below.
                                    UnifiedPOS.BillAcceptorEvents.V1_3.DataContainedEventData ret = consumerEventPort.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, parameters);
                                    // The client's answer is applied to the device directly, on
                                    // the notify thread, after the call returns.
                                    if (ret.CallClearInputProperties)
                                    {
                                        device.ClearInputProperties();
                                    }
                                    if (ret.SetDataEventEnabled)
                                    {
                                        device.DataEventEnabled = true;
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                // Only network timeouts and an unreachable endpoint are retried.
                                // Retries continue until the session is marked closed. Any other
                                // exception ends delivery for this event.
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    flgRetry = true;
                                    // IsClosed is the only exit from the retry loop for network
                                    // failures. Without this check, a vanished client would be
                                    // retried indefinitely.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // Leaves the retry loop, which ends the notify thread; the
                                        // Join below then lets the handler return.
                                        break;
                                    }
                                    else
                                    {
                                        // Logged on every failed attempt, so a long outage
                                        // produces about one log line per second.
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // One second passes between attempts. A client unreachable
                                        // for 30 seconds therefore sees at most about 30 attempts,
                                        // plus any time each attempt spends in the channel's own
                                        // timeout.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // Any other exception, such as a fault returned by the client,
                                    // ends delivery after one attempt and is not logged at this
                                    // level.
                                    break;
                                }
                            }
                        } while (flgRetry);
                    });

                    nbEventNotifyThread.Start();
                    // The handler does not return until the notify thread ends, so the device's
                    // event thread stays blocked through every retry.
                    nbEventNotifyThread.Join();
                }
                else
                {
                    // Polling mode. The event is parked in the session for PollForUPOSEvent. The
                    // device's event thread is then held here until the client calls
                    // SetEventResponse or EventResponseTimeout elapses, so device events are
                    // handed over one at a time.
                    sessionContext.DeviceEventArgs = e;
                    // Signalled after DeviceEventArgs is set, so a poll woken by this signal finds
                    // the new event already in place.
                    sessionContext.DeviceEventHappened.Signal();
                    // The flags SetEventResponse stored from the client's DataContainedEvent answer
                    // are acted on only when the answer came in time.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // These flags are whatever SetEventResponse last stored on the session.
                        // They are applied here, on the device event thread, directly to the
                        // device.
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
            catch (ObjectDisposedException exp)
            {
                // A disposed wait object, for example after the session's resources were released,
                // is logged and absorbed here instead of being raised to the device's event
                // thread.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
                // The handling flag is reset even if delivery threw. If it stayed set, a later
                // Release or Close would wait on a handler that has already returned.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Follows the data event handler's flag, thread and retry handling; see that handler for
        /// those steps.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            // Same flow as the data event handler. The difference is that the client's reply (by
            // callback or by SetEventResponse) is written back into the event args.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread nbEventNotifyThread = new Thread(delegate()
                    {
                        // Processing of the shortening at the time of the communication timeout.
                        UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort =
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool flgRetry = false;
                        do
                        {
                            try
                            {
                                flgRetry = false;
                                {
                                    // The (string) cast needs e.Object to be a string or null. Any
                                    // other type throws InvalidCastException, which is neither a
                                    // timeout nor an unreachable endpoint, so delivery ends after
                                    // one attempt.
                                    string ConvertedObj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                                    // The device control's ToString() is sent as the event source.
                                    // The client's returned Data and Obj replace the event's
                                    // values, so the device sees the client's answer.
                                    UnifiedPOS.BillAcceptorEvents.V1_3.DirectIOData ret = consumerEventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, ConvertedObj);
                                    // Written into the event args the device passed in, which is
                                    // how the client's Data reaches the device once this handler
                                    // returns.
                                    e.Data = ret.Data;
                                    // Converted back with the same session settings used to send
                                    // it.
                                    e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)ret.Obj);
                                }
                            }
                            catch (Exception exp)
                            {
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    flgRetry = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (flgRetry);
                    });

                    nbEventNotifyThread.Start();
                    // As in the data handler, the Join keeps the handler waiting for the notify
                    // thread. The device therefore sees Data and Object only after delivery has
                    // finished or been abandoned.
                    nbEventNotifyThread.Join();
                }
                else
                {
                    // Polling mode. The DirectIO event is parked for PollForUPOSEvent, and this
                    // handler blocks until SetEventResponse or the timeout.
                    sessionContext.DeviceEventArgs = e;
                    // Signalled after the args are stored, so PollForUPOSEvent finds this DirectIO
                    // event when it wakes.
                    sessionContext.DeviceEventHappened.Signal();
                    // Data and Object are written back only when a response arrived in time. On
                    // timeout, the device keeps the event's original Data and Object.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // DeviceEventResponse holds the DirectIOData that SetEventResponse stored
                        // after matching the EventID.
                        UnifiedPOS.BillAcceptor.V1_3.DirectIOData ret = sessionContext.DeviceEventResponse as UnifiedPOS.BillAcceptor.V1_3.DirectIOData;
                        // If the response slot holds something else, the as cast yields null and
                        // reading ret.Data throws. The catch below logs that, and e keeps its
                        // original values.
                        e.Data = ret.Data;
                        e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)ret.Obj);
                    }
                }
            }
            catch (ObjectDisposedException exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Same flow as the data event handler, plus a fallback: ErrorResponse is set to Clear
        /// whenever the client gives no answer.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Set before either delivery path, as in the data handler, so Release and
                // DisposeDevice also wait for this handler.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread nbEventNotifyThread = new Thread(delegate()
                    {
                        // Processing of the shortening at the time of the communication timeout.
                        UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort =
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool flgRetry = false;
                        do
                        {
                            try
                            {
                                {
                                }
                            }
                            catch (Exception exp)
                            {
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    flgRetry = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // In callback mode, a notification that keeps timing out
                                        // against a closed session also falls back to clearing the
                                        // error.
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (flgRetry);
                    });

                    nbEventNotifyThread.Start();
                    nbEventNotifyThread.Join();
                }
                else
                {
                    // Polling mode for error events. The handler blocks until the client answers
                    // or EventResponseTimeout elapses.
                    sessionContext.DeviceEventArgs = e;
                    // Signalled after the args are stored, so the next poll sees this error event.
                    sessionContext.DeviceEventHappened.Signal();
                    // If the client answers in time, ErrorResponse is left as the device set it.
                    // If no answer arrives, Clear is forced below.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        //ErrorResponse value is firmware dependent.
                    }
                    else
                    {
                        // No client response within EventResponseTimeout, so the error is cleared
                        // rather than left pending.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Same two delivery modes as the data event handler: callback to ConsumerEventPort, or
        /// parking the event for polling.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread nbEventNotifyThread = new Thread(delegate()
                    {
                        // Processing of the shortening at the time of the communication timeout.
                        UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort =
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool flgRetry = false;
                        do
                        {
                            try
                            {
                                {
                                }
                            }
                            catch (Exception exp)
                            {
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    flgRetry = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (flgRetry);
                    });

                    nbEventNotifyThread.Start();
                    nbEventNotifyThread.Join();
                }
                else
                {
                    // Parked for PollForUPOSEvent in the same way as the other events.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The Wait result is not checked. The handler returns either when the client
                    // answers or when EventResponseTimeout passes.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Same two delivery modes as the data event handler. In callback mode, StatusUpdateEvent
        /// is sent to the client.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread nbEventNotifyThread = new Thread(delegate()
                    {
                        // Processing of the shortening at the time of the communication timeout.
                        UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort =
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool flgRetry = false;
                        do
                        {
                            try
                            {
                                // Reset on each attempt, so a successful StatusUpdateEvent call
                                // ends the loop after one pass.
                                flgRetry = false;
                                // Pushes the status change to the client's event endpoint. A
                                // timeout here repeats the whole call, so the client may receive
                                // the same event more than once.
                                consumerEventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception exp)
                            {
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    flgRetry = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (flgRetry);
                    });

                    nbEventNotifyThread.Start();
                    // Joined like the other handlers, so the device event thread waits through
                    // every retry of this status notification.
                    nbEventNotifyThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    // Parked for PollForUPOSEvent, which copies the source, ID, time stamp and
                    // status into a StatusUpdateEvent.
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits for a StatusUpdateEventResponse, which SetEventResponse accepts only
                    // with this event's EventID. The Wait result is ignored because nothing is
                    // read back.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Same two delivery modes as the other event handlers.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread nbEventNotifyThread = new Thread(delegate()
                    {
                        // Processing of the shortening at the time of the communication timeout.
                        UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent consumerEventPort =
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool flgRetry = false;
                        do
                        {
                            try
                            {
                                {
                                }
                            }
                            catch (Exception exp)
                            {
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    flgRetry = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (flgRetry);
                    });

                    nbEventNotifyThread.Start();
                    nbEventNotifyThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        #endregion

        #region BillAcceptorPollForUPOSEvent

        /// <summary>
        /// Long-poll entry point for sessions opened without an event endpoint. One call returns at
        /// most one parked event, or null when the wait ends without one.
        /// </summary>
        public virtual BillAcceptorEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                // Looked up before the mode check, so an unknown ConsumerID fails before the check
                // for callback mode.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Polling and SetEventResponse are only valid when the session was opened without
                // an event endpoint. In callback mode, events are pushed through ConsumerEventPort
                // instead, so a poll is refused with Illegal.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Thrown directly as a FaultException. The outer catch logs it and rethrows it
                    // unchanged.
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }
                // A new poll displaces one that is still waiting. It signals the waiting poll to
                // give up, then waits up to EventPollingTimeout for it to finish. The lock keeps
                // two newcomers from doing this handover at the same moment.
                lock (sessionContext)
                {
                    // For example, poll P1 is waiting when P2 arrives. P2 sees IsPollingNow and
                    // signals OtherPollForUPOSEventCalled. P1 wakes with index 1, returns null and
                    // signals PreviousPollForUPOSEventEnded in its finally block. P2 then stops
                    // waiting and goes on to its own wait.
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        // The Wait result is ignored: if the earlier poll does not finish within
                        // EventPollingTimeout, this call goes on anyway.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                // The flag is set outside the lock. A poll that arrives between here and the wait
                // below will see it and displace this one.
                sessionContext.IsPollingNow = true;
                // Waits for whichever comes first: a device event, or a newer poll taking over
                // from this one. Index 0 is a device event and index 1 is a newer poll. Any other
                // value means EventPollingTimeout ran out before either was signalled.
                int receivedEventIndex = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled },
                    sessionContext.EventPollingTimeout);
                // The try begins after the wait, so the finally below runs for every outcome of
                // the wait, timeout included.
                try
                {
                    // Returning null tells the client that no event was delivered on this call.
                    // The pending event stays in DeviceEventArgs for a later poll.
                    if (receivedEventIndex != 0)
                    {
                        // If the wait timed out or another poll request had come, do not process this request.
                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        // Also returned when a newer poll took over. The finally below then
                        // signals that newer poll that it may proceed.
                        return null;
                    }

                    // The branch is chosen by the runtime type of the stored event arguments. Only
                    // DirectIO, Data and StatusUpdate events copy fields into the response. A type
                    // not listed here falls through to the Failure fault below.
                    if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                    {
                        #region Native Event (DirectIOEventArgs)
                        // Cast again with as; the is test above guarantees a non-null result.
                        Microsoft.PointOfService.DirectIOEventArgs ev = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                        BillAcceptorEvent response = new BillAcceptorEvent();

                        response.DirectIOEvent = new DirectIOEvent();
                        // The device's ToString() is used as the event source, the same value the
                        // callback path sends.
                        response.DirectIOEvent.Source = sessionContext.Device.ToString();
                        response.DirectIOEvent.EventID = ev.EventId;
                        response.DirectIOEvent.TimeStamp = ev.TimeStamp;
                        response.DirectIOEvent.EventNumber = ev.EventNumber;
                        response.DirectIOEvent.Data = ev.Data;
                        // Object travels as a string on the device side and as converted binary on
                        // the wire. The same IsLegacySO and CodePageConversion settings must be
                        // used in both directions, or the client sees different bytes.
                        response.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)ev.Object);

                        return response;
                        #endregion
                    }
                    else if (sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        #region UPOS Event
                        Microsoft.PointOfService.DataEventArgs ev = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                        BillAcceptorEvent response = new BillAcceptorEvent();

                        // Data is returned as a DataContainedEvent whose Parameters hold the
                        // current value of each property SetEventRequestProperties named, read
                        // from the device by reflection at poll time.
                        Microsoft.PointOfService.BillAcceptor device = ConcretizationDevice(sessionContext.Device);
                        // Data events become a DataContainedEvent. The property values are read by
                        // reflection when the client polls, not when the event happened, so they
                        // show the device's state at poll time.
                        response.DataContainedEvent = new DataContainedEvent();
                        response.DataContainedEvent.Source = sessionContext.Device.ToString();
                        response.DataContainedEvent.EventID = ev.EventId;
                        response.DataContainedEvent.TimeStamp = ev.TimeStamp;
                        response.DataContainedEvent.Status = ev.Status;
                        response.DataContainedEvent.Parameters = new UnifiedPOS.BillAcceptor.V1_3.ParameterList();
                        if (sessionContext.EventRequestProperties != null)
                        {
                            foreach (string name in sessionContext.EventRequestProperties)
                            {
                                // Each name was checked against the device type when it was
                                // stored. The value goes into the parameter list boxed, as
                                // GetValue returns it.
                                response.DataContainedEvent.Parameters.Add(name, device.GetType().GetProperty(name).GetValue(device, null));
                            }
                        }
                        return response;
                        #endregion
                    }
                    else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                    {
                        #region UPOS Event
                        Microsoft.PointOfService.DeviceErrorEventArgs ev = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                        BillAcceptorEvent response = new BillAcceptorEvent();
                        return response;
                        #endregion
                    }
                    else if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                    {
                        #region UPOS Event
                        Microsoft.PointOfService.OutputCompleteEventArgs ev = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                        BillAcceptorEvent response = new BillAcceptorEvent();
                        return response;
                        #endregion
                    }
                    else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                    {
                        #region UPOS Event
                        Microsoft.PointOfService.StatusUpdateEventArgs ev = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                        BillAcceptorEvent response = new BillAcceptorEvent();

                        // StatusUpdate events carry only the source, ID, time stamp and status,
                        // and nothing is converted.
                        response.StatusUpdateEvent = new StatusUpdateEvent();
                        response.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        response.StatusUpdateEvent.EventID = ev.EventId;
                        response.StatusUpdateEvent.TimeStamp = ev.TimeStamp;
                        response.StatusUpdateEvent.Status = ev.Status;
                        return response;
                        #endregion
                    }

                    // Reached when DeviceEventArgs is none of the tested types, null included,
                    // because is returns false for null.
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Failure },
                        "Invalid Device Event type.",
                        new FaultCode("Server"));
                }
                finally
                {
                    // Cleared in finally, so a return, a fault or an exception always marks
                    // polling as finished for the next caller.
                    sessionContext.IsPollingNow = false;
                    // PreviousPollForUPOSEventEnded is signalled only when this poll was displaced
                    // (index 1). That is the only case where a newer poll is blocked waiting for
                    // it. After a timeout or a delivered event, nobody waits on it.
                    if (receivedEventIndex == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception exp)
            {
                // Every exception, faults included, is logged and rethrown unchanged; this method
                // has no mapping for PosControlException.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion//BillAcceptorPollForUPOSEvent

        /// <summary>
        /// Answers the event that a polling-mode handler is currently blocked on. Before releasing
        /// the handler, it checks that the response matches the parked event's type and EventID.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, BillAcceptorEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Same rule as polling: responses are accepted only in polling mode, where an
                // event handler is blocked waiting for them.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Refused with Illegal, the same rule PollForUPOSEvent applies to sessions in
                    // callback mode.
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }
                // DirectIOEventResponse is checked first. If a client sends several responses,
                // only the first one set, in this order, is considered.
                if (Response.DirectIOEventResponse != null)
                {
                    // The parked event must be a DirectIO event; a DirectIO response to any other
                    // kind of event is refused with Illegal.
                    Microsoft.PointOfService.DirectIOEventArgs pev = sessionContext.DeviceEventArgs
                                                                as Microsoft.PointOfService.DirectIOEventArgs;
                    if (pev == null)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));
                    }
                    // The EventID must match the event currently held in DeviceEventArgs. A late
                    // answer to an earlier event is therefore rejected rather than applied to the
                    // current one.
                    if (Response.DirectIOEventResponse.EventID != pev.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));
                    }
                    // Only a DirectIO response carries data back. The blocked DirectIO handler
                    // copies it into the device's event args once it is released.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    // For example, when a data event with EventId 7 is parked, a
                    // DataContainedEventResponse with EventID 6 is refused with Illegal, and the
                    // handler keeps waiting until its timeout.
                    Microsoft.PointOfService.DataEventArgs dev = sessionContext.DeviceEventArgs
                                                                as Microsoft.PointOfService.DataEventArgs;
                    if (dev == null)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));
                    }
                    if (Response.DataContainedEventResponse.EventID != dev.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));
                    }
                    // Stored before the signal below, so the waiting data event handler reads
                    // the client's answer.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    // Both flags stay on the session after the event. A later data event that
                    // times out does not apply them, because the handler reads them only after a
                    // successful Wait.
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    // A StatusUpdate response is only validated. Nothing from it is stored; its
                    // only effect is to release the waiting handler below.
                    Microsoft.PointOfService.StatusUpdateEventArgs sev = sessionContext.DeviceEventArgs
                                                                as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (sev == null)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));
                    }
                    // The EventID check stops a late answer to an earlier status update from
                    // releasing the handler of a newer one.
                    if (Response.StatusUpdateEventResponse.EventID != sev.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));
                    }
                }
                else
                {
                    // Reached when the response sets none of the three members. The handler is not
                    // released and keeps waiting until EventResponseTimeout.
                    throw new FaultException<UposException>(
                            new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                            "Invalid EventResponse argument.",
                            new FaultCode("Server"));
                }
                // This releases the device event handler waiting on SetEventResponseCalled. It is
                // reached only after the response type and EventID have been checked against the
                // pending event.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// Delegates entirely to the base Dispose. The fields of this class hold only the
        /// constructor's description and versions.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region Others

        /// <summary>
        /// The throwWhenExistId flag reverses the existence check. True (opening) rejects an ID
        /// that is already registered. False (every other call) rejects an ID that is not
        /// registered. Both cases first reject a malformed ID.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // Checked first in both directions, so a malformed ID is refused as invalid before the
            // registry is looked up.
            if (!base.IsValidSessionID(consumerID))
            {
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                    "Invalid sessionID.",
                    new FaultCode("Server"));
            }
            // For example, opening with an ID that an earlier OpenSession registered, and that no
            // CloseSession has removed, fails here with Duplicated sessionID.
            if (throwWhenExistId)
            {
                if (base.IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                        "Duplicated sessionID.",
                        new FaultCode("Server"));
                }
            }
            else
            {
                // For example, any call made with an ID after CloseSession removed it fails here
                // with Not Active sessionID.
                if (!base.IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal },
                        "Not Active sessionID.",
                        new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// Called by CloseSession while the session is still registered.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is closed before the session's event wiring is detached, so handlers
            // still running during close find their subscriptions in place.
            DisposeDevice(sessionContext);

            // Detaches the session's event subscriptions. The data handler is passed here, while
            // the null slot is the Transition handler, which OpenSession never hooks.
            CloseSessionBase(sessionContext,
                SessionContext_ServiceDataEvent,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null);
        }

        /// <summary>
        /// Shared by CloseDevice and CloseSessionResources. The early return below makes repeated
        /// calls return at once.
        /// </summary>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // Null means the device was already disposed. That makes CloseDevice followed by
            // CloseSession a no-op the second time.
            if (sessionContext.Device == null)
            {
                return;
            }

            // Cast once and reused for every step of the teardown below.
            Microsoft.PointOfService.BillAcceptor concreteDevice = ConcretizationDevice(sessionContext.Device);
            // Teardown runs only for a device that is still open. A closed device is left as is,
            // and its Device reference is not cleared here.
            if (concreteDevice.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Events are frozen and in-flight handlers awaited before Close, so no handler
                // runs against a closing device.
                concreteDevice.FreezeEvents = true;
                // Every session event handler in this class sets UPOSEventHandlingOnGoing on entry
                // and clears it in finally, so a handler that threw still counts as returned for
                // this wait.
                WaitForEventHandlerReturned(sessionContext);

                // Close runs after the wait, so no handler of this session is still delivering
                // when the device closes.
                concreteDevice.Close();

                // The device handlers OpenDevice hooked are unhooked here.
                concreteDevice.DataEvent -= new Microsoft.PointOfService.DataEventHandler(sessionContext.DeviceDataEventHandler);
                concreteDevice.DirectIOEvent -= new Microsoft.PointOfService.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                concreteDevice.StatusUpdateEvent -= new Microsoft.PointOfService.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
                // Once Device is null, any further call on this session goes through
                // ConcretizationDevice and fails with Closed.
                sessionContext.Device = null;

                // Runs only after Close and after Device has been cleared. The firmware file names
                // that CompareFirmwareVersion and UpdateFirmware add to the session are recorded
                // for deletion at this point.
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        /// <summary>
        /// Every device access in this class goes through here, which is what turns a disposed
        /// device into a Closed error for the client.
        /// </summary>
        protected virtual Microsoft.PointOfService.BillAcceptor ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            // A session whose device has been disposed reports Closed to the client instead of a
            // null reference error: as a PosControlException, which the worker thread passes back
            // as it is and the caller maps to the UposException fault.
            if (device == null)
            {
                // Closed is in the Convert table, so the fault the client receives carries the
                // contract's Closed code.
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }

            // The "as" cast returns null if the device is not a BillAcceptor. The caller would
            // then fail on first member access.
            return device as Microsoft.PointOfService.BillAcceptor;
        }

        /// <summary>
        /// Casts the stored event port object to the callback contract. Each event handler calls
        /// this once per notify thread.
        /// </summary>
        protected virtual UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            return deviceEvent as UnifiedPOS.BillAcceptorEvents.V1_3.BillAcceptorEvent;
        }
        #endregion Others

        #region BinaryConversions

        /// <summary>
        /// Reports a legacy service object's binary conversion setting as an int; sessions that are
        /// not legacy report None.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                // None as an int is also the answer when the session is not legacy.
                int retvalue = (int)Microsoft.PointOfService.BinaryConversion.None;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Only legacy service objects expose BinaryConversion. Every other session
                    // always reports None.
                    if (sessionContext.IsLegacySO == true)
                    {
                        // Cast straight to ILegacyControlObject on the worker thread, and the
                        // enum's numeric value is returned to the client.
                        retvalue = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        retvalue = (int)Microsoft.PointOfService.BinaryConversion.None;
                    }
                });
                return retvalue;
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of GetBinaryConversion. The int is cast to the device enum without a range
        /// check, so any number is passed through as an enum value.
        /// </summary>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                // The IsLegacySO test runs on the worker thread, in the same delegate as the
                // write.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // On a non-legacy session the value is ignored without error.
                    if (sessionContext.IsLegacySO == true)
                    {
                        ((ILegacyControlObject)sessionContext.Device).BinaryConversion
                            = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (PosControlException expos)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), expos);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.BillAcceptor.V1_3.ErrorCode)Convert[expos.ErrorCode], ErrorCodeExtended = expos.ErrorCodeExtended }, expos.Message);
            }
            catch (Exception exp)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
                throw;
            }
        }

        #endregion BinaryConversions

        #region GenerateConsumerID

        /// <summary>
        /// Implemented explicitly so the contract method simply forwards to the base generator.
        /// </summary>
        string UnifiedPOS.BillAcceptor.V1_3.BillAcceptor.GenerateConsumerID()
        {
            // Returns the base class's generated ID as it is. No session is created here, so the
            // ID becomes usable only after OpenSession registers it.
            return base.GenerateConsumerID();
        }

        #endregion//GenerateConsumerID

        /// <summary>
        /// One table holds both directions, keyed by the source enum value. The native and WS types
        /// are distinct enum types, so their keys never collide. A value missing from the table
        /// throws KeyNotFoundException at lookup.
        /// </summary>
        static Dictionary<System.Enum, System.Enum> Convert = new Dictionary<System.Enum, System.Enum>{
{Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.BillAcceptor.V1_3.PowerReporting.Advanced}, {Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.BillAcceptor.V1_3.PowerReporting.None}, {Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.BillAcceptor.V1_3.PowerReporting.Standard},
{UnifiedPOS.BillAcceptor.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced}, {UnifiedPOS.BillAcceptor.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None}, {UnifiedPOS.BillAcceptor.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard},
{Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.BillAcceptor.V1_3.PowerNotification.Disabled}, {Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.BillAcceptor.V1_3.PowerNotification.Enabled},
{UnifiedPOS.BillAcceptor.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled}, {UnifiedPOS.BillAcceptor.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled},
{Microsoft.PointOfService.PowerState.Off, UnifiedPOS.BillAcceptor.V1_3.PowerState.Off}, {Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.BillAcceptor.V1_3.PowerState.Offline}, {Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.BillAcceptor.V1_3.PowerState.OffOffline}, {Microsoft.PointOfService.PowerState.Online, UnifiedPOS.BillAcceptor.V1_3.PowerState.Online}, {Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.BillAcceptor.V1_3.PowerState.Unknown},
{UnifiedPOS.BillAcceptor.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off}, {UnifiedPOS.BillAcceptor.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline}, {UnifiedPOS.BillAcceptor.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline}, {UnifiedPOS.BillAcceptor.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online}, {UnifiedPOS.BillAcceptor.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown},
{Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.BillAcceptor.V1_3.ControlState.Busy}, {Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.BillAcceptor.V1_3.ControlState.Closed}, {Microsoft.PointOfService.ControlState.Error, UnifiedPOS.BillAcceptor.V1_3.ControlState.Error}, {Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.BillAcceptor.V1_3.ControlState.Idle},
{UnifiedPOS.BillAcceptor.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy}, {UnifiedPOS.BillAcceptor.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed}, {UnifiedPOS.BillAcceptor.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error}, {UnifiedPOS.BillAcceptor.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle},
{Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel.External}, {Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel.Interactive}, {Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel.Internal},
{UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External}, {UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive}, {UnifiedPOS.BillAcceptor.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal},
{Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Different}, {Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Newer}, {Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Older}, {Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Same}, {Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Unknown},
{UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different}, {UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer}, {UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older}, {UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same}, {UnifiedPOS.BillAcceptor.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown},
{Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Busy}, {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Claimed}, {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Closed}, {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Deprecated}, {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Disabled}, {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Exists}, {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Extended}, {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Failure}, {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal}, {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NoExist}, {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NoHardware}, {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NoService}, {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NotClaimed}, {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Offline}, {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Timeout},
{UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline}, {UnifiedPOS.BillAcceptor.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
{Microsoft.PointOfService.CashDepositStatus.Count, UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.Count}, {Microsoft.PointOfService.CashDepositStatus.End, UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.End}, {Microsoft.PointOfService.CashDepositStatus.Jam, UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.Jam}, {Microsoft.PointOfService.CashDepositStatus.None, UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.None}, {Microsoft.PointOfService.CashDepositStatus.Start, UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.Start},
{UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.Count, Microsoft.PointOfService.CashDepositStatus.Count}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.End, Microsoft.PointOfService.CashDepositStatus.End}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.Jam, Microsoft.PointOfService.CashDepositStatus.Jam}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.None, Microsoft.PointOfService.CashDepositStatus.None}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositStatus.Start, Microsoft.PointOfService.CashDepositStatus.Start},
{Microsoft.PointOfService.CashChangerFullStatus.Full, UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.Full}, {Microsoft.PointOfService.CashChangerFullStatus.NearFull, UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.NearFull}, {Microsoft.PointOfService.CashChangerFullStatus.OK, UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.OK},
{UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.Full, Microsoft.PointOfService.CashChangerFullStatus.Full}, {UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.NearFull, Microsoft.PointOfService.CashChangerFullStatus.NearFull}, {UnifiedPOS.BillAcceptor.V1_3.CashChangerFullStatus.OK, Microsoft.PointOfService.CashChangerFullStatus.OK},
{Microsoft.PointOfService.CashDepositPause.Pause, UnifiedPOS.BillAcceptor.V1_3.CashDepositPause.Pause}, {Microsoft.PointOfService.CashDepositPause.Restart, UnifiedPOS.BillAcceptor.V1_3.CashDepositPause.Restart},
{UnifiedPOS.BillAcceptor.V1_3.CashDepositPause.Pause, Microsoft.PointOfService.CashDepositPause.Pause}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositPause.Restart, Microsoft.PointOfService.CashDepositPause.Restart},
{Microsoft.PointOfService.CashDepositAction.Change, UnifiedPOS.BillAcceptor.V1_3.CashDepositAction.Change}, {Microsoft.PointOfService.CashDepositAction.NoChange, UnifiedPOS.BillAcceptor.V1_3.CashDepositAction.NoChange}, {Microsoft.PointOfService.CashDepositAction.Repay, UnifiedPOS.BillAcceptor.V1_3.CashDepositAction.Repay},
{UnifiedPOS.BillAcceptor.V1_3.CashDepositAction.Change, Microsoft.PointOfService.CashDepositAction.Change}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositAction.NoChange, Microsoft.PointOfService.CashDepositAction.NoChange}, {UnifiedPOS.BillAcceptor.V1_3.CashDepositAction.Repay, Microsoft.PointOfService.CashDepositAction.Repay},
{Microsoft.PointOfService.CashCountType.Bill, UnifiedPOS.BillAcceptor.V1_3.CashCountType.Bill}, {Microsoft.PointOfService.CashCountType.Coin, UnifiedPOS.BillAcceptor.V1_3.CashCountType.Coin},
{UnifiedPOS.BillAcceptor.V1_3.CashCountType.Bill, Microsoft.PointOfService.CashCountType.Bill}, {UnifiedPOS.BillAcceptor.V1_3.CashCountType.Coin, Microsoft.PointOfService.CashCountType.Coin}
};
        /// <summary>
        /// No entries, so any lookup throws KeyNotFoundException.
        /// </summary>
        protected static Dictionary<System.Enum, System.Enum> EventConvert = new Dictionary<System.Enum, System.Enum>{
};
    }
}
