/*
 * Forwards each ElectronicValueRW service call from a consumer to the device object held in that
 * consumer's session. Each public method resolves the session context from the current consumer
 * ID, then runs the device call inside a delegate passed to the session's
 * DeviceThread.ExecuteOnWorkerThread, so the session lookup happens on the caller's thread and the
 * device work happens inside that delegate. Values the device returns are stored into a captured
 * local and returned after the hop, and enum values are translated between the UnifiedPOS and
 * Microsoft.PointOfService types through the static Convert table. Any exception caught is passed
 * to CreatePosFault, and the fault it returns is thrown instead. The statistics calls map a list
 * of names onto category, single-name or multi-name device overloads, and SetEvents records on the
 * session which event properties the device exposes.
 */
namespace TorteRo.ElectronicValueRW
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using UnifiedPOS.ElectronicValueRW.V1_3;
    using TorteRo.Common;
    
    
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, ElectronicValueRW, System.IDisposable
    {
        /// <summary>
        /// The result starts as the default EVRWResult and is overwritten inside the delegate. The
        /// method returns whatever the delegate stored by the time ExecuteOnWorkerThread returns,
        /// so the default comes back only if the delegate did not assign it.
        /// </summary>
        public global::Microsoft.PointOfService.EVRWResult ActivateService(int Data, object Obj)
        {
            try
            {
                // The consumer ID is read and the session resolved on the calling thread, inside
                // the try, so a failed lookup is also turned into a POS fault by the catch below.
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                global::Microsoft.PointOfService.EVRWResult value = default(global::Microsoft.PointOfService.EVRWResult);
                // The anonymous delegate captures Data, Obj, sessionContext and value, which is
                // how the assignment made inside it reaches the return statement after the call.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        value = this.ConcretizationDevice(sessionContext.Device).ActivateService(Data, Obj);
                    });
                return value;
            }
            catch (Exception exception)
            {
                // The original exception is not rethrown, so callers see only the fault object
                // that CreatePosFault builds from it.
                throw this.CreatePosFault(exception);
            }
        }
        
        public void CheckHealth(HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        global::Microsoft.PointOfService.HealthCheckLevel device;
                        // The UnifiedPOS level is boxed as System.Enum to serve as the key into
                        // the Convert table, and the stored object is cast to the
                        // Microsoft.PointOfService enum. The lookup runs inside the delegate, so a
                        // failed lookup or cast arises there and not on the calling thread.
                        device = ((global::Microsoft.PointOfService.HealthCheckLevel)(ElectronicValueRWServiceProviderBehaviorCore.Convert[((System.Enum)(Level))]));
                        this.ConcretizationDevice(sessionContext.Device).CheckHealth(device);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// Timeout is forwarded unchanged, and this method checks neither its sign nor its range.
        /// </summary>
        public void Claim(int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// ClearInput, ClearOutput and ClearInputProperties follow the same pattern with no
        /// arguments: they resolve the session, then call the device method of the same name inside
        /// the worker-thread delegate.
        /// </summary>
        public void ClearInput()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).ClearInput();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void ClearOutput()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).ClearOutput();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void ClearInputProperties()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void AccessLog(int SequenceNumber, TransactionLogType Type, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        global::Microsoft.PointOfService.TransactionLogType device;
                        // Type is translated through Convert in the same way as the CheckHealth
                        // level. SequenceNumber and Timeout go to the device unchanged.
                        device = ((global::Microsoft.PointOfService.TransactionLogType)(ElectronicValueRWServiceProviderBehaviorCore.Convert[((System.Enum)(Type))]));
                        this.ConcretizationDevice(sessionContext.Device).AccessLog(SequenceNumber, device, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// AddValue, CancelValue, ReadValue, SubtractValue and WriteValue each pass SequenceNumber
        /// and Timeout straight to the device, and this code checks neither value.
        /// </summary>
        public void AddValue(int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).AddValue(SequenceNumber, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void BeginDetection(BeginDetectionType Type, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        global::Microsoft.PointOfService.BeginDetectionType device;
                        // BeginDetectionType is converted through the Convert table before the
                        // device call, so the table needs an entry for every BeginDetectionType
                        // value a caller may send.
                        device = ((global::Microsoft.PointOfService.BeginDetectionType)(ElectronicValueRWServiceProviderBehaviorCore.Convert[((System.Enum)(Type))]));
                        this.ConcretizationDevice(sessionContext.Device).BeginDetection(device, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void BeginRemoval(int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void CancelValue(int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).CancelValue(SequenceNumber, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void CaptureCard()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).CaptureCard();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// EndDetection and EndRemoval take no arguments, and nothing in this code checks that a
        /// matching BeginDetection or BeginRemoval ran first.
        /// </summary>
        public void EndDetection()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).EndDetection();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void EndRemoval()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).EndRemoval();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void EnumerateCardServices()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).EnumerateCardServices();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// LockTerminal and UnlockTerminal each make one device call with no arguments, and nothing
        /// here records whether the terminal is locked.
        /// </summary>
        public void LockTerminal()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).LockTerminal();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void ReadValue(int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).ReadValue(SequenceNumber, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void SubtractValue(int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).SubtractValue(SequenceNumber, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void TransactionAccess(TransactionControl Control)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        global::Microsoft.PointOfService.TransactionControl device;
                        // Control is translated through Convert to the Microsoft.PointOfService
                        // TransactionControl before TransactionAccess is called.
                        device = ((global::Microsoft.PointOfService.TransactionControl)(ElectronicValueRWServiceProviderBehaviorCore.Convert[((System.Enum)(Control))]));
                        this.ConcretizationDevice(sessionContext.Device).TransactionAccess(device);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void UnlockTerminal()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).UnlockTerminal();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// This uses the same capture-and-return pattern as ActivateService. Data and Obj are
        /// forwarded without the legacy string conversion that DirectIO applies.
        /// </summary>
        public global::Microsoft.PointOfService.EVRWResult UpdateKey(int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                global::Microsoft.PointOfService.EVRWResult value = default(global::Microsoft.PointOfService.EVRWResult);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        value = this.ConcretizationDevice(sessionContext.Device).UpdateKey(Data, Obj);
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void WriteValue(int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).WriteValue(SequenceNumber, Timeout);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public global::Microsoft.PointOfService.DirectIOData DirectIO(int Command, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                global::Microsoft.PointOfService.DirectIOData value = default(global::Microsoft.PointOfService.DirectIOData);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // The cast requires Obj to be a string or null, and any other type throws
                        // InvalidCastException inside the delegate. A null Obj stays null and is
                        // handed to ConvertLegacyString as it is.
                        string obj = ((string)(Obj));
                        // The session's IsLegacySO flag and CodePageConversion setting control how
                        // ConvertLegacyString rewrites the text before the device sees it. The
                        // DirectIOData the device returns is passed back unchanged.
                        string temp = this.ConvertLegacyString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, obj);
                        value = this.ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, temp);
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void Release()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // FreezeEvents is saved, then forced to true, so the device holds its
                        // events while the Closing hook, the device Release and the Closed hook
                        // run. Afterwards it is set back to the saved value. The restore is
                        // reached only when the three calls before it return normally.
                        bool oldValue = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                        this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                        // Closing is called before the device Release and Closed after it, and
                        // both hooks receive the same session context.
                        this.Closing(sessionContext);
                        this.ConcretizationDevice(sessionContext.Device).Release();
                        this.Closed(sessionContext);
                        this.ConcretizationDevice(sessionContext.Device).FreezeEvents = oldValue;
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void ResetStatistics(StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // Only the Name of each Statistic is collected, in buffer order. Duplicate
                        // names are kept and passed on as they are.
                        System.Collections.Generic.List<string> stats = new System.Collections.Generic.List<string>();
                        foreach (Statistic stat in StatisticsBuffer)
                        {
                            stats.Add(stat.@Name);
                        }
                        // The number of names picks the device overload. Zero names calls the
                        // no-argument ResetStatistics. One name is checked against the category
                        // selectors below. Two or more go through as a string array, so names "A"
                        // and "U_" reach the device as {"A","U_"} with no category matching
                        // applied.
                        switch (stats.Count)
                        {
                            case 0:
                                this.ConcretizationDevice(sessionContext.Device).ResetStatistics();
                                break;
                            case 1:
                                string statistic = stats[0];
                                switch (statistic)
                                {
                                    // A single empty name selects StatisticCategories.All, "M_"
                                    // selects Manufacturer and "U_" selects Upos. Any other single
                                    // name resets only that statistic through ResetStatistic. A
                                    // buffer holding only "M_" therefore resets the Manufacturer
                                    // category, not a statistic named "M_".
                                    case "":
                                        this.ConcretizationDevice(sessionContext.Device).ResetStatistics(global::Microsoft.PointOfService.StatisticCategories.All);
                                        break;
                                    case "M_":
                                        this.ConcretizationDevice(sessionContext.Device).ResetStatistics(global::Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                        break;
                                    case "U_":
                                        this.ConcretizationDevice(sessionContext.Device).ResetStatistics(global::Microsoft.PointOfService.StatisticCategories.Upos);
                                        break;
                                    default:
                                        this.ConcretizationDevice(sessionContext.Device).ResetStatistic(statistic);
                                        break;
                                }
                                break;
                            default:
                                this.ConcretizationDevice(sessionContext.Device).ResetStatistics(stats.ToArray());
                                break;
                        }
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public string RetrieveStatistics(StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                // res starts as null and is returned as null if the delegate does not assign it.
                // Otherwise it holds the string returned by whichever device overload the name
                // count selected.
                string res = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        System.Collections.Generic.List<string> stats = new System.Collections.Generic.List<string>();
                        foreach (Statistic stat in StatisticsBuffer)
                        {
                            stats.Add(stat.@Name);
                        }
                        // The dispatch matches ResetStatistics. An empty list goes to the
                        // no-argument overload, one name goes to a category or single-statistic
                        // call, and several names go to the array overload.
                        switch (stats.Count)
                        {
                            case 0:
                                res = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistics();
                                break;
                            case 1:
                                string statistic = stats[0];
                                switch (statistic)
                                {
                                    case "":
                                        res = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistics(global::Microsoft.PointOfService.StatisticCategories.All);
                                        break;
                                    case "M_":
                                        res = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistics(global::Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                        break;
                                    case "U_":
                                        res = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistics(global::Microsoft.PointOfService.StatisticCategories.Upos);
                                        break;
                                    default:
                                        res = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistic(statistic);
                                        break;
                                }
                                break;
                            default:
                                res = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistics(stats.ToArray());
                                break;
                        }
                    });
                return res;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void UpdateStatistics(StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // Unlike the reset and retrieve paths, each entry keeps its Value, and
                        // both Name and Value are copied into a new
                        // Microsoft.PointOfService.Statistic.
                        System.Collections.Generic.List<global::Microsoft.PointOfService.Statistic> stats = new System.Collections.Generic.List<global::Microsoft.PointOfService.Statistic>();
                        foreach (Statistic stat in StatisticsBuffer)
                        {
                            stats.Add(new global::Microsoft.PointOfService.Statistic(stat.@Name, stat.@Value));
                        }
                        switch (stats.Count)
                        {
                            case 0:
                                // An empty buffer still calls the array overload, with a
                                // zero-length array, rather than a no-argument method.
                                this.ConcretizationDevice(sessionContext.Device).UpdateStatistics(stats.ToArray());
                                break;
                            case 1:
                                global::Microsoft.PointOfService.Statistic statistic = stats[0];
                                // A single entry is dispatched on its Name. The names "", "M_" and
                                // "U_" apply the entry's Value to All, Manufacturer or Upos, and
                                // any other name updates only that one statistic. For example, one
                                // entry named "U_" with value V becomes UpdateStatistics(Upos, V).
                                switch (statistic.Name)
                                {
                                    case "":
                                        this.ConcretizationDevice(sessionContext.Device).UpdateStatistics(global::Microsoft.PointOfService.StatisticCategories.All, statistic.Value);
                                        break;
                                    case "M_":
                                        this.ConcretizationDevice(sessionContext.Device).UpdateStatistics(global::Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value);
                                        break;
                                    case "U_":
                                        this.ConcretizationDevice(sessionContext.Device).UpdateStatistics(global::Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value);
                                        break;
                                    default:
                                        this.ConcretizationDevice(sessionContext.Device).UpdateStatistic(statistic.Name, statistic.Value);
                                        break;
                                }
                                break;
                            default:
                                this.ConcretizationDevice(sessionContext.Device).UpdateStatistics(stats.ToArray());
                                break;
                        }
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public CompareFirmwareResult CompareFirmwareVersion(byte[] bins)
        {
            // The consumer ID is read before the try, so an exception from GetConsumerID is not
            // turned into a POS fault here, unlike the session lookup inside the compare delegate.
            string ConsumerID = this.GetConsumerID();
            try
            {
                CompareFirmwareResult result = default(CompareFirmwareResult);
                // The compare delegate captures ConsumerID and result. It resolves the session,
                // then on the worker thread it records the file name, asks the device to compare,
                // and stores the converted result for the return below.
                System.Action<string> compare = delegate (string tempFileName)
                    {
                        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                            {
                                // The name is added to TempFileNamesForDeleteWhenCloseDevice
                                // before the device call, so it is on the list even if the
                                // comparison throws.
                                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                                // The device's Microsoft.PointOfService result is boxed as
                                // System.Enum, looked up in Convert, and cast to the UnifiedPOS
                                // CompareFirmwareResult.
                                result = ((CompareFirmwareResult)(ElectronicValueRWServiceProviderBehaviorCore.Convert[((System.Enum)(this.ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)))]));
                            });
                    };
                string filename_bins = null;
                // With null bins no file is generated. filename_bins stays null, and that null is
                // both added to the session's list and passed to the device.
                if ((bins != null))
                {
                    string generatedFileName;
                    // The name returned by GenerateFirmwareFile is the one handed to compare and
                    // then to the device.
                    filename_bins = Utility.GenerateFirmwareFile(bins, out generatedFileName);
                }
                compare(filename_bins);
                return result;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void UpdateFirmware(byte[] bins)
        {
            // As in CompareFirmwareVersion, the consumer ID is taken outside the try and captured
            // by the update delegate, which resolves the session itself.
            string ConsumerID = this.GetConsumerID();
            try
            {
                System.Action<string> update = delegate (string tempFileName)
                    {
                        ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                            {
                                // The file name is registered before UpdateFirmware is called, so
                                // it stays listed whether or not the update succeeds.
                                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                                this.ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                            });
                    };
                string filename_bins = null;
                // Null bins skip file generation, so the session list and the device both receive
                // a null file name.
                if ((bins != null))
                {
                    string generatedFileName;
                    filename_bins = Utility.GenerateFirmwareFile(bins, out generatedFileName);
                }
                update(filename_bins);
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// Property reads also go through the worker-thread delegate. The bool starts false and
        /// stays false if the delegate does not assign it.
        /// </summary>
        public bool CapPINDevice()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                bool value = default(bool);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        value = this.ConcretizationDevice(sessionContext.Device).CapPINDevice;
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public bool CapTrainingMode()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                bool value = default(bool);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        value = this.ConcretizationDevice(sessionContext.Device).CapTrainingMode;
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// The device's PinEntryType is returned directly, with no Convert lookup, unlike the enum
        /// arguments translated above.
        /// </summary>
        public global::Microsoft.PointOfService.PinEntryType PINEntry()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                global::Microsoft.PointOfService.PinEntryType value = default(global::Microsoft.PointOfService.PinEntryType);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        value = this.ConcretizationDevice(sessionContext.Device).PINEntry;
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void PINEntry_Set(int PINEntry)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // The int is cast straight to PinEntryType. C# enum casts do not check
                        // range, so a number with no named member reaches the device unchanged.
                        this.ConcretizationDevice(sessionContext.Device).PINEntry = ((global::Microsoft.PointOfService.PinEntryType)(PINEntry));
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public global::Microsoft.PointOfService.TrainingModeState TrainingModeState()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                global::Microsoft.PointOfService.TrainingModeState value = default(global::Microsoft.PointOfService.TrainingModeState);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        value = this.ConcretizationDevice(sessionContext.Device).TrainingModeState;
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void TrainingModeState_Set(int TrainingModeState)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // The int is cast directly to TrainingModeState without a range check, in
                        // the same way as PINEntry_Set.
                        this.ConcretizationDevice(sessionContext.Device).TrainingModeState = ((global::Microsoft.PointOfService.TrainingModeState)(TrainingModeState));
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        /// <summary>
        /// ClearParameterInformation and QueryLastSuccessfulTransactionResult are plain no-argument
        /// forwards, and no result is read back here.
        /// </summary>
        public void ClearParameterInformation()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).ClearParameterInformation();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void QueryLastSuccessfulTransactionResult()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        this.ConcretizationDevice(sessionContext.Device).QueryLastSuccessfulTransactionResult();
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public global::Microsoft.PointOfService.EVRWResultInformation RetrieveResultInformation(string Name, string Value)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                global::Microsoft.PointOfService.EVRWResultInformation value = default(global::Microsoft.PointOfService.EVRWResultInformation);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // Name and Value are forwarded as given, and the device's
                        // EVRWResultInformation comes back through the captured local.
                        value = this.ConcretizationDevice(sessionContext.Device).RetrieveResultInformation(Name, Value);
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void SetParameterInformation(string Name, string Value)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // Name and Value pass through unchanged, with no null or empty check in
                        // this method.
                        this.ConcretizationDevice(sessionContext.Device).SetParameterInformation(Name, Value);
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public bool CapMembershipCertificate()
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                bool value = default(bool);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        // The capability flag is read from the device inside the delegate and
                        // returned as it is, defaulting to false if the delegate did not run.
                        value = this.ConcretizationDevice(sessionContext.Device).CapMembershipCertificate;
                    });
                return value;
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
        
        public void SetEvents(EventType Events)
        {
            // The flag test runs before the try and before any session lookup. Each EventType bit
            // that is present adds the matching property name, so DirectIO | StatusUpdate yields
            // ["DirectIO", "StatusUpdate"], and a value with neither bit yields an empty list.
            PropertyNameList list = new PropertyNameList();
            if (((Events & EventType.DirectIO) 
                        == EventType.DirectIO))
            {
                list.Add("DirectIO");
            }
            if (((Events & EventType.StatusUpdate) 
                        == EventType.StatusUpdate))
            {
                list.Add("StatusUpdate");
            }
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(this.GetConsumerID());
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                    {
                        global::Microsoft.PointOfService.ElectronicValueRW device = this.ConcretizationDevice(sessionContext.Device);
                        System.Type t = device.GetType();
                        // EventRequestProperties is replaced with a new empty list before the
                        // checks, so the previous selection is dropped even when the new list
                        // stays empty.
                        sessionContext.EventRequestProperties = new System.Collections.Generic.List<string>();
                        foreach (string name in list)
                        {
                            // Each name is looked up through reflection as a public property on
                            // the device's runtime type, not on the declared ElectronicValueRW
                            // type.
                            PropertyInfo memberInfo = t.GetProperty(name);
                            if ((memberInfo == null))
                            {
                                // On the first missing property the session's list is set to null
                                // rather than left partly filled, and an ArgumentException naming
                                // the property is thrown. For example, if DirectIO exists but
                                // StatusUpdate does not, DirectIO is added and then the whole list
                                // becomes null.
                                sessionContext.EventRequestProperties = null;
                                throw new System.ArgumentException("Device does not have the specified property:" + name);
                            }
                            sessionContext.EventRequestProperties.Add(name);
                        }
                    });
            }
            catch (Exception exception)
            {
                throw this.CreatePosFault(exception);
            }
        }
    }
}
