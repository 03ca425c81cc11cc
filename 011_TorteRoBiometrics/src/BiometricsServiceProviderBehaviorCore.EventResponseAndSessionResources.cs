/*
 * Carries a consumer's reply back to the device event it belongs to, validates session IDs, closes
 * a session's device, and exposes the BinaryConversion property of a POS for .NET Biometrics
 * device through WCF faults. SetEventResponse finds the session by consumer ID and checks the
 * reply against the DeviceEventArgs stored there. Only a reply that passes these checks stores its
 * data on the session and signals SetEventResponseCalled. Property access runs on the session's
 * DeviceThread worker. A PosControlException is turned into a UposException fault through the
 * Convert lookup; any other exception is logged and rethrown. On close, events are frozen and
 * running handlers are waited for before the device is closed and its handlers are detached.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.Biometrics.V1_3;
using TorteRo.Common;

namespace TorteRo.Biometrics
{
    // =========================================================
    // ------  Implementation  BiometricsServiceProvider  ------
    // =========================================================
    public partial class BiometricsServiceProviderBehaviorCore: ServiceProviderBehavior, UnifiedPOS.Biometrics.V1_3.Biometrics, IDisposable
    {
        #region Internal Members

        /// <summary>
        /// Exactly one reply kind is examined: the first non-null of DirectIO, Data, DataContained,
        /// Error and StatusUpdate, in that order, so the later fields are ignored when an earlier
        /// one is set. The stored DeviceEventArgs must have the matching type and an equal EventId.
        /// For example, with DataEventArgs whose EventId is 7 stored, a DataEventResponse with
        /// EventID 7 passes, while EventID 8 raises "Invalid EventID." and nothing is signalled.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, BiometricsEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // A session that has a consumer event port is refused with the "bi-direction
                // mode." fault, so this call only serves sessions that have none.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                        new UnifiedPOS.Biometrics.V1_3.UposException {
                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                    }), "bi-direction mode.", new FaultCode("Server"));
                }

                if (Response.DirectIOEventResponse != null)
                {
                    DirectIOEventArgs e = sessionContext.DeviceEventArgs as DirectIOEventArgs;

                    // The type test also catches a session with no stored event, because the as
                    // cast of null gives null.
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                            new UnifiedPOS.Biometrics.V1_3.UposException {
                            ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                        }),
                            "Invalid Operation.", new FaultCode("Server"));
                    }

                    if (Response.DirectIOEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                            new UnifiedPOS.Biometrics.V1_3.UposException {
                            ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                        }), "Invalid EventID.", new FaultCode("Server"));
                    }

                    // Only the DirectIO and Error branches write DeviceEventResponse; the Data and
                    // StatusUpdate branches validate the reply and store nothing.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else
                {
                    if (Response.DataEventResponse != null)
                    {
                        DataEventArgs e = sessionContext.DeviceEventArgs as DataEventArgs;
                        if (e == null)
                        {
                            throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                new UnifiedPOS.Biometrics.V1_3.UposException {
                                ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                            }),
                                "Invalid Operation.", new FaultCode("Server"));
                        }

                        if (Response.DataEventResponse.EventID != e.EventId)
                        {
                            throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                new UnifiedPOS.Biometrics.V1_3.UposException {
                                ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                            }), "Invalid EventID.", new FaultCode("Server"));
                        }
                    }
                    else
                    {
                        // DataContained is matched against the same DataEventArgs type as a plain
                        // Data reply. It differs only in the two flags it copies onto the session.
                        if (Response.DataContainedEventResponse != null)
                        {
                            DataEventArgs e = sessionContext.DeviceEventArgs as DataEventArgs;
                            if (e == null)
                            {
                                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                    new UnifiedPOS.Biometrics.V1_3.UposException {
                                    ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                }),
                                    "Invalid Operation.", new FaultCode("Server"));
                            }

                            if (Response.DataContainedEventResponse.EventID != e.EventId)
                            {
                                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                    new UnifiedPOS.Biometrics.V1_3.UposException {
                                    ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                }), "Invalid EventID.", new FaultCode("Server"));
                            }
                            // Both flags are copied as sent, with no check of their values.
                            sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                            sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                        }
                        else
                        {
                            if (Response.ErrorEventResponse != null)
                            {
                                DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                                if (e == null)
                                {
                                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                        new UnifiedPOS.Biometrics.V1_3.UposException {
                                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                    }),
                                        "Invalid Operation.", new FaultCode("Server"));
                                }

                                if (Response.ErrorEventResponse.EventID != e.EventId)
                                {
                                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                        new UnifiedPOS.Biometrics.V1_3.UposException {
                                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                    }), "Invalid EventID.", new FaultCode("Server"));
                                }

                                sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                            }
                            else
                            {
                                if (Response.StatusUpdateEventResponse != null)
                                {
                                    StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                                    if (e == null)
                                    {
                                        throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                            new UnifiedPOS.Biometrics.V1_3.UposException {
                                            ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                        }),
                                            "Invalid Operation.", new FaultCode("Server"));
                                    }
                                    if (Response.StatusUpdateEventResponse.EventID != e.EventId)
                                    {
                                        throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                            new UnifiedPOS.Biometrics.V1_3.UposException {
                                            ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                        }), "Invalid EventID.", new FaultCode("Server"));
                                    }
                                }
                                else
                                {
                                    // A reply with all five parts null is rejected, and the signal
                                    // below is not reached.
                                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                                        new UnifiedPOS.Biometrics.V1_3.UposException {
                                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                                    }),
                                        "Invalid EventResponse argument.", new FaultCode("Server"));
                                }
                            }
                        }
                    }
                }

                // This signal is reached only after the chosen branch has passed its checks and
                // stored any data, so a waiter never sees a half-written session.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                // FaultExceptions thrown above go through this handler too. They are logged and
                // then rethrown with throw, so the original exception and stack are kept.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// The format check from IsValidSessionID comes first. With throwWhenExistId true, the ID
        /// must not belong to an existing session ("Duplicated sessionID."). With it false, the ID
        /// must belong to one ("Not Active sessionID.").
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            if (!IsValidSessionID(consumerID))
            {
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                    new UnifiedPOS.Biometrics.V1_3.UposException {
                    ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
				}), "Invalid sessionID.", new FaultCode("Server"));
            }

            if (throwWhenExistId)
            {
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                        new UnifiedPOS.Biometrics.V1_3.UposException {
                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                    }), "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                if (!IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                        new UnifiedPOS.Biometrics.V1_3.UposException {
                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                    }), "Not Active sessionID.", new FaultCode("Server"));
                }
            }
		}

        /// <summary>
        /// The device is released first. The session and its five service-event handlers are then
        /// passed to CloseSessionBase, and the last argument is null.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            DisposeDevice(sessionContext);

            CloseSessionBase(sessionContext,
                SessionContext_ServiceDataEvent,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null);
        }

        /// <summary>
        /// Does nothing when the session has no device, or when the device state is already Closed.
        /// In that second case Device stays set and DeleteAsyncTemporaryFiles is not called.
        /// </summary>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            if (sessionContext.Device == null)
            {
                return;
            }

            Microsoft.PointOfService.Biometrics device = ConcretizationDevice(sessionContext.Device);

            if (device.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Freezing events first stops new device events from being delivered. The wait
                // then lets any handler that is already running return before Close, so no handler
                // runs against a closing device.
                device.FreezeEvents = true;
                WaitForEventHandlerReturned(sessionContext);
                // Each removal builds a new delegate over the same session method. Delegate
                // equality compares target and method, so this removes the subscription added for
                // that session.
                device.Close();
                ((PosCommon)device).DirectIOEvent -= new Microsoft.PointOfService.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                device.ErrorEvent -= new Microsoft.PointOfService.DeviceErrorEventHandler(sessionContext.DeviceErrorEventHandler);
                ((PosCommon)device).StatusUpdateEvent -= new Microsoft.PointOfService.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
                device.DataEvent -= new Microsoft.PointOfService.DataEventHandler(sessionContext.DeviceDataEventHandler);
                // Clearing Device makes later property calls on this session get the Closed
                // PosControlException from ConcretizationDevice.
                sessionContext.Device = null;
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        protected virtual Microsoft.PointOfService.Biometrics ConcretizationDevice(PosDevice device)
        {
            // With no device on the session, callers get an ErrorCode of Closed instead of a null
            // reference: the PosControlException is mapped to the Closed fault by the caller.
            if (device == null)
            {
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }

            return device as Microsoft.PointOfService.Biometrics;
        }

        protected virtual UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent ConcretizationConsumerEventPort(Object deviceEvent)
        {
            // Returns null when the object is not a BiometricsEvent.
            return deviceEvent as UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent;
        }

        #endregion

        #region UPOS Common Properties

        /// <summary>
        /// The read runs inside the session's worker-thread delegate and stores into the captured
        /// local. That local starts at 0, and the BinaryConversion enum is returned as its int
        /// value.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(consumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).BinaryConversion;
                });

                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // The device error code is looked up in Convert and cast to the service's
                // ErrorCode, while ErrorCodeExtended and the message are copied unchanged. This
                // catch also receives the Closed exception ConcretizationDevice throws when the
                // session has no device, as long as ExecuteOnWorkerThread lets it through.
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                    new UnifiedPOS.Biometrics.V1_3.UposException {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }), ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception, including a fault from GetSessionContext, is logged and
                // rethrown as it is.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The int is cast straight to BinaryConversion, so which values are accepted
                    // is up to the device property setter.
                    ConcretizationDevice(sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion) binaryConversion;
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // This uses the same mapping as the getter: the Convert lookup for the code, with
                // the extended code and message copied.
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>((
                    new UnifiedPOS.Biometrics.V1_3.UposException {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode) Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }), ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region Biometrics Members

        /// <summary>
        /// The explicit interface member forwards to the class's own GenerateConsumerID. Callers
        /// through the service contract and through the class therefore get IDs from the same
        /// source.
        /// </summary>
        string UnifiedPOS.Biometrics.V1_3.Biometrics.GenerateConsumerID()
        {
            return GenerateConsumerID();
        }

        #endregion
    }
}
