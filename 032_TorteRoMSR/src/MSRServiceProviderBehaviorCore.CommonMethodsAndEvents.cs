/*
 * Exposes the common UnifiedPOS magnetic stripe reader operations and device events of a .NET POS
 * Msr device as WS-POS service calls, one session context per consumer. Apart from the version
 * getter and the polling call, each operation looks up the consumer's session context and runs the
 * device call on that session's device worker thread. Each of them converts string payloads
 * between the ARTS binary form and plain strings, and turns a PosControlException into a fault
 * carrying the mapped UPOS error code. Device events reach a consumer in one of two ways. With a
 * consumer event port, the matching callback is invoked on a new thread and awaited; otherwise the
 * event args are parked in the session context, DeviceEventHappened is signalled, and the handler
 * waits for the client's SetEventResponse. PollForUPOSEvent is the other half of that handshake:
 * it waits for the signal, builds the wire event from the parked args, and makes an older poll on
 * the same session give way when a newer one arrives.
 */
namespace TorteRo.MSR
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Linq;
    using TorteRo.Common;
    using Microsoft.PointOfService;
    using System.ServiceModel;
    using System.Threading;

    /// <summary>
    /// Represents Msr Service Provider Behavior as core
    /// </summary>
    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
    {
        #region Methods

        /// <summary>
        /// Invokes a method on the device.
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <param name="Command">Designates the code of the method to be invoked.</param>
        /// <param name="Data">The code requested on the indicated command.</param>
        /// <param name="Obj">Some as input/output of the indicated command.</param>
        /// <returns>Return value of Microsoft.PointOfService.MSR.DirectIO</returns>
        public virtual UnifiedPOS.MSR.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            // Runs the pass-through command on the session's device worker thread. value is
            // declared outside the delegate so the worker's result can be read here, and the lines
            // after the call read it at once, so they rely on ExecuteOnWorkerThread having run the
            // delegate to completion. Obj is cast to string before conversion, and the device's
            // reply Object is cast the same way, so both sides must carry string payloads.
            try
            {
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                UnifiedPOS.MSR.V1_3.DirectIOData result;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The inbound Obj is turned from its ARTS binary string form into the plain
                    // string the device call takes, using the session's legacy flag and code page
                    // setting; the reverse conversion below uses the same two settings.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, base.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                });

                // Builds the WS-POS reply: Data is copied as is and the device's Object is
                // converted back to the ARTS binary form, so the client gets its payload in the
                // same encoding it sent.
                result = new UnifiedPOS.MSR.V1_3.DirectIOData();
                result.Data = value.Data;
                result.Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object);
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                // A device error becomes a typed SOAP fault. The .NET POS error code is looked up
                // in the Convert table and cast to the contract's ErrorCode, while the extended
                // code and message pass through unchanged; each device operation below repeats
                // this mapping.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                // Any other exception is logged and rethrown unchanged, so it reaches the service
                // host as is rather than as a UposException fault.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Releases the WS-POS service from the device
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        public virtual void Release(string ConsumerID)
        {
            // Release runs on the device worker thread like the other device calls. Inside, the
            // try/finally puts FreezeEvents back to its earlier value even when Release throws, so
            // a failed release does not leave events frozen.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Events stay frozen while the device is released; the earlier FreezeEvents is restored after.
                    bool freezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    try { ConcretizationDevice(sessionContext.Device).Release(); }
                    finally { ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents; }
                });
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns statistic information for one UPOS Service Instance.
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <param name="StatisticsBuffer">A list of UPOS alphanumeric names of the statistics to be retrieved.</param>
        public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.MSR.V1_3.StatisticList StatisticsBuffer)
        {
            // Maps the requested names onto one of the ResetStatistics overloads. For example, a
            // list with the single name "U_" resets the UPOS category, while a list holding "M_"
            // and "U_" together has two entries and is passed as two literal names to the
            // name-array overload.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // 1) Converts StatisticsBuffer to .NET POS StatisticsBuffer format.
                    string[] statisticsBuffer = StatisticsBuffer.Select(statistic => statistic.Name).ToArray();
                    // 2) Calls the .NET POS ResetStatistics method: no name resets all, one "", "M_" or "U_" all, the manufacturer or the UPOS category.
                    Msr device = ConcretizationDevice(sessionContext.Device);
                    // An empty StatisticList takes the parameterless overload. A one-entry list
                    // whose name is none of the three category keys, such as a single statistic
                    // name, falls through to the name-array overload, as does any list with two or
                    // more entries.
                    if (statisticsBuffer.Length == 0) device.ResetStatistics();
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0] == "") device.ResetStatistics(StatisticCategories.All);
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0] == "M_") device.ResetStatistics(StatisticCategories.Manufacturer);
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0] == "U_") device.ResetStatistics(StatisticCategories.Upos);
                    else device.ResetStatistics(statisticsBuffer);
                });
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns statistic information for one UPOS Service Instance.
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <param name="StatisticsBuffer">A list of UPOS alphanumeric names of the statistics to be retrieved.</param>
        /// <returns>Return value of UnifiedPOS.MSR.V1_3.StatisticList</returns>
        public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.MSR.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // result starts as null and is set only inside the worker delegate; the string
                // returned is whatever the chosen RetrieveStatistics overload produced, passed
                // back to the client without conversion.
                string result = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // 1) Converts StatisticsBuffer to .NET POS StatisticsBuffer format.
                    string[] statisticsBuffer = StatisticsBuffer.Select(statistic => statistic.Name).ToArray();
                    // 2) Calls the .NET POS RetrieveStatistics method: no name retrieves all, one "", "M_" or "U_" all, the manufacturer or the UPOS category.
                    Msr device = ConcretizationDevice(sessionContext.Device);
                    // Same selection as ResetStatistics. For a list holding the single entry ""
                    // the second branch reads the All category; for an empty list the
                    // parameterless overload is used instead; for ["M_", "U_"] both names go
                    // literally to the name-array overload.
                    if (statisticsBuffer.Length == 0) result = device.RetrieveStatistics();
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0] == "") result = device.RetrieveStatistics(StatisticCategories.All);
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0] == "M_") result = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0] == "U_") result = device.RetrieveStatistics(StatisticCategories.Upos);
                    else result = device.RetrieveStatistics(statisticsBuffer);
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Update statistic information for one UPOS Service Instance.
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <param name="StatisticsBuffer">A list of UPOS alphanumeric names of the statistics to be retrieved.</param>
        public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.MSR.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // Unlike reset and retrieve, an update carries a value with each name, so each
                // entry becomes a .NET POS Statistic pairing the name with its value.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // 1) Converts StatisticsBuffer to .NET POS StatisticsBuffer format.
                    Statistic[] statisticsBuffer = StatisticsBuffer.Select(statistic => new Statistic(statistic.Name, statistic.Value)).ToArray();
                    // 2) Calls the .NET POS UpdateStatistics method: one "", "M_" or "U_" sets its value to all, the manufacturer or the UPOS category.
                    Msr device = ConcretizationDevice(sessionContext.Device);
                    // There is no branch for an empty list: it goes to the Statistic-array
                    // overload with zero entries. A single entry named "M_" with value v becomes
                    // UpdateStatistics(Manufacturer, v); any other single name, or several
                    // entries, goes to the array overload with names and values as given.
                    if (statisticsBuffer.Length == 1 && statisticsBuffer[0].Name == "") device.UpdateStatistics(StatisticCategories.All, statisticsBuffer[0].Value);
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0].Name == "M_") device.UpdateStatistics(StatisticCategories.Manufacturer, statisticsBuffer[0].Value);
                    else if (statisticsBuffer.Length == 1 && statisticsBuffer[0].Name == "U_") device.UpdateStatistics(StatisticCategories.Upos, statisticsBuffer[0].Value);
                    else device.UpdateStatistics(statisticsBuffer);
                });
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Compares an input firmware version with the firmware on a device and returns a result.
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <param name="FirmwareFileName">Full path to firmware version file.</param>
        /// <returns>Return value of UnifiedPOS.MSR.V1_3.CompareFirmwareResult</returns>
        public virtual UnifiedPOS.MSR.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // result defaults to Unknown and keeps that value unless the worker delegate
                // assigns it. FirmwareFileName is handed to UriToTempFileHelper with true, and the
                // callback receives the file name that the device is then given; the session
                // lookup and the worker-thread call both run inside that callback.
                UnifiedPOS.MSR.V1_3.CompareFirmwareResult result = UnifiedPOS.MSR.V1_3.CompareFirmwareResult.Unknown;
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string firmwareFileName)
                {
                    ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The .NET POS comparison result is cast by its numeric value to the
                        // contract's CompareFirmwareResult, so the two enums must agree member for
                        // member.
                        result = (UnifiedPOS.MSR.V1_3.CompareFirmwareResult)ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(firmwareFileName);
                    });
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Updates firmware in a device
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <param name="FirmwareFileName">Full path to firmware version file.</param>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Same shape as CompareFirmwareVersion but passes false to the helper and returns
                // nothing; the device receives the file name the helper supplies to the callback,
                // not FirmwareFileName directly.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string firmwareFileName)
                {
                    ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(firmwareFileName);
                    });
                });
            }
            catch (Microsoft.PointOfService.PosControlException posControlException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), posControlException);
                throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.Convert[posControlException.ErrorCode],
                    ErrorCodeExtended = posControlException.ErrorCodeExtended
                }, posControlException.Message);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }

        }

        /// <summary>
        /// Gets the Microsoft.PointOfService.WSPOSVersion
        /// </summary>
        /// <returns>Return value of UnifiedPOS.MSR.V1_3.UposVersion</returns>
        public virtual UnifiedPOS.MSR.V1_3.UposVersion GetWSPOSVersion()
        {
            // Returns the stored version field directly, with no session lookup, worker thread or
            // fault mapping, which is why it takes no ConsumerID.
            return _wsposVersion;
        }

        /// <summary>
        /// Service data event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguement</param>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            // Runs when the device raises a data event for the session passed as sender.
            // UPOSEventHandlingOnGoing is set for the whole handling and cleared in finally on
            // every path. No exception leaves the handler: disposed-object and other errors are
            // only logged, so the code that raised the event never sees them.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                // A non-null ConsumerEventPort means bi-directional mode, and the event is pushed
                // to the consumer's callback. Otherwise the session is in polling mode and the
                // event waits in the session context for the client to fetch it.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //Handling of callback events requires a "ThreadJob", this handles bi-directional mode
                    Thread eventHandlingThread = new Thread(delegate()
                    {
                        try
                        {
                            // The port is cast to the MSREvents callback contract, and the event's
                            // id, time stamp and status are sent with the session's consumer ID
                            // and the device's ToString as source. Callback failures are caught
                            // and logged inside the thread, so an unreachable consumer only
                            // produces a log entry.
                            UnifiedPOS.MSREvents.V1_3.MSREvent receiverPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            receiverPort.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                        catch (Exception exception)
                        {
                            base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                        }
                    });

                    // Join makes the handler wait until the callback has returned, so the handler
                    // does not finish before the consumer has been given the event.
                    eventHandlingThread.Start();
                    eventHandlingThread.Join();
                }
                else
                {
                    // Order matters: the args are stored before DeviceEventHappened is signalled,
                    // because PollForUPOSEvent reads DeviceEventArgs as soon as it wakes.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Waits for PollForUposEvent called by client.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // According to UPOS, the event will not be cleared if SetEventResponse was not called.
                        // That is handled on the the timeout event in the Poll method.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // Reached only when the client answered within EventResponseTimeout
                            // and event properties were requested. The two session flags then
                            // decide whether input properties are cleared and data events
                            // re-enabled, each applied to the device from this handler thread.
                            if (sessionContext.CallClearInputProperties == true)
                            {
                                this.ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }

                            if (sessionContext.SetDataEventEnabled == true)
                            {
                                // UPOS devices clear DataEventEnabled when they deliver a data
                                // event, so setting it back to true here is what lets the next
                                // swipe raise another event.
                                this.ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                // A disposed object is caught on its own but handled the same way as any other
                // error: logged and swallowed.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                // The context is fetched again from sender because the try block's variable is out
                // of scope here; this resets the handling flag on every exit path, including after
                // a logged exception.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Service detect device event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguement</param>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                // Unlike the data event, a DirectIO event carries a reply. In polling mode the
                // client's response is written back into the event args, which the device reads
                // after the handler returns.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //Handling of callback events requires a "ThreadJob", this handles bi-directional mode
                    Thread eventHandlingThread = new Thread(delegate()
                    {
                        try
                        {
                            UnifiedPOS.MSREvents.V1_3.MSREvent receiverPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            // The event's Object is converted to ARTS binary before the callback,
                            // matching the outbound conversion in DirectIO. The callback's reply,
                            // if any, is not read here, so e stays as the device raised it.
                            receiverPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object));
                        }
                        catch (Exception exception)
                        {
                            base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                        }
                    });

                    eventHandlingThread.Start();
                    eventHandlingThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Waits for PollForUposEvent called by client.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The response must be the DirectIOData the client supplied through
                        // SetEventResponse; its Data and its converted Obj overwrite the args.
                        // When the wait times out, e is left unchanged.
                        var result = sessionContext.DeviceEventResponse as UnifiedPOS.MSR.V1_3.DirectIOData;
                        e.Data = result.Data;
                        e.Object = base.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)result.Obj);
                    }
                }
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Service device erroe event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguement</param>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                // In polling mode the client's answer decides how the device recovers from the
                // error; when no answer comes within EventResponseTimeout the response is forced
                // to Clear.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //Handling of callback events requires a "ThreadJob", this handles bi-directional mode
                    Thread eventHandlingThread = new Thread(delegate()
                    {
                        try
                        {
                            UnifiedPOS.MSREvents.V1_3.MSREvent receiverPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            // ErrorCode, ErrorLocus and ErrorResponse are each translated through
                            // the EventConvert table into the event contract's enums; the extended
                            // code passes unchanged.
                            receiverPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.MSREvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.MSREvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.MSREvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        }
                        catch (Exception exception)
                        {
                            base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                        }
                    });

                    eventHandlingThread.Start();
                    eventHandlingThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Waits for PollForUposEvent called by client.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // DeviceEventResponse must hold a contract ErrorResponse here; it is
                        // mapped back to the .NET POS value with the same EventConvert table used
                        // for outbound events.
                        var result = (UnifiedPOS.MSR.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)MSRServiceProviderBehaviorCore.EventConvert[result];
                    }
                    else
                    {
                        // With no response in time the handler sets Clear, so the device is told
                        // to clear the error condition.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Service output complete event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguement</param>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                // Output-complete events are parked for polling like the others, but in
                // bi-directional mode the started thread has nothing to run and is joined at once,
                // so no callback reaches the consumer.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //Handling of callback events requires a "ThreadJob", this handles bi-directional mode
                    Thread eventHandlingThread = new Thread(delegate()
                    {
                        // The MSREvents contract has no OutputCompleteEvent: an MSR raises none.
                    });

                    eventHandlingThread.Start();
                    eventHandlingThread.Join();
                }
                else
                {
                    // In polling mode the args are parked and signalled; the client's response is
                    // not read, and the wait only holds the device until the client answers or
                    // EventResponseTimeout passes.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Waits for PollForUposEvent called by client.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Service status update event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguement</param>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                // Status updates follow the data-event path without any response handling: the
                // callback receives the status value, or in polling mode the handler waits up to
                // EventResponseTimeout and returns whether or not SetEventResponse was called.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //Handling of callback events requires a "ThreadJob", this handles bi-directional mode
                    Thread eventHandlingThread = new Thread(delegate()
                    {
                        try
                        {
                            UnifiedPOS.MSREvents.V1_3.MSREvent receiverPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            // Status is the .NET POS status value passed through as is, with no
                            // table lookup.
                            receiverPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                        catch (Exception exception)
                        {
                            base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                        }
                    });

                    eventHandlingThread.Start();
                    eventHandlingThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Waits for PollForUposEvent called by client.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Service transition event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguement</param>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                // In bi-directional mode the thread body is empty, so no transition callback is
                // made to the consumer; only the polling path parks the event.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //Handling of callback events requires a "ThreadJob", this handles bi-directional mode
                    Thread eventHandlingThread = new Thread(delegate()
                    {
                    });

                    eventHandlingThread.Start();
                    eventHandlingThread.Join();
                }
                else
                {
                    // As with status updates, the response is not inspected; the wait only bounds
                    // how long the device is held.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Waits for PollForUposEvent called by client.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Retrieve upos event
        /// </summary>
        /// <param name="ConsumerID">For identifying consumer.</param>
        /// <returns>Return value of UnifiedPOS.MSR.V1_3.MSREvent</returns>
        public virtual UnifiedPOS.MSR.V1_3.MSREvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                // Polling is only allowed in polling mode; a session with an event port gets an
                // Illegal fault with a server fault code.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException() { ErrorCode = UnifiedPOS.MSR.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                // Blocks multiple clients using PollForUPOSEvent().
                lock (sessionContext)
                {
                    // Calls PollForUPOSEvent() already on other thread, complete the previous one.                    
                    if (sessionContext.IsPollingNow)
                    {
                        // A newer poll takes over. The running poll is woken through
                        // OtherPollForUPOSEventCalled, and this call waits up to
                        // EventPollingTimeout for it to finish. Holding the session lock during
                        // that wait keeps a third poll from starting the same handover at the same
                        // moment.
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }

                // Set after the lock is released, so a poll arriving from here on sees this one as
                // running and displaces it the same way.
                sessionContext.IsPollingNow = true;

                // Waits for device event.
                int result = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled }, sessionContext.EventPollingTimeout);

                // WaitForAny returns the index of the signalled wait in the array: 0 for a device
                // event, 1 when a newer poll asked this one to stop. Any other value, such as a
                // timeout, also takes the null path but does not signal completion in finally.
                try
                {
                    // Event is not happened or polling aborted by other thread.
                    if (result != 0)
                    {
                        // A null result, not a fault, is returned both on timeout and on takeover
                        // by a newer poll.
                        base.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }

                    // DirectIOEvent
                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        // Each branch copies the parked args into the matching member of a fresh
                        // MSREvent. The DirectIO object is converted to ARTS binary with the
                        // session's settings, as in DirectIO.
                        Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                        UnifiedPOS.MSR.V1_3.MSREvent proxyEvent = new UnifiedPOS.MSR.V1_3.MSREvent();
                        proxyEvent.DirectIOEvent = new UnifiedPOS.MSR.V1_3.DirectIOEvent();
                        proxyEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
                        proxyEvent.DirectIOEvent.EventID = e.EventId;
                        proxyEvent.DirectIOEvent.TimeStamp = e.TimeStamp;
                        proxyEvent.DirectIOEvent.EventNumber = e.EventNumber;
                        proxyEvent.DirectIOEvent.Data = e.Data;
                        proxyEvent.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                        return proxyEvent;
                    }
                    // DataEvent
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                    {
                        Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                        UnifiedPOS.MSR.V1_3.MSREvent proxyEvent = new UnifiedPOS.MSR.V1_3.MSREvent();

                        // Without requested properties a plain DataEvent is returned. With them, a
                        // DataContainedEvent also carries the current values of those device
                        // properties, read by reflection.
                        if (sessionContext.EventRequestProperties == null)
                        {
                            proxyEvent.DataEvent = new UnifiedPOS.MSR.V1_3.DataEvent();
                            proxyEvent.DataEvent.Source = sessionContext.Device.ToString();
                            proxyEvent.DataEvent.EventID = e.EventId;
                            proxyEvent.DataEvent.TimeStamp = e.TimeStamp;
                            proxyEvent.DataEvent.Status = e.Status;
                        }
                        else
                        {
                            var device = this.ConcretizationDevice(sessionContext.Device);
                            var deviceType = device.GetType();
                            UnifiedPOS.MSR.V1_3.ParameterList parameters = new UnifiedPOS.MSR.V1_3.ParameterList();
                            foreach (string propertyName in sessionContext.EventRequestProperties)
                            {
                                // Each name is looked up as a property of the concrete device
                                // type. The read happens while the data handler is still waiting
                                // for SetEventResponse, so input properties have not yet been
                                // cleared and still hold the data that raised the event. A name
                                // listed twice makes the dictionary Add throw, and the call fails.
                                object propValue = deviceType.GetProperty(propertyName).GetValue(device, null);
                                ((Dictionary<string, object>)parameters).Add(propertyName, propValue);
                            }

                            proxyEvent.DataContainedEvent = new UnifiedPOS.MSR.V1_3.DataContainedEvent();
                            proxyEvent.DataContainedEvent.Source = sessionContext.Device.ToString();
                            proxyEvent.DataContainedEvent.EventID = e.EventId;
                            proxyEvent.DataContainedEvent.TimeStamp = e.TimeStamp;
                            proxyEvent.DataContainedEvent.Status = e.Status;
                            proxyEvent.DataContainedEvent.Parameters = parameters;
                        }
                        return proxyEvent;
                    }
                    // ErrorEvent
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                    {
                        Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                        UnifiedPOS.MSR.V1_3.MSREvent proxyEvent = new UnifiedPOS.MSR.V1_3.MSREvent();
                        proxyEvent.ErrorEvent = new UnifiedPOS.MSR.V1_3.ErrorEvent();
                        proxyEvent.ErrorEvent.Source = sessionContext.Device.ToString();
                        proxyEvent.ErrorEvent.EventID = e.EventId;
                        proxyEvent.ErrorEvent.TimeStamp = e.TimeStamp;
                        // The error fields go through EventConvert, the same table the callback
                        // path uses, so both modes report the same codes.
                        proxyEvent.ErrorEvent.ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)MSRServiceProviderBehaviorCore.EventConvert[e.ErrorCode];
                        proxyEvent.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
                        proxyEvent.ErrorEvent.ErrorLocus = (UnifiedPOS.MSR.V1_3.ErrorLocus)MSRServiceProviderBehaviorCore.EventConvert[e.ErrorLocus];
                        proxyEvent.ErrorEvent.ErrorResponse = (UnifiedPOS.MSR.V1_3.ErrorResponse)MSRServiceProviderBehaviorCore.EventConvert[e.ErrorResponse];
                        return proxyEvent;
                    }
                    // OutputCompletedEvent
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                    {
                        // An output-complete event yields an MSREvent with none of its event
                        // members set.
                        Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                        UnifiedPOS.MSR.V1_3.MSREvent proxyEvent = new UnifiedPOS.MSR.V1_3.MSREvent();
                        return proxyEvent;
                    }
                    // StatusUpdateEvent
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                    {
                        Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                        UnifiedPOS.MSR.V1_3.MSREvent proxyEvent = new UnifiedPOS.MSR.V1_3.MSREvent();
                        // The status value is copied as is, with the same source, id and time
                        // stamp fields the other event types carry.
                        proxyEvent.StatusUpdateEvent = new UnifiedPOS.MSR.V1_3.StatusUpdateEvent();
                        proxyEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        proxyEvent.StatusUpdateEvent.EventID = e.EventId;
                        proxyEvent.StatusUpdateEvent.TimeStamp = e.TimeStamp;
                        proxyEvent.StatusUpdateEvent.Status = e.Status;
                        return proxyEvent;
                    }
                    else
                    {
                        // Any other args type, including one not listed in the branches above,
                        // becomes a Failure fault with a server fault code.
                        throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new UnifiedPOS.MSR.V1_3.UposException() { ErrorCode = UnifiedPOS.MSR.V1_3.ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                    }
                }
                finally
                {
                    // Runs on every exit, including the null return and a thrown fault: polling is
                    // marked finished. When this poll was displaced (result 1),
                    // PreviousPollForUPOSEventEnded is signalled, which releases the newer poll
                    // waiting under the lock.
                    sessionContext.IsPollingNow = false;

                    if (result == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure, including the faults thrown above, is logged and rethrown
                // unchanged; unlike the device operations, no PosControlException mapping happens
                // here.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        #endregion
    }
}
