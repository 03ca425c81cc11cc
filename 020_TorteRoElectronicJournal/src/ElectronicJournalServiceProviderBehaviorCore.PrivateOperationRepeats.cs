/*
 * Forwards electronic journal service calls from a remote consumer to a local POS for .NET
 * electronic journal device, and forwards that device's events back to the consumer's event
 * endpoint. Each request looks up the consumer's session context by its ID and runs the device
 * call through the session's DeviceThread worker. Results come back out through a captured local,
 * and any exception becomes a fault through ThrowFault. Firmware methods read the file into bytes
 * and pass them to ProcessAtAsyncRequestFile, whose callback works on a temporary file recorded
 * for deletion when the device closes. Event handlers go through AsyncEventDelivery and retry the
 * consumer callback once a second while the network times out and the session stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.ServiceModel;
using TorteRo.Common;
using UnifiedPOS.ElectronicJournal.V1_3;
using UnifiedPOS.ElectronicJournalEvents.V1_3;
using Microsoft.PointOfService;
using System.IO;

namespace TorteRo.ElectronicJournal
{
    public partial class ElectronicJournalServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal
    {
        /// <summary>
        /// Reads the legacy control object's BinaryConversion so the same value can be written back
        /// later; sessions that are not legacy report 0. The value goes through a local because a
        /// lambda cannot assign an out parameter directly.
        /// </summary>
        void ReflectionPropertiesAsStateInfo(ISessionContext sessionContext, out int binaryConversion)
        {
            int value = 0;
            // value is read right after this call, so the out value relies on the worker having
            // finished the lambda by then.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                if (sessionContext.IsLegacySO == true)
                {
                    // BinaryConversion exists only on ILegacyControlObject, so the cast is made
                    // only when IsLegacySO is true; any other device would fail the cast.
                    value = (int)(((ILegacyControlObject)sessionContext.Device).BinaryConversion);
                }
                else
                {
                    value = 0;
                }
            });
            binaryConversion = value;
        }

        /// <summary>
        /// Writes a saved BinaryConversion back onto a legacy control object on the worker thread;
        /// for other sessions the value is ignored, which matches the 0 the read side reports for
        /// them.
        /// </summary>
        void SetPropertiesFromReflection(ISessionContext sessionContext, int binaryConversion)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                if (sessionContext.IsLegacySO == true)
                {
                    ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                }
            });
        }

        /// <summary>
        /// Reads the firmware file on the service side, then lets ProcessAtAsyncRequestFile hand a
        /// temporary file name to the callback, which asks the device to compare its firmware
        /// against that file. result starts as Error and is what comes back if the read fails or if
        /// the callback has not assigned it before the return.
        /// </summary>
        public UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult result = UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Error;
            byte[] fileContent;
            try
            {
                fileContent = GetContentBinary(FirmwareFileName);
            }
            catch (FileNotFoundException)
            {
                // A missing file is reported with the NoExist code instead of the generic
                // exception mapping used for other read failures.
                ThrowFault(ConsumerID, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoExist);
                // This return only runs if ThrowFault returns instead of throwing, and it then
                // yields the initial Error value.
                return result;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return result;
            }

            Action<string> action = (string tempFileName) =>
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The temporary file is registered before the device touches it, so it is
                    // still deleted on device close if the compare throws.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    // Convert maps the device's compare result to the contract enum; result is the
                    // enclosing method's variable, so this assignment is what
                    // CompareFirmwareVersion returns.
                    result = (UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult)Convert[((PosCommon)ConcretizationDevice(sessionContext.Device)).CompareFirmwareVersion(tempFileName)];
                });
            };
            this.ProcessAtAsyncRequestFile(ConsumerID, fileContent, action);
            return result;
        }

        /// <summary>
        /// Follows the same flow as CompareFirmwareVersion, except that every read failure,
        /// including a missing file, goes through the generic exception fault, and nothing is
        /// returned.
        /// </summary>
        public void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            byte[] fileContent;
            try
            {
                fileContent = GetContentBinary(FirmwareFileName);
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return;
            }

            Action<string> action = (string tempFileName) =>
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Registered before UpdateFirmware runs, so the temporary copy is cleaned up
                    // on device close whether or not the update succeeds.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    ((PosCommon)ConcretizationDevice(sessionContext.Device)).UpdateFirmware(tempFileName);
                });
            };
            this.ProcessAtAsyncRequestFile(ConsumerID, fileContent, action);
        }

        /// <summary>
        /// Has the device write the requested journal range into a temporary file named by the
        /// session, then moves that file to the consumer's JournalFileName.
        /// </summary>
        public void QueryContent(string ConsumerID, string JournalFileName, string FromMarker, string ToMarker)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                Microsoft.PointOfService.ElectronicJournal device = ConcretizationDevice(sessionContext.Device);
                {
                    // The session picks the intermediate file name; the device writes there, never
                    // directly to JournalFileName.
                    string tempFileName = sessionContext.GenerateTempFileNameForDevice();
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        device.QueryContent(tempFileName, FromMarker, ToMarker);
                    });

                    // The move runs after the worker call, so it relies on the device having
                    // finished writing the temporary file; File.Move fails if JournalFileName
                    // already exists.
                    this.ExecuteAtCommand(ConsumerID,
                        () =>
                        {
                            File.Move(tempFileName, JournalFileName);
                        });
                }
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        public void AsyncInitializeProperties()
        {
        }

        #region PRIVATE UTILITY

        /// <summary>
        /// Passes straight through to the device on the worker thread and reports any failure as a
        /// fault; the Resume and Suspend wrappers here hold no state, so the device alone tracks
        /// what is suspended.
        /// </summary>
        void ResumePrintContent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).ResumePrintContent();
                });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        void ResumeQueryContent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).ResumeQueryContent();
                });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        /// <summary>
        /// Returns the device's marker string for MarkerType after Convert maps the contract enum
        /// to the POS for .NET enum; it returns null when the call fails and ThrowFault returns.
        /// </summary>
        string RetrieveCurrentMarker(string ConsumerID, UnifiedPOS.ElectronicJournal.V1_3.MarkerType MarkerType)
        {
            string value;
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // _v carries the result out of the worker lambda; reading it afterwards relies on
                // ExecuteOnWorkerThread having completed the call.
                string _v = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    _v = ConcretizationDevice(sessionContext.Device).RetrieveCurrentMarker((Microsoft.PointOfService.MarkerType)Convert[MarkerType]);
                });

                value = _v;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return null;
            }
            return value;
        }

        /// <summary>
        /// Uses the same pattern as RetrieveCurrentMarker, adding SessionNumber and DocumentNumber,
        /// which reach the device unchanged.
        /// </summary>
        string RetrieveMarker(string ConsumerID, UnifiedPOS.ElectronicJournal.V1_3.MarkerType MarkerType, int SessionNumber, int DocumentNumber)
        {
            string value;
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string _v = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    _v = ConcretizationDevice(sessionContext.Device).RetrieveMarker((Microsoft.PointOfService.MarkerType)Convert[MarkerType], SessionNumber, DocumentNumber);
                });

                value = _v;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return null;
            }
            return value;
        }

        /// <summary>
        /// DateTime and MarkerNumber are strings passed to the device as given; inside this method
        /// the parameter named DateTime hides the System.DateTime type.
        /// </summary>
        string RetrieveMarkerByDateTime(string ConsumerID, UnifiedPOS.ElectronicJournal.V1_3.MarkerType MarkerType, string DateTime, string MarkerNumber)
        {
            string value;
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string _v = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    _v = ConcretizationDevice(sessionContext.Device).RetrieveMarkerByDateTime((Microsoft.PointOfService.MarkerType)Convert[MarkerType], DateTime, MarkerNumber);
                });
                value = _v;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return null;
            }
            return value;
        }

        /// <summary>
        /// Returns the date and time the device reports for an existing Marker string, or null on
        /// failure when ThrowFault returns.
        /// </summary>
        string RetrieveMarkersDateTime(string ConsumerID, string Marker)
        {
            string value;
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string _v = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        _v = ConcretizationDevice(sessionContext.Device).RetrieveMarkersDateTime(Marker);
                    });

                value = _v;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return null;
            }
            return value;
        }

        /// <summary>
        /// Pairs with ResumePrintContent; calling it twice just makes two device calls, because
        /// nothing here counts suspensions.
        /// </summary>
        void SuspendPrintContent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).SuspendPrintContent();
                });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        void SuspendQueryContent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).SuspendQueryContent();
                });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        #endregion // PRIVATE UTILITY

        #region CLAIM DEVICE AND CHECK HEALTH

        /// <summary>
        /// Convert maps the contract HealthCheckLevel to the POS for .NET value; CheckHealth is
        /// defined on PosCommon, which is why the device is cast.
        /// </summary>
        void CheckHealth(string ConsumerID, UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        ((PosCommon)ConcretizationDevice(sessionContext.Device)).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                    });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        /// <summary>
        /// Timeout reaches the device's Claim unchanged, so it follows the UnifiedPOS claim rules
        /// in milliseconds.
        /// </summary>
        void Claim(string ConsumerID, Int32 Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        ((PosCommon)ConcretizationDevice(sessionContext.Device)).Claim(Timeout);
                    });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        #region DirectIO METHOD

        /// <summary>
        /// Sends a DirectIO command with Obj treated as a string. The string is converted with the
        /// session's code page settings before it reaches the device. Obj must be a string or null;
        /// any other type fails the cast and is reported as a fault.
        /// </summary>
        Microsoft.PointOfService.DirectIOData DirectIO(string ConsumerID, Int32 Command, Int32 Data, object Obj)
        {
            Microsoft.PointOfService.DirectIOData value;
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                Microsoft.PointOfService.DirectIOData _v = default(Microsoft.PointOfService.DirectIOData);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        string value1 = (string)Obj;
                        string value2 = this.ConvertCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, value1);

                        _v = ((PosCommon)ConcretizationDevice(sessionContext.Device)).DirectIO(Command, Data, value2);
                    });
                value = _v;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                // The default DirectIOData is returned only if ThrowFault returns instead of
                // throwing.
                return default(Microsoft.PointOfService.DirectIOData);
            }
            return value;
        }
        #endregion // DirectIO

        /// <summary>
        /// Releases the claim while keeping the saved properties and the consumer's FreezeEvents
        /// setting as they were before the release.
        /// </summary>
        void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // prev holds the consumer's FreezeEvents value so it can be restored at
                        // the end; events stay frozen while properties are captured, the device is
                        // released and the properties are written back.
                        bool prev = ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents;
                        ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = true;
                        // State is read before Release and written back after it, so the values
                        // seen after Release match those from before it.
                        this.ReflectionPropertiesAsStateInfo(sessionContext);

                        ((PosCommon)ConcretizationDevice(sessionContext.Device)).Release();

                        this.SetPropertiesFromReflection(sessionContext);
                        ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = prev;
                    });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        #endregion CLAIM DEVICE AND CHECK HEALTH

        #region STATISTICS

        /// <summary>
        /// Chooses a ResetStatistics overload from the names in StatisticsBuffer: no names resets
        /// everything, one name picks a category or a single statistic, and two or more go to the
        /// array overload. Example: ["M_"] resets the Manufacturer category, ["Foo"] calls
        /// ResetStatistic("Foo"), and ["M_", "Foo"] passes both strings as plain names.
        /// </summary>
        void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        Microsoft.PointOfService.ElectronicJournal realDevice = ConcretizationDevice(sessionContext.Device);
                        List<string> keys = new List<string>();
                        // The cast requires StatisticsBuffer to be a List of contract Statistic
                        // objects; anything else throws and is reported as a fault.
                        foreach (UnifiedPOS.ElectronicJournal.V1_3.Statistic stat in (List<UnifiedPOS.ElectronicJournal.V1_3.Statistic>)StatisticsBuffer)
                        {
                            keys.Add(stat.Name);
                        }
                        switch (keys.Count)
                        {
                            case 0:
                                ((PosCommon)realDevice).ResetStatistics();
                                break;
                            case 1:
                                string name = keys[0];
                                // An empty name means all statistics, M_ means the manufacturer
                                // category and U_ the UnifiedPOS category; any other single name
                                // is one statistic.
                                switch (name)
                                {
                                    case "":
                                        ((PosCommon)realDevice).ResetStatistics(StatisticCategories.All);
                                        break;
                                    case "M_":
                                        ((PosCommon)realDevice).ResetStatistics(StatisticCategories.Manufacturer);
                                        break;
                                    case "U_":
                                        ((PosCommon)realDevice).ResetStatistics(StatisticCategories.Upos);
                                        break;
                                    default:
                                        ((PosCommon)realDevice).ResetStatistic(name);
                                        break;
                                }
                                break;
                            // With several names no category mapping is applied, so an M_ or U_
                            // among them is sent as an ordinary statistic name.
                            default:
                                ((PosCommon)realDevice).ResetStatistics(keys.ToArray());
                                break;
                        }
                    });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        #endregion STATISTICS

        #region UpdateStatistics and RetrieveStatistics

        /// <summary>
        /// Uses the same name-to-overload mapping as ResetStatistics and returns the device's
        /// statistics string, or null on failure when ThrowFault returns.
        /// </summary>
        string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            string val;
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // res is filled inside the worker lambda and copied to val only after the call
                // returns.
                string res = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        Microsoft.PointOfService.ElectronicJournal realDevice = ConcretizationDevice(sessionContext.Device);
                        List<string> keys = new List<string>();
                        foreach (UnifiedPOS.ElectronicJournal.V1_3.Statistic stat in (List<UnifiedPOS.ElectronicJournal.V1_3.Statistic>)StatisticsBuffer)
                        {
                            keys.Add(stat.Name);
                        }

                        switch (keys.Count)
                        {
                            case 0:
                                res = ((PosCommon)realDevice).RetrieveStatistics();
                                break;
                            case 1:
                                string name = keys[0];
                                switch (name)
                                {
                                    case "":
                                        res = ((PosCommon)realDevice).RetrieveStatistics(StatisticCategories.All);
                                        break;
                                    case "M_":
                                        res = ((PosCommon)realDevice).RetrieveStatistics(StatisticCategories.Manufacturer);
                                        break;
                                    case "U_":
                                        res = ((PosCommon)realDevice).RetrieveStatistics(StatisticCategories.Upos);
                                        break;
                                    default:
                                        res = ((PosCommon)realDevice).RetrieveStatistic(name);
                                        break;
                                }
                                break;
                            default:
                                res = ((PosCommon)realDevice).RetrieveStatistics(keys.ToArray());
                                break;
                        }
                    });
                val = res;
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
                return null;
            }
            return val;
        }

        /// <summary>
        /// Turns each contract Statistic into a POS for .NET Statistic with its value boxed as
        /// object, then picks an overload by count, as the other statistics methods do.
        /// </summary>
        void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        Microsoft.PointOfService.ElectronicJournal realDevice = ConcretizationDevice(sessionContext.Device);

                        List<Microsoft.PointOfService.Statistic> stats = new List<Microsoft.PointOfService.Statistic>();
                        foreach (UnifiedPOS.ElectronicJournal.V1_3.Statistic stat in (List<UnifiedPOS.ElectronicJournal.V1_3.Statistic>)StatisticsBuffer)
                        {
                            stats.Add(new Microsoft.PointOfService.Statistic(stat.Name, (object)stat.Value));
                        }
                        switch (stats.Count)
                        {
                            // With no entries the empty array still goes to the array overload,
                            // whereas Reset and Retrieve call their parameterless overloads in
                            // that case.
                            case 0:
                                ((PosCommon)realDevice).UpdateStatistics(stats.ToArray());
                                break;
                            case 1:
                                Microsoft.PointOfService.Statistic stat1 = stats[0];
                                string name = stat1.Name;
                                switch (name)
                                {
                                    // A single entry named with a category key applies its value
                                    // to the whole category; for example ("U_", v) sends v with
                                    // StatisticCategories.Upos.
                                    case "":
                                        ((PosCommon)realDevice).UpdateStatistics(StatisticCategories.All, stat1.Value);
                                        break;
                                    case "M_":
                                        ((PosCommon)realDevice).UpdateStatistics(StatisticCategories.Manufacturer, stat1.Value);
                                        break;
                                    case "U_":
                                        ((PosCommon)realDevice).UpdateStatistics(StatisticCategories.Upos, stat1.Value);
                                        break;
                                    default:
                                        ((PosCommon)realDevice).UpdateStatistic(stat1.Name, stat1.Value);
                                        break;
                                }
                                break;
                            default:
                                ((PosCommon)realDevice).UpdateStatistics(stats.ToArray());
                                break;
                        }
                    });
            }
            catch (Exception e)
            {
                ThrowFault(ConsumerID, e);
            }
        }

        #endregion UpdateStatistics and RetrieveStatistics

        #region EVENT

        /// <summary>
        /// Forwards a device data event to the consumer. When the session lists
        /// EventRequestProperties, each named property is read from the device by reflection and
        /// sent with the event, and the consumer's reply can re-enable data events; otherwise a
        /// plain data event is sent.
        /// </summary>
        public void DataProc(Device sender, DataEventArgs e)
        {
            this.AsyncEventDelivery(sender, e,
                () =>
                {
                    // The session comes from CurrentConsumerID, not from sender, and is read when
                    // the callback runs.
                    ISessionContext sessionContext = GetSessionContext(this.CurrentConsumerID);
                    UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                    bool retry = false;
                    do
                    {
                        // retry is cleared on each pass so that a successful call ends the loop.
                        retry = false;
                        try
                        {
                            if (sessionContext.EventRequestProperties != null)
                            {
                                Microsoft.PointOfService.ElectronicJournal device = this.ConcretizationDevice(sessionContext.Device);
                                Type type = ((object)device).GetType();
                                UnifiedPOS.ElectronicJournalEvents.V1_3.ParameterList list = new UnifiedPOS.ElectronicJournalEvents.V1_3.ParameterList();

                                foreach (string property in sessionContext.EventRequestProperties)
                                {
                                    // Type.GetProperty returns null for a name the device type
                                    // lacks, so this line would throw and, since that is not a
                                    // network error, the event would be dropped.
                                    object obj = type.GetProperty(property).GetValue(device, null);
                                    list.Add(property, obj);
                                }

                                UnifiedPOS.ElectronicJournalEvents.V1_3.DataContainedEventData edata = port.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, list);
                                // Under UnifiedPOS the device clears DataEventEnabled when it
                                // delivers a data event, so the consumer's reply decides whether
                                // data events are switched back on.
                                if (edata.SetDataEventEnabled == true)
                                {
                                    device.DataEventEnabled = true;
                                }
                            }
                            else
                            {
                                port.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                        }
                        catch (Exception inner)
                        {
                            // Only timeouts and missing endpoints are retried, once a second and
                            // with a log line each time, until the call succeeds or the session
                            // closes; any other exception ends delivery of this event without a
                            // log entry.
                            if (inner is TimeoutException
                                || inner is EndpointNotFoundException)
                            {
                                retry = true;

                                if (sessionContext.IsClosed)
                                {
                                    // Once the session is closed the loop ends and the event is
                                    // not delivered.
                                    this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }

                                this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);

                                // continue jumps to the while check, where retry is still true, so
                                // the event is sent again.
                                continue;
                            }
                            else
                            {
                                // ignored.
                                break;
                            }
                        }
                    } while (retry);
                });
        }

        /// <summary>
        /// Forwards a DirectIO event and copies the consumer's reply back into the event args, so
        /// the device sees the Data and Obj that the consumer returned.
        /// </summary>
        public void DirectIOProc(Device sender, DirectIOEventArgs e)
        {
            this.AsyncEventDelivery(sender, e,
                () =>
                {
                    ISessionContext sessionContext = GetSessionContext(this.CurrentConsumerID);
                    UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                    bool retry = false;
                    do
                    {
                        retry = false;
                        try
                        {
                            // The event Object is treated as a string and converted with the
                            // session's code page settings on the way out; RevertCodePage applies
                            // the reverse step to the reply at the end.
                            string value1 = (string)(e.Object);
                            string value2 = this.ConvertCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, value1);

                            UnifiedPOS.ElectronicJournalEvents.V1_3.DirectIOData _edata = port.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, value2);
                            // The args are updated only after a successful call, so a dropped
                            // event leaves Data and Object as the device set them.
                            e.Data = _edata.Data;

                            e.Object = this.RevertCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)(_edata.Obj));
                        }
                        catch (Exception inner)
                        {
                            if (inner is TimeoutException
                                || inner is EndpointNotFoundException)
                            {
                                retry = true;

                                if (sessionContext.IsClosed)
                                {
                                    this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }

                                this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);

                                continue;
                            }
                            else
                            {
                                // ignored.
                                break;
                            }
                        }
                    } while (retry);
                });
        }

        /// <summary>
        /// Forwards a device error event and stores the consumer's chosen ErrorResponse on the
        /// args; EventConvert maps the error code, locus and response between the POS for .NET and
        /// contract enums in both directions.
        /// </summary>
        public void ErrorProc(Device sender, DeviceErrorEventArgs e)
        {
            this.AsyncEventDelivery(sender, e,
                () =>
                {
                    ISessionContext sessionContext = GetSessionContext(this.CurrentConsumerID);
                    UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                    bool retry = false;
                    do
                    {
                        retry = false;
                        try
                        {
                            UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse _e = port.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                            e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[_e];
                        }
                        catch (Exception inner)
                        {
                            // For exceptions other than these, e.ErrorResponse keeps the value the
                            // device supplied.
                            if (inner is TimeoutException
                                || inner is EndpointNotFoundException)
                            {
                                retry = true;

                                if (sessionContext.IsClosed)
                                {
                                    this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    // With no consumer left to answer, the response is set to
                                    // Clear before the loop ends.
                                    e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                    break;
                                }

                                this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);

                                continue;
                            }
                            else
                            {
                                // ignored.
                                break;
                            }
                        }
                    } while (retry);
                });
        }

        /// <summary>
        /// Forwards an output-complete event with its OutputId, using the same retry rules as the
        /// other event handlers.
        /// </summary>
        public void OutputCompleteProc(Device sender, OutputCompleteEventArgs e)
        {
            this.AsyncEventDelivery(sender, e,
                () =>
                {
                    ISessionContext sessionContext = GetSessionContext(this.CurrentConsumerID);
                    UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                    bool retry = false;
                    do
                    {
                        retry = false;
                        try
                        {
                            port.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                        }
                        catch (Exception inner)
                        {
                            if (inner is TimeoutException
                                || inner is EndpointNotFoundException)
                            {
                                retry = true;

                                if (sessionContext.IsClosed)
                                {
                                    this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }

                                this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);

                                continue;
                            }
                            else
                            {
                                // ignored.
                                break;
                            }
                        }
                    } while (retry);
                });
        }

        /// <summary>
        /// Forwards a status update carrying the device's Status value, with the same retry rules.
        /// </summary>
        public void StatusUpdateProc(Device sender, StatusUpdateEventArgs e)
        {
            this.AsyncEventDelivery(sender, e,
                () =>
                {
                    ISessionContext sessionContext = GetSessionContext(this.CurrentConsumerID);
                    UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                    bool retry = false;
                    do
                    {
                        retry = false;
                        try
                        {
                            port.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                        catch (Exception inner)
                        {
                            if (inner is TimeoutException
                                || inner is EndpointNotFoundException)
                            {
                                retry = true;

                                if (sessionContext.IsClosed)
                                {
                                    this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }

                                this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);

                                continue;
                            }
                            else
                            {
                                // ignored.
                                break;
                            }
                        }
                    } while (retry);
                });
        }

        #region TransitionEvent

        void ChangeDeviceState()
        {
            ISessionContext sessionContext = GetSessionContext(this.CurrentConsumerID);

            // Unlike the event handlers, this runs on the session's device worker thread instead
            // of going through AsyncEventDelivery.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    try
                    {
                    }
                    catch (Exception inner)
                    {
                        if (inner is TimeoutException
                            || inner is EndpointNotFoundException)
                        {
                            retry = true;

                            if (sessionContext.IsClosed)
                            {
                                this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }

                            this.LogExecuteCommandError(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);

                            continue;
                        }
                        else
                        {
                            // ignored.
                            break;
                        }
                    }
                } while (retry);
            });
        }

        #endregion // TransitionEvent

        #endregion EVENT
    }
}
