/*
 * Exposes the UnifiedPOS POSPrinter V1_3 contract over WCF by forwarding calls to a POS for .NET
 * PosPrinter held in a per-consumer session. OpenSession creates and registers an ISessionContext
 * under a ConsumerID. Later calls look that context up with GetSessionContext and run their device
 * work in a delegate passed to its DeviceThread.ExecuteOnWorkerThread, using ConcretizationDevice
 * to get the PosPrinter. OpenDevice opens the device and wires its events, CloseDevice disposes
 * it, and CloseSession releases the session and removes it. A PosControlException is logged and
 * rethrown as a FaultException carrying a UposException whose error code is mapped through the
 * Convert lookup; other exceptions are logged and rethrown, except in PrintBitmap, which reports
 * NotSupportedException as a Failure fault. Text for the printer is converted from ARTS binary
 * form using the session's IsLegacySO and CodePageConversion settings, then passed through
 * ProcessEscapeSequence.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;

using Microsoft.PointOfService;

using UnifiedPOS.POSPrinter;
using UnifiedPOS.POSPrinter.V1_3;
using TorteRo.Common;
using TargetMethod = TorteRo.Common.WorkerThreadHolder.TargetMethod;
using PrinterStation = UnifiedPOS.POSPrinter.V1_3.PrinterStation;
using PrinterSide = UnifiedPOS.POSPrinter.V1_3.PrinterSide;
using PageModePrintControl = UnifiedPOS.POSPrinter.V1_3.PageModePrintControl;
using BarCodeTextPosition = UnifiedPOS.POSPrinter.V1_3.BarCodeTextPosition;

namespace TorteRo.POSPrinter
{
    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter, IDisposable
    {
        #region Initial Settings

        #region Code generation and maintenance

        /// <summary>
        /// Properties method
        /// </summary>
        /// <value>
		/// The character string that described service provider
        /// </value>
		/// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
		/// </param>
		/// <returns>
		/// The character string that described service provider
		/// </returns>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
        	try
            {
                // The delegate below captures this local and assigns it, and the method returns it
                // after ExecuteOnWorkerThread; it stays null if the delegate never reaches the
                // assignment.
                string value = null;
    
                // The catch blocks below cover this lookup as well as the device access, so a
                // failed lookup is logged the same way.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // The property is read on the session's worker thread, the same thread the
                    // printing calls in this class use for this session.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
    
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                // A POS for .NET control error becomes a typed WCF fault: its ErrorCode is looked
                // up in Convert and cast to the contract's ErrorCode, ErrorCodeExtended is copied
                // unchanged, and the exception message becomes the fault reason.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged with the current method and rethrown with a bare
                // throw, which keeps its type and stack trace.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }

        /// <summary>
        /// Properties method
        /// </summary>
        /// <value>
        /// Version that is prepared by a service object UnifiedPOSVersion production process
        /// </value>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
		/// </param>
		/// <returns>
        /// Version that is prepared by a service object UnifiedPOSVersion production process
        /// </returns>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
        	try
            {
            	// The worker-thread delegate fills this in; it is null only if that delegate does
            	// not reach its assignment.
            	UposVersion value = null;
    
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // Major, Minor and Build are copied one by one from ServiceObjectVersion into
                    // the contract type, and each field gets the device again from
                    // ConcretizationDevice. For example, version 1.13.0 gives Major 1, Minor 13
                    // and Build 0; a Revision part is not carried over.
                    value = new UposVersion() { 
                        Build = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion.Build, 
                        Major = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion.Major, 
                        Minor = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion.Minor };
                });
    
                return value;
                
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                // The fault is built the same way as in the other methods, with the error code
                // mapped through Convert and the extended code passed through.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }

        /// <summary>
        /// Properties method
        /// </summary>
        /// <value>
        /// The character string that described physical device
        /// </value>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
		/// </param>
		/// <returns>
        /// The character string that described physical device
        /// </returns>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
        	try
            {
                string value = null;
    
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // DeviceDescription is the physical-device text. The service object's own text
                    // is returned by GetDeviceServiceDescription instead.
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
    
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        
        /// <summary>
        /// Properties method
        /// </summary>
        /// <value>
        /// The character string in which physical device name was shown
        /// </value>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
        /// </param>
        /// <returns>
        /// The character string in which physical device name was shown
        /// </returns>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
        	try
            {
                string value = null;
    
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // This is the open device object's DeviceName, not sessionContext.DeviceName,
                    // which is the configured name OpenDevice uses to open the device.
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
    
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }

        /// <summary>
        /// Properties method
        /// </summary>
        /// <value>
        /// The ID of the agency that the use is notified in SessionID of an encryption form
        /// </value>
        /// <returns>
        /// The ID of the agency that the use is notified in SessionID of an encryption form
        /// </returns>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            // Scans every session for one whose device is both claimed and enabled, and returns
            // that session's ConsumerID in encrypted form, or null if no session qualifies.
            try
            {
                // The session ID collection is not iterated directly. A copy is taken first, and
                // an InvalidOperationException while copying triggers another attempt.
                ICollection<string> sessionIDs = GetAllSessionIDs();
                string claimedConsumerID = null;
                // retry starts true so that the loop runs at least once. It is set again only in
                // the copy handler, so a successful copy ends the loop after one scan.
                bool retry = true;
                
                while (retry)
                {
                    retry = false;
                    List<string> ids;
                    try
                    {
                        ids = new List<string>(sessionIDs);
                    }
                    catch (InvalidOperationException)
                    {
                        // The collection was modified while copying it; start a fresh pass.
                        retry = true;
                        continue;
                    }
                    // IDs are checked in the order of the copied list, and the first match wins
                    // because the check above each step stops the scan once an ID is set. For
                    // example, if the list is A, B, C and both B and C are claimed and enabled, B
                    // is returned.
                    foreach (string id in ids)
                    {
                        if (claimedConsumerID != null)
                        {
                            break;
                        }
                        try
                        {
                            // If a session lookup or device check fails with KeyNotFoundException,
                            // InvalidOperationException or PosControlException, the handlers below
                            // swallow it and the scan moves on to the next ID.
                            ISessionContext sessionContext = this.GetSessionContext(id);

                            sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                            {
                                // Both flags must be true. A session that has claimed the device
                                // but not enabled it is not reported.
                                if (ConcretizationDevice(sessionContext.Device).Claimed == true && ConcretizationDevice(sessionContext.Device).DeviceEnabled == true)
                                {
                                    // The ID is assigned inside the worker delegate and tested on
                                    // this thread before the next ID is checked.
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException)
                        {
                            // ignores to avoid lock
                        }
                        catch (InvalidOperationException)
                        {
                            // ignores to avoid lock
                        }
                        catch (Microsoft.PointOfService.PosControlException)
                        {
                            // ignores to avoid lock
                        }
                    }
                }

                // If there are no sessions, or none has a claimed and enabled device, null is
                // returned and EncryptConsumerID is never called.
                if (claimedConsumerID != null)
                {
                    // The raw ConsumerID is never returned here; only the result of
                    // EncryptConsumerID leaves the method.
                    return this.EncryptConsumerID(claimedConsumerID);
                }
                return null;
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }

        /// <summary>
        /// Methord that starts session
        /// </summary>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
        /// </param>
        /// <param name="EndpointAddress">
        /// The endpoint adress of POSPrinterEvent WCF Service
        /// </param>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
        	try
            {
                // When EndpointAddress is null this stays null, and the session is created without
                // an event sink.
                UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventSink = null;
                if (EndpointAddress != null)
                {
                    // The binding and the other channel settings come from the client endpoint
                    // configuration named POSPrinterEventPort; only the address comes from the
                    // caller. A malformed address string makes the EndpointAddress constructor
                    // throw, and the general handler logs and rethrows that exception.
                    ChannelFactory<UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent> factory = new ChannelFactory<UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent>("POSPrinterEventPort", new EndpointAddress(EndpointAddress));
                    eventSink = factory.CreateChannel();
                }
                ISessionContext sessionContext = this.CreateSessionContext(ConsumerID, eventSink);
    
                // Five service-level events of the context are bound to this core's
                // SessionContext_ handlers, once per session, when the session is opened.
                sessionContext.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceDataEvent += new EventHandler<DataEventArgs>(this.SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);
                // This needs a WCF operation context, because OperationContext.Current is null
                // outside a service call. The endpoint serving this call is found by comparing
                // each host endpoint's address with the channel's local address.
                foreach (ServiceEndpoint ep in OperationContext.Current.Host.Description.Endpoints)
                {
                    // The loop has no break, so if several endpoints matched, the last one that
                    // has a ConfigDeviceBehavior would supply the settings.
                    if (ep.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // If no endpoint matches, or the matching one has no ConfigDeviceBehavior,
                        // the context keeps whatever values CreateSessionContext gave it.
                        ConfigDeviceBehavior configDeviceBehavior = ep.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            // ProviderSessionTimeout is copied unscaled, unlike the two event
                            // timeouts below.
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // A positive value is multiplied by 1000, so 30 becomes 30000. Zero or
                            // a negative value such as -1 is stored unchanged instead of being
                            // scaled to -1000.
                            sessionContext.EventPollingTimeout = configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }
    
                // Registration is the last step. If creating the channel, creating the context or
                // reading the configuration throws, no session is added for this ConsumerID.
                this.AddSession(ConsumerID, sessionContext);
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
            	
            	throw;
            }
        }
        
        /// <summary>
        /// Method to open for a session exclusive device
        /// </summary>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
        /// </param>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                // The ConsumerID must belong to a session opened with OpenSession.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // The device is created for the session on its first open, then opened, and
                    // its events are handed to the session context, which raises them to this core.
                    base.OpenDeviceInSessionContext(sessionContext, "POSPrinter", sessionContext.DeviceName);
                    // ConcretizationDevice returns the session device as a PosPrinter, which the
                    // calls below need.
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // Open runs after OpenDeviceInSessionContext. The event handlers are attached
                    // only if Open returns normally, so a failed open leaves no subscriptions from
                    // this call.
                    device.Open();
                    // The DirectIO, Error, OutputComplete and StatusUpdate device events are bound
                    // to the matching handler members of the session context.
                    device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                    device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }

        /// <summary>
        /// Method to close device 
        /// </summary>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
        /// </param>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // DisposeDevice runs on the session's worker thread, as the open did. The
                    // session itself stays registered until CloseSession.
                    DisposeDevice(sessionContext);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }

        /// <summary>
        /// Method to close session
        /// </summary>
        /// <param name="ConsumerID">
        /// The ID of the agency that the use is notified in SessionID
        /// </param>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // Unlike the device calls, this method does its work on the calling thread rather
                // than through DeviceThread.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Resources are released before the context is removed. If CloseSessionResources
                // throws, RemoveSessionContext is skipped and the session stays registered.
                CloseSessionResources(sessionContext);
                this.RemoveSessionContext(ConsumerID);
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Clears the page-mode print area of the session's printer on its worker thread.
        /// </summary>
        public virtual void ClearPrintArea(string ConsumerID)
        {
        	try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    // The session device is used as a PosPrinter; a session whose device is not
                    // open fails as Closed.
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.ClearPrintArea();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                // Device errors raised by ClearPrintArea reach the caller as a UposException fault
                // with the mapped error code.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Forwards a page-mode print control to the session's printer.
        /// </summary>
        public virtual void PageModePrint(string ConsumerID, PageModePrintControl Control)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // The contract enum is cast to the POS for .NET enum by its numeric value, so
                    // the two must share underlying values. The cast does not validate, so an
                    // unmatched number passes through unchanged.
                    Microsoft.PointOfService.PageModePrintControl control = (Microsoft.PointOfService.PageModePrintControl)Control;
                    device.PageModePrint(control);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Starts an insertion on the session's printer; EndInsertion on the same session completes
        /// it.
        /// </summary>
        public virtual void BeginInsertion(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // Timeout goes to the device exactly as received, with none of the
                    // seconds-to-milliseconds scaling OpenSession applies to the event timeouts.
                    device.BeginInsertion(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Starts a removal on the session's printer; EndRemoval on the same session completes it.
        /// </summary>
        public virtual void BeginRemoval(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // Timeout is forwarded unchanged, as in BeginInsertion.
                    device.BeginRemoval(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Switches the side the session's printer prints on.
        /// </summary>
        public virtual void ChangePrintSide(string ConsumerID, PrinterSide Side)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // The side is converted by numeric value between the two PrinterSide enums,
                    // without any range check.
                    Microsoft.PointOfService.PrinterSide side = (Microsoft.PointOfService.PrinterSide)Side;
                    device.ChangePrintSide(side);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Asks the session's printer to cut the paper.
        /// </summary>
        public virtual void CutPaper(string ConsumerID, int Percentage)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // No range check is made here; the Percentage value reaches the device as
                    // given.
                    device.CutPaper(Percentage);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Completes an insertion begun with BeginInsertion for this session.
        /// </summary>
        public virtual void EndInsertion(string ConsumerID)
        {
        	try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.EndInsertion();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Completes a removal begun with BeginRemoval for this session.
        /// </summary>
        public virtual void EndRemoval(string ConsumerID)
        {
        	try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.EndRemoval();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Performs a mark-sensed paper feed on the session's printer.
        /// </summary>
        public virtual void MarkFeed(string ConsumerID, int Type)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // Type stays a plain int and is passed on without being cast to an enum.
                    device.MarkFeed(Type);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Prints a bar code on the given station of the session's printer.
        /// </summary>
        public virtual void PrintBarCode(string ConsumerID, PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, BarCodeTextPosition TextPosition)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // Station and text position are converted by numeric value; the data is turned
                    // from ARTS binary back into text as in PrintNormal; symbology, height, width and
                    // alignment are passed to the device as given.
                    Microsoft.PointOfService.PrinterStation station = (Microsoft.PointOfService.PrinterStation)Station;
                    Microsoft.PointOfService.BarCodeTextPosition textPosition = (Microsoft.PointOfService.BarCodeTextPosition)TextPosition;
                    // ProcessEscapeSequence runs on the output of ConvertARTSBinaryToString, so
                    // escape sequences are handled in the decoded text and not in the ARTS form.
                    device.PrintBarCode(station, ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data)), Symbology, Height, Width, Alignment, textPosition);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
        /// <summary>
        /// Prints a bitmap named by FileName after UriToTempFileHelper has resolved it to a local
        /// path.
        /// </summary>
        public virtual void PrintBitmap(string ConsumerID, PrinterStation Station, string FileName, int Width, int Alignment)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The device is resolved on the calling thread only to read AsyncMode before the
                // helper runs. The bitmap itself is printed inside the worker-thread delegate.
                PosPrinter device = this.ConcretizationDevice(sessionContext.Device);

                // FileName and the negation of AsyncMode are passed to the helper. The helper
                // calls back with a Path, and that Path, not FileName, is the one given to the
                // printer.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FileName, !device.AsyncMode, delegate(String Path)
                {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                    {
                        // The device is resolved again inside the worker delegate instead of
                        // reusing the instance read above.
                        PosPrinter posDevice = ConcretizationDevice(sessionContext.Device);
                        Microsoft.PointOfService.PrinterStation station = (Microsoft.PointOfService.PrinterStation)Station;
                        posDevice.PrintBitmap(station, Path, Width, Alignment);
                    });
                });
            }
            catch (NotSupportedException eNS)
            {
                // Among these methods, only PrintBitmap handles NotSupportedException. It is
                // reported as ErrorCode.Failure with ErrorCodeExtended 0, and the exception
                // message becomes the fault reason.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), eNS);

                UnifiedPOS.POSPrinter.V1_3.UposException uposException = new UnifiedPOS.POSPrinter.V1_3.UposException();
                uposException.ErrorCode = UnifiedPOS.POSPrinter.V1_3.ErrorCode.Failure;
                uposException.ErrorCodeExtended = 0;

                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(uposException, eNS.Message);
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                // The mapping is the same as elsewhere, with the UposException filled in separate
                // statements.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                UnifiedPOS.POSPrinter.V1_3.UposException uposException = new UnifiedPOS.POSPrinter.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode];
                uposException.ErrorCodeExtended = ePos.ErrorCodeExtended;

                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(uposException, ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);

                throw;
            }
        }
        /// <summary>
        /// Prints data at once on the given station of the session's printer.
        /// </summary>
        public virtual void PrintImmediate(string ConsumerID, PrinterStation Station, string Data)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread((TargetMethod)delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // The station is converted by numeric value, as in PrintBarCode and
                    // PrintBitmap.
                    Microsoft.PointOfService.PrinterStation station = (Microsoft.PointOfService.PrinterStation)Station;
                    // Data is turned from ARTS binary back into text as in PrintNormal.
                    device.PrintImmediate(station, ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data)));
                });
            }
            catch (Microsoft.PointOfService.PosControlException ePos)
            {
                // Errors from the conversion helpers that are not PosControlException skip this
                // fault mapping and are rethrown by the general handler below.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ePos);
                
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { 
                    ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ePos.ErrorCode], 
                    ErrorCodeExtended = ePos.ErrorCodeExtended },
                    ePos.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                
            	throw;
            }
        }
    }
}
