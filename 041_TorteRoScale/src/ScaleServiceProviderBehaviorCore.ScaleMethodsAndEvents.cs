/*
 * Exposes the scale operations of a UnifiedPOS service through a WCF contract and passes the
 * device's events back to each consumer. Every operation finds the caller's session by ConsumerID
 * and runs the device call on that session's worker thread. A PosControlException becomes a typed
 * UposException fault, with its error code mapped through the Convert table. Each device event is
 * handled in one of two ways: if the session has a consumer event port, the event is pushed
 * through a callback proxy, with retries on network errors. Otherwise the event is parked in the
 * session and handed out by PollForUPOSEvent, and the device's event thread waits on
 * SetEventResponseCalled until the consumer answers or EventResponseTimeout runs out.
 */
using System;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.Reflection;
using Microsoft.PointOfService;
using UnifiedPOS.Scale.V1_3;
using TorteRo.Common;

namespace TorteRo.Scale
{
    public partial class ScaleServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Scale.V1_3.Scale
    {
        #region UnifiedPOS methods

        #region Methods access the Scale device
        /// <summary>
        /// Returns the device's MinimumWeight for the caller's session; the read runs on the
        /// session's worker thread and reaches the caller through the captured local below.
        /// </summary>
        public decimal GetMinimumWeight(string ConsumerID)
        {
            try
            {
                // Must be assigned here because the compiler does not count the assignment inside
                // the delegate, and the return below reads this local after ExecuteOnWorkerThread
                // returns.
                decimal value = 0;
 
                // GetSessionContext maps ConsumerID to the session that owns the device and its
                // worker thread; any exception it raises is handled by the catch blocks below.
                var sessionContext = GetSessionContext(ConsumerID);
                // Device access goes through the session's DeviceThread instead of the WCF call
                // thread; ConcretizationDevice yields the Microsoft.PointOfService.Scale view of
                // the session's device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { value = ConcretizationDevice(sessionContext.Device).MinimumWeight; });
                return value;
            }
            catch (PosControlException e)
            {
                // The device's original exception is logged under this method's name before it is
                // replaced by a fault, so the log keeps the full PosControlException.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                // The OPOS error code is translated into the contract's ErrorCode enum through the
                // Convert lookup, while ErrorCodeExtended and the message pass through unchanged,
                // so the client receives a typed UposException fault.
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                // Anything that is not a PosControlException gets no code mapping.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                // The bare throw keeps the original exception object and its stack trace for the
                // WCF layer.
                throw;
            }
        }

