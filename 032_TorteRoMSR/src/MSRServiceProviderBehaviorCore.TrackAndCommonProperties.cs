/*
 * Exposes a magnetic stripe reader's track data and its common UnifiedPOS properties as service
 * operations, each keyed by a consumer ID. Every operation first resolves the caller's session
 * context. It then runs the device property read or write inside a delegate passed to that
 * session's DeviceThread.ExecuteOnWorkerThread, and passes values in and out through locals that
 * the delegate captures. Enum values cross between the UnifiedPOS.MSR.V1_3 contract types and the
 * Microsoft.PointOfService types by numeric cast. A PosControlException is logged and rethrown as
 * a typed UposException fault; any other exception is logged and rethrown unchanged.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using UnifiedPOS.MSR.V1_3;
using TorteRo.Common;
using Microsoft.PointOfService;

namespace TorteRo.MSR
{
    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
    {
        /// <summary>
        /// Returns the Track2DiscretionaryData byte array of the device bound to the caller's
        /// session. The array is handed back as the device property yields it, with no copy or
        /// length check.
        /// </summary>
        public virtual byte[] GetTrack2DiscretionaryData(string ConsumerID)
        {
            try
            {
                // Starts as null so the method returns null if the delegate has not assigned the
                // local by the time ExecuteOnWorkerThread returns.
                byte[] value = null;
                // The ConsumerID selects the session, and the session supplies both the Device
                // instance and the DeviceThread used below. A failure here is caught by the same
                // handlers as a device failure.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The anonymous delegate closes over value and sessionContext, so the assignment
                // it makes lands in this method's own local and is read after the call. The
                // property access happens inside the delegate rather than on the calling thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // If Device is not an Msr, ConcretizationDevice yields null and reading the
                    // property throws NullReferenceException, not PosControlException, so it never
                    // becomes a UposException fault.
                    value = ConcretizationDevice(sessionContext.Device).Track2DiscretionaryData;
                });

                // Returns whatever the delegate stored.
                return value;
            }
            catch (PosControlException pce)
            {
                // Logs before the fault is thrown, so the entry is written even if building the
                // fault fails. GetCurrentMethod runs in the catch of this outer method, not inside
                // the delegate, so the log names GetTrack2DiscretionaryData.
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Convert is indexed by the library error code. Its result is boxed and then
                // unboxed as the contract's ErrorCode, so a result of any other type fails only at
                // run time with InvalidCastException. ErrorCodeExtended and the message pass
                // through unchanged, and the message becomes the fault reason.
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // A bare throw keeps the original stack trace. This handler must follow the
                // PosControlException handler, because C# rejects a specific catch placed after a
                // general one.
                throw;
            }
        }

        /// <summary>
        /// Returns the device's Track3Data bytes, using the same session lookup, worker-thread call
        /// and fault translation as the track 2 getter.
        /// </summary>
        public virtual byte[] GetTrack3Data(string ConsumerID)
        {
            try
            {
                byte[] value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // If no data is held, the array the property returns is passed back as is;
                    // this method adds no empty-array substitution.
                    value = ConcretizationDevice(sessionContext.Device).Track3Data;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's Track4Data bytes through the same session, worker-thread and fault
        /// path.
        /// </summary>
        public virtual byte[] GetTrack4Data(string ConsumerID)
        {
            try
            {
                byte[] value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).Track4Data;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads which tracks the device is set to read and returns them as the contract's
        /// MSRTracks flags.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.MSRTracks GetTracksToRead(string ConsumerID)
        {
            try
            {
                // The default of an enum is its zero member, and that is what is returned if the
                // delegate never assigns.
                UnifiedPOS.MSR.V1_3.MSRTracks value = default(UnifiedPOS.MSR.V1_3.MSRTracks);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The explicit enum cast converts by number and never throws. For example, a
                    // library value numbered 3 becomes the MSRTracks value numbered 3, whether or
                    // not MSRTracks names a member with that number.
                    value = (UnifiedPOS.MSR.V1_3.MSRTracks)ConcretizationDevice(sessionContext.Device).TracksToRead;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the tracks to read on the session's device. The new value goes only to the device
        /// and is not stored anywhere in this class.
        /// </summary>
        public virtual void SetTracksToRead(string ConsumerID, UnifiedPOS.MSR.V1_3.MSRTracks TracksToRead)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Boxing the contract enum and unboxing it as MsrTracks carries the raw number
                    // across. The meaning is preserved only as far as both enums number their
                    // members alike.
                    ConcretizationDevice(sessionContext.Device).TracksToRead = (Microsoft.PointOfService.MsrTracks)(object)TracksToRead;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads TransmitSentinels. False is returned if the delegate does not assign.
        /// </summary>
        public virtual bool GetTransmitSentinels(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).TransmitSentinels;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The TransmitSentinels parameter is captured by the delegate, so the value written is the
        /// one passed by the caller at the time the delegate runs.
        /// </summary>
        public virtual void SetTransmitSentinels(string ConsumerID, bool TransmitSentinels)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).TransmitSentinels = TransmitSentinels;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns EncodingMaxLength as reported by the device. Zero is returned only if the
        /// delegate leaves the local untouched, so a zero result alone does not show which case
        /// occurred.
        /// </summary>
        public virtual int GetEncodingMaxLength(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).EncodingMaxLength;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reports which tracks the device can write, converting the library flags to MSRTracks by
        /// the same numeric cast used for the tracks to read.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.MSRTracks GetCapWritableTracks(string ConsumerID)
        {
            try
            {
                UnifiedPOS.MSR.V1_3.MSRTracks value = default(UnifiedPOS.MSR.V1_3.MSRTracks);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (UnifiedPOS.MSR.V1_3.MSRTracks)ConcretizationDevice(sessionContext.Device).CapWritableTracks;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the tracks currently selected for writing. The result is numerically cast to
        /// MSRTracks, so a combined library value maps to the contract value with the same number.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.MSRTracks GetTracksToWrite(string ConsumerID)
        {
            try
            {
                UnifiedPOS.MSR.V1_3.MSRTracks value = default(UnifiedPOS.MSR.V1_3.MSRTracks);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (UnifiedPOS.MSR.V1_3.MSRTracks)ConcretizationDevice(sessionContext.Device).TracksToWrite;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the tracks to write on the session's device. PosControlException from the device
        /// setter becomes a UposException fault like every other operation here.
        /// </summary>
        public virtual void SetTracksToWrite(string ConsumerID, UnifiedPOS.MSR.V1_3.MSRTracks TracksToWrite)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The double cast through object performs a box and unbox, not a named
                    // conversion. An unexpected combination of flags passes through as its raw
                    // number.
                    ConcretizationDevice(sessionContext.Device).TracksToWrite = (Microsoft.PointOfService.MsrTracks)(object)TracksToWrite;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's power reporting capability, cast to the contract's PowerReporting
        /// enum by number.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                UnifiedPOS.MSR.V1_3.PowerReporting value = default(UnifiedPOS.MSR.V1_3.PowerReporting);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (UnifiedPOS.MSR.V1_3.PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapStatisticsReporting from the device. False is the fallback if the delegate does
        /// not assign.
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapUpdateStatistics from the device, using the same fallback and error handling as
        /// the other boolean getters.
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns CheckHealthText as the device holds it. Null comes back both when the device
        /// property is null and when the delegate never assigns.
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads Claimed from the device, so the answer reflects the device's own claim state
        /// rather than anything tracked per consumer in this class.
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads DeviceEnabled from the device of the caller's session.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes DeviceEnabled on the session's device. Any PosControlException that reaches this
        /// method surfaces to the client as a UposException fault with the converted error code.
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes FreezeEvents on the session's device through the worker thread, using the same
        /// capture of the parameter as the other setters.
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
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads PowerNotify and casts it by number to the contract's PowerNotification enum.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                UnifiedPOS.MSR.V1_3.PowerNotification value = default(UnifiedPOS.MSR.V1_3.PowerNotification);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (UnifiedPOS.MSR.V1_3.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Sets PowerNotify on the device. The contract value is boxed and unboxed as the library's
        /// PowerNotification, so only its number is carried across.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.MSR.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)(object)PowerNotify;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PowerState, converted by number to the contract's PowerState enum.
        /// The zero member is returned if the delegate does not assign.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.MSR.V1_3.PowerState value = default(UnifiedPOS.MSR.V1_3.PowerState);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (UnifiedPOS.MSR.V1_3.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's control State as the contract's ControlState, using the same
        /// numeric cast and the same zero default as the other enum getters.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.MSR.V1_3.ControlState value = default(UnifiedPOS.MSR.V1_3.ControlState);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // An explicit enum conversion does not validate the value, so a state number
                    // with no matching ControlState member still comes back as that number.
                    value = (UnifiedPOS.MSR.V1_3.ControlState)ConcretizationDevice(sessionContext.Device).State;
                });

                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // The fault detail repeats the pattern used throughout: the looked-up error code
                // is unboxed as the contract ErrorCode, while the extended code and message pass
                // through unchanged.
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)(object)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
    }
}
