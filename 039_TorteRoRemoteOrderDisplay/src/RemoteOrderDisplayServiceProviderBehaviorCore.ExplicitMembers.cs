/*
 * Implements the V1_3 remote order display contract through explicit interface members, and relays
 * device events back to consumers. Each contract call finds the caller's session context with
 * GetSessionContext. It then runs the matching call on the concrete Microsoft.PointOfService
 * device inside that session's DeviceThread.ExecuteOnWorkerThread. Ints are cast straight to
 * library enums, while contract enums are mapped through the Convert indexer. Values are handed
 * back through locals captured by the worker delegate. Close and ReleaseDevice wrap the device
 * call between the close-specific event hooks with events frozen, and the firmware calls record
 * temp files that Close later deletes. OnDataEvent and OnDirectIOEvent queue per-session delegates
 * that push events to each consumer's event port.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.PointOfService;
using UnifiedPOS.RemoteOrderDisplayEvents.V1_3;
using TorteRo.Common;

namespace TorteRo.RemoteOrderDisplay
{
    public partial class RemoteOrderDisplayServiceProviderBehaviorCore
        : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
    {
        #region IRemoteOrderDisplay メンバ

        /// <summary>
        /// Auto-implemented, so reading it returns only the last value set through this interface;
        /// it is not read from the device.
        /// </summary>
        string UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.LogicalName { get; set; }

        /// <summary>
        /// Units and Attribute are cast directly to DeviceUnits and VideoAttributes, so the
        /// caller's bit values must already match the library's flag values; no Convert mapping is
        /// applied to plain ints anywhere in this class.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ClearVideo(int Units, int Attribute)
        {
            // The session context is resolved on the calling thread, before the work is handed
            // off, and the delegate then captures it; the same two-step shape repeats in every
            // device call below.
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearVideo((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.VideoAttributes)Attribute);
            });
        }

        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ClearVideoRegion(int Units, int Row, int Column, int Height, int Width, int Attribute)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, (Microsoft.PointOfService.VideoAttributes)Attribute);
            });
        }

        /// <summary>
        /// ClockFunction and Mode are contract enums, so they go through the Convert indexer and
        /// the result is cast to the library enum. Units and Attribute are plain ints and are only
        /// cast.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ControlClock(int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction ClockFunction, int ClockId, int Hours, int Minutes, int Seconds, int Row, int Column, int Attribute, UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode Mode)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Hours, Minutes, Seconds, Row and Column pass through unchanged; any range
                // checking is left to the concrete device.
                this.ConcretizationDevice(sessionContext.Device).ControlClock((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.ClockFunction)Convert[ClockFunction], ClockId, Hours, Minutes, Seconds, Row, Column, (Microsoft.PointOfService.VideoAttributes)Attribute, (Microsoft.PointOfService.ClockMode)Convert[Mode]);
            });
        }

        /// <summary>
        /// CursorType is mapped through Convert like the other contract enums, while Units is a
        /// direct cast.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ControlCursor(int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType CursorType)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ControlCursor((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.VideoCursorType)Convert[CursorType]);
            });
        }

        /// <summary>
        /// Source region and target position are forwarded unchanged; overlap handling belongs to
        /// the device.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.CopyVideoRegion(int Units, int Row, int Column, int Height, int Width, int TargetRow, int TargetColumn)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).CopyVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, TargetRow, TargetColumn);
            });
        }

        /// <summary>
        /// Data is the only text argument among the video calls, so this is the only one here that
        /// passes through the string conversion helpers.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.DisplayData(int Units, int Row, int Column, int Attribute, string Data)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The conversion depends on two per-session settings, IsLegacySO and
                // CodePageConversion, so the same input can reach the device differently for
                // different consumers.
                var converted = this.ConvertString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
                // ToPlatformString is applied to the converted value before it reaches the device,
                // after ConvertString and not before.
                this.ConcretizationDevice(sessionContext.Device).DisplayData((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, (Microsoft.PointOfService.VideoAttributes)Attribute, this.ToPlatformString(converted));
            });
        }

        /// <summary>
        /// BorderType is a contract enum and is mapped through Convert; the region and Attribute
        /// are forwarded as in ClearVideoRegion.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.DrawBox(int Units, int Row, int Column, int Height, int Width, int Attribute, UnifiedPOS.RemoteOrderDisplay.V1_3.BorderType BorderType)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).DrawBox((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, (Microsoft.PointOfService.VideoAttributes)Attribute, (Microsoft.PointOfService.BorderType)Convert[BorderType]);
            });
        }

        /// <summary>
        /// BufferId names a buffer filled earlier by SaveVideoRegion; this call only forwards it.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.FreeVideoRegion(int Units, int BufferId)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).FreeVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, BufferId);
            });
        }

        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ResetVideo(int Units)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ResetVideo((Microsoft.PointOfService.DeviceUnits)Units);
            });
        }

        /// <summary>
        /// Restores a buffer saved by SaveVideoRegion at a new TargetRow and TargetColumn; the
        /// saved size comes from the device, not from this call.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.RestoreVideoRegion(int Units, int TargetRow, int TargetColumn, int BufferId)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).RestoreVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, TargetRow, TargetColumn, BufferId);
            });
        }

        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.SaveVideoRegion(int Units, int Row, int Column, int Height, int Width, int BufferId)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).SaveVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, BufferId);
            });
        }

        /// <summary>
        /// CharacterSet is passed as a raw int with no mapping.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.SelectCharacterSet(int Units, int CharacterSet)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).SelectCharacterSet((Microsoft.PointOfService.DeviceUnits)Units, CharacterSet);
            });
        }

        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.SetCursor(int Units, int Row, int Column)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).SetCursor((Microsoft.PointOfService.DeviceUnits)Units, Row, Column);
            });
        }

        /// <summary>
        /// TransactionFunction is mapped through Convert; the device uses it to begin or end a
        /// buffered display transaction.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.TransactionDisplay(int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplayTransaction TransactionFunction)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).TransactionDisplay((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.RemoteOrderDisplayTransaction)Convert[TransactionFunction]);
            });
        }

        /// <summary>
        /// AttributeFunction is mapped through Convert, but Attribute is a direct flag cast, as in
        /// the other video calls.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.UpdateVideoRegionAttribute(int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand AttributeFunction, int Row, int Column, int Height, int Width, int Attribute)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).UpdateVideoRegionAttribute((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.VideoAttributeCommand)Convert[AttributeFunction], Row, Column, Height, Width, (Microsoft.PointOfService.VideoAttributes)Attribute);
            });
        }

        /// <summary>
        /// Frequency, Duration, NumberOfCycles and InterSoundWait are forwarded as given, with no
        /// unit conversion.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.VideoSound(int Units, int Frequency, int Duration, int NumberOfCycles, int InterSoundWait)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).VideoSound((Microsoft.PointOfService.DeviceUnits)Units, Frequency, Duration, NumberOfCycles, InterSoundWait);
            });
        }

        /// <summary>
        /// The concrete device is cast to PosCommon to reach the common members; Level is mapped
        /// through Convert.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.CheckHealth(UnifiedPOS.RemoteOrderDisplay.V1_3.HealthCheckLevel Level)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                ((PosCommon)this.ConcretizationDevice(sessionContext.Device)).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
            });
        }

        /// <summary>
        /// Timeout is forwarded unchanged, so the device's own meaning for negative or zero values
        /// applies.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.Claim(int Timeout)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                ((PosCommon)this.ConcretizationDevice(sessionContext.Device)).Claim(Timeout);
            });
        }

        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.Close()
        {
            /*
             * Concrete Close methods.
             * Concrete close methods are "Sync name" and "AsyncClose", and "Begin and AsyncFinish".
             * AsyncClose is executed in this method,
             * but the other functions are executed in the caller's respective methods.
             */
            var sessionContext = this.GetSessionContext();
            // IsClosing is set first, before any device work, so other code that reads the flag
            // can see the session is shutting down while Close is still running.
            sessionContext.IsClosing = true;

            // Implicitly releases this device if it is claimed.
            // .NET.PosCommon.Close() don't IMPLICTLY release and change Claimed property, please explicitly call Release() before Close().
            if (sessionContext.Device.Claimed)
                this.InvokeOnWorkerThread((ISessionContext _sessionContext) =>
                {
                    // This release goes through InvokeOnWorkerThread, whose delegate receives the
                    // session context as its argument, rather than through
                    // DeviceThread.ExecuteOnWorkerThread.
                    this.ConcretizationDevice(_sessionContext.Device).Release();
                });
            // The current FreezeEvents value is saved so it can be put back after the close
            // sequence.
            bool freeze = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
            // Events are frozen while the close-specific hooks and the device Close run, so the
            // device holds its events during teardown.
            this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
            // The hooks bracket the device call: InvokeCloseSpecificEvents runs before Close and
            // InvokeAfterCloseSpecificEvents after it, in the same order ReleaseDevice uses around
            // Release.
            this.InvokeCloseSpecificEvents(sessionContext);
            this.ConcretizationDevice(sessionContext.Device).Close();
            this.InvokeAfterCloseSpecificEvents(sessionContext);
            // The saved freeze state is restored after the device is closed.
            this.ConcretizationDevice(sessionContext.Device).FreezeEvents = freeze;

            // Temp files are those recorded by CompareFirmwareVersion and UpdateFirmware for this
            // session; they are removed only here, at close.
            this.InvokeOnWorkerThread((ISessionContext _sessionContext) =>
            {
                ProviderHelper.DeleteTempFiles(_sessionContext.TempFileNamesForDeleteWhenCloseDevice);
            });
            // The context is taken out of the session list before it is disposed, and it is not
            // used again in this method after disposal.
            this.GetSessionContextList().Remove(sessionContext);
            sessionContext.Dispose();
        }

        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.DeleteInstance()
        {
            // Disposes the concrete device directly on the calling thread. It does not use the
            // worker thread, and it leaves the session list and context untouched.
            this.ConcretizationDevice(this.GetSessionContext().Device).Dispose();
        }

        UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.DirectIO(int Command, int Data, object Obj)
        {
            // Starts as the default struct value; the delegate overwrites it, and the return line
            // reads whatever the delegate assigned by the time ExecuteOnWorkerThread returns.
            Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Obj is cast to string, so an Obj of any other type throws InvalidCastException
                // inside the delegate; a null Obj passes the cast as null.
                string str = (string)Obj;
                var converted = this.ConvertString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, str);
                value = ((PosCommon)this.ConcretizationDevice(sessionContext.Device)).DirectIO(Command, Data, converted);
            });
            // Data and Object are copied field by field into the contract's DirectIOData.
            return new UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData { Data = value.Data, Obj = value.Object };
        }

        /// <summary>
        /// Follows the same freeze, hook, device call, hook, restore order as Close, but it runs
        /// wholly on the worker thread, calls Release, and keeps the session open and listed.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ReleaseDevice()
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                bool freeze = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                this.InvokeCloseSpecificEvents(sessionContext);
                this.ConcretizationDevice(sessionContext.Device).Release();
                this.InvokeAfterCloseSpecificEvents(sessionContext);
                this.ConcretizationDevice(sessionContext.Device).FreezeEvents = freeze;
            });
        }

        /// <summary>
        /// The names in StatisticsBuffer choose the library overload. None resets everything. One
        /// name can be a category key or a single statistic. Several names go to the array
        /// overload.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.ResetStatistics(UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                var device = this.ConcretizationDevice(sessionContext.Device);
                List<string> statisticNames = new List<string>();
                // Only each entry's Name is used here; any Value in the buffer is ignored. A null
                // StatisticsBuffer throws at the foreach.
                foreach (var name in StatisticsBuffer)
                    statisticNames.Add(name.Name);
                switch (statisticNames.Count)
                {
                    // An empty buffer calls the parameterless overload.
                    case 0:
                        device.ResetStatistics();
                        break;
                    case 1:
                        var statisticName = statisticNames[0];
                        switch (statisticName)
                        {
                            // A single empty name selects the All category rather than a statistic
                            // named "". For example, the buffer ["U_"] resets
                            // StatisticCategories.Upos, and ["Foo"] resets only the statistic Foo.
                            case "":
                                device.ResetStatistics(StatisticCategories.All);
                                break;
                            case "M_":
                                device.ResetStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                device.ResetStatistics(StatisticCategories.Upos);
                                break;
                            default:
                                device.ResetStatistic(statisticName);
                                break;
                        }
                        break;
                    // Two or more names always use the array overload, even if one of them is "",
                    // "M_" or "U_". For example, ["M_", "Foo"] is sent as two literal names.
                    default:
                        device.ResetStatistics(statisticNames.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// Uses the same name-to-overload dispatch as ResetStatistics. The device's result is
        /// stored in res and returned after the worker call.
        /// </summary>
        string UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.RetrieveStatistics(UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            // Stays null unless the delegate assigns it.
            string res = null;
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                var device = this.ConcretizationDevice(sessionContext.Device);
                List<string> statisticNames = new List<string>();
                foreach (var name in StatisticsBuffer)
                    statisticNames.Add(name.Name);
                switch (statisticNames.Count)
                {
                    case 0:
                        res = device.RetrieveStatistics();
                        break;
                    case 1:
                        var statisticName = statisticNames[0];
                        switch (statisticName)
                        {
                            // With exactly one entry, "" retrieves all, "M_" the manufacturer
                            // category and "U_" the UPOS category; any other single name retrieves
                            // just that statistic.
                            case "":
                                res = device.RetrieveStatistics(StatisticCategories.All);
                                break;
                            case "M_":
                                res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                res = device.RetrieveStatistics(StatisticCategories.Upos);
                                break;
                            default:
                                res = device.RetrieveStatistic(statisticName);
                                break;
                        }
                        break;
                    default:
                        res = device.RetrieveStatistics(statisticNames.ToArray());
                        break;
                }
            });
            return res;
        }

        /// <summary>
        /// Turns each buffer entry into a Statistic with its Name and Value, then chooses an
        /// overload by count as in ResetStatistics.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.UpdateStatistics(UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            var sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                var device = this.ConcretizationDevice(sessionContext.Device);
                List<Statistic> statistics = new List<Statistic>();
                foreach (var stat in StatisticsBuffer)
                    statistics.Add(new Statistic(stat.Name, stat.Value));
                switch (statistics.Count)
                {
                    // Unlike reset and retrieve, an empty buffer still calls the array overload,
                    // passing a zero-length array.
                    case 0:
                        device.UpdateStatistics(statistics.ToArray());
                        break;
                    case 1:
                        var statistic = statistics[0];
                        switch (statistic.Name)
                        {
                            // For a single category key, the entry's Value is applied to the whole
                            // category. For example, ("M_", 0) updates every manufacturer
                            // statistic with 0.
                            case "":
                                device.UpdateStatistics(StatisticCategories.All, statistic.Value);
                                break;
                            case "M_":
                                device.UpdateStatistics(StatisticCategories.Manufacturer, statistic.Value);
                                break;
                            case "U_":
                                device.UpdateStatistics(StatisticCategories.Upos, statistic.Value);
                                break;
                            default:
                                device.UpdateStatistic(statistic.Name, statistic.Value);
                                break;
                        }
                        break;
                    // With two or more entries each name/value pair is sent as given, and category
                    // keys are not expanded.
                    default:
                        device.UpdateStatistics(statistics.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// The firmware file is first copied from the caller's domain into this service's domain.
        /// The callback then receives the temp file's path and does the comparison against that
        /// copy.
        /// </summary>
        UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            // Remains the default value unless the callback runs and the worker delegate assigns
            // it.
            UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult result = default(UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult);
            this.CopyTempFileOtherAppDomainToServiceAppDomain(ConsumerID, FirmwareFileName, new ExcuteAfterCopyTempFileToServiceAppDomain(delegate(string tempFileName)
            {
                // The session is found by the ConsumerID argument, not by the current call
                // context, because this code runs inside the copy callback.
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The temp path is recorded before the device call, so it is deleted at Close
                    // even if the comparison throws.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    // The device's library result is mapped back to the contract enum through
                    // Convert and then cast.
                    result = (UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult)Convert[((Microsoft.PointOfService.PosCommon)this.ConcretizationDevice(sessionContext.Device)).CompareFirmwareVersion(tempFileName)];
                });
            }));
            return result;
        }

        /// <summary>
        /// Uses the same copy-then-callback flow as CompareFirmwareVersion, with the session looked
        /// up by ConsumerID inside the callback.
        /// </summary>
        void UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay.UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            this.CopyTempFileOtherAppDomainToServiceAppDomain(ConsumerID, FirmwareFileName, new ExcuteAfterCopyTempFileToServiceAppDomain(delegate(string tempFileName)
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Registers the copied file for deletion at Close before the device update
                    // starts.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    ((PosCommon)this.ConcretizationDevice(sessionContext.Device)).UpdateFirmware(tempFileName);
                });
            }));
        }

        #endregion

        #region Event Relay

        #region Device Common Events

        /// <summary>
        /// Each raised data event is queued once per session context. The delegate then delivers it
        /// to that session's consumer event port, retrying only on network-type failures.
        /// </summary>
        protected override void OnDataEvent(Microsoft.PointOfService.DataEventArgs e)
        {
            this.QueueEvent((ISessionContext sessionContext) =>
            {
                // concretization when this provider instance relay, not all consumer object.
                var dataEvent = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // Reset at the top of each pass, so the loop repeats only when the catch block
                // sets it again.
                bool timeoutRetry = false;
                do
                {
                    timeoutRetry = false;
                    try
                    {
                        // When the consumer has asked for property values, the event carries them;
                        // otherwise the plain DataEvent is sent without properties.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // This event provider include properties
                            var device = this.ConcretizationDevice(sessionContext.Device);
                            // The runtime type of the concrete device is used, so properties
                            // declared on the device's own class can be read by name.
                            Type type = device.GetType();
                            var list = new UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ParameterList();
                            foreach (var propertyName in sessionContext.EventRequestProperties)
	                        {
                                // GetProperty returns null for a name the device type lacks, and
                                // calling GetValue on null then throws. That exception is not a
                                // timeout, so the catch below ends the loop and this event is not
                                // delivered to this session.
                                var value = type.GetProperty(propertyName).GetValue(device, null);
                                // Each value is stored under the requested property name, in the
                                // order of EventRequestProperties.
                                list.Add(propertyName, value);
	                        }
                            // The device's identity is sent as the device's ToString text,
                            // together with the event's id, timestamp and status.
                            var result = dataEvent.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, 
                                list);
                            // Reset events processed by consumer side. properties is always cleared when event raised.
                            if (result.CallClearInputProperties)
                            {
                            }
                            // When the consumer asks for it, DataEventEnabled is turned back on
                            // after the consumer has handled the event, so the device can deliver
                            // further data events.
                            if (result.SetDataEventEnabled)
                                device.DataEventEnabled = true;
                        }
                        else
                            dataEvent.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    }
                    catch (Exception ex)
                    {
                        // Integration specification 3.6.5.3 Figure 17.

                        // Treat a net work error and time out as a special case.
                        //  1. A network failure occurred between other service or other service has been busy:
                        //     Timeout: Ignore error and retry.
                        // Other than case 1, 
                        //     Indeterminate: Break and wait next polling.

                        if (ex is TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                        {
                            // A retry is requested first, and the closed check then cancels it. If
                            // the session has not closed, this loop retries after a one-second
                            // pause, with no upper limit.
                            timeoutRetry = true;
                            // Only IsClosed stops the retry; IsClosing, which Close sets, is not
                            // checked here.
                            if (sessionContext.IsClosed)
                            {
                                this.WriteTraceIf(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                this.WriteTraceIf(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // Waits one second between delivery attempts, blocking the thread
                                // that runs the queued delegate.
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else
                            break;
                    }
                } while (timeoutRetry); // loop until success, go to a next event.
            });
        }

        /// <summary>
        /// The DirectIO event is queued once per session and sent once to each consumer's event
        /// port. There is no retry loop or catch here, unlike OnDataEvent.
        /// </summary>
        protected override void OnDirectIOEvent(Microsoft.PointOfService.DirectIOEventArgs e)
        {
            this.QueueEvent((ISessionContext sessionContext) =>
            {
                // concretization when this provider instance relay, not all consumer object.
                var deviceClassEvent = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // e.Object is converted with ToProtocolString, while EventNumber and Data are
                // passed unchanged.
                deviceClassEvent.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventNumber, e.Data, this.ToProtocolString(e.Object));
            });
        }

        #endregion

        #endregion

    }
}
