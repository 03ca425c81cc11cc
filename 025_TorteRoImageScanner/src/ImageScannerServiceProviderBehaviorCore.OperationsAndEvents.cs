using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using UnifiedPOS.ImageScanner.V1_3;
using TorteRo.Common;

namespace TorteRo.ImageScanner
{
    /// <summary>
    /// The rest of the core, which the other built pieces lack: the conversion tables, the session,
    /// device and event operations, and the members ServiceProviderBehavior leaves abstract, written
    /// in the pattern of the complete cores. Claim, DirectIO, Release, ClearInput,
    /// ClearInputProperties, StartSession, StopSession, ResetStatistics,
    /// CheckHealth and SetEventRequestProperties take their device calls from the WithoutConsumerID piece, which
    /// stays out of the build.
    /// </summary>
    public partial class ImageScannerServiceProviderBehaviorCore
    {
        //enum conversion tables
        protected static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.ImageScanner.V1_3.PowerReporting.Advanced },
            { Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.ImageScanner.V1_3.PowerReporting.None },
            { Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.ImageScanner.V1_3.PowerReporting.Standard },
            { UnifiedPOS.ImageScanner.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced },
            { UnifiedPOS.ImageScanner.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None },
            { UnifiedPOS.ImageScanner.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard },
            { Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.ImageScanner.V1_3.PowerNotification.Disabled },
            { Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.ImageScanner.V1_3.PowerNotification.Enabled },
            { UnifiedPOS.ImageScanner.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled },
            { UnifiedPOS.ImageScanner.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled },
            { Microsoft.PointOfService.PowerState.Off, UnifiedPOS.ImageScanner.V1_3.PowerState.Off },
            { Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.ImageScanner.V1_3.PowerState.Offline },
            { Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.ImageScanner.V1_3.PowerState.OffOffline },
            { Microsoft.PointOfService.PowerState.Online, UnifiedPOS.ImageScanner.V1_3.PowerState.Online },
            { Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.ImageScanner.V1_3.PowerState.Unknown },
            { UnifiedPOS.ImageScanner.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off },
            { UnifiedPOS.ImageScanner.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline },
            { UnifiedPOS.ImageScanner.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline },
            { UnifiedPOS.ImageScanner.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online },
            { UnifiedPOS.ImageScanner.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown },
            { Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.ImageScanner.V1_3.ControlState.Busy },
            { Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.ImageScanner.V1_3.ControlState.Closed },
            { Microsoft.PointOfService.ControlState.Error, UnifiedPOS.ImageScanner.V1_3.ControlState.Error },
            { Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.ImageScanner.V1_3.ControlState.Idle },
            { UnifiedPOS.ImageScanner.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy },
            { UnifiedPOS.ImageScanner.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed },
            { UnifiedPOS.ImageScanner.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error },
            { UnifiedPOS.ImageScanner.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle },
            { Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel.External },
            { Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel.Interactive },
            { Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel.Internal },
            { UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
            { UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
            { UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },
            { Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Different },
            { Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Newer },
            { Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Older },
            { Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Same },
            { Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Unknown },
            { UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different },
            { UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer },
            { UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older },
            { UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same },
            { UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown },
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ImageScanner.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ImageScanner.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ImageScanner.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ImageScanner.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ImageScanner.V1_3.ErrorCode.Timeout },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
            { UnifiedPOS.ImageScanner.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout }
        };

