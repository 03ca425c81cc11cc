/*
 * Exposes line display operations as a UnifiedPOS service and forwards each one to a
 * Microsoft.PointOfService LineDisplay kept in a session context for each consumer. OpenSession
 * builds that context, adds an optional event callback channel, applies the endpoint's
 * ConfigDeviceBehavior settings and registers it. OpenDevice then creates and opens the device,
 * and CloseDevice and CloseSession release it. The other methods look up the context by consumer
 * ID and run the device call as a delegate on the session's DeviceThread, returning results
 * through captured locals. PosControlExceptions become FaultExceptions; other exceptions are
 * logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.PointOfService;
using UnifiedPOS.LineDisplay.V1_3;
using UnifiedPOS.LineDisplayEvents.V1_3;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode;
using DisplayTextMode = UnifiedPOS.LineDisplay.V1_3.DisplayTextMode;
using DisplayScrollText = UnifiedPOS.LineDisplay.V1_3.DisplayScrollText;
using DisplaySetDescriptor = UnifiedPOS.LineDisplay.V1_3.DisplaySetDescriptor;
using LineDisplayEvent = UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent;

namespace TorteRo.LineDisplay
{
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay.V1_3.LineDisplay, IDisposable
    {
        #region Methods

        #region LineDisplay Members

        /// <summary>
        /// Reads the firmware-update capability from the session's device. value starts as false
        /// and is read only after ExecuteOnWorkerThread returns, so the method returns whatever the
        /// delegate assigned to it.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                // The lookup runs on the calling thread before anything is queued. Only the device
                // access inside the delegate goes through the worker thread.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The anonymous delegate captures value and sessionContext. Its assignment to
                // value is therefore visible here once the worker call is done.
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Convert maps the Microsoft.PointOfService error code to the UnifiedPOS
                // ErrorCode, while ErrorCodeExtended and the message pass through unchanged. The
                // consumer receives a typed UposException fault instead of the raw device
                // exception.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace. Only PosControlException is turned
                // into a fault; every other exception reaches the caller as it was thrown.
                throw;
            }
        }

        /// <summary>
        /// Unlike the device-backed getters, this method makes no worker-thread call and has no
        /// try/catch. The lookup result is discarded, and the text comes from a field that every
        /// session shares, not from the device.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        /// <summary>
        /// Follows the same pattern as the control description. The version is a field value,
        /// identical for all consumers, and any exception from the lookup passes out of this method
        /// without being logged.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }

        /// <summary>
        /// Reads ServiceObjectDescription from the session's device on the worker thread. value
        /// starts as null and holds whatever the delegate assigned.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // If the delegate never assigns value, this 0.0.0 default is what gets converted
                // and returned.
                Version value = new Version(0, 0, 0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                // This is the service object version the device reports.
                value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                return new UposVersion { Build = value.Build, Major = value.Major, Minor = value.Minor };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Works like the service description read, but returns the device's DeviceDescription
        /// property.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Works like the other string getters, returning the device's DeviceName as read on the
        /// worker thread.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Scans every open session for one whose device reports Claimed, and returns that
        /// session's consumer ID encrypted, or null if none is claimed. Each Claimed check runs on
        /// its own session's worker thread.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // The ID collection is fetched once, and a retry walks this same collection again.
                ICollection<string> ids = GetAllSessionIDs();
                string claimedConsumerID = null;
            // Control comes back here when a session check throws InvalidOperationException.
            // claimedConsumerID is tested at the top of each pass, so a restart after a hit stops
            // immediately.
            retry:
                foreach (string id in ids)
                {
                    // Failures for a single ID are absorbed. A KeyNotFoundException or
                    // PosControlException skips that ID, and an InvalidOperationException restarts
                    // the scan from the first ID.
                    try
                    {
                        // The scan stops at the first claimed session found. With several claimed,
                        // only the first in enumeration order is reported.
                        if (claimedConsumerID != null)
                            break;
                        var sessionContext = GetSessionContext(id);
                        WorkerThreadHolder.TargetMethod method = delegate()
                        {
                            // A device that is not claimed leaves claimedConsumerID null, so the
                            // scan moves on to the next ID.
                            if (ConcretizationDevice(sessionContext.Device).Claimed)
                                claimedConsumerID = id;
                        };
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                    }
                    catch (KeyNotFoundException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                        // The goto leaves the foreach, which ends that enumeration, and starts a
                        // new enumeration over ids.
                        goto retry;
                    }
                    catch (PosControlException)
                    {
                    }
                }
                // An empty ID set, or one with no claimed device, yields null instead of a fault.
                // Only an ID that was found is passed to EncryptConsumerID.
                if (claimedConsumerID != null)
                    return EncryptConsumerID(claimedConsumerID);
                return null;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Creates and registers the session for ConsumerID, and must run before any other call for
        /// that consumer. Device settings come from the ConfigDeviceBehavior of the endpoint this
        /// call arrived on.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            try
            {
                LineDisplayEvent channel = null;
                // With a null EndpointAddress the session gets a null event channel. Otherwise a
                // channel is built from the "LineDisplayEventPort" endpoint configuration and
                // aimed at the address the consumer supplied.
                if (EndpointAddress != null)
                {
                    var factory = new ChannelFactory<LineDisplayEvent>("LineDisplayEventPort", new EndpointAddress(EndpointAddress));
                    channel = factory.CreateChannel();
                }
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, channel);
                // All five session events are wired to this object's handlers before the session
                // is registered.
                sessionContext.ServiceDirectIOEvent += SessionContext_ServiceDirectIOEvent;
                sessionContext.ServiceDataEvent += SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent += SessionContext_ServiceErrorEvent;
                sessionContext.ServiceOutputCompleteEvent += SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent += SessionContext_ServiceStatusUpdateEvent;
                // Finds the host endpoint whose address matches the local address of the channel
                // carrying this call, so each endpoint's settings apply only to sessions opened
                // through it. The loop does not break, so if several endpoints match, the last
                // one's settings win.
                foreach (ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        var configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            // OpenDevice later passes this DeviceName when it creates the device.
                            // If no ConfigDeviceBehavior is found, the name stays as
                            // CreateSessionContext left it.
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // Positive polling and response timeouts are multiplied by 1000, so 30
                            // becomes 30000. Zero or negative values are copied unchanged, and
                            // ProviderSessionTimeout is never scaled.
                            sessionContext.EventPollingTimeout = configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }
                // Registration comes last, so if any earlier step throws, no session is added
                // under ConsumerID.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    // Creates the session's device by its configured name, opens it and hooks the
                    // events DisposeDevice unhooks.
                    OpenDeviceInSessionContext(sessionContext, "LineDisplay", sessionContext.DeviceName);
                    Microsoft.PointOfService.LineDisplay device = ConcretizationDevice(sessionContext.Device);
                    // Open runs before the handlers are attached. If Open throws, the delegate
                    // stops and no device event handlers are subscribed.
                    device.Open();
                    device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Tears down the device through the same session DeviceThread that OpenDevice used. The
        /// session stays registered until CloseSession is called.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    DisposeDevice(sessionContext);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Unlike the device calls, this method runs entirely on the calling thread. Resources are
        /// released before the context is removed, so if CloseSessionResources throws,
        /// RemoveSessionContext is skipped and the session stays registered.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                CloseSessionResources(sessionContext);
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Takes no display data, so the only failure points are the session lookup and the
        /// device's own ClearText call.
        /// </summary>
        public virtual void ClearText(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).ClearText();
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Data and Attribute are captured by the delegate and passed to the device on the
        /// session's worker thread, Attribute mapped through Convert.
        /// </summary>
        public virtual void DisplayText(string ConsumerID, string Data, DisplayTextMode Attribute)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    // Data is passed exactly as received, and nothing in this method applies the
                    // session's CodePageConversion setting. Attribute is looked up in Convert
                    // inside the delegate, so the lookup runs on the worker thread.
                    ConcretizationDevice(sessionContext.Device).DisplayText(Data, (Microsoft.PointOfService.DisplayTextMode)Convert[Attribute]);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Row and Column are forwarded as given. Any range check happens in the device.
        /// </summary>
        public virtual void DisplayTextAt(string ConsumerID, int Row, int Column, string Data, DisplayTextMode Attribute)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    // Attribute goes through the same Convert mapping used by DisplayText, and
                    // Data is likewise passed unconverted.
                    ConcretizationDevice(sessionContext.Device).DisplayTextAt(Row, Column, Data, (Microsoft.PointOfService.DisplayTextMode)Convert[Attribute]);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Direction is mapped through Convert and Units forwarded unchanged. This method checks neither.
        /// </summary>
        public virtual void ScrollText(string ConsumerID, DisplayScrollText Direction, int Units)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    // The Convert lookup for Direction runs inside the delegate, so any exception
                    // from it is raised on the worker thread.
                    ConcretizationDevice(sessionContext.Device).ScrollText((Microsoft.PointOfService.DisplayScrollText)Convert[Direction], Units);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards ClearDescriptors with no arguments. Only the session lookup and the device call
        /// can fail.
        /// </summary>
        public virtual void ClearDescriptors(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).ClearDescriptors();
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Descriptor is passed as given, and only Attribute is mapped through Convert to the
        /// Microsoft.PointOfService DisplaySetDescriptor.
        /// </summary>
        public virtual void SetDescriptor(string ConsumerID, int Descriptor, DisplaySetDescriptor Attribute)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).SetDescriptor(Descriptor, (Microsoft.PointOfService.DisplaySetDescriptor)Convert[Attribute]);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// All six viewport and window dimensions are forwarded in the same order to the device's
        /// CreateWindow.
        /// </summary>
        public virtual void CreateWindow(string ConsumerID, int ViewportRow, int ViewportColumn, int ViewportHeight, int ViewportWidth, int WindowHeight, int WindowWidth)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).CreateWindow(ViewportRow, ViewportColumn, ViewportHeight, ViewportWidth, WindowHeight, WindowWidth);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Passes no window number to the device's DestroyWindow.
        /// </summary>
        public virtual void DestroyWindow(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DestroyWindow();
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Window is forwarded without a range check, so any validation of it happens in the device
        /// call.
        /// </summary>
        public virtual void RefreshWindow(string ConsumerID, int Window)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).RefreshWindow(Window);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// GlyphCode and the Glyph array are handed over as is. This method checks Glyph for
        /// neither null nor length.
        /// </summary>
        public virtual void DefineGlyph(string ConsumerID, int GlyphCode, byte[] Glyph)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DefineGlyph(GlyphCode, Glyph);
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The character read on the worker thread comes back through the captured value, which
        /// starts at 0.
        /// </summary>
        public virtual int ReadCharacterAtCursor(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ReadCharacterAtCursor();
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion LineDisplay Members

        #endregion Methods
    }
}
