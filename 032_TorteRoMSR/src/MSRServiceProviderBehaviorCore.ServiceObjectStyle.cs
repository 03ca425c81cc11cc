/*
 * Adapts a Microsoft.PointOfService Msr device to the UnifiedPOS MSR V1_3 service contract, in
 * both directions. Calls from the consumer look up a session context, either for ClaimedConsumerID
 * or for a supplied ConsumerID. The device work then runs inside a delegate on that session's
 * DeviceThread or SyncDeviceThread, and results come back through captured locals. Strings and
 * byte arrays pass through conversion helpers driven by the session's IsLegacySO and
 * CodePageConversion settings. Device events go the other way: the handler finds the session by
 * the sending device and calls the consumer's event port on EventCallbackThread, retrying each
 * second on a timeout or a missing endpoint until delivery succeeds or the session closes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using TorteRo.Common;
using UnifiedPOS.MSR.V1_3;
using UnifiedPOS.MSREvents.V1_3;
using DeviceConfiguration = TorteRo.Common.DeviceConfiguration;

namespace TorteRo.MSR
{
    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
    {
        #region "Override method"

        #region "Event method"

        /// <summary>
        /// Forwards a data event to the consumer that owns the device. The session is looked up by
        /// the sending Msr object, so a sender with no session yields null and the event is
        /// dropped. The delivery work runs on the session's EventCallbackThread rather than on the
        /// thread that raised the event.
        /// </summary>
        protected override void OnDataEvent(object sender, DataEventArgs e)
        {
            ISessionContext sessionContext = SessionTable[(Msr)sender];
            if (sessionContext != null)
            {
                // This delegate uses the retry pattern shared by every event handler here. Only
                // TimeoutException and EndpointNotFoundException lead to a retry, after a 1000 ms
                // sleep, and only while the session is still open. Any other exception ends
                // delivery and is swallowed.
                sessionContext.EventCallbackThread.ExecuteOnWorkerThread(delegate
                {
                    // The port is resolved once per event, so every retry of the loop reuses the
                    // same port object.
                    MSREvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool isRetryableError;
                    do
                    {
                        // Reset on each pass. The catch sets it again only for the two retryable
                        // exception types, so a successful call leaves the loop after one pass.
                        isRetryableError = false;
                        try
                        {
                            // If the consumer registered property names, the event goes out
                            // through DataContainedEvent and carries their current values.
                            // Otherwise the plain DataEvent is sent with no extra payload.
                            if (sessionContext.EventRequestProperties != null)
                            {
                                Msr device = ConcretizationDevice(sessionContext.Device);
                                Type deviceType = device.GetType();
                                UnifiedPOS.MSREvents.V1_3.ParameterList parameterList = new UnifiedPOS.MSREvents.V1_3.ParameterList();
                                foreach (string key in sessionContext.EventRequestProperties)
                                {
                                    // Each name is read by reflection as a public property of the
                                    // concrete device. If a name matches no property, GetProperty
                                    // returns null, and the resulting exception reaches the catch
                                    // and ends delivery without a retry. For example, the names
                                    // ["AccountNumber", "ServiceCode"] give a two-entry list
                                    // holding those keys and the device's current values.
                                    object value = deviceType.GetProperty(key).GetValue(device, null);
                                    parameterList.Add(key, value);
                                }
                                DataContainedEventData eventData = port.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                                    e.Status, parameterList);
                                // The consumer's reply can request follow-up actions, which are
                                // applied to the device here. Each flag is checked on its own:
                                // clearing the input properties comes first, then DataEventEnabled
                                // is set back to true.
                                if (eventData.CallClearInputProperties)
                                {
                                    device.ClearInputProperties();
                                }
                                if (eventData.SetDataEventEnabled)
                                {
                                    device.DataEventEnabled = true;
                                }
                            }
                            else
                            {
                                port.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Trace: a timeout on the first attempt while the session is open
                            // logs, sleeps one second, and continue jumps to the while test, which
                            // sees true and calls the port again. If the session has closed by
                            // then, break leaves the loop and the event is never delivered.
                            if (ex is TimeoutException || ex is EndpointNotFoundException)
                            {
                                isRetryableError = true;
                                if (sessionContext.IsClosed)
                                {
                                    LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                                continue;
                            }
                            // Any other exception leaves isRetryableError false and ends the loop,
                            // so the event is dropped without a log entry.
                            break;
                        }
                    } while (isRetryableError);
                });
            }
        }

        /// <summary>
        /// Forwards a DirectIO event using the same session lookup, worker-thread dispatch and
        /// retry loop as the data event.
        /// </summary>
        protected override void OnDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            ISessionContext sessionContext = SessionTable[(Msr)sender];
            if (sessionContext != null)
            {
                sessionContext.EventCallbackThread.ExecuteOnWorkerThread(delegate
                {
                    MSREvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool isRetryableError;
                    do
                    {
                        isRetryableError = false;
                        try
                        {
                            // e.Object must be a string or null for this cast. Any other type
                            // throws into the catch, which ends delivery without a retry.
                            string eventString = (string)e.Object;
                            // The string is converted to its consumer-facing form before it is
                            // sent. The conversion depends on whether the session is a legacy
                            // service object and on its code page setting.
                            string eventRes = ConvertStringToOutputString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, eventString);
                            UnifiedPOS.MSREvents.V1_3.DirectIOData directIOData = port.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId,
                                e.TimeStamp, e.EventNumber, e.Data, eventRes);
                            // The consumer's reply replaces the event's Data and Object. Obj is
                            // converted back through ConvertOutputStringToString, so the reply's
                            // Obj must also be a string or null.
                            e.Data = directIOData.Data;
                            e.Object = ConvertOutputStringToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directIOData.Obj);
                        }
                        catch (Exception ex)
                        {
                            if (ex is TimeoutException || ex is EndpointNotFoundException)
                            {
                                isRetryableError = true;
                                if (sessionContext.IsClosed)
                                {
                                    LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                                continue;
                            }
                            break;
                        }
                    } while (isRetryableError);
                });
            }
        }

        /// <summary>
        /// Forwards a device error event and copies the consumer's chosen error response back into
        /// the event arguments.
        /// </summary>
        protected override void OnErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            ISessionContext sessionContext = SessionTable[(Msr)sender];
            if (sessionContext != null)
            {
                sessionContext.EventCallbackThread.ExecuteOnWorkerThread(delegate
                {
                    UnifiedPOS.MSREvents.V1_3.MSREvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool isRetryableError;
                    do
                    {
                        isRetryableError = false;
                        try
                        {
                            // Error code, locus and response are translated into the contract
                            // enums through the EventConvert map, and the consumer's answer is
                            // mapped back through the same map on the next line.
                            UnifiedPOS.MSREvents.V1_3.ErrorResponse errorResponse = port.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId,
                                e.TimeStamp, (UnifiedPOS.MSREvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended,
                                (UnifiedPOS.MSREvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.MSREvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                            e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[errorResponse];
                        }
                        catch (Exception ex)
                        {
                            if (ex is TimeoutException || ex is EndpointNotFoundException)
                            {
                                isRetryableError = true;
                                if (sessionContext.IsClosed)
                                {
                                    LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    // If the session is already closed, ErrorResponse is set to
                                    // Clear before giving up. After a non-retryable failure it
                                    // keeps whatever value the device supplied.
                                    e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                    break;
                                }
                                LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                                continue;
                            }
                            break;
                        }
                    } while (isRetryableError);
                });
            }
        }

        /// <summary>
        /// Handles the ErrorEventArgs overload with the same session lookup, worker-thread dispatch
        /// and retry structure as the other event handlers.
        /// </summary>
        protected override void OnErrorEvent(object sender, ErrorEventArgs e)
        {
            ISessionContext sessionContext = SessionTable[(Msr)sender];
            if (sessionContext != null)
            {
                sessionContext.EventCallbackThread.ExecuteOnWorkerThread(delegate
                {
                    MSREvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool isRetryableError;
                    do
                    {
                        isRetryableError = false;
                        try
                        {
                        }
                        catch (Exception ex)
                        {
                            if (ex is TimeoutException || ex is EndpointNotFoundException)
                            {
                                isRetryableError = true;
                                if (sessionContext.IsClosed)
                                {
                                    LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                                continue;
                            }
                            break;
                        }
                    } while (isRetryableError);
                });
            }
        }

        /// <summary>
        /// Forwards a status update. Unlike the data, DirectIO and device error events, nothing
        /// from the consumer's reply is written back.
        /// </summary>
        protected override void OnStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            ISessionContext sessionContext = SessionTable[(Msr)sender];
            if (sessionContext != null)
            {
                sessionContext.EventCallbackThread.ExecuteOnWorkerThread(delegate
                {
                    MSREvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool isRetryableError;
                    do
                    {
                        isRetryableError = false;
                        try
                        {
                            port.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId,
                                e.TimeStamp, e.Status);
                        }
                        catch (Exception ex)
                        {
                            if (ex is TimeoutException || ex is EndpointNotFoundException)
                            {
                                isRetryableError = true;
                                if (sessionContext.IsClosed)
                                {
                                    LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                LogDebug(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                                continue;
                            }
                            break;
                        }
                    } while (isRetryableError);
                });
            }
        }
        #endregion

        #region "Property method"

        public override string DeviceDescription
        {
            get
            {
                // Every accessor below follows one pattern. It looks up the session for
                // ClaimedConsumerID and runs the device access inside a delegate. The result is
                // stored in a captured local, which is returned once ExecuteOnWorkerThread
                // returns.
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                string value = string.Empty;
                // DeviceDescription, DeviceName and ClearInputProperties go through
                // SyncDeviceThread. Every other consumer-facing member in this file uses
                // DeviceThread.
                sessionContext.SyncDeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                // Returns string.Empty if the delegate never assigned a value.
                return value;
            }
        }

        public override string DeviceName
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                string value = string.Empty;
                sessionContext.SyncDeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
        }

        public override string ServiceObjectDescription
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                string value = string.Empty;
                // Unlike DeviceDescription and DeviceName just above, this getter dispatches on
                // DeviceThread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
        }

        public override Version ServiceObjectVersion
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                Version value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                // Returns null if the delegate never assigned a version.
                return value;
            }
        }
        #endregion

        #endregion

        #region "MSR specification property"

        public bool AutoDisable
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoDisable;
                });
                return value;
            }
            // The setter captures value in the delegate, and the device property is written on the
            // device thread.
            set
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).AutoDisable = value;
                });
            }
        }

        /// <summary>
        /// Besides this setter, OnDataEvent also sets the device's DataEventEnabled to true when
        /// the consumer's DataContainedEvent reply asks for it.
        /// </summary>
        public bool DataEventEnabled
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });
                return value;
            }
            set
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = value;
                });
            }
        }

        public string ExpirationDate
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                string value = string.Empty;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The device string is converted to output form using the session's legacy and
                    // code-page settings, as ServiceCode and AccountNumber also do. Boolean and
                    // integer properties pass through unconverted.
                    string outputString = ConcretizationDevice(sessionContext.Device).ExpirationDate;
                    value = ConvertStringToOutputString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, outputString);
                });
                return value;
            }
        }

        public bool ParseDecodeData
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ParseDecodeData;
                });
                return value;
            }
            set
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ParseDecodeData = value;
                });
            }
        }

        public string ServiceCode
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                string value = string.Empty;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    string outputString = ConcretizationDevice(sessionContext.Device).ServiceCode;
                    value = ConvertStringToOutputString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, outputString);
                });
                return value;
            }
        }

        /// <summary>
        /// This property crosses the contract as an int. The getter casts the MsrTracks value to
        /// int.
        /// </summary>
        public int TracksToRead
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).TracksToRead;
                });
                return value;
            }
            set
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The int is cast straight to MsrTracks with no range check here, so the
                    // device decides which values it accepts.
                    ConcretizationDevice(sessionContext.Device).TracksToRead = (MsrTracks)value;
                });
            }
        }

        public bool TransmitSentinels
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).TransmitSentinels;
                });
                return value;
            }
            set
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).TransmitSentinels = value;
                });
            }
        }
        #endregion

        #region "MSR specification read-only property"

        public string AccountNumber
        {
            get
            {
                ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
                string value = string.Empty;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Converted to output form the same way as ExpirationDate and ServiceCode
                    // before being returned.
                    string outputString = ConcretizationDevice(sessionContext.Device).AccountNumber;
                    value = ConvertStringToOutputString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, outputString);
                });
                return value;
            }
        }
        #endregion

        #region "MSR specification method"

        #region "Device Common Method"

        public void CheckHealth(UnifiedPOS.MSR.V1_3.HealthCheckLevel Level)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Level is mapped to the PointOfService HealthCheckLevel through the Convert table
                // before the device is called.
                ConcretizationDevice(sessionContext.Device).CheckHealth(
                    (Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
            });
        }

        public void Claim(int Timeout)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // This dispatch passes 2000, the caller's Timeout and 1 to ExecuteOnWorkerThread,
                // as WriteTracks does. Most other calls pass only the delegate.
                ConcretizationDevice(sessionContext.Device).Claim(Timeout);
            }, 2000, Timeout, 1);
        }

        public UnifiedPOS.MSR.V1_3.DirectIOData DirectIO(int Command, int Data, object Obj)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            // The starting value (0, empty string) is what the method returns if the delegate
            // never replaces it.
            Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData(0, string.Empty);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Obj must be a string or null. It is converted back from the output form before
                // the device sees it.
                string inputString = (string)Obj;
                // Command and Data reach the device unchanged. Only Obj is converted in each
                // direction.
                string outputString = ConvertOutputStringToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, inputString);
                value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, outputString);
                // The device's result Object must be a string or null. Its Data is kept, and its
                // string is converted to output form.
                value = new Microsoft.PointOfService.DirectIOData(value.Data, ConvertStringToOutputString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object));
            });
            // Repacks the PointOfService result into the contract's DirectIOData type.
            return new UnifiedPOS.MSR.V1_3.DirectIOData { Data = value.Data, Obj = value.Object };
        }

        public void Release()
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The device's FreezeEvents setting is saved and then forced to true. Events are
                // held while output is cleared, the device is released and ClearEndECommands runs,
                // in that order.
                bool freezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                ConcretizationDevice(sessionContext.Device).FreezeEvents = true;

                ClearOutput_Internal(sessionContext);

                ConcretizationDevice(sessionContext.Device).Release();

                ClearEndECommands(sessionContext);

                // The saved value is restored rather than set to false, so a consumer that had
                // frozen events before Release stays frozen.
                ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents;
            });
        }

        public void ResetStatistics(StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Msr device = ConcretizationDevice(sessionContext.Device);

                List<string> nameList = new List<string>();
                // StatisticsBuffer must be a List of contract Statistic objects at runtime, or
                // this cast throws. Only the names are used here.
                foreach (UnifiedPOS.MSR.V1_3.Statistic statistic in (List<UnifiedPOS.MSR.V1_3.Statistic>)StatisticsBuffer)
                {
                    nameList.Add(statistic.Name);
                }

                // The count of names chooses the device overload. Zero names reset all statistics,
                // one name picks a category or a single statistic, and two or more go in as an
                // array. For example, ["U_"] resets the Unified category, while ["U_", "M_"]
                // passes two literal names to the array overload, because the prefixes only act as
                // categories when they stand alone.
                switch (nameList.Count)
                {
                    case 0:
                        device.ResetStatistics();
                        break;

                    case 1:
                        string name = nameList[0];
                        switch (name)
                        {
                            // An empty name on its own maps to the All category. The zero-name
                            // case reaches the device's parameterless overload instead.
                            case "":
                                device.ResetStatistics(StatisticCategories.All);
                                break;

                            case "M_":
                                device.ResetStatistics(StatisticCategories.Manufacturer);
                                break;

                            case "U_":
                                device.ResetStatistics(StatisticCategories.Unified);
                                break;

                            default:
                                device.ResetStatistic(name);
                                break;
                        }
                        break;

                    default:
                        device.ResetStatistics(nameList.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// Applies the same name-to-overload rules as ResetStatistics and returns the device's
        /// statistics string. Returns string.Empty if the delegate never assigns it.
        /// </summary>
        public string RetrieveStatistics(StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            string res = string.Empty;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Msr device = ConcretizationDevice(sessionContext.Device);

                List<string> nameList = new List<string>();
                foreach (UnifiedPOS.MSR.V1_3.Statistic statistic in (List<UnifiedPOS.MSR.V1_3.Statistic>)StatisticsBuffer)
                {
                    nameList.Add(statistic.Name);
                }

                switch (nameList.Count)
                {
                    case 0:
                        res = device.RetrieveStatistics();
                        break;

                    case 1:
                        string name = nameList[0];
                        switch (name)
                        {
                            case "":
                                res = device.RetrieveStatistics(StatisticCategories.All);
                                break;

                            case "M_":
                                res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                                break;

                            case "U_":
                                res = device.RetrieveStatistics(StatisticCategories.Unified);
                                break;

                            default:
                                res = device.RetrieveStatistic(name);
                                break;
                        }
                        break;

                    default:
                        res = device.RetrieveStatistics(nameList.ToArray());
                        break;
                }
            });
            return res;
        }

        public void UpdateStatistics(StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Msr device = ConcretizationDevice(sessionContext.Device);

                List<Microsoft.PointOfService.Statistic> statisticList = new List<Microsoft.PointOfService.Statistic>();
                // Each contract entry is copied into a PointOfService Statistic with its name and
                // value kept.
                foreach (UnifiedPOS.MSR.V1_3.Statistic statistic in (List<UnifiedPOS.MSR.V1_3.Statistic>)StatisticsBuffer)
                {
                    statisticList.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                }

                switch (statisticList.Count)
                {
                    // With zero entries this still calls the array overload, passing an empty
                    // array. Reset and retrieve use parameterless overloads in that case instead.
                    case 0:
                        device.UpdateStatistics(statisticList.ToArray());
                        break;

                    case 1:
                        Microsoft.PointOfService.Statistic statistic2 = statisticList[0];
                        string name = statistic2.Name;
                        switch (name)
                        {
                            case "":
                                // A lone category entry applies its Value to the whole category.
                                // For example, ("M_", 0) sets every Manufacturer statistic to 0.
                                device.UpdateStatistics(StatisticCategories.All, statistic2.Value);
                                break;

                            case "M_":
                                device.UpdateStatistics(StatisticCategories.Manufacturer, statistic2.Value);
                                break;

                            case "U_":
                                device.UpdateStatistics(StatisticCategories.Unified, statistic2.Value);
                                break;

                            default:
                                device.UpdateStatistic(statistic2.Name, statistic2.Value);
                                break;
                        }
                        break;

                    default:
                        device.UpdateStatistics(statisticList.ToArray());
                        break;
                }
            });
        }
        #endregion

        #region "Device modules unique methods"

        /// <summary>
        /// Finds the session from the supplied ConsumerID through GetSessionContext rather than
        /// from ClaimedConsumerID. The temporary file name comes from the session's TempDirectory
        /// and is chosen before the dispatch.
        /// </summary>
        public UnifiedPOS.MSR.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            string tempFileName = LegacySODataConvert.TempFileName(sessionContext.TempDirectory);
            // Error is returned if the delegate never assigns a result.
            UnifiedPOS.MSR.V1_3.CompareFirmwareResult result = UnifiedPOS.MSR.V1_3.CompareFirmwareResult.Error;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The file is registered for deletion at device close before the device is called,
                // so it stays on that list even if the comparison throws.
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                // The device's result is mapped to the contract enum through the Convert table.
                result = (UnifiedPOS.MSR.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
            });
            return result;
        }

        public void UpdateFirmware(string ConsumerID)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            string tempFileName = LegacySODataConvert.TempFileName(sessionContext.TempDirectory);
            // Uses the same temporary file handling as CompareFirmwareVersion. This dispatch
            // passes 9000, 0 and 1 to ExecuteOnWorkerThread.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
            }, 9000, 0, 1);
        }
        #endregion

        public void ClearInput()
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                ConcretizationDevice(sessionContext.Device).ClearInput();
            });
        }

        public void ClearInputProperties()
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            // Runs on SyncDeviceThread. OnDataEvent also calls the device's ClearInputProperties,
            // on the event callback thread, when the consumer's reply requests it.
            sessionContext.SyncDeviceThread.ExecuteOnWorkerThread(delegate
            {
                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
            });
        }

        public void UpdateKey(string Key, string KeyName)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Key and KeyName reach the device unconverted, unlike the byte arrays in the
                // authentication methods below.
                ConcretizationDevice(sessionContext.Device).UpdateKey(Key, KeyName);
            });
        }

        public void AuthenticateDevice(byte[] Response)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Response is converted with the session's legacy and code-page settings before it
                // reaches the device. DeauthenticateDevice does the same.
                byte[] outputBytes = ConvertBytesToOutputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Response);
                ConcretizationDevice(sessionContext.Device).AuthenticateDevice(outputBytes);
            });
        }

        public void DeauthenticateDevice(byte[] Response)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                byte[] outputBytes = ConvertBytesToOutputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Response);
                ConcretizationDevice(sessionContext.Device).DeauthenticateDevice(outputBytes);
            });
        }

        public byte[] RetrieveDeviceAuthenticationData()
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            byte[] value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                byte[] outputBytes = ConcretizationDevice(sessionContext.Device).RetrieveDeviceAuthenticationData();
                // The device's bytes are passed through ConvertBytesToInputBytes before being
                // returned. The result is null if the delegate never assigns it.
                value = ConvertBytesToInputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, outputBytes);
            });
            return value;
        }

        public string RetrieveCardProperty(string Name)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            string value = string.Empty;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The property value is returned without string conversion, unlike AccountNumber
                // and the other card strings above.
                value = ConcretizationDevice(sessionContext.Device).RetrieveCardProperty(Name);
            });
            return value;
        }

        public void WriteTracks(byte[] Track1Data, byte[] Track2Data, byte[] Track3Data, byte[] Track4Data, int Timeout)
        {
            ISessionContext sessionContext = SessionTable[ClaimedConsumerID];
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Each track is converted on its own with the session's settings, then all four
                // are written in one device call. The dispatch passes 2000, Timeout and 1, as
                // Claim does.
                byte[] outputByteArray1 = ConvertBytesToOutputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Track1Data);
                byte[] outputByteArray2 = ConvertBytesToOutputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Track2Data);
                byte[] outputByteArray3 = ConvertBytesToOutputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Track3Data);
                byte[] outputByteArray4 = ConvertBytesToOutputBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Track4Data);
                ConcretizationDevice(sessionContext.Device).WriteTracks(outputByteArray1, outputByteArray2, outputByteArray3, outputByteArray4, Timeout);
            }, 2000, Timeout, 1);
        }
        #endregion
    }
}