        /// <summary>
        /// This table maps the event contract's enum types separately from Convert. Values from the
        /// two contract namespaces are distinct keys even when their names match, and only the
        /// event contract's ErrorCode and ErrorLocus map back to the library.
        /// </summary>
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Timeout },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
            { Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus.Input },
            { Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus.InputData },
            { Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus.Output },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output },
            { Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse.Clear },
            { Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse.ContinueInput },
            { Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse.Retry },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
            { UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
            { UnifiedPOS.ImageScanner.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
            { UnifiedPOS.ImageScanner.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
            { UnifiedPOS.ImageScanner.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry }
        };

        /// <summary>
        /// SetPropertyNumber of the WithoutConsumerID piece as the contract operation: the names of the device
        /// properties a DataEvent carries as a DataContainedEvent.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            // The body has the three-part shape shared by the contract operations here: session
            // lookup, device work queued to the session's worker thread, and two catches that
            // either map a library error to a UposException fault or log and rethrow.
            try
            {
                // The session is fetched on the calling thread before anything is queued to the
                // worker thread, so whatever GetSessionContext raises for an unknown ConsumerID
                // happens before the device or the stored list is touched.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // An open device is required. With Device null, ConcretizationDevice throws
                    // the library Closed error and the first catch turns it into a Closed
                    // UposException fault. The previous property list on the session then stays as
                    // it was, because the reset below is never reached.
                    Microsoft.PointOfService.ImageScanner device = ConcretizationDevice(sessionContext.Device);
                    // The runtime type is used, so public properties declared on a derived service
                    // object class are accepted as well as those of the library ImageScanner base.
                    // GetProperty also finds inherited public properties.
                    Type type = device.GetType();
                    // The list is rebuilt from scratch on each call. Names are looked up with
                    // reflection on the concrete device type, so they must match a public property
                    // name exactly, case included. Duplicates are kept, and an empty input leaves an
                    // empty list.
                    sessionContext.EventRequestProperties = new List<string>();
                    foreach (string str in list)
                    {
                        // GetProperty(string) searches public instance and static properties only,
                        // and matches case-sensitively. A non-public property of that name returns
                        // null and is rejected like an unknown name.
                        PropertyInfo property = type.GetProperty(str);
                        if (null == property)
                        {
                            // On the first unknown name the list is set to null before throwing, so a
                            // partly built list is never left on the session. The ArgumentException
                            // reaches the client as a plain fault, not as a UposException.
                            sessionContext.EventRequestProperties = null;
                            throw new ArgumentException("Device does not have the specified property:" + str);
                        }
                        // Names are stored, not PropertyInfo objects, so each delivery looks the
                        // property up again on the device's type. For example, registering the
                        // same name twice makes each delivery read and add it twice.
                        sessionContext.EventRequestProperties.Add(str);
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // The library ErrorCode is looked up in Convert and cast to the contract's
                // ErrorCode. ErrorCodeExtended and the message text are copied as they are, so the
                // client sees the same code and text the library raised.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Reached by the ArgumentException above and by anything else that is not a
                // PosControlException. The bare throw keeps the original exception object and its
                // stack trace.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the encrypted ConsumerID of the first open session whose device reports Claimed,
        /// or null. Each device is queried on its own session's worker thread, and a failure in one
        /// session is skipped instead of failing the whole call.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // The ID collection is fetched once. After an InvalidOperationException the same
                // collection object is enumerated again rather than a fresh copy, so a restart
                // sees whatever that object holds by then.
                ICollection<string> ids = GetAllSessionIDs();
                // This is a captured local: the worker-thread delegate writes it directly, and it
                // is read here after ExecuteOnWorkerThread returns.
                string claimedConsumerID = null;
                // The session collection can change while it is being enumerated. An
                // InvalidOperationException from the enumerator restarts the whole scan, and
                // sessions removed between listing and lookup (KeyNotFoundException) are skipped.
                while (true)
                {
                    // Cleared at the start of every pass. Only the InvalidOperationException catch
                    // sets it, and nothing else leads to a second pass.
                    bool recalculate = false;
                    foreach (string id in ids)
                    {
                        try
                        {
                            // The first claiming session found wins. The check sits inside the try
                            // so that break leaves the foreach, and the outer loop then stops
                            // because recalculate is false.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                            // If a session's device is not open, ConcretizationDevice throws the
                            // library Closed error inside the delegate. That PosControlException
                            // is caught below and the session is passed over, counted as not
                            // claimed.
                            ISessionContext sessionContext = GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                            {
                                // Only a true Claimed records the ID. A session reporting false
                                // leaves claimedConsumerID null and the loop asks the next one;
                                // for example, sessions A (not claimed) then B (claimed) give B.
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException)
                        {
                            //this exception is not a problem because it skips the session that was not found
                        }
                        catch (InvalidOperationException)
                        {
                            //this exception is not a problem because it is re-calculated
                            recalculate = true;
                            // The restart keeps any ID already found. The next pass starts over,
                            // the null check at the top of the loop breaks at once, recalculate
                            // stays false, and the while loop ends with that ID.
                            break;
                        }
                        catch (Microsoft.PointOfService.PosControlException)
                        {
                            //this exception is not a problem because it skips the session that causes exceptions in the device
                        }
                    }
                    // A pass that ends normally, breaks because an ID was found, or skips sessions
                    // on the way all stop here. Only an enumeration failure sends the loop round
                    // again.
                    if (!recalculate)
                    {
                        break;
                    }
                }
                if (claimedConsumerID != null)
                {
                    // The consumer ID is returned only in encrypted form. Null means that no open
                    // session currently holds the claim.
                    return this.EncryptConsumerID(claimedConsumerID);
                }
                else
                {
                    // With no sessions at all, the single pass finds nothing and null comes back
                    // here as well.
                    return null;
                }
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Per-session PosControlExceptions never get here, because the inner catch absorbs
                // them. This catch handles those raised outside that try, such as from
                // GetAllSessionIDs or EncryptConsumerID.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        //general utility methods
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            // Builds and registers the session for ConsumerID in order: optional callback channel,
            // session object, Service event wiring, then device settings from the endpoint this
            // request arrived on. The device itself is not opened here; OpenDevice must be called
            // afterwards.
            try
            {
                // This value is passed to CreateSessionContext below. The event handlers,
                // PollForUPOSEvent and SetEventResponse all choose between callback and polling by
                // testing the session's ConsumerEventPort against null.
                UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent consumerEventPort = null;
                // A null endpoint address selects polling mode. PollForUPOSEvent and
                // SetEventResponse work only in that mode, and events go out through the callback
                // channel only when an address is given.
                if (EndpointAddress != null)
                {
                    // "ImageScannerEventPort" names the client endpoint configuration that supplies the
                    // binding for callbacks. Only the address comes from the caller.
                    ChannelFactory<UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent> consumerEvent = new ChannelFactory<UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent>("ImageScannerEventPort", new EndpointAddress(EndpointAddress));
                    // CreateChannel builds a client proxy without contacting the client. An
                    // unreachable address therefore shows up only later, as
                    // EndpointNotFoundException or TimeoutException in the handlers' retry loops.
                    // A malformed address string instead makes new EndpointAddress throw
                    // UriFormatException before any session exists.
                    consumerEventPort = consumerEvent.CreateChannel();
                }

                //create session
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, consumerEventPort);
                // The session forwards device events to these handlers, and each handler delivers
                // to the client by callback or polling.
                sessionContext.ServiceDirectIOEvent += new EventHandler<Microsoft.PointOfService.DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceDataEvent += new EventHandler<Microsoft.PointOfService.DataEventArgs>(this.SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<Microsoft.PointOfService.DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<Microsoft.PointOfService.OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);

                //look up config device behavior and apply parameters
                foreach (ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    // Only the endpoint the current request arrived on supplies the device
                    // settings. Sessions opened through different endpoints can therefore drive
                    // different devices.
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // Find returns the first ConfigDeviceBehavior on the matching endpoint, or
                        // null. If no endpoint matches the local address at all, nothing is
                        // applied either, and the session keeps what CreateSessionContext set.
                        ConfigDeviceBehavior b = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        // If the endpoint has no ConfigDeviceBehavior, the session keeps whatever
                        // defaults CreateSessionContext gave it.
                        if (b != null)
                        {
                            // DeviceName is what OpenDevice hands to OpenDeviceInSessionContext.
                            // It is set before AddSession, so no call can open this session's
                            // device with a half-applied configuration.
                            sessionContext.DeviceName = b.deviceName;
                            // Stored as configured, with no seconds-to-milliseconds conversion,
                            // unlike the two timeouts below.
                            sessionContext.ProviderSessionTimeout = b.providerSessionTimeout;
                            // Configured timeouts are in seconds and are stored in milliseconds.
                            // For example, 30 becomes 30000. Zero or negative values pass through
                            // unchanged, so special values such as -1 keep their meaning for Wait.
                            sessionContext.EventPollingTimeout = ((b.eventPollingTimeout > 0)? b.eventPollingTimeout * 1000 : b.eventPollingTimeout);
                            // Example: an eventResponseTimeout of 5 gives 5000, the number of
                            // milliseconds a polling-mode handler waits in
                            // SetEventResponseCalled.Wait for the client's SetEventResponse before
                            // going on without it.
                            sessionContext.EventResponseTimeout = ((b.eventResponseTimeout > 0)? b.eventResponseTimeout * 1000 : b.eventResponseTimeout);
                            // Used together with IsLegacySO by ConvertARTSBinaryToString and
                            // ConvertStringToARTSBinary wherever DirectIO data or a DirectIO event
                            // object crosses the wire.
                            sessionContext.CodePageConversion = b.codePageConversion;                            
                        }
                    }
                }

                // The session becomes visible to other calls only after its events and settings
                // are fully set up.
                AddSession(ConsumerID, sessionContext);
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Library errors raised during setup end up here. The faults ValidateSessionID
                // throws are FaultExceptions, not PosControlException, so wherever they arise they
                // take the second catch and reach the client unchanged.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // AddSession is the last step, so an exception anywhere before it leaves nothing
                // added for ConsumerID through AddSession.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void OpenDevice(string ConsumerID)
        {
            // Opens the library device for an existing session and attaches the session's four
            // device event handlers, all on the session's worker thread. OpenSession must have run
            // first, because it sets DeviceName.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device is opened on the session's own worker thread, so all later device
                    // access stays on the thread that opened it.
                    base.OpenDeviceInSessionContext(sessionContext, "ImageScanner", sessionContext.DeviceName);
                    // If OpenDeviceInSessionContext leaves Device null, ConcretizationDevice
                    // throws the library Closed error here, and the client gets a Closed fault.
                    ConcretizationDevice(sessionContext.Device).Open();
                    // Handlers are attached only after Open succeeds, so a failed Open leaves none
                    // attached. DisposeDevice removes the delegates from these same four
                    // properties after Close, and removal works only if each property returns an
                    // equal delegate both times.
                    ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    // No OutputCompleteEvent subscription is made here. DisposeDevice detaches
                    // exactly the four events attached in this delegate.
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CloseDevice(string ConsumerID)
        {
            // CloseDevice is queued to the worker thread like the other device calls, so the close
            // runs on the thread that opened the device.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // CloseDevice releases only the device. The session remains open, and
                    // OpenDevice can be called on it again.
                    this.DisposeDevice(sessionContext);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // Unlike CloseDevice, the close here is not queued to the worker thread.
                // CloseSessionResources, and DisposeDevice inside it, run on the calling thread.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Resources are released before the session is removed, so the ID stays valid for
                // the lookups done during shutdown.
                this.CloseSessionResources(sessionContext);
                // If CloseSessionResources throws, this line is skipped and the session stays
                // registered under ConsumerID, so CloseSession can be tried again.
                RemoveSessionContext(ConsumerID);
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A plain device call that touches no session state. EventRequestProperties
                    // and the polling wait handles are left as they are.
                    ConcretizationDevice(sessionContext.Device).ClearInput();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The same library call that a DataContainedEvent reply can trigger through
                    // CallClearInputProperties, here requested directly by the client.
                    ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void StartSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Passed straight to the library. Any PosControlException it raises comes back
                    // to the client as a fault through the Convert mapping below.
                    ConcretizationDevice(sessionContext.Device).StartSession();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void StopSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Counterpart of StartSession, with the same worker-thread and error path.
                    ConcretizationDevice(sessionContext.Device).StopSession();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CheckHealth(string ConsumerID, UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Convert is keyed by the boxed contract enum, so the contract Level finds its
                    // own entry and the cast yields the library HealthCheckLevel. For example,
                    // contract Interactive becomes library Interactive.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Timeout goes to the library Claim unchanged. The session's
                    // EventPollingTimeout and EventResponseTimeout play no part in claiming.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.ImageScanner.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // Replaced inside the worker delegate by the device's result and read after
                // ExecuteOnWorkerThread returns. If the device call throws, the return below is
                // never reached.
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Obj must be a string or null here; any other type throws InvalidCastException
                    // on the worker thread.
                    string str = (string)Obj;
                    // The client's string is converted into the form the device expects, using the
                    // session's legacy and code-page settings. The DirectIO event path converts in
                    // the other direction with ConvertStringToARTSBinary.
                    string s = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, str);
                    // Command and Data pass to the device unchanged; only the object argument is
                    // converted.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, s);
                });
                // Any non-string object returned by the device comes back to the client as null.
                return new UnifiedPOS.ImageScanner.V1_3.DirectIOData() { Data = value.Data, Obj = value.Object as String };
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Events are frozen and a handler still running is waited for, so nothing raised
                    // during the release reaches the session. The caller's FreezeEvents value is then
                    // restored, so the session keeps receiving events after the release.
                    // Read before forcing true, so the restore at the end gives back the client's
                    // setting rather than always leaving events frozen.
                    var freeze = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    try
                    {
                        WaitForEventHandlerReturned(sessionContext);
                        // If Release throws, the finally below still restores FreezeEvents before
                        // the PosControlException reaches the catch outside the delegate.
                        ConcretizationDevice(sessionContext.Device).Release();
                    }
                    finally
                    {
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = freeze;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.ImageScanner.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Only each statistic's Name is copied. Any Value in the buffer is ignored by
                    // a reset.
                    var dev = ConcretizationDevice(sessionContext.Device);
                    List<string> sts = new List<string>();
                    foreach (var item in StatisticsBuffer)
                    {
                        sts.Add(item.Name);
                    }
                    // The number of names picks the overload. An empty list resets every statistic. A
                    // single name is checked against the category keys: the empty string resets all,
                    // "M_" resets manufacturer statistics, "U_" resets UPOS statistics, and any other
                    // name resets just that statistic. With two or more names, each one, including ""
                    // or a prefix, is passed as a literal statistic name.
                    switch (sts.Count)
                    {
                        case 0:
                            dev.ResetStatistics();
                            break;
                        case 1:
                            var st = sts[0];
                            switch (st)
                            {
                                case "":
                                    // With a single entry the category keys are matched exactly,
                                    // case included, so "m_" in lower case is not a category key
                                    // and goes to ResetStatistic as a literal name.
                                    dev.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    dev.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    dev.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    // Example: a single entry "U_Foo" is neither "" nor a bare
                                    // prefix, so only the statistic with that name is reset.
                                    dev.ResetStatistic(st);
                                    break;
                            }
                            break;
                        default:
                            // Two or more names are passed as one array in a single library call,
                            // in buffer order.
                            dev.ResetStatistics(sts.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.ImageScanner.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // Set in the worker delegate and returned after ExecuteOnWorkerThread comes back.
                // If the delegate throws, the return is never reached.
                string rsStr = default(System.String);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    var dev = ConcretizationDevice(sessionContext.Device);
                    List<string> sts = new List<string>();
                    foreach (var item in StatisticsBuffer)
                    {
                        sts.Add(item.Name);
                    }
                    // The same count-and-prefix dispatch as ResetStatistics. No entry means all
                    // statistics, one entry is checked against "", "M_" and "U_", and two or more
                    // go through as literal names.
                    switch (sts.Count)
                    {
                        case 0:
                            rsStr = dev.RetrieveStatistics();
                            break;
                        case 1:
                            switch (sts[0])
                            {
                                case "":
                                    rsStr = dev.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    rsStr = dev.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    rsStr = dev.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    // RetrieveStatistic, singular, handles one literal name. "",
                                    // "M_" and "U_" never get here, because the cases above take
                                    // them.
                                    rsStr = dev.RetrieveStatistic(sts[0]);
                                    break;
                            }
                            break;
                        default:
                            // The library returns one string for the whole request, and the client
                            // receives it as it is.
                            rsStr = dev.RetrieveStatistics(sts.ToArray());
                            break;
                    }
                });
                return rsStr;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.ImageScanner.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.ImageScanner device = ConcretizationDevice(sessionContext.Device);
                    List<Microsoft.PointOfService.Statistic> nameValueList = new List<Microsoft.PointOfService.Statistic>();
                    // The buffer is cast to List<Statistic>, so at run time it must be that list
                    // type; otherwise the cast throws InvalidCastException and the second catch
                    // rethrows it. Entries keep their order.
                    foreach (UnifiedPOS.ImageScanner.V1_3.Statistic statisticName in (List<UnifiedPOS.ImageScanner.V1_3.Statistic>)StatisticsBuffer)
                    {
                        // Name and value are copied together, so the single-name case below can
                        // pass the value to a whole category update.
                        nameValueList.Add(new Microsoft.PointOfService.Statistic(statisticName.Name, statisticName.Value));
                    }
                    switch (nameValueList.Count)
                    {
                        // With zero entries, an empty array is passed, unlike Reset and Retrieve,
                        // which use their parameterless overloads.
                        case 0:
                            device.UpdateStatistics(nameValueList.ToArray());
                            break;
                        case 1:
                            Microsoft.PointOfService.Statistic namevalue = nameValueList[0];
                            switch (namevalue.Name)
                            {
                                case "":
                                    // Example: a single entry with Name "" and Value 0 sets every
                                    // statistic to 0, while a single entry with Name "M_" and
                                    // Value 5 sets only the manufacturer statistics to 5.
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, namevalue.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, namevalue.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, namevalue.Value);
                                    break;
                                default:
                                    // Any other single name updates just that statistic with the
                                    // value given.
                                    device.UpdateStatistic(namevalue.Name, namevalue.Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries go through as name and value pairs in buffer
                            // order, with "" or a prefix taken as a literal name.
                            device.UpdateStatistics(nameValueList.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Returned unchanged if the callback never runs. Otherwise the callback overwrites
                // it with the device's converted answer.
                CompareFirmwareResult result = CompareFirmwareResult.Unknown;
                // The second argument differs between CompareFirmwareVersion (true) and
                // UpdateFirmware (false). Its meaning is defined in UriToTempFileHelper.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName)
                {
                    // The session is looked up inside the callback, after UriToTempFileHelper has
                    // produced tempFileName, so an unknown ConsumerID only surfaces at that point.
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The temporary file is recorded for deletion when the device closes, not
                        // when this call returns. A firmware operation may still be using it after
                        // the method ends.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // The library result is looked up in Convert and cast to the contract
                        // enum. For example, library Older becomes contract Older.
                        result = (UnifiedPOS.ImageScanner.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                    });
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.ImageScanner.V1_3.UposException > (new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Same shape as CompareFirmwareVersion, but with false as the helper's second
                // argument and no result to return.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The temporary file is registered before the update starts, so it is
                        // still cleaned up at close even if UpdateFirmware throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                    });

                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        //WSPOS protocol version method
        public virtual UnifiedPOS.ImageScanner.V1_3.UposVersion GetWSPOSVersion()
        {
            // The protocol version is fixed at construction and needs no session.
            return this._wsposVersion;
        }

        //DeviceBehavior API override methods
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            // Delivers one library DataEvent to the client and returns only when delivery is over:
            // in callback mode after the helper thread ends, in polling mode after
            // SetEventResponse or the response timeout. Exceptions stay inside this handler,
            // because both catches only log.
            try
            {
                // A fresh thread runs each delivery, so a blocking callback runs off the device's
                // event thread. The handler still waits for it below.
                ThreadStart startDelegate = null;
                // All state used below comes from this session: mode, property list, timeouts and
                // wait handles. The cast uses as, so the sender must be the session object itself.
                ISessionContext sessionContext = sender as ISessionContext;
                // The flag tells WaitForEventHandlerReturned that delivery is in progress. The
                // finally block always clears it, even after an error.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // In callback mode the delivery loop runs on its own thread. In polling mode the
                // else branch parks the args for PollForUPOSEvent.
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call

                    if (startDelegate == null) startDelegate = delegate()
                    {
                        // ConcretizationConsumerEventPort is an as-cast to the event contract. It
                        // runs once per delivery, before the retry loop, so every attempt uses the
                        // same proxy.
                        UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            // Cleared at the start of each attempt, so only a failure in the
                            // current attempt can cause another one.
                            comFailure = false;
                            try
                            {
                                // A non-null property list turns the data event into a
                                // DataContainedEvent that carries those property values. The reply
                                // can then ask for ClearInputProperties or re-enable data events.
                                if (sessionContext.EventRequestProperties != null)
                                {
                                    // Here the device is read from the helper thread, not through
                                    // ExecuteOnWorkerThread, while the thread that raised the
                                    // event waits on Join.
                                    Microsoft.PointOfService.ImageScanner device = ConcretizationDevice(sessionContext.Device);
                                    Type type = device.GetType();
                                    UnifiedPOS.ImageScannerEvents.V1_3.ParameterList propertyList = new UnifiedPOS.ImageScannerEvents.V1_3.ParameterList();
                                    foreach (string propertyName in sessionContext.EventRequestProperties)
                                    {
                                        // Values are read at delivery time with the same by-name
                                        // lookup that SetEventRequestProperties checked, and are
                                        // added to the ParameterList as boxed objects.
                                        object value = type.GetProperty(propertyName).GetValue(device, null);
                                        propertyList.Add(propertyName, value);
                                    }
                                    // The consumer ID and the device's ToString text tell the
                                    // client which session and device raised the event. EventId,
                                    // TimeStamp and Status come unchanged from the library args.
                                    UnifiedPOS.ImageScannerEvents.V1_3.DataContainedEventData response = ep.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, propertyList);
                                    // Example: a reply with CallClearInputProperties true and
                                    // SetDataEventEnabled false clears the device's input
                                    // properties and leaves DataEventEnabled as the device
                                    // currently has it.
                                    if (response.CallClearInputProperties)
                                    {
                                        device.ClearInputProperties();
                                    }
                                    if (response.SetDataEventEnabled)
                                    {
                                        // Data events are only ever turned back on here. A false
                                        // in the reply leaves the current setting as it is.
                                        device.DataEventEnabled = true;
                                    }
                                }
                                else
                                {
                                    // A plain DataEvent has no reply, so nothing on the device
                                    // changes after this call.
                                    ep.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only TimeoutException and EndpointNotFoundException are retried,
                                // a second apart, with no retry limit. The loop ends only when the
                                // call succeeds, when the session is marked closed, or when some
                                // other exception type breaks out. Any other exception drops the
                                // event silently.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    // A closed session is the only way out of the retry loop for a
                                    // client that never answers. Without this check the worker
                                    // thread, and with it the device event thread joined on it,
                                    // would retry forever.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Each failed attempt waits one second before the next.
                                        // The thread that raised the event stays blocked for the
                                        // whole outage, plus the time each failed call takes to
                                        // time out.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    // A new thread is started for each delivery; none is taken from a pool.
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    // The device event handler blocks until delivery, retries included, has
                    // finished. That keeps UPOSEventHandlingOnGoing true for the whole callback,
                    // so WaitForEventHandlerReturned in Release and DisposeDevice really waits for
                    // it.
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    // Wakes the PollForUPOSEvent waiting on DeviceEventHappened. That poll reads
                    // DeviceEventArgs, which is why the args are stored on the line before the
                    // signal.
                    sessionContext.DeviceEventHappened.Signal();
                    // The polling client answers through SetEventResponse, which signals
                    // SetEventResponseCalled. If that answer does not arrive within
                    // EventResponseTimeout, the device keeps its own settings and the client's
                    // ClearInputProperties or DataEventEnabled requests are dropped.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The reply flags are applied only when a property list is registered.
                        // That is the case in which PollForUPOSEvent returned a
                        // DataContainedEvent, whose response can set them.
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
            catch (ObjectDisposedException ex)
            {
                // Nothing is rethrown into the library's event dispatch: both catches log and
                // return, and the finally still clears UPOSEventHandlingOnGoing.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                // sender is cast again here because sessionContext is declared inside the try and
                // is out of scope in the finally.
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Delivers a DirectIO event and copies the client's Data and Obj answer back into the
        /// args, in both callback and polling mode. When there is no usable answer, the device's
        /// own values stay in place.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                // e.Object must be a string or null here. Any other type makes the
                                // cast throw InvalidCastException, which is not retried, so the
                                // event goes unanswered.
                                String deviceArg = (string)e.Object;
                                // Converted into ARTS binary string form for the wire, the
                                // opposite direction to the DirectIO operation, with the same
                                // legacy and code-page settings.
                                String deviceString = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceArg);
                                // If this call fails, the two assignments below are skipped and e
                                // keeps the values the device sent.
                                UnifiedPOS.ImageScannerEvents.V1_3.DirectIOData response = ep.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, deviceString);
                                e.Data = response.Data;
                                // The client's reply is written back into the event args, so the
                                // device sees the changed Data and Object after the handler
                                // returns.
                                e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // If no answer arrives within EventResponseTimeout, e keeps the device's own
                    // Data and Object.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The response object was stored by SetEventResponse after matching the
                        // DirectIO event ID.
                        UnifiedPOS.ImageScanner.V1_3.DirectIOData data = sessionContext.DeviceEventResponse as UnifiedPOS.ImageScanner.V1_3.DirectIOData;
                        e.Data = data.Data;
                        // The client's Obj arrives in ARTS binary string form and is converted
                        // back before the device reads it.
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)data.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Forwards a device error and writes the client's choice of Clear, Retry or ContinueInput
        /// into e.ErrorResponse, which the device then acts on.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                // ErrorCode, ErrorLocus and the device's proposed ErrorResponse
                                // are translated through EventConvert into the event contract's
                                // enums. For example, library ErrorLocus.Input becomes
                                // event-contract ErrorLocus.Input.
                                UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse response = ep.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.ImageScannerEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.ImageScannerEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.ImageScannerEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                                // The client's error response is mapped back through EventConvert
                                // and becomes the device's next action.
                                e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // When the session closes during retries, the error is
                                        // cleared on the device side. This is the same default as
                                        // a polling client that does not answer in time.
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // On a non-retryable failure e.ErrorResponse keeps the value
                                    // the device proposed, unlike the closed-session and
                                    // polling-timeout paths, which set Clear.
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // In polling mode the answer arrives through SetEventResponse, which stores
                    // the contract ErrorResponse in DeviceEventResponse before it signals.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        ErrorResponse response = (ErrorResponse)sessionContext.DeviceEventResponse;
                        // EventConvert also holds entries keyed by the service contract's
                        // ErrorResponse values, so the stored answer maps back. For example, a
                        // Retry answer becomes library Retry.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                    }
                    else
                    {
                        //set default no response behavior
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Output-complete events follow the same two-mode shape as the other handlers. In polling
        /// mode the handler parks the args and waits out the response window without applying
        /// anything.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Forwards a status update. There is no reply value, so both modes only wait for the
        /// client before the handler returns.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                // Status passes unchanged from the library args, like EventId and
                                // TimeStamp.
                                ep.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The wait's result is not used. Whether or not the client answers in time,
                    // the device state is left as it is.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Long poll for polling mode. It waits up to EventPollingTimeout for an event parked by a
        /// Service handler and returns it as the contract's ImageScannerEvent, or null on timeout
        /// or when a newer poll displaces it.
        /// </summary>
        public virtual UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Polling is refused on sessions opened with a callback address. Those events are
                // pushed and would never reach the polling wait handles.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                        new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }
                // Locking on the session object makes the displacement handshake between two polls
                // of the same session run one at a time.
                lock (sessionContext)
                {
                    // Only one poll per session waits at a time. A new poll signals the waiting
                    // one to give up (it returns null), then waits up to EventPollingTimeout for
                    // that earlier poll to signal PreviousPollForUPOSEventEnded before it starts
                    // waiting itself.
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        // The wait's result is not checked. If the earlier poll has not ended
                        // within EventPollingTimeout, this one goes on anyway.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                // IsPollingNow is set outside the lock. Two polls that arrive together can
                // therefore both see it false and both wait.
                sessionContext.IsPollingNow = true;
                // Reordering this array would change what the result values checked below mean.
                IEventWait[] events = new IEventWait[2] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled };
                //index of the signaled event: 0 = device event, 1 = other PollForUPOSEvent call
                int result = sessionContext.DeviceEventHappened.WaitForAny(events, sessionContext.EventPollingTimeout);
                try
                {
                    // Timeout and displacement both return null, so the client cannot tell them
                    // apart from the reply.
                    if (result != 0)
                    {
                        base.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    else
                    {
                        // The event args were stored by the service event handler on the device
                        // thread. That handler is still blocked in SetEventResponseCalled.Wait, so
                        // the args stay the same until the client answers or EventResponseTimeout
                        // runs out.
                        if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                        {
                            Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                            UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent ret = new UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent();
                            ret.DirectIOEvent = new UnifiedPOS.ImageScanner.V1_3.DirectIOEvent();
                            ret.DirectIOEvent.Source = sessionContext.Device.ToString();
                            ret.DirectIOEvent.EventID = e.EventId;
                            ret.DirectIOEvent.TimeStamp = e.TimeStamp;
                            ret.DirectIOEvent.EventNumber = e.EventNumber;
                            ret.DirectIOEvent.Data = e.Data;
                            // Object goes out in ARTS binary string form, the same conversion the
                            // callback path uses.
                            ret.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                        {
                            Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                            UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent ret = new UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent();
                            // The property list decides the shape. Null gives a plain DataEvent;
                            // any list, even an empty one, gives a DataContainedEvent with one
                            // parameter for each stored name.
                            if (sessionContext.EventRequestProperties == null)
                            {
                                ret.DataEvent = new UnifiedPOS.ImageScanner.V1_3.DataEvent();
                                ret.DataEvent.Source = sessionContext.Device.ToString();
                                ret.DataEvent.EventID = e.EventId;
                                ret.DataEvent.TimeStamp = e.TimeStamp;
                                ret.DataEvent.Status = e.Status;
                            }
                            else
                            {
                                Microsoft.PointOfService.ImageScanner device = ConcretizationDevice(sessionContext.Device);
                                Type type = device.GetType();
                                UnifiedPOS.ImageScanner.V1_3.ParameterList parameters = new UnifiedPOS.ImageScanner.V1_3.ParameterList();
                                foreach (string propertyName in sessionContext.EventRequestProperties)
                                {
                                    // Each name was checked against the device type in
                                    // SetEventRequestProperties. The value is read now, when the
                                    // poll returns, so it reflects device state at delivery rather
                                    // than at the moment the event was raised.
                                    object value = type.GetProperty(propertyName).GetValue(device, null);
                                    parameters.Add(propertyName, value);
                                }
                                ret.DataContainedEvent = new UnifiedPOS.ImageScanner.V1_3.DataContainedEvent();
                                ret.DataContainedEvent.Source = sessionContext.Device.ToString();
                                ret.DataContainedEvent.EventID = e.EventId;
                                ret.DataContainedEvent.TimeStamp = e.TimeStamp;
                                ret.DataContainedEvent.Status = e.Status;
                                ret.DataContainedEvent.Parameters = parameters;
                            }
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                        {
                            Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                            UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent ret = new UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent();
                            ret.ErrorEvent = new UnifiedPOS.ImageScanner.V1_3.ErrorEvent();
                            ret.ErrorEvent.Source = sessionContext.Device.ToString();
                            ret.ErrorEvent.EventID = e.EventId;
                            ret.ErrorEvent.TimeStamp = e.TimeStamp;
                            ret.ErrorEvent.ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)EventConvert[e.ErrorCode];
                            ret.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
                            ret.ErrorEvent.ErrorLocus = (UnifiedPOS.ImageScanner.V1_3.ErrorLocus)EventConvert[e.ErrorLocus];
                            ret.ErrorEvent.ErrorResponse = (UnifiedPOS.ImageScanner.V1_3.ErrorResponse)EventConvert[e.ErrorResponse];
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                        {
                            Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                            UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent ret = new UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent();
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                        {
                            Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                            UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent ret = new UnifiedPOS.ImageScanner.V1_3.ImageScannerEvent();
                            ret.StatusUpdateEvent = new UnifiedPOS.ImageScanner.V1_3.StatusUpdateEvent();
                            ret.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                            ret.StatusUpdateEvent.EventID = e.EventId;
                            ret.StatusUpdateEvent.TimeStamp = e.TimeStamp;
                            ret.StatusUpdateEvent.Status = e.Status;
                            return ret;
                        }
                        else
                        {
                            // Reached only when DeviceEventArgs holds some other args type. The
                            // finally below still resets IsPollingNow.
                            throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                                new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                        }
                    }
                }
                finally
                {
                    // Cleared on every exit, the fault above included, so a later poll does not
                    // try to displace one that has already ended.
                    sessionContext.IsPollingNow = false;
                    // The ended signal is sent only when this poll was displaced by a newer one
                    // (result 1). The newer poll is blocked on exactly this signal in the lock
                    // above.
                    if (result == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Polling-mode answer to the event last parked by a Service handler. It checks the
        /// response kind and EventID against that event, stores what the handler needs, and
        /// releases the handler.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.ImageScanner.V1_3.ImageScannerEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // SetEventResponse is only meaningful in polling mode. In callback mode the reply
                // comes back as the return value of the callback itself.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                        new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));

                }
                // Exactly one response member is used: the first non-null one in this order. The
                // EventID must match the event the device thread is currently waiting on,
                // otherwise the answer is rejected and the waiting handler is not released.
                if (Response.DirectIOEventResponse != null)
                {
                    // This is an as-cast: if the parked args are of another event type, e is null
                    // and the response is refused with Invalid Operation.
                    Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    // Example: with a parked DirectIO event whose EventId is 7, a response
                    // carrying EventID 8 is refused and a response carrying 7 is accepted.
                    if (Response.DirectIOEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Only the DirectIO, ErrorEvent and DataContainedEvent responses carry data
                    // back. The DataEvent and StatusUpdate answers only release the waiting
                    // handler through the signal below.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.DataEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.DataContainedEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // These two flags are read by SessionContext_ServiceDataEvent after the signal
                    // below wakes it, and only when a property list is registered.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.ErrorEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Stored in the contract's own ErrorResponse type. The error handler maps it
                    // back through EventConvert.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.StatusUpdateEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                            new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    // A response with all five members null is refused before anything is
                    // signalled.
                    throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                        new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // The signal is reached only after validation succeeds. A rejected response leaves
                // the device thread waiting until EventResponseTimeout.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                // FaultExceptions raised above are logged and rethrown unchanged, so the client
                // receives their code and message.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        //special utility methods
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // throwWhenExistId is true when a session is being created, where the ID must be new.
            // It is false for all other calls, where the ID must already exist.
            if (!this.IsValidSessionID(consumerID))
            {
                // An ID rejected by IsValidSessionID gets Invalid sessionID whichever way
                // throwWhenExistId is set, and the existence check is not reached.
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                    new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }
            if (throwWhenExistId)
            {
                if (this.IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                        new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                if (!this.IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(
                        new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is disposed first so that its handlers are quiet before the session-level
            // event handlers are unhooked by CloseSessionBase.
            this.DisposeDevice(sessionContext);
            // These are the same five handler methods that OpenSession subscribed to the session's
            // Service events.
            base.CloseSessionBase(sessionContext, this.SessionContext_ServiceDataEvent,
                this.SessionContext_ServiceDirectIOEvent,
                this.SessionContext_ServiceErrorEvent,
                this.SessionContext_ServiceOutputCompleteEvent,
                this.SessionContext_ServiceStatusUpdateEvent, null);
        }

        /// <summary>
        /// Closes a session's device in a fixed order: freeze events, wait for a running handler,
        /// Close, detach handlers, clear Device, delete temporary files. It runs on the worker
        /// thread when called from CloseDevice, and on the caller's thread when called from
        /// CloseSession.
        /// </summary>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            if (sessionContext.Device == null)
            {
                return; //double protection, but is not enough when multithreading access
            }
            Microsoft.PointOfService.ImageScanner device = ConcretizationDevice(sessionContext.Device);
            // A device that was never opened or is already closed is left alone. That makes
            // CloseDevice followed by CloseSession harmless.
            if (device.State == Microsoft.PointOfService.ControlState.Closed)
            {
                // Returning here skips every later step, so Device stays set and no temporary
                // files are deleted on this call.
                return;
            }
            // Events must be frozen before the wait, otherwise a new handler could start between
            // the wait and Close. The wait then lets a running handler finish before Close clears
            // the event queue under it.
            device.FreezeEvents = true; //prevent clearning events queue yet using device handler
            this.WaitForEventHandlerReturned(sessionContext);
            // FreezeEvents is not restored after Close, unlike in Release.
            device.Close();

            // Handlers are detached after Close, so the closed device object holds no reference
            // back to this session.
            device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
            device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
            device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
            device.DataEvent -= sessionContext.DeviceDataEventHandler;

            // Clearing Device makes later calls through ConcretizationDevice fail with a Closed
            // fault. It also makes a second DisposeDevice call return early.
            sessionContext.Device = null;
            // This must come after Close, because the device may hold firmware files open until it
            // is closed.
            base.DeleteAsyncTemporaryFiles(sessionContext); //must delete tempfiles after device disposed

        }

        //concretization methods
        protected virtual Microsoft.PointOfService.ImageScanner ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            // A session without an open device maps to a UnifiedPOS Closed fault. This is the
            // error a client sees when it calls before OpenDevice or after CloseDevice. It is
            // thrown as the library's Closed error, which the worker thread passes on as it is and
            // the callers map to the fault.
            if (device == null)
            {
                // The message "Closed" becomes the fault text through ex.Message in the callers'
                // catch blocks.
                throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // The as-cast gives null for a device that is not an image scanner. Callers then fail with
            // NullReferenceException rather than a fault.
            return device as Microsoft.PointOfService.ImageScanner;
        }

        protected virtual UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // This is an as-cast: anything that is not the event contract proxy becomes null.
            return deviceEvent as UnifiedPOS.ImageScannerEvents.V1_3.ImageScannerEvent;
        }

        //binary conversion method
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(consumerID);
                // Even this property read goes through the worker thread, which keeps all access
                // to the device on the thread that opened it.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // BinaryConversion exists only on legacy service objects. Other devices always
                    // report 0.
                    if (sessionContext.IsLegacySO)
                    {
                        // The int value is cast directly to and from the library's
                        // BinaryConversion enum, so the numbers the client sees are that enum's
                        // underlying values.
                        value = (int)(sessionContext.Device as Microsoft.PointOfService.ILegacyControlObject).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                // The int is cast straight to the library's BinaryConversion enum, the reverse of
                // GetBinaryConversion, so the client must send that enum's underlying values.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // On non-legacy service objects the value is ignored without an error.
                    if (sessionContext.IsLegacySO)
                    {
                        (sessionContext.Device as Microsoft.PointOfService.ILegacyControlObject).BinaryConversion =
                            (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
    }
}
