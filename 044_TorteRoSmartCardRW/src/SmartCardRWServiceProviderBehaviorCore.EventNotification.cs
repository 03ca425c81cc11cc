/*
 * Forwards SmartCardRW device events to the remote client of one session and feeds the client's
 * answers back into the device or the event arguments. Each Notify method returns at once for a
 * closed session, casts the session's event port to a SmartCardRWEvent and calls the matching
 * callback in a loop. That loop sleeps one second and tries again after a TimeoutException or
 * EndpointNotFoundException, and stops on success or once the session is closed. Enum values cross
 * between the POS for .NET types and the contract types through the static EventConvert and
 * Convert tables, which every instance shares. BinaryConversion is read and written on the
 * session's device worker thread, and only for legacy service objects.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using System.ServiceModel.Channels;
using TorteRo.Common;

//SmartCardRW
using UnifiedPOS.SmartCardRWEvents.V1_3;


namespace TorteRo.SmartCardRW
{
    /// <summary>
    /// ServiceProviderBehavior die Core-Schicht.
    /// Die Core-Schicht übernimmt die Imlementierung der WCF-Servicemethoden, die vom Server zur Verfügung gestellt werden.
    /// Innerhalb der Core-Schicht ãbernimmt der DeviceClaimer das 
    /// ãffnen / exklusive Belegen des Device-s gemäß des Integer-Device-Handle.
    /// Der SessionManager übernimmt die Protokollierung der sessionbestandteile (SessionId/Client-Map). 
    /// </summary>
    public partial class SmartCardRWServiceProviderBehaviorCore :  Common.ServiceProviderBehavior, UnifiedPOS.SmartCardRW.V1_3.SmartCardRW, IDisposable
    {

        // globaler Enum-Converter (Enum -> Enum) Um Optimierungen zu ermöglichen
        // ist der Converter als static-member aufgebaut.
        // EventConvert maps between the POS for .NET enums and those of the SmartCardRWEvents
        // contract (and the SmartCardRW ErrorResponse of a polled answer to the POS one).
        static protected Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Success, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Success },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Timeout },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Success, Microsoft.PointOfService.ErrorCode.Success },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
            { Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus.Input },
            { Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus.InputData },
            { Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus.Output },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output },
            { Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse.Clear },
            { Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse.ContinueInput },
            { Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse.Retry },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
            { UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
            { UnifiedPOS.SmartCardRW.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
            { UnifiedPOS.SmartCardRW.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
            { UnifiedPOS.SmartCardRW.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry }
        };

        // Convert maps between the POS for .NET enums and those of the SmartCardRW contract.
        static protected Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.SmartCardRW.V1_3.PowerReporting.Advanced },
            { Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.SmartCardRW.V1_3.PowerReporting.None },
            { Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.SmartCardRW.V1_3.PowerReporting.Standard },
            { UnifiedPOS.SmartCardRW.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced },
            { UnifiedPOS.SmartCardRW.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None },
            { UnifiedPOS.SmartCardRW.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard },
            { Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.SmartCardRW.V1_3.PowerNotification.Disabled },
            { Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.SmartCardRW.V1_3.PowerNotification.Enabled },
            { UnifiedPOS.SmartCardRW.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled },
            { UnifiedPOS.SmartCardRW.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled },
            { Microsoft.PointOfService.PowerState.Off, UnifiedPOS.SmartCardRW.V1_3.PowerState.Off },
            { Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.SmartCardRW.V1_3.PowerState.Offline },
            { Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.SmartCardRW.V1_3.PowerState.OffOffline },
            { Microsoft.PointOfService.PowerState.Online, UnifiedPOS.SmartCardRW.V1_3.PowerState.Online },
            { Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.SmartCardRW.V1_3.PowerState.Unknown },
            { UnifiedPOS.SmartCardRW.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off },
            { UnifiedPOS.SmartCardRW.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline },
            { UnifiedPOS.SmartCardRW.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline },
            { UnifiedPOS.SmartCardRW.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online },
            { UnifiedPOS.SmartCardRW.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown },
            { Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.SmartCardRW.V1_3.ControlState.Busy },
            { Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.SmartCardRW.V1_3.ControlState.Closed },
            { Microsoft.PointOfService.ControlState.Error, UnifiedPOS.SmartCardRW.V1_3.ControlState.Error },
            { Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.SmartCardRW.V1_3.ControlState.Idle },
            { UnifiedPOS.SmartCardRW.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy },
            { UnifiedPOS.SmartCardRW.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed },
            { UnifiedPOS.SmartCardRW.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error },
            { UnifiedPOS.SmartCardRW.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle },
            { Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel.External },
            { Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel.Interactive },
            { Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel.Internal },
            { UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
            { UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
            { UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },
            { Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Different },
            { Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Newer },
            { Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Older },
            { Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Same },
            { Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Unknown },
            { UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different },
            { UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer },
            { UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older },
            { UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same },
            { UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown },
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Success, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Success },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Timeout },
            { Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.SmartCardRW.V1_3.ErrorLocus.Input },
            { Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.SmartCardRW.V1_3.ErrorLocus.InputData },
            { Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.SmartCardRW.V1_3.ErrorLocus.Output },
            { Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.SmartCardRW.V1_3.ErrorResponse.Clear },
            { Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.SmartCardRW.V1_3.ErrorResponse.ContinueInput },
            { Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.SmartCardRW.V1_3.ErrorResponse.Retry },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction.ExecuteAndReadData, Microsoft.PointOfService.SmartCardReadAction.ExecuteAndReadData },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction.ReadData, Microsoft.PointOfService.SmartCardReadAction.ReadData },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction.ReadProgram, Microsoft.PointOfService.SmartCardReadAction.ReadProgram },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction.XmlReadBlockData, Microsoft.PointOfService.SmartCardReadAction.XmlReadBlockData },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction.ExecuteData, Microsoft.PointOfService.SmartCardWriteAction.ExecuteData },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction.Reset, Microsoft.PointOfService.SmartCardWriteAction.Reset },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction.SecurityFuse, Microsoft.PointOfService.SmartCardWriteAction.SecurityFuse },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction.StoreData, Microsoft.PointOfService.SmartCardWriteAction.StoreData },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction.StoreProgram, Microsoft.PointOfService.SmartCardWriteAction.StoreProgram },
            { UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction.XmlBlockData, Microsoft.PointOfService.SmartCardWriteAction.XmlBlockData }
        };



        #region SmartCardRWEvents-Implementation



        /// <summary>
        /// Serverseitige Implementation zur Benachrichtigung des Client das Daten am Device 
        /// zur Verfuegung stehen.
        /// Die Impementation dieser Methode ruft die entsprechenden Consumer-Side-Dependant Methoden im Consumer
        /// auf.
        /// Die Consumer-Abhaengigkeit steht hier noch unter dem Vorbehalt wie die Consumtion zwischen Client und Server  
        /// genau funktioniert.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
        protected virtual void NotifyDataEvent(ISessionContext sessionContext, DataEventArgs e)
        {
            // A new event message configuration
            SmartCardRWEvent consumer;

            // The event goes to the session's consumer, unless the session is closed.
            {
                // session is closed
                if (sessionContext.IsClosed)
                    return;

                #region SmartCardRWEvents
                // Convert the abstract ConsumerEventPort instance to an typed ConsumerEventPort instance
                consumer = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // doRetry starts false, so the body runs once. It turns true only in the catch
                // below and is never reset, so after the first network failure only a break ends
                // the loop.
                bool doRetry = false;
                // Every pass rebuilds the request from the device, so a retry sends property
                // values read at that moment rather than those of the failed attempt.
                do
                {
                    // Each retry waits a second, but there is no retry cap, so while the session
                    // stays open a client that keeps timing out holds this thread in the loop.
                    try
                    {
                        // A non-null EventRequestProperties selects DataContainedEvent, which
                        // carries property values and lets the client ask for follow-up actions.
                        // Null selects the plain DataEvent. An empty but non-null list still takes
                        // this branch and sends an empty parameter list.
                        if (sessionContext.EventRequestProperties != null)
                        {


                            // The concrete POS for .NET SmartCardRW object is needed here, because
                            // both the property reads by reflection and the follow-up calls below
                            // act on it.
                            Microsoft.PointOfService.SmartCardRW wsPOSdevice = ConcretizationDevice(sessionContext.Device);

                            // getType liefert den Typ der Instanz zurueck.
                            // From PosBase... Device specific.

                            Type device_type = wsPOSdevice.GetType();

                            // Generating the paramter list.
                            ParameterList parameter = new ParameterList();
                            // value is reused for every property name, and each pass overwrites it
                            // before adding it.
                            object value; 
                            // One entry is added per name, in the order of EventRequestProperties.
                            // A list of two names gives two entries, each holding that property's
                            // value as read now.
                            foreach(string prop_name in sessionContext.EventRequestProperties)
                            {
                                // GetProperty finds only a public property with exactly this name
                                // and returns null for any other name. GetValue then throws, and
                                // the catch below ends the notification without any callback
                                // reaching the client. An exception thrown by the getter itself
                                // ends up in the same place.
                                value=device_type.GetProperty(prop_name).GetValue(wsPOSdevice,null);
                                // The value is stored as object, so a bool, int or string[]
                                // property keeps its runtime type in the list.
                                parameter.Add(prop_name,value);
                                        
                            }
                            

                            // Notification consumer-callback method
                            
                            DataContainedEventData callbacks = consumer.DataContainedEvent(sessionContext.ConsumerID,
                                                                                sessionContext.Device.ToString(),
                                                                                e.EventId,
                                                                                e.TimeStamp,
                                                                                e.Status,
                                                                                parameter
                                                                         );

                            // 3.) das propertylist (bool, int, string[]) leeren  WSPOS->UnifiedPOS Bindung
                            if (callbacks.CallClearInputProperties)
                            {
                                // Runs only when the client's reply asks for it. It comes after
                                // the property values were copied into the request above, so the
                                // client already holds the data this clears.
                                wsPOSdevice.ClearInputProperties();
                            }

                            // 4.) der dataeventenabled setzen auf true
                            if (callbacks.SetDataEventEnabled)
                            {
                                // Set only at the client's request. When the flag is false,
                                // DataEventEnabled stays as the device has it.
                                wsPOSdevice.DataEventEnabled=true;
                            }
                           

                        }
                        else
                        {
                            // Without requested properties, the callback carries only the consumer
                            // and device identity, event id, time stamp and status. It returns
                            // nothing, and the device object is not touched.
                            consumer.DataEvent(sessionContext.ConsumerID,
                                                sessionContext.Device.ToString(),
                                                e.EventId,
                                                e.TimeStamp,
                                                e.Status
                                         );
                        }
                        // Success leaves the loop here, whether or not earlier attempts failed.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Only these two exception types count as a passing network problem. Any
                        // other exception, including a fault returned by the client or a failure
                        // in the reflection above, takes the else branch and ends the notification
                        // with no log line and no rethrow.
                        if ((ex is TimeoutException) || (ex is EndpointNotFoundException))
                        {
                            // Keeps the while condition true, so after the sleep below the whole
                            // try block runs again.
                            doRetry = true; // loop !!
                            // IsClosed is read again after each failure, so closing the session is
                            // what stops the retries for a client that stays unreachable.
                            if (sessionContext.IsClosed)
                            {
                                // Logged once, as the loop gives up. The data event is then not
                                // delivered to this session.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // Leaves the loop even though doRetry is already true.
                                break;
                            }
                            else
                            {
                                // Logged on every failed attempt, so a long outage writes one line
                                // per attempt.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // Attempts are spaced at least one second apart, plus however long
                                // the failed call itself took to time out.
                                Thread.Sleep(1000);
                                
                            }
                        }
                        else
                        {
                            // The exception is dropped here: the event is not delivered and the
                            // caller sees a normal return.
                            break;
                        }
                    }
                }
                while (doRetry);
                #endregion SmartCardRWEvents
            }
        }

        /// <summary>
        /// Seviceseitige Implementation zur Benachrichtigung das ein DirectIOEvent 
        /// am Device aufgetreten ist.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
      protected virtual void NotifyDirectIOEvent(ISessionContext sessionContext, DirectIOEventArgs e)
        {


            // A new event message configuration
            SmartCardRWEvent consumer;


            // Each Notify method serves one session: its Service*Event handler calls it in duplex
            // mode.
            {
                // session is closed
                if (sessionContext.IsClosed)
                    return;

                // Convert the abstract ConsumerEventPort instance to an typed ConsumerEventPort instance
                consumer = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // Same retry scheme as NotifyDataEvent. Here e.Data and e.Object are written only
                // after a reply arrives, so a failed attempt leaves them as the device raised
                // them, and a retry converts the same e.Object again.
                bool doRetry = false;
                // Each pass repeats the cast, the conversion and the callback from the start.
                do
                {
                    // The cast of e.Object to string above this call sits inside the try. An
                    // object that is not a string throws InvalidCastException, which the catch
                    // treats as a non-network failure, and the event is not sent.
                    try
                    {

                        #region SmartCardRW DirectIOEvent


                        // NOTE: explicite Konvertierung in der ServiceProviderBehaviorCore-Schicht durchführen.
                        // Die Konvertierung ins Latin-codierte XML sollte allerdings (wenn möglich) in den Layer zwischen
                        // Consumer und den Providerlayer verlegt werden.
                        // Deshalb ist es leider hier nötig direct am e.Object zu arbeiten.

                        string Obj = (string)e.Object;
                        // The conversion is chosen by two session settings: whether the device is
                        // a legacy service object, and its CodePageConversion. Both are read from
                        // the session on every pass.
                        string request = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Obj);

                        // Client-side Method callback.
                        UnifiedPOS.SmartCardRWEvents.V1_3.DirectIOData response = consumer.DirectIOEvent(
                            sessionContext.ConsumerID,
                            sessionContext.Device.ToString(),
                            e.EventId,
                            e.TimeStamp,
                                e.EventNumber,
                                e.Data,
                                request
                                );

                        // The client's Data and Obj are written back into the event args so the
                        // device gets the client's answer.
                        e.Data = response.Data;
                        // The reply's Obj goes through the reverse conversion with the same two
                        // session settings, so request and reply follow one encoding rule. The
                        // reply's Obj must be a string or null for the cast to succeed.
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                        #endregion DirectIOEvent
                        // Reached only after both Data and Object have been written back into e.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // If this conversion fails after e.Data was assigned, the loop ends with
                        // e.Data already holding the client's value while e.Object keeps the
                        // device's value.
                        if ((ex is TimeoutException) || (ex is EndpointNotFoundException))
                        {
                            // Stays true for the rest of the call; only the breaks below and above
                            // leave the loop.
                            doRetry = true; // loop !!
                            // Checked after the failure, not before the next attempt's sleep, so a
                            // session closed during the failed call stops the retries at once.
                            if (sessionContext.IsClosed)
                            {
                                // The device keeps the e.Data and e.Object it raised the event
                                // with, since no reply was written back.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // Ends the loop for this closed session.
                                break;
                            }
                            else
                            {
                                // Logged once per failed attempt while the session stays open.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // Waits one second before the next attempt rebuilds the request.
                                Thread.Sleep(1000);
                                
                            }
                        }
                        else
                        {
                            // Non-network failures end here with no log line and no rethrow.
                            break;
                        }
                    }
                }
                while (doRetry);
            }
        }

        /// <summary>
        /// Serverseitige Impelementation zur Benachrichtigung des Client ueber 
        /// eine ErrorEvent am Device . 
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
        protected virtual void NotifyErrorEvent(ISessionContext sessionContext, DeviceErrorEventArgs e)
        {
            // A new event message configuration
            SmartCardRWEvent consumer;


            {
                // session is closed
                if (sessionContext.IsClosed)
                    return;



                // Convert the abstract ConsumerEventPort instance to an typed ConsumerEventPort instance
                consumer = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // doRetry turns true only in the catch, and the loop then runs until a break.
                bool doRetry = false;
                do
                {
                    // The three EventConvert lookups run inside this try. A value with no entry in
                    // the table throws KeyNotFoundException, which the catch handles as a
                    // non-network failure, leaving e.ErrorResponse as the device set it.
                    try
                    {

                        #region SmartCardRWEvents.V1_3.SmartCardRWEvent.ErrorEvent
                        //Pfad: SmartCardRWEvents.V1_3.SmartCardRWEvent.ErrorEvent
                        //Methoden-Identifier im Contract: c02

                        UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse response =

                        consumer.ErrorEvent(
                                sessionContext.ConsumerID,
                                sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                    (UnifiedPOS.SmartCardRWEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
                                    e.ErrorCodeExtended,
                                    (UnifiedPOS.SmartCardRWEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                                    (UnifiedPOS.SmartCardRWEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]
                                    );

                        // Enum keys compare by type as well as by value, so the client's
                        // SmartCardRWEvents reply finds its own entry and not the same-named
                        // SmartCardRW.V1_3 one. For example, a reply of Retry becomes
                        // Microsoft.PointOfService.ErrorResponse.Retry and is written into e for
                        // the device to act on.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];

                        #endregion SmartCardRWEvents.V1_3.SmartCardRWEvent.ErrorEvent
                        // From here on, e.ErrorResponse holds the client's choice.
                        break;
                    }

                    catch (Exception ex)
                    {
                        // On a retry the request is built again from e.
                        if ((ex is TimeoutException) || (ex is EndpointNotFoundException))
                        {
                            // Marks the loop for another pass unless the session check below ends
                            // it.
                            doRetry = true; // loop !!
                            // A closed session means no client can answer this error any more.
                            if (sessionContext.IsClosed)
                            {
                                // Logged as the loop gives up on this error event.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // With no client left to answer, the device is told to clear. For
                                // example, a proposed Retry is replaced by Clear, so the device
                                // does not wait on a response that will never come.
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                // Leaves the loop with Clear written back.
                                break;
                            }
                            else
                            {
                                // Logged on each failed attempt while the session stays open.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // One second between attempts; e keeps the device's proposed
                                // response meanwhile.
                                Thread.Sleep(1000);
                                
                            }
                        }
                        else
                        {
                            // Unlike the closed-session case, other failures do not overwrite
                            // e.ErrorResponse, so the device's own proposed response stands.
                            break;
                        }
                    }
                }
                while (doRetry);
            }
        }

        /// <summary>
        /// Serverseitige Implementation zur Benachrichtigung des 
        /// Client das die Ausgabe eines Outputs beendet wurde.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
       protected virtual void NotifyOutputCompleteEvent(ISessionContext sessionContext, OutputCompleteEventArgs e)
        {
            // A new event message configuration
            SmartCardRWEvent consumer;


            // The event goes to the session's consumer, unless the session is closed.
            {
                // session is closed
                if (sessionContext.IsClosed)
                    return;


                // Convert the abstract ConsumerEventPort instance to an typed ConsumerEventPort instance
                consumer = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // The callback returns nothing, so this method never writes back into e or the
                // device; retries only repeat the same call.
                bool doRetry = false;
                // The loop repeats only after a timeout or an unreachable endpoint.
                do
                {
                    // The OutputId passed to the client is read from e on every pass, so each
                    // attempt sends the same id.
                    try
                    {

                        #region SmartCardRWEvents.V1_3.SmartCardRWEvent.OutputCompleteEvent
                        //Pfad: SmartCardRWEvents.V1_3.SmartCardRWEvent.OutputCompleteEvent
                        //Methoden-Identifier im Contract: c03

                        consumer.OutputCompleteEvent(
                                          sessionContext.ConsumerID,
                                          sessionContext.Device.ToString(),
                                          e.EventId,
                                          e.TimeStamp,
                                          e.OutputId
                                         );

                        #endregion SmartCardRWEvents.V1_3.SmartCardRWEvent.OutputCompleteEvent
                        // Delivered; the loop ends.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Other exception types fall through to the final break without a retry.
                        if ((ex is TimeoutException) || (ex is EndpointNotFoundException))
                        {
                            // Keeps the loop running after the sleep below.
                            doRetry = true; // loop !!
                            // The retries stop only when the session closes.
                            if (sessionContext.IsClosed)
                            {
                                // Logged as the loop gives up on this output-complete
                                // notification.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // The notification is then not delivered to this session.
                                break;
                            }
                            else
                            {
                                // Logged on every failed attempt.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // Holds this thread one second before the next attempt.
                                Thread.Sleep(1000);
                                
                            }
                        }
                        else
                        {
                            // Non-network failures end the notification with no log line.
                            break;
                        }
                    }
                }
                while (doRetry);
            }
        }
        /// <summary>
        /// Serverseitige Implementation zur Benachrichtigung des Device status an den Client.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
        protected virtual void NotifyStatusUpdateEvent(ISessionContext sessionContext, StatusUpdateEventArgs e)
        {
            // A new event message configuration
            SmartCardRWEvent consumer;


            // The event goes to the session's consumer, unless the session is closed.
            {
                // session is closed
                if (sessionContext.IsClosed)
                    return;


                // Convert the abstract ConsumerEventPort instance to an typed ConsumerEventPort instance
                consumer = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // Same loop as the other Notify methods; only the status value is sent, and
                // nothing comes back.
                bool doRetry = false;
                // Each pass repeats the callback with the same status from e.
                do
                {
                    // Any exception thrown by the callback is handled by the catch below.
                    try
                    {

                        #region SmartCardRWEvents.V1_3.SmartCardRWEvent.StatusUpdateEvent
                        //Pfad: SmartCardRWEvents.V1_3.SmartCardRWEvent.StatusUpdateEvent
                        //Methoden-Identifier im Contract: c04

                        consumer.StatusUpdateEvent(
                                     sessionContext.ConsumerID,
                                     sessionContext.Device.ToString(),
                                     e.EventId,
                                     e.TimeStamp,
                                     e.Status
                                    );

                        #endregion SmartCardRWEvents.V1_3.SmartCardRWEvent.StatusUpdateEvent
                        // Delivered; the loop ends.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Only a timeout or an unreachable endpoint leads to another attempt.
                        if ((ex is TimeoutException) || (ex is EndpointNotFoundException))
                        {
                            // Stays true, so only a break can end the loop from now on.
                            doRetry = true; // loop !!
                            // A closed session ends the retries for this status update.
                            if (sessionContext.IsClosed)
                            {
                                // Logged once as the loop gives up.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // The status update is then not delivered.
                                break;
                            }
                            else
                            {
                                // Logged on each failed attempt while the session stays open.
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // One second between attempts.
                                Thread.Sleep(1000);
                                
                            }
                        }
                        else
                        {
                            // Any other exception ends the notification and is not rethrown.
                            break;
                        }
                    }
                }
                while (doRetry);
            }
        }




        //CommonEventsNotifications

        /// <summary>
        /// Notstop-Event serverseitig direkt weiterleiten...
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
        protected virtual void NotifyEmergencyStopEvent(object device, EventArgs e)
        {


        }


        /// <summary>
        /// Notstop-Ende-Event serverseitig direkt weiterleiten...
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
        protected virtual void NotifyEmergencyStopEndEvent(object device, EventArgs e)
        {

        }


        /// <summary>
        /// DeviceTopologyInformation serverseitig direkt weiterleiten...
        /// </summary>
        /// <param name="device"></param>
        /// <param name="e"></param>
        protected virtual void NotifyDeviceTopologyEvent(object device, EventArgs e)
        {

        }


        #endregion SmartCardRWEvents-Implementation




        #region Compatibility checker and helper methods

        /// <summary>
        /// Reads the BinaryConversion of the session's device through ILegacyControlObject and
        /// returns it as an int. For a device that is not a legacy service object the result is 0.
        /// GetBinaryConversion calls it on the session's worker thread.
        /// </summary>
        private int GetLegacyControlObjectBinaryConversion(ISessionContext sessionContext)
        {
            // The cast to ILegacyControlObject is made only when IsLegacySO is set.
            if (sessionContext.IsLegacySO)
                return (int)((ILegacyControlObject)(sessionContext.Device)).BinaryConversion;
            else
                // "illegal" call to Peripheral with other than lengacySO
                return 0;
        }

        /// <summary>
        /// Casting an int to an enum keeps its value even when no member has it, so any number
        /// passes through unchanged. For a non-legacy device the call does nothing and reports
        /// nothing.
        /// </summary>
        private void SetLegacyControlObjectBinaryConversion(ISessionContext sessionContext, int binaryConversion)
        {
            // Without IsLegacySO, the value is dropped silently.
            if (sessionContext.IsLegacySO)
                ((ILegacyControlObject)(sessionContext.Device)).BinaryConversion = (BinaryConversion)binaryConversion;
        }

        /// <summary>
        /// The consumer's BinaryConversion: the helpers above, run on the session's worker thread.
        /// </summary>
        public virtual int GetBinaryConversion(string ConsumerID)
        {
            // Both catches cover the session lookup and the worker-thread call, so a failure in
            // either is logged before it leaves the method.
            try
            {
                // The delegate below captures this variable and writes the result into it; it is
                // read back only after ExecuteOnWorkerThread returns.
                int value = 0;
                // The session of this consumer supplies both the device and the worker thread used
                // below.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device is read on the session's worker thread rather than on the WCF request
                // thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Gives 0 for a non-legacy device.
                    value = GetLegacyControlObjectBinaryConversion(sessionContext);
                });
                // Returns the value the delegate stored.
                return value;
            }
            catch (PosControlException ex)
            {
                // Logged with the current method as context, before being turned into a fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // The POS for .NET code maps through Convert to the SmartCardRW.V1_3 code of the
                // same name. For example, ErrorCode.Claimed becomes a UposException with ErrorCode
                // Claimed; the extended code and the message pass through unchanged, so the client
                // receives a typed fault.
                throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException { ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Anything that is not a PosControlException is logged here as well.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Rethrown with the original stack trace and not turned into a typed UposException
                // fault.
                throw;
            }
        }

        /// <summary>
        /// Writes the client's BinaryConversion into the session's device on its worker thread. For
        /// a non-legacy device the value is dropped without error.
        /// </summary>
        public virtual void SetBinaryConversion(string ConsumerID, int BinaryConversion)
        {
            // The catches cover the session lookup and the worker-thread call.
            try
            {
                // The session of this consumer supplies both the device and the worker thread used
                // below.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The write runs on the session's worker thread, like the read in
                // GetBinaryConversion.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The client's int is passed on as is; the helper casts it to
                    // BinaryConversion.
                    SetLegacyControlObjectBinaryConversion(sessionContext, BinaryConversion);
                });
            }
            catch (PosControlException ex)
            {
                // Logged before being converted into a typed fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Uses the same Convert mapping and fault shape as GetBinaryConversion, so clients
                // see one error form for both calls.
                throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException { ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Logged before being rethrown.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Rethrown as is, keeping the original stack trace.
                throw;
            }
        }

        #endregion Compatibility checker and helper methods
    }
}
