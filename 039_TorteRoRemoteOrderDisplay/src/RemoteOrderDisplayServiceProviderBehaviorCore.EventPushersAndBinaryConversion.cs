/*
 * Pushes device events from the service to a client's WCF event endpoint and exposes the legacy
 * BinaryConversion setting. Each pusher resolves the session's event port once and sends the event
 * with the consumer ID and device name. Where the client replies, the pusher copies the reply back
 * into the event arguments so the local caller sees the client's answer. All of them, and Open,
 * share one retry loop: a timeout or missing endpoint is retried every second until the call
 * succeeds or the session is closed, while other exceptions end the loop silently. The binary
 * conversion getter and setter touch the device only when the session holds a legacy control
 * object.
 */
using System;
using Microsoft.PointOfService;
using System.Reflection;
using UnifiedPOS.RemoteOrderDisplay;
using UnifiedPOS.RemoteOrderDisplayEvents;
using System.ServiceModel;
using System.Threading;
using TorteRo.Common;
using UnifiedPOS.RemoteOrderDisplay.V1_3;

namespace TorteRo.RemoteOrderDisplay
{
    public partial class RemoteOrderDisplayServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
    {
        #region RemoteOrderDisplay members
        #region Event Property
        #region Event Emit Method
        /// <summary>
        /// Forwards a direct I/O event to the client and copies the client's reply back into e. A
        /// timeout or unreachable endpoint is retried after a one-second pause until the call succeeds
        /// or the session closes. Any other exception is dropped, and e is left as it was.
        /// </summary>
        public virtual void FireDirectIOEvent(ISessionContext sessionContext, DirectIOEventArgs e)
        {
            // Resolved once before the loop, so every retry goes to the same event port.
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry;
            do
            {
                try
                {
                    // A non-string Object makes this cast throw; that is not a network error, so
                    // the loop ends and the event is not delivered.
                    string data = (string)e.Object;
                    // Text is converted to Unicode before sending, and the reply is converted back
                    // to the local form at the assignment to e.Object, both using the session's
                    // legacy flag and code page conversion setting.
                    string src = TextConvertToUnicode(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);

                    UnifiedPOS.RemoteOrderDisplayEvents.V1_3.DirectIOData directIOData = consumerEventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, src);

                    // The client's reply overwrites the event's Data and Object, which is how a
                    // direct I/O event returns values to the code that raised it.
                    e.Data = directIOData.Data;
                    e.Object = TextConvertToLocale(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directIOData.Obj);
                    retry = false;
                }
                catch (Exception ex)
                {
                    // Only these two network failures lead to a retry. The loop has no count: it
                    // pauses a second before each retry and keeps going for as long as the session
                    // stays open.
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        // Closure is checked only after a failed call, so a call that succeeds is
                        // never cut short by the session closing.
                        if (sessionContext.IsClosed)
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            // Leaving here keeps e unchanged, so the caller sees its own values as
                            // the reply.
                            break;
                        }
                        else
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Forwards an error event and writes the client's chosen response back into
        /// e.ErrorResponse. Code, locus and response go through EventConvert into the WS-POS enum
        /// types, and the returned response is mapped back the same way. Retries follow the direct
        /// I/O pusher; any other exception leaves e.ErrorResponse as it came in.
        /// </summary>
        public virtual void FireErrorEvent(ISessionContext sessionContext, DeviceErrorEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse errorRes = consumerEventPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorLocus)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[e.ErrorLocus], (UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[e.ErrorResponse]);
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[errorRes];
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            // With the session gone no client can answer, so the response is set
                            // to Clear instead of keeping the incoming value.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;

                            break;
                        }
                        else
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Sends only the output ID of a finished asynchronous output; there is no reply to copy
        /// back, and the retry loop matches the other pushers.
        /// </summary>
        public virtual void FireOutputCompleteEvent(ISessionContext sessionContext, OutputCompleteEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    consumerEventPort.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            break;
                        }
                        else
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Passes e.Status through unchanged, so any status value the device reports reaches the
        /// client as the same integer.
        /// </summary>
        public virtual void FireStatusUpdateEvent(ISessionContext sessionContext, StatusUpdateEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    consumerEventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            break;
                        }
                        else
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }
        #endregion
        #endregion

        #region Method
        /// <summary>
        /// Calls Dummy on the client's event port to confirm it can be reached, retrying each
        /// second on timeout or missing endpoint; it returns once the call succeeds, the session is
        /// closed, or another exception occurs, and never reports failure to the caller.
        /// </summary>
        public virtual void Open(ISessionContext sessionContext, string deviceName)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    consumerEventPort.Dummy();
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            break;
                        }
                        else
                        {
                            Log(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }
        #endregion

        #region Property
        /// <summary>
        /// Returns the legacy device's BinaryConversion as an integer, or 0 when the session is not
        /// a legacy service object.
        /// </summary>
        public int GetBinaryConversion()
        {
            LogStart();

            int value = 0;
            try
            {
                // Only a legacy control object implements ILegacyControlObject, so the cast is
                // attempted only when IsLegacySO is set.
                if (((ISessionContext)SessionContext).IsLegacySO)
                {
                    value = (int)((Microsoft.PointOfService.ILegacyControlObject)((ISessionContext)SessionContext).Device).BinaryConversion;
                }
            }
            catch (Exception ex)
            {
                // If HandlerException returns, value stays 0.
                HandlerException(this.GetType(), MethodBase.GetCurrentMethod(), ex);
            }

            return value;
        }

        /// <summary>
        /// Sets BinaryConversion on a legacy device; for other sessions the call does nothing. The
        /// integer is cast to the enum without a range check, so any value passes the cast and is
        /// handed to the device.
        /// </summary>
        public void SetBinaryConversion(int binaryConversion)
        {
            LogStart();

            try
            {
                if (((ISessionContext)SessionContext).IsLegacySO)
                {
                    ((Microsoft.PointOfService.ILegacyControlObject)((ISessionContext)SessionContext).Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                }
            }
            catch (Exception ex)
            {
                // A failure while setting the property is passed to HandlerException rather than
                // thrown here.
                HandlerException(this.GetType(), MethodBase.GetCurrentMethod(), ex);
            }
        }
        #endregion
        #endregion
    }
}
