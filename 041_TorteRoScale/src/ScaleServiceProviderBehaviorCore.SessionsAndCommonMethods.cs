/*
 * Exposes the UnifiedPOS scale operations as WCF service methods keyed by a consumer ID, and
 * forwards each one to a per-session Microsoft.PointOfService device. OpenSession builds a session
 * context, with an event callback channel if the consumer gives an address, copies device settings
 * from the behavior on the endpoint the call arrived on, and only then registers the session.
 * OpenDevice creates and opens the device for that session, and CloseDevice and CloseSession take
 * it down again. Most other methods look the session up by consumer ID, run the device call
 * through the session's DeviceThread, and carry any result out through a captured local. Every
 * method with a catch block logs and converts a PosControlException into a typed UposException
 * fault, and logs and rethrows any other exception unchanged.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Reflection;

using UnifiedPOS.Scale.V1_3;

using TorteRo.Common;
using Microsoft.PointOfService;

namespace TorteRo.Scale
{
    public partial class ScaleServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Scale.V1_3.Scale, IDisposable
    {
        #region Service Code Generated

        /// <summary>
        /// Creates the session for ConsumerID, which the other methods later look up through
        /// GetSessionContext with the same ID. All configuration is applied before AddSession, so
        /// an exception anywhere earlier in the try block leaves nothing registered under that ID.
        /// </summary>
        public virtual void OpenSession(String ConsumerID, String EndpointAddress)
        {
            try
            {
                // Stays null when the consumer sends no endpoint address, so the session is then
                // created without an event callback channel.
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent ScaleEventChannel = null;

                if (EndpointAddress != null)
                {
                    // This ChannelFactory constructor takes binding and contract settings from the
                    // client endpoint configuration named "ScaleEventPort" and overrides only the
                    // address with the one the consumer sent. A malformed address string makes the
                    // EndpointAddress constructor throw, and the general catch below logs and
                    // rethrows that exception.
                    ChannelFactory<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent> channelFactory = new ChannelFactory<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>("ScaleEventPort", new EndpointAddress(EndpointAddress));
                    // The factory itself is not kept; only the channel proxy it creates is handed
                    // to the session.
                    ScaleEventChannel = channelFactory.CreateChannel();

                }
                // The session gets the callback channel, or null, here, but it is not registered
                // until its handlers and endpoint settings have been attached below.
                ISessionContext mySession = base.CreateSessionContext(ConsumerID, ScaleEventChannel);
                // Each of the five session events is routed to a handler in this class. The
                // device's own Data, DirectIO, Error and StatusUpdate events are connected to the
                // session's handlers later, in OpenDevice.
                mySession.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
                mySession.ServiceDataEvent += new EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent);
                mySession.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
                mySession.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
                mySession.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);

                // OperationContext.Current is only set while a WCF operation is executing, so this
                // method has to be called through the service host. If it is called outside one,
                // this line throws NullReferenceException, and the general catch logs and rethrows
                // it.
                foreach (System.ServiceModel.Description.ServiceEndpoint srvEndPt in OperationContext.Current.Host.Description.Endpoints)
                {
                    // Picks the configured endpoint whose address is the one this request came in
                    // on. When a host exposes several endpoints, each with its own
                    // ConfigDeviceBehavior, each session takes the settings of the endpoint it
                    // used. If no endpoint matches, the session keeps whatever values
                    // CreateSessionContext gave it.
                    if (srvEndPt.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // Find returns null when the endpoint carries no behavior of this type,
                        // and the check below then leaves the session's defaults in place.
                        ConfigDeviceBehavior configDeviceBehavior = srvEndPt.Behaviors.Find<ConfigDeviceBehavior>();

                        if (configDeviceBehavior != null)
                        {
                            mySession.DeviceName = configDeviceBehavior.deviceName;
                            // ProviderSessionTimeout is copied as is, without the
                            // seconds-to-milliseconds scaling applied to the two event timeouts.
                            mySession.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // The timeouts in the config file are given in seconds.
                            mySession.EventPollingTimeout = (configDeviceBehavior.eventPollingTimeout > 0) ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            // Same rule as the polling timeout. A positive value such as 30
                            // becomes 30000, while zero or a negative value is passed through
                            // unchanged, so -1 stays -1 instead of turning into -1000.
                            mySession.EventResponseTimeout = (configDeviceBehavior.eventResponseTimeout > 0) ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            // DisplayText and DirectIO later pass this flag, together with
                            // IsLegacySO, to the ARTS binary/string conversion helpers.
                            mySession.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }

                // Registering last means the session becomes visible to the other methods only
                // once its handlers and endpoint settings are in place.
                base.AddSession(ConsumerID, mySession);
            }
            catch (PosControlException exception)
            {
                // The current method's reflection info is passed so the log entry names the
                // operation that failed.
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                // The device library's error code is looked up through Convert and cast to the
                // web-service ErrorCode, while ErrorCodeExtended and the message are carried over
                // unchanged. The consumer therefore receives a typed fault instead of a raw
                // exception. Every other method in this class repeats this pattern.
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                // The bare throw keeps the original stack trace, and the exception reaches WCF as
                // it is rather than as a UposException fault.
                throw;
            }
        }

        /// <summary>
        /// Works on the session that OpenSession registered under the same ConsumerID, and creates
        /// and opens its device.
        /// </summary>
        public virtual void OpenDevice(String ConsumerID)
        {
            try
            {
                // The session is looked up on the calling thread; only the device work is moved to
                // the worker thread.
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                // Every device call runs on the session's worker thread. Exceptions thrown there
                // must reach this method, or the catch blocks below never see them. The delegate
                // creates the session's device, opens it and hooks the events DisposeDevice unhooks.
                mySession.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The base class creates the session's device for the "Scale" type and the
                    // DeviceName taken from endpoint configuration. Every later device call in
                    // this class reaches it through ConcretizationDevice(mySession.Device).
                    base.OpenDeviceInSessionContext(mySession, "Scale", mySession.DeviceName);
                    // Open runs before any event subscription, so if opening throws, no handler
                    // has been attached and the exception leaves through the catch blocks.
                    ConcretizationDevice(mySession.Device).Open();
                    // The handlers belong to the session, so events raised by this device are
                    // dispatched through the session that opened it.
                    ConcretizationDevice(mySession.Device).DataEvent += mySession.DeviceDataEventHandler;
                    ConcretizationDevice(mySession.Device).DirectIOEvent += mySession.DeviceDirectIOEventHandler;
                    ConcretizationDevice(mySession.Device).ErrorEvent += mySession.DeviceErrorEventHandler;
                    ConcretizationDevice(mySession.Device).StatusUpdateEvent += mySession.DeviceStatusUpdateEventHandler;
                });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Takes down the session's device through DisposeDevice, on the same worker thread that
        /// opened it. The session itself stays registered; only CloseSession removes it.
        /// </summary>
        public virtual void CloseDevice(String ConsumerID)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                // Running DisposeDevice on the worker thread keeps the device's teardown on the
                // same thread as its other calls.
                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { DisposeDevice(mySession); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Releases the session's resources and then unregisters it.
        /// </summary>
        public virtual void CloseSession(String ConsumerID)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);
            
                // This step comes before removal. If CloseSessionResources throws,
                // RemoveSessionContext is skipped and the session stays registered under
                // ConsumerID.
                CloseSessionResources(mySession);
                
                // After removal, later calls with this ConsumerID no longer find this session
                // context.
                base.RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Forwards ClearInput to the session's device on its worker thread; no argument or result
        /// crosses the boundary.
        /// </summary>
        public virtual void ClearInput(String ConsumerID)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(mySession.Device).ClearInput(); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Sends text to the scale's display after converting it from its web-service form.
        /// </summary>
        public virtual void DisplayText(String ConsumerID, String Data)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Data is turned into a string by ConvertARTSBinaryToString. The result
                    // depends on the session's IsLegacySO and CodePageConversion values, so the
                    // same input can reach the device differently for sessions opened on different
                    // endpoints.
                    ConcretizationDevice(mySession.Device).DisplayText(ConvertARTSBinaryToString(mySession.IsLegacySO, mySession.CodePageConversion, Data));
                }
                );
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Reads one weight from the device, passing Timeout through unchanged.
        /// </summary>
        public virtual decimal ReadWeight(String ConsumerID, Int32 Timeout)
        {
            // resvalue starts at 0 and is replaced inside the delegate. It is returned only after
            // ExecuteOnWorkerThread has come back, so the value the caller gets is the one the
            // device call produced.
            try            {                ISessionContext mySession = base.GetSessionContext(ConsumerID);                decimal resvalue = new decimal(0);                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { resvalue = ConcretizationDevice(mySession.Device).ReadWeight(Timeout); });
                // A timeout or device error thrown by ReadWeight comes back here as
                // PosControlException and is returned to the consumer as a fault, not as a weight
                // of 0.
                return resvalue;            }            catch (PosControlException exception)            {                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );            }            catch (Exception e)            {                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );                throw;            }
        }

        /// <summary>
        /// Forwards ZeroScale to the session's device on its worker thread.
        /// </summary>
        public virtual void ZeroScale(String ConsumerID)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { ConcretizationDevice(mySession.Device).ZeroScale(); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Runs the device health check at the requested level.
        /// </summary>
        public virtual void CheckHealth(String ConsumerID, UnifiedPOS.Scale.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

				// Level is a web-service enum, so it is looked up through Convert and cast to the
				// library's HealthCheckLevel before it reaches the device.
				mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { ConcretizationDevice(mySession.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Claims the device for this session, passing Timeout through unchanged.
        /// </summary>
        public virtual void Claim(String ConsumerID, Int32 Timeout)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { ConcretizationDevice(mySession.Device).Claim(Timeout); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Passes a DirectIO command through to the device and converts the result back into the
        /// web-service DirectIOData.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.DirectIOData DirectIO(String ConsumerID, Int32 Command, Int32 Data, Object Obj)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);
                // A placeholder only; the delegate replaces it with the device's result, and the
                // returned Data and Obj come from that result.
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Obj is cast to string before conversion. A null Obj passes through as null,
                    // while any other non-string object makes the cast throw InvalidCastException
                    // inside the delegate, and the general catch logs and rethrows it.
                    value = ConcretizationDevice(mySession.Device).DirectIO(Command, Data, ConvertARTSBinaryToString(mySession.IsLegacySO, mySession.CodePageConversion, (string)Obj));
                }
                );

                // Create value for Web Services
                return new UnifiedPOS.Scale.V1_3.DirectIOData()
                { Data = value.Data, Obj = ConvertStringToARTSBinary(mySession.IsLegacySO, mySession.CodePageConversion, (string)value.Object) };
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }

        }

        /// <summary>
        /// Releases this session's claim on the device.
        /// </summary>
        public virtual void Release(String ConsumerID)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // FreezeEvents is forced on while the device is released, so no event is
                    // delivered during the Release; the caller's earlier setting is put back after.
                    bool freezeEvents = ConcretizationDevice(mySession.Device).FreezeEvents;
                    ConcretizationDevice(mySession.Device).FreezeEvents = true;
                    // The finally block restores the saved flag even when Release throws, so a
                    // failed Release does not leave events frozen.
                    try { ConcretizationDevice(mySession.Device).Release(); }
                    finally { ConcretizationDevice(mySession.Device).FreezeEvents = freezeEvents; }
                });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Resets the named statistics on the device.
        /// </summary>
        public virtual void ResetStatistics(String ConsumerID, UnifiedPOS.Scale.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                // Only each entry's Name is sent, and any Value in StatisticsBuffer is ignored. A
                // null StatisticsBuffer makes Select throw ArgumentNullException inside the
                // delegate.
                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { ConcretizationDevice(mySession.Device).ResetStatistics(StatisticsBuffer.Select(s => s.Name).ToArray()); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );

                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Returns the device's statistics for the requested names.
        /// </summary>
        public virtual String RetrieveStatistics(String ConsumerID, UnifiedPOS.Scale.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);
                // Stays null unless the delegate assigns the device's result, which it has done by
                // the time the return below runs.
                string res = null;

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // As in ResetStatistics, only the names from StatisticsBuffer reach the
                    // device.
                    res = ConcretizationDevice(mySession.Device).RetrieveStatistics(StatisticsBuffer.Select(s => s.Name).ToArray());
                }
                );

                // The device's result is returned as is, with no conversion.
                return res;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes statistic values to the device.
        /// </summary>
        public virtual void UpdateStatistics(String ConsumerID, UnifiedPOS.Scale.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                // Each entry becomes a library Statistic built from its Name and Value, in the
                // list's order. Unlike the reset and retrieve methods, the values are used here.
                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { ConcretizationDevice(mySession.Device).UpdateStatistics(StatisticsBuffer.Select(s => new Microsoft.PointOfService.Statistic(s.Name, s.Value)).ToArray()); });
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Compares the device firmware with the firmware named by FirmwareFileName.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.CompareFirmwareResult CompareFirmwareVersion(String ConsumerID, String FirmwareFileName)
        {
            try
            {
                // Different is only the starting value. If the helper never invokes the delegate,
                // this is what the caller gets back.
                UnifiedPOS.Scale.V1_3.CompareFirmwareResult result = UnifiedPOS.Scale.V1_3.CompareFirmwareResult.Different;

                // The helper is given the file name and the flag true (UpdateFirmware passes
                // false). The string s handed to the delegate, not FirmwareFileName, is what
                // reaches the device.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
                    FirmwareFileName, 
                    true, 
                    delegate(String s) 
                    { 
                        // The session is looked up inside the delegate, so an unknown ConsumerID
                        // only surfaces once the helper runs the delegate.
                        ISessionContext mySession = base.GetSessionContext(ConsumerID);

                        // The device's comparison result is cast to the web-service
                        // CompareFirmwareResult by its numeric value.
                        result = (UnifiedPOS.Scale.V1_3.CompareFirmwareResult)ConcretizationDevice(mySession.Device).CompareFirmwareVersion(s); 
                    }
                );

                return result;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Updates the device firmware from the file named by FirmwareFileName.
        /// </summary>
        public virtual void UpdateFirmware(String ConsumerID, String FirmwareFileName)
        {
            try
            {
                // Same helper as in CompareFirmwareVersion, but with the flag false. Any exception
                // thrown by the delegate or the helper goes to the catch blocks below.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
                    FirmwareFileName,
                    false,
                    delegate(String s)
                    {
                        ISessionContext mySession = base.GetSessionContext(ConsumerID);

                        // The string s produced by the helper is what the device receives, and the
                        // update runs on the session's worker thread.
                        mySession.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(mySession.Device).UpdateFirmware(s); });
                    }
                );
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), exception );
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>( new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message );
            }
            catch (Exception e)
            {
                base.LogWriteLineException( MethodInfo.GetCurrentMethod(), e );
                throw;
            }
        }

        /// <summary>
        /// Needs no session or device and returns the version held in _wsposVersion, so it can be
        /// called before OpenSession.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }
        
        #region Specific
        /// <summary>
        /// Reads CapFreezeValue from the session's device. The other capability getters below
        /// follow the same shape and differ only in the property they read.
        /// </summary>
        public bool GetCapFreezeValue(String ConsumerID)
        {
            try {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                // false is a placeholder that the delegate overwrites. If the device read throws,
                // no value is returned and the consumer gets a fault instead.
                Boolean value = false;

                // The property is read on the worker thread like any other device call, and the
                // captured local carries the value back.
                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { value = ConcretizationDevice(mySession.Device).CapFreezeValue; });

                return value;
            }
            catch (PosControlException exception) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception e) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapReadLiveWeightWithTare through the session's worker thread, in the same way as
        /// GetCapFreezeValue.
        /// </summary>
        public bool GetCapReadLiveWeightWithTare(String ConsumerID)
        {
            try {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                Boolean value = false;

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { value = ConcretizationDevice(mySession.Device).CapReadLiveWeightWithTare; });

                return value;
            }
            catch (PosControlException exception) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception e) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSetUnitPriceWithWeightUnit through the session's worker thread, in the same way
        /// as GetCapFreezeValue.
        /// </summary>
        public bool GetCapSetUnitPriceWithWeightUnit(String ConsumerID)
        {
            try {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                Boolean value = false;

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { value = ConcretizationDevice(mySession.Device).CapSetUnitPriceWithWeightUnit; });

                return value;
            }
            catch (PosControlException exception) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception e) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSpecialTare through the session's worker thread, in the same way as
        /// GetCapFreezeValue.
        /// </summary>
        public bool GetCapSpecialTare(String ConsumerID)
        {
            try {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                Boolean value = false;

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { value = ConcretizationDevice(mySession.Device).CapSpecialTare; });

                return value;
            }
            catch (PosControlException exception) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception e) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapTarePriority through the session's worker thread, in the same way as
        /// GetCapFreezeValue.
        /// </summary>
        public bool GetCapTarePriority(String ConsumerID)
        {
            try {
                ISessionContext mySession = base.GetSessionContext(ConsumerID);

                Boolean value = false;

                mySession.DeviceThread.ExecuteOnWorkerThread(delegate() { value = ConcretizationDevice(mySession.Device).CapTarePriority; });

                return value;
            }
            catch (PosControlException exception) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = (UnifiedPOS.Scale.V1_3.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception e) {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #endregion
    }
}
