using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Runtime.ExceptionServices;

using Microsoft.PointOfService;

using UnifiedPOS.CAT.V1_3;
using TorteRo.Common;

using CompareFirmwareResult = UnifiedPOS.CAT.V1_3.CompareFirmwareResult;
using DirectIOData = UnifiedPOS.CAT.V1_3.DirectIOData;
using ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode;
using HealthCheckLevel = UnifiedPOS.CAT.V1_3.HealthCheckLevel;

namespace TorteRo.CAT
{
    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.CAT.V1_3.CAT, IDisposable
    {
        /// <summary>
        /// Every service operation follows this pattern. The session for the consumer is looked up
        /// first. The device call then runs on that session's worker thread, so all device access
        /// for a consumer goes through one thread.
        /// </summary>
        public virtual void AuthorizeVoid(string ConsumerID, int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).AuthorizeVoid(SequenceNumber, Amount, TaxOthers, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // A PosControlException reaches the client as a typed fault. Its error code is
                // mapped through the Convert table, and the extended code and message are carried
                // over unchanged.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Any other exception is only logged, then rethrown with its original type and
                // stack, so it does not become a typed UPOS fault.
                throw;
            }
        }

        public virtual void AuthorizeVoidPreSales(string ConsumerID, int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).AuthorizeVoidPreSales(SequenceNumber, Amount, TaxOthers, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CheckCard(string ConsumerID, int SequenceNumber, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).CheckCard(SequenceNumber, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CashDeposit(string ConsumerID, int SequenceNumber, decimal Amount, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).CashDeposit(SequenceNumber, Amount, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void LockTerminal(string ConsumerID)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).LockTerminal();
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UnlockTerminal(string ConsumerID)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).UnlockTerminal();
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).CheckHealth((int)Level);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).Claim(Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                // The result is written inside the worker-thread delegate and read after
                // ExecuteOnWorkerThread returns, so that call has to finish the delegate before it
                // returns.
                Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((CATSessionContext)sessionContext).DirectIO(Command, Data, Obj);
                });
                // The device returns the DirectIO object as a string. It is re-encoded for the
                // wire using the session's legacy flag and code-page setting, the reverse of the
                // conversion applied to DirectIO event responses.
                return new DirectIOData { Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Release(string ConsumerID)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).Release();
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).ResetStatistics(StatisticsBuffer.StatisticList);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
            // Stays null unless the delegate ran and assigned it before the worker call returned.
            string res = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    res = ((CATSessionContext)sessionContext).RetrieveStatistics(StatisticsBuffer.StatisticList);
                });
            return res;
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((CATSessionContext)sessionContext).UpdateStatistics(StatisticsBuffer.StatisticList);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Unknown is what the client gets if the temp-file callback never assigns a
                // result.
                CompareFirmwareResult res = CompareFirmwareResult.Unknown;
                // The firmware location is resolved to a local file first. Only the resolved local
                // name is handed to the device.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, (firmwareFileName) =>
                {
                    var sessionContext = this.GetSessionContext(ConsumerID);
                    // The session's current firmware file name is saved here. The temporary name
                    // is set for this one device call, and the saved value is written back after
                    // the worker call returns.
                    var val = ((CATSessionContext)sessionContext).FirmwareFileName;
                    ((CATSessionContext)sessionContext).FirmwareFileName = firmwareFileName;
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        res = (CompareFirmwareResult)((CATSessionContext)sessionContext).CompareFirmwareVersion();
                    });

                    ((CATSessionContext)sessionContext).FirmwareFileName = val;
                });
                return res;
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // This matches CompareFirmwareVersion, except for the helper flag, and it returns
                // no result.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, (firmwareFileName) =>
                {
                    var sessionContext = this.GetSessionContext(ConsumerID);
                    // The previous firmware file name is kept so it can be written back once the
                    // update call has returned.
                    var val = ((CATSessionContext)sessionContext).FirmwareFileName;
                    ((CATSessionContext)sessionContext).FirmwareFileName = firmwareFileName;
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        ((CATSessionContext)sessionContext).UpdateFirmware();
                    });

                    ((CATSessionContext)sessionContext).FirmwareFileName = val;
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }
        /// <summary>
        /// Device event handlers never let an exception escape to the device layer. Every exception
        /// is logged and swallowed, and the busy flag is cleared in finally.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                Thread thread;
                ThreadStart upointerToIndirect = null;

                var sessionContext = sender as ISessionContext;
                // This flag stays set while the event is being delivered to the client or
                // answered, and it is reset in finally even when delivery fails.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // With a consumer event port, the event is pushed to the client callback. Without
                // one, it is handed to the polling side through the session's signal and wait
                // pair.
                if (sessionContext.ConsumerEventPort != null)
                {
                    if(upointerToIndirect == null) upointerToIndirect = () => {
                        // One queued entry is taken per event raised, so this dequeue has to stay
                        // paired with the enqueue for the same event.
                        DataEvent dataEvent = sessionContext.ConsumerEventPort.DataEventQueue.Dequeue();
                            TorteRo.CAT.CATSessionContext.CATDataEventArgs _e = (TorteRo.CAT.CATSessionContext.CATDataEventArgs)e;

                        bridaRen.WSPOS.CAT.DataEventCallback dataEventCallback;
                        dataEventCallback = new bridaRen.WSPOS.CAT.DataEventCallback(_e.Status);
                            CATClient catClient = (CATClient)sessionContext.CATClient;
                            // Milliseconds is only the millisecond part of the TimeSpan, from 0 to
                            // 999. A delay of 1.5 seconds is sent as 500.
                            catClient.DataEvent(dataEvent.Delay.Value.Milliseconds, dataEventCallback);
                    };
                    thread = new Thread(upointerToIndirect);
                    thread.Start();
                    // Join blocks the device event thread until the client callback returns, so
                    // events are delivered one at a time and in order.
                    thread.Join();
                }
                else
                {
                    // The event args are stored before signalling, so the waiting side always sees
                    // this event's data.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // This waits at most EventResponseTimeout for the client's response. A data
                    // event ignores the outcome, so a timeout lets delivery continue unchanged.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// DirectIO events can carry data back. The client's reply, when it arrives in time, is
        /// written into the event args.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                Thread thread;
                    ThreadStart upointerToIndirect = null;

                    var sessionContext = sender as ISessionContext;
                    sessionContext.UPOSEventHandlingOnGoing = true;
                    if (sessionContext.ConsumerEventPort != null)
                    {
                        if (upointerToIndirect == null) upointerToIndirect = () =>
                            {
                                // The dequeued entry must be the DirectIO event that matches this
                                // call. Otherwise the cast throws, and the exception is only
                                // logged.
                                DeviceEvent deviceEvent= sessionContext.ConsumerEventPort.DeviceEventQueue.Dequeue();
                                DirectIOEvent directIOEvent  = (DirectIOEvent)deviceEvent.DeviceEventArgs;
                                TorteRo.CAT.CATSessionContext.CATDirectIOEventArgs _e = (TorteRo.CAT.CATSessionContext.CATDirectIOEventArgs)e;
                                bridaRen.WSPOS.CAT.DirectIOEventCallback directIOEventCallback;
                                string directIOEventObject;
                                int directIOEventCommand;
                                int directIOEventData;
                                // Command, data and object are read from the event port, not from
                                // the queued entry.
                                sessionContext.ConsumerEventPort.GetDirectIOEventDetails(out directIOEventObject, out directIOEventCommand, out directIOEventData);
                                directIOEventCallback = new bridaRen.WSPOS.CAT.DirectIOEventCallback(_e.Status);
                                CATClient catClient = (CATClient)sessionContext.CATClient;
                                catClient.DirectIOEvent(deviceEvent.Delay.Value.Milliseconds, directIOEventCallback, directIOEventCommand, directIOEventData, directIOEventObject);
                            };
                        thread = new Thread(upointerToIndirect);
                        thread.Start();
                        thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                        sessionContext.DeviceEventHappened.Signal();
                        // When the wait times out, e.Data and e.Object keep the values the device
                        // supplied.
                        if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                        {
                            DirectIOData _res = sessionContext.DeviceEventResponse as DirectIOData;
                            e.Data = _res.Data;
                            // The client's object arrives in wire form and is converted back to a
                            // string for the device, using the same legacy and code-page settings.
                            e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)_res.Obj);
                        }
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// An error event needs an answer. The client's choice is mapped back through EventConvert,
        /// and Retry is the fallback.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                Thread thread;
                    ThreadStart upointerToIndirect = null;

                    var sessionContext = sender as ISessionContext;
                    sessionContext.UPOSEventHandlingOnGoing = true;
                    if (sessionContext.ConsumerEventPort != null)
                    {
                        if (upointerToIndirect == null) upointerToIndirect = () =>
                            {
                                DeviceEvent deviceEvent = sessionContext.ConsumerEventPort.DeviceEventQueue.Dequeue();
                                DeviceErrorEvent deviceErrorEvent = (DeviceErrorEvent)deviceEvent.DeviceEventArgs;
                                TorteRo.CAT.CATSessionContext.CATErrorEventArgs _e = (TorteRo.CAT.CATSessionContext.CATErrorEventArgs)e;
                                bridaRen.WSPOS.CAT.ErrorEventCallback errorEventCallback;
                                int extendedErrorCodeData;
                                int errorLocus;
                                Microsoft.PointOfService.PropertyString errorResponse;
                                // The extended code, locus and suggested response come from the
                                // event port.
                                sessionContext.ConsumerEventPort.GetErrorEventDetails(out extendedErrorCodeData, out errorLocus, out errorResponse);
                                errorEventCallback = new bridaRen.WSPOS.CAT.ErrorEventCallback(_e.Status);
                                CATClient catClient = (CATClient)sessionContext.CATClient;
                                catClient.ErrorEvent(deviceEvent.Delay.Value.Milliseconds, errorEventCallback, extendedErrorCodeData, errorLocus, errorResponse);
                            };
                        thread = new Thread(upointerToIndirect);
                        thread.Start();
                        thread.Join();
                    }
                    else
                    {
                        sessionContext.DeviceEventArgs = e;
                        sessionContext.DeviceEventHappened.Signal();
                        // The response is only read when the client called SetEventResponse within
                        // EventResponseTimeout.
                        if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                        {
                            UnifiedPOS.CAT.V1_3.ErrorResponse _res = (UnifiedPOS.CAT.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                            // The client's UnifiedPOS ErrorResponse value is translated through
                            // the EventConvert table into the POS for .NET enum.
                            e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[_res];
                        }
                        else
                        {
                            // If the client gives no answer before the timeout, the device is told
                            // to retry the failed operation.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Retry;
                        }
                    }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                Thread thread;
                    ThreadStart upointerToIndirect = null;
                    var sessionContext = sender as ISessionContext;
                    sessionContext.UPOSEventHandlingOnGoing = true;
                    if (sessionContext.ConsumerEventPort != null)
                    {
                        if (upointerToIndirect == null) upointerToIndirect = () => {

                        DeviceEvent deviceEvent = sessionContext.ConsumerEventPort.DeviceEventQueue.Dequeue();
                            OutputCompleteEvent outputCompleteEvent = (OutputCompleteEvent)deviceEvent.DeviceEventArgs;
                            TorteRo.CAT.CATSessionContext.CATOutputCompleteEventArgs _e = (TorteRo.CAT.CATSessionContext.CATOutputCompleteEventArgs)e;

                        bridaRen.WSPOS.CAT.OutputCompleteEventCallback outputCompleteEventCallback;
                        int outputID;
                        // The output ID identifies which asynchronous output finished, and the
                        // client uses it to match the completion.
                        sessionContext.ConsumerEventPort.GetOutputCompleteEventDetails(out outputID);
                        outputCompleteEventCallback = new bridaRen.WSPOS.CAT.OutputCompleteEventCallback(_e.Status);
                            CATClient catClient = (CATClient)sessionContext.CATClient;
                            catClient.OutputCompleteEvent(deviceEvent.Delay.Value.Milliseconds, outputCompleteEventCallback, outputID);
                    };
                    thread = new Thread(upointerToIndirect);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // This wait only bounds how long the device event thread is held. No response
                    // data is used for output-complete events.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                Thread thread;
                ThreadStart upointerToIndirect = null;

                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                        if (upointerToIndirect == null) upointerToIndirect = () =>
                        {

                            DeviceEvent deviceEvent = sessionContext.ConsumerEventPort.DeviceEventQueue.Dequeue();
                            StatusUpdateEvent statusUpdateEvent = (StatusUpdateEvent)deviceEvent.DeviceEventArgs;
                            TorteRo.CAT.CATSessionContext.CATStatusUpdateEventArgs _e = (TorteRo.CAT.CATSessionContext.CATStatusUpdateEventArgs)e;

                            bridaRen.WSPOS.CAT.StatusUpdateEventCallback statusUpdateEventCallback;
                            int status;
                            // The status value is read from the event port and passed straight to
                            // the client callback.
                            sessionContext.ConsumerEventPort.GetStatusUpdateEventDetails(out status);
                            statusUpdateEventCallback = new bridaRen.WSPOS.CAT.StatusUpdateEventCallback(_e.Status);
                            CATClient catClient = (CATClient)sessionContext.CATClient;
                            catClient.StatusUpdateEvent(deviceEvent.Delay.Value.Milliseconds, statusUpdateEventCallback, status);
                        };
                        thread = new Thread(upointerToIndirect);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The same bounded wait applies as for data events. The client's response, if
                    // any, is not applied to the args.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
    }
}