        /// <summary>
        /// Runs the device's price calculation with the caller's weight, tare, unit prices,
        /// weight-unit fraction, price and timeout, then copies the device's PriceCalculation
        /// result into the contract's PriceCalculatingData.
        /// </summary>
        public PriceCalculatingData DoPriceCalculating(string ConsumerID, int WeightData, int Tare, decimal UnitPrice, decimal UnitPriceX, int WeightUnitX, int WeightNumeratorX, int WeightDenominatorX, decimal Price, int Timeout)
        {
            try
            {
                // This instance exists only so that the captured local is definitely assigned; the
                // delegate replaces it with the device's result.
                var value = new Microsoft.PointOfService.PriceCalculation();

                var sessionContext = GetSessionContext(ConsumerID);
                // Every device call in this region is wrapped the same way: a delegate is run by
                // the session's worker thread, and its results come back through captured locals.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // Timeout is passed straight to the device method; this code adds no time
                        // limit of its own to the call.
                        value = ConcretizationDevice(sessionContext.Device).DoPriceCalculating(
                            WeightData,
                            Tare,
                            UnitPrice,
                            UnitPriceX,
                            WeightUnitX,
                            WeightNumeratorX,
                            WeightDenominatorX,
                            Price,
                            Timeout);
                    });
                // Every field here comes from the device's result, not from the input arguments,
                // so any value the device adjusted is what the consumer sees.
                return new PriceCalculatingData()
                    {
                        Price = value.Price,
                        Tare = value.Tare,
                        UnitPrice = value.UnitPrice,
                        UnitPriceX = value.UnitPriceX,
                        WeightData = value.WeightData,
                        WeightDenominatorX = value.WeightDenominatorX,
                        WeightNumeratorX = value.WeightNumeratorX,
                        WeightUnitX = value.WeightUnitX, 
                    };
            }
            catch (PosControlException e)
            {
                // Same handling as in GetMinimumWeight: the exception is logged, then rethrown as
                // a UposException fault with the mapped error code.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Freezes or unfreezes the value chosen by Item on the device; nothing is returned, so the
        /// caller sees only success or a fault.
        /// </summary>
        public void FreezeValue(string ConsumerID, int Item, bool Freeze)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);
                // The delegate captures Item and Freeze; they are not changed after capture, so
                // the device receives the values the caller passed.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).FreezeValue(Item, Freeze); });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Forwards WeightData, Tare and Timeout to the device's ReadLiveWeightWithTare and returns
        /// only the values the device gives back, not the arguments.
        /// </summary>
        public WeightWithTareData ReadLiveWeightWithTare(string ConsumerID, int WeightData, int Tare, int Timeout)
        {
            try
            {
                // Like the PriceCalculation above, this is a placeholder that satisfies definite
                // assignment and is replaced inside the delegate.
                var value = new Microsoft.PointOfService.WeightTareInfo();

                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        value = ConcretizationDevice(sessionContext.Device).ReadLiveWeightWithTare(
                            WeightData,
                            Tare,
                            Timeout);
                    });
                // Only Tare and WeightData are mapped from the device's WeightTareInfo.
                return new WeightWithTareData()
                    {
                        Tare = value.Tare,
                        WeightData = value.WeightData,
                    };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Mode is handed to the device unchanged; this layer does not check it, so an invalid
        /// value comes back only as the device's PosControlException mapped to a fault.
        /// </summary>
        public void SetPriceCalculationMode(string ConsumerID, int Mode)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).SetPriceCalculationMode(Mode); });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Mode and Data go to the device's SetSpecialTare exactly as received.
        /// </summary>
        public void SetSpecialTare(string ConsumerID, int Mode, int Data)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).SetSpecialTare(Mode, Data); });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Priority is forwarded unchanged; any range check is left to the device, whose rejection
        /// surfaces as a fault.
        /// </summary>
        public void SetTarePriority(string ConsumerID, int Priority)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).SetTarePriority(Priority); });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Passes the unit price together with the weight unit and its numerator and denominator in
        /// one device call, so they are applied as a set.
        /// </summary>
        public void SetUnitPriceWithWeightUnit(string ConsumerID, decimal UnitPrice, int WeightUnit, int WeightNumerator, int weightDenominator)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate() { ConcretizationDevice(sessionContext.Device).SetUnitPriceWithWeightUnit(UnitPrice, WeightUnit, WeightNumerator, weightDenominator); });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                    new UnifiedPOS.Scale.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended,
                    },
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }
        #endregion

        #region Device events
        /// <summary>
        /// Handles a data event for one session. In push mode it sends either a DataEvent or a
        /// DataContainedEvent carrying the requested property values, and waits for delivery to
        /// finish. In polling mode it parks the event for PollForUPOSEvent and waits up to
        /// EventResponseTimeout for the consumer's response. That response decides whether the
        /// input properties are cleared and whether data events are switched back on.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            try
            {
                // The sender is taken to be the session that raised the event;
                // UPOSEventHandlingOnGoing stays true until the finally block resets it, whichever
                // path runs.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                // A non-null ConsumerEventPort marks push mode; in that mode PollForUPOSEvent
                // refuses calls with an Exists fault, so events must go out here.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // The handler joins this thread right after starting it, so the device's event
                    // callback does not return until delivery and all retries are over.
                    Thread thread = new Thread(delegate()
                    {
                        // The same callback proxy is reused for every retry attempt.
                        UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // Delivery is retried on TimeoutException or EndpointNotFoundException while the
                        // session is open; any other failure ends delivery to this consumer.
                        bool retry;
                        do
                        {
                            // Reset on each pass so that only a caught retryable exception repeats
                            // the loop.
                            retry = false;
                            try
                            {
                                // With requested properties the consumer gets a DataContainedEvent with their values,
                                // and its reply may turn data events back on.
                                if (sessionContext.EventRequestProperties == null)
                                {
                                    proxy.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                                }
                                else
                                {
                                    Microsoft.PointOfService.Scale device = ConcretizationDevice(sessionContext.Device);
                                    UnifiedPOS.ScaleEvents.V1_3.ParameterList propertyList = new UnifiedPOS.ScaleEvents.V1_3.ParameterList();
                                    foreach (string propertyName in sessionContext.EventRequestProperties)
                                    {
                                        // Each requested name is read by reflection from the
                                        // device's public property and added under the same name;
                                        // a name with no such property makes GetProperty return
                                        // null, and the exception that follows is caught below
                                        // and, not being a network error, ends delivery.
                                        propertyList.Add(propertyName, device.GetType().GetProperty(propertyName).GetValue(device, null));
                                    }
                                    UnifiedPOS.ScaleEvents.V1_3.DataContainedEventData reply = proxy.DataContainedEvent(
                                        sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, propertyList);
                                    // Only a reply with SetDataEventEnabled set turns
                                    // DataEventEnabled back on; otherwise data events stay as the
                                    // device left them.
                                    if (reply.SetDataEventEnabled)
                                    {
                                        device.DataEventEnabled = true;
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                // Worked case: a TimeoutException on an open session sets retry to
                                // true, logs, sleeps one second and resends. The same exception
                                // after IsClosed becomes true, or any other exception type, is
                                // logged once and the loop ends.
                                retry = (exception is TimeoutException || exception is EndpointNotFoundException) && !sessionContext.IsClosed;
                                if (retry)
                                {
                                    LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    // Attempts are spaced one second apart and are not counted, so
                                    // only a closed session or a non-network error stops the
                                    // resending.
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                                }
                            }
                        } while (retry);
                    });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // In polling mode the event args are stored for PollForUPOSEvent to read, and
                    // DeviceEventHappened releases a poll that is waiting.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // If the response signal does not arrive within EventResponseTimeout, none of
                    // the device properties below are touched.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The device turns DataEventEnabled off after it delivers a data event. It
                        // is turned back on here only when the client answered in time, asked for
                        // properties, and set SetDataEventEnabled; a requested clear of the input
                        // properties is applied first.
                        if (sessionContext.EventRequestProperties != null)
                        {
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
            }
            catch (ObjectDisposedException ex) //abnomal case.
            {
                // ObjectDisposedException is caught apart from other exceptions but handled the
                // same way, so it does not propagate back to the code that raised the device
                // event.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                // The session is cast again because the local from the try block is out of scope
                // in finally.
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a DirectIO event, whose Data and Object work in both directions: the consumer's
        /// reply overwrites them in the event args, so the device reads the consumer's values once
        /// this handler returns.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread thread = new Thread(delegate()
                    {
                        // Same push pattern as the data event: a fresh callback proxy, a retry
                        // loop on network errors, and a thread the handler joins at once.
                        UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // Delivery is retried on TimeoutException or EndpointNotFoundException while the
                        // session is open; any other failure ends delivery to this consumer.
                        bool retry;
                        do
                        {
                            retry = false;
                            try
                            {
                                // The object goes out as ARTS binary text and the reply comes back into the event
                                // args, converted back, as in the polling branch below.
                                UnifiedPOS.ScaleEvents.V1_3.DirectIOData reply = proxy.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data,
                                    this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object));
                                // The args are overwritten only after a successful call; after a
                                // non-retryable failure they keep what the device sent.
                                e.Data = reply.Data;
                                e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)reply.Obj);
                            }
                            catch (Exception exception)
                            {
                                retry = (exception is TimeoutException || exception is EndpointNotFoundException) && !sessionContext.IsClosed;
                                if (retry)
                                {
                                    LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                                }
                            }
                        } while (retry);
                    });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // The parked args are turned into a DirectIOEvent by PollForUPOSEvent, with
                    // Object converted to ARTS binary text there.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Without a response in time, Data and Object stay as the device set them.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The as cast yields null when another response type was stored, and
                        // reading Data then throws, which the general catch below logs.
                        var response = sessionContext.DeviceEventResponse as UnifiedPOS.Scale.V1_3.DirectIOData;
                        e.Data = response.Data;
                        e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a device error event, whose result is the ErrorResponse written back into the
        /// event args for the device. In push mode the consumer's reply decides it. In polling mode
        /// the polled consumer's response decides it, or Clear is used when no response arrives
        /// within EventResponseTimeout.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread thread = new Thread(delegate()
                    {
                        UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // Delivery is retried on TimeoutException or EndpointNotFoundException while the
                        // session is open; any other failure ends delivery to this consumer.
                        bool retry;
                        do
                        {
                            retry = false;
                            try
                            {
                                // The consumer's ErrorResponse goes back to the device through EventConvert.
                                UnifiedPOS.ScaleEvents.V1_3.ErrorResponse reply = proxy.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                                    (UnifiedPOS.ScaleEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended,
                                    (UnifiedPOS.ScaleEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.ScaleEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                                // The consumer's reply goes back through the same EventConvert
                                // table to the OPOS ErrorResponse that the device reads after the
                                // handler returns.
                                e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[reply];
                            }
                            catch (Exception exception)
                            {
                                retry = (exception is TimeoutException || exception is EndpointNotFoundException) && !sessionContext.IsClosed;
                                if (retry)
                                {
                                    LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    // On an open session a non-network failure leaves
                                    // e.ErrorResponse at the value the device proposed.
                                    LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                                    // With no consumer left to decide, the error is answered with Clear.
                                    if (sessionContext.IsClosed) e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                }
                            }
                        } while (retry);
                    });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // A direct cast: a stored response of another type throws
                        // InvalidCastException, which the catch below logs, and e.ErrorResponse
                        // then keeps the device's value.
                        var response = (UnifiedPOS.Scale.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                    }
                    else
                    {
                        // Worked case: if SetEventResponseCalled is not signaled within
                        // EventResponseTimeout, the error is answered with Clear instead of the
                        // device's proposed response.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles output-complete events, which carry no reply. In push mode the started thread
        /// has nothing to send, so the consumer is not told. In polling mode the args are parked,
        /// PollForUPOSEvent returns a ScaleEvent with no member set for them, and the handler waits
        /// up to EventResponseTimeout.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread thread = new Thread(delegate()
                    {
                        // The ScaleEvents contract has no callback for this event.
                    });
                    // Starting and joining an empty thread returns at once; the event ends here in
                    // push mode.
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The result of the wait is ignored; the wait only holds the device's event
                    // thread until a response arrives or the timeout passes.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Status updates are one-way: the proxy call returns nothing that goes back into the event
        /// args, and the polling path only waits for the response signal.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread thread = new Thread(delegate()
                    {
                        UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // Delivery is retried on TimeoutException or EndpointNotFoundException while the
                        // session is open; any other failure ends delivery to this consumer.
                        bool retry;
                        do
                        {
                            retry = false;
                            try
                            {
                                // The status value from the device is forwarded as is, with no
                                // EventConvert mapping.
                                proxy.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception exception)
                            {
                                retry = (exception is TimeoutException || exception is EndpointNotFoundException) && !sessionContext.IsClosed;
                                if (retry)
                                {
                                    LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                                }
                            }
                        } while (retry);
                    });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // As for output-complete events, the wait's result is not used.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles transition events the same way as output-complete events. PollForUPOSEvent has
        /// no branch for TransitionEventArgs, so a polled transition event reaches its final else
        /// and comes back as a NoHardware fault.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread thread = new Thread(delegate()
                    {
                        // The ScaleEvents contract has no callback for this event.
                    });
                    // Nothing is sent in push mode; the thread ends at once.
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex) //abnomal case.
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        #endregion

        #region PollForUPOSEvent
        /// <summary>
        /// Long poll for the next parked device event in polling mode; it returns null on timeout
        /// or when a newer poll takes over. Worked case: poll A is waiting when poll B arrives. B
        /// sees IsPollingNow, signals OtherPollForUPOSEventCalled and waits for
        /// PreviousPollForUPOSEventEnded. A's wait returns 1, so A returns null and signals
        /// PreviousPollForUPOSEventEnded in its finally. That releases B, which then waits for the
        /// next event itself.
        /// </summary>
        public virtual ScaleEvent PollForUPOSEvent(string ConsumerID)
        {
            ISessionContext sessionContext;
            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                // Refused in push mode because events are then sent through the callback proxy and
                // never parked in the session.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                            new UnifiedPOS.Scale.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.Scale.V1_3.ErrorCode.Exists,
                            },
                            "bi-direction mode.",
                            new FaultCode("Server")
                        );
                }
                // The lock covers both the check and the wait for the previous poll, so a third
                // poll that arrives meanwhile blocks on the lock until the second is released or
                // EventPollingTimeout passes.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        // The wait is bounded by EventPollingTimeout, and its result is not
                        // checked, so the new poll goes ahead even if the previous poll never
                        // signaled.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                // Set outside the lock, after the previous poll's finally block has cleared it.
                sessionContext.IsPollingNow = true;
                // The result is read as a position in this array: 0 means a device event arrived
                // and 1 means another poll cut in; any other result, such as after
                // EventPollingTimeout, counts as no event.
                int status = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[]
                        {
                            sessionContext.DeviceEventHappened,
                            sessionContext.OtherPollForUPOSEventCalled,
                        },
                        sessionContext.EventPollingTimeout);
                try
                {
                    // A timeout and a takeover by another poll both give the caller null instead
                    // of a fault.
                    if (status != 0)
                    {
                        LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }

                    // The parked args are matched by runtime type, and each type builds a
                    // different member of ScaleEvent.
                    if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                    {
                        var eventArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                        var scaleEvent = new ScaleEvent();
                        scaleEvent.DirectIOEvent = new DirectIOEvent();
                        scaleEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
                        scaleEvent.DirectIOEvent.EventID = eventArgs.EventId;
                        scaleEvent.DirectIOEvent.TimeStamp = eventArgs.TimeStamp;
                        scaleEvent.DirectIOEvent.EventNumber = eventArgs.EventNumber;
                        scaleEvent.DirectIOEvent.Data = eventArgs.Data;
                        // Object is converted to ARTS binary text using the session's legacy flag
                        // and code page, the same conversion the push path applies.
                        scaleEvent.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)eventArgs.Object);
                        return scaleEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        var eventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
                        var scaleEvent = new ScaleEvent();
                        // As in the push path, whether EventRequestProperties is set decides
                        // between a plain DataEvent and a DataContainedEvent.
                        if (sessionContext.EventRequestProperties == null)
                        {
                            scaleEvent.DataEvent = new DataEvent();
                            scaleEvent.DataEvent.Source = sessionContext.Device.ToString();
                            scaleEvent.DataEvent.EventID = eventArgs.EventId;
                            scaleEvent.DataEvent.TimeStamp = eventArgs.TimeStamp;
                            scaleEvent.DataEvent.Status = eventArgs.Status;
                        }
                        else
                        {
                            var device = this.ConcretizationDevice(sessionContext.Device);
                            var type = device.GetType();
                            var parameters = new ParameterList();
                            foreach (string name in sessionContext.EventRequestProperties)
                            {
                                // Property values are read when the poll collects the event, not
                                // when the device raised it.
                                var value = type.GetProperty(name).GetValue(device, null);
                                parameters.Add(name, value);
                            }
                            scaleEvent.DataContainedEvent = new DataContainedEvent();
                            scaleEvent.DataContainedEvent.Source = sessionContext.Device.ToString();
                            scaleEvent.DataContainedEvent.EventID = eventArgs.EventId;
                            scaleEvent.DataContainedEvent.TimeStamp = eventArgs.TimeStamp;
                            scaleEvent.DataContainedEvent.Status = eventArgs.Status;
                            scaleEvent.DataContainedEvent.Parameters = parameters;
                        }
                        return scaleEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                    {
                        var eventArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                        var scaleEvent = new ScaleEvent();
                        scaleEvent.ErrorEvent = new ErrorEvent();
                        scaleEvent.ErrorEvent.Source = sessionContext.Device.ToString();
                        scaleEvent.ErrorEvent.EventID = eventArgs.EventId;
                        scaleEvent.ErrorEvent.TimeStamp = eventArgs.TimeStamp;
                        scaleEvent.ErrorEvent.ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)EventConvert[eventArgs.ErrorCode];
                        scaleEvent.ErrorEvent.ErrorCodeExtended = eventArgs.ErrorCodeExtended;
                        scaleEvent.ErrorEvent.ErrorLocus = (UnifiedPOS.Scale.V1_3.ErrorLocus)EventConvert[eventArgs.ErrorLocus];
                        // This carries the device's proposed response; the consumer's choice comes
                        // back later as DeviceEventResponse, which
                        // SessionContext_ServiceErrorEvent maps back through EventConvert.
                        scaleEvent.ErrorEvent.ErrorResponse = (UnifiedPOS.Scale.V1_3.ErrorResponse)EventConvert[eventArgs.ErrorResponse];
                        return scaleEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                    {
                        var eventArgs = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                        var scaleEvent = new ScaleEvent();
                        // eventArgs is not used; the ScaleEvent is returned with no event member
                        // set.
                        return scaleEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                    {
                        var eventArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                        var scaleEvent = new ScaleEvent();
                        scaleEvent.StatusUpdateEvent = new StatusUpdateEvent();
                        scaleEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        scaleEvent.StatusUpdateEvent.EventID = eventArgs.EventId;
                        scaleEvent.StatusUpdateEvent.TimeStamp = eventArgs.TimeStamp;
                        scaleEvent.StatusUpdateEvent.Status = eventArgs.Status;
                        return scaleEvent;
                    }
                    else
                    {
                        // Any other args type, including TransitionEventArgs, ends in a NoHardware
                        // fault after the finally block below has run.
                        throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(
                            new UnifiedPOS.Scale.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.Scale.V1_3.ErrorCode.NoHardware,
                            },
                            "Invalid Device Event type.",
                            new FaultCode("Server")
                        );
                    }
                }
                finally
                {
                    // Cleared on every exit from the inner try, whether by return or by throw, so
                    // the next poll does not try to take over from a poll that has already ended.
                    sessionContext.IsPollingNow = false;
                    // Only a poll that was ended by another poll signals, which releases the newer
                    // poll waiting inside the lock; a poll that timed out or returned an event
                    // signals nothing.
                    if (status == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }  
            }
            catch (Exception e)
            {
                // Faults raised above and exceptions from GetSessionContext are logged and
                // rethrown unchanged, with no PosControlException mapping here.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }
        #endregion
        #endregion
    }
}
