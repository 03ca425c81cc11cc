/*
 * Exposes a biometric device to remote consumers by turning each incoming service call into a call
 * on the session's device, and relays the device's events back to those consumers. Each public
 * method looks up the session for the consumer ID and runs the device call on that session's
 * worker thread. Records and other values are copied field by field between the UnifiedPOS service
 * types and the Microsoft.PointOfService types on the way in and on the way out. Event handlers
 * find every session attached to the device that raised the event and queue delivery on each
 * session's event thread. Delivery retries while the client times out or cannot be reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using System.Threading;

using UnifiedPOS.Biometrics.V1_3;
using UnifiedPOS.BiometricsEvents.V1_3;

using TorteRo.Common;

namespace TorteRo.Biometrics
{
    /// <summary>
    /// Implementation of the service methods of POSBiometricsServiceProvider
    /// </summary>
    public partial class BiometricsServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Biometrics.V1_3.Biometrics, IDisposable
    {
        #region Property methods

        #endregion

        #region Init/Final

        #endregion


        #region IBiometrics implement

        /// <summary>
        /// Returns true only when the worker thread reports Processed for the delegate. Any other
        /// result gives false, so the caller cannot tell a refused call from one that did not run.
        /// </summary>
        public bool OpenSensor(string ConsumerID)
        {
            // Every public method here begins with this lookup, and all device access then goes
            // through this session's Device and DeviceThread.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            return sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // ConcretizationDevice narrows the session's stored device to the biometric
                    // device type before the call.
                    ConcretizationDevice(sessionContext.Device).OpenSensor();
                }) == WorkerThreadHolder.ExecuteResult.Processed;
        }

        /// <summary>
        /// The worker-thread result is ignored here, so a call that did not run returns to the
        /// caller without any sign of it.
        /// </summary>
        public void CloseSensor(string ConsumerID)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).CloseSensor();
                });
        }
        
        /// <summary>
        /// Converts the service record to a device record, captures a sample on the worker thread,
        /// and converts the device's record back. Returns null when the worker thread does not
        /// report Processed.
        /// </summary>
        public BiometricsCaptureResult CaptureSample(string ConsumerID, int Timeout, BiometricsInformationRecord SampleBIR)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            // Declared outside the delegate so the captured record is still readable here once
            // ExecuteOnWorkerThread returns.
            Microsoft.PointOfService.BiometricsInformationRecord value = null;
            if (sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Receives the device's out flag, but the result built below always carries
                    // AsyncMode false.
                    bool asyncMode;

                    // Each field is copied across: the version's Major, Minor and Build become a
                    // System.Version, for example 1, 3, 0 gives Version(1,3,0). DataType is cast
                    // directly, while Purpose and SensorType go through the Convert lookup before
                    // the cast.
                    Microsoft.PointOfService.BiometricsInformationRecord sampleBIR =
                        new Microsoft.PointOfService.BiometricsInformationRecord(
                            new System.Version(
                                SampleBIR.Version.Major,
                                SampleBIR.Version.Minor,
                                SampleBIR.Version.Build),
                            (Microsoft.PointOfService.BirDataTypes)SampleBIR.DataType,
                            SampleBIR.FormatOwner,
                            SampleBIR.FormatId,
                            (Microsoft.PointOfService.BirPurpose)Convert[SampleBIR.Purpose],
                            (Microsoft.PointOfService.SensorType)Convert[SampleBIR.SensorType],
                            SampleBIR.BiometricDataBlock);

                    // The sample record is built inside the delegate, so a null SampleBIR or
                    // Version fails on the worker thread and not in the caller.
                    value = ConcretizationDevice(sessionContext.Device).CaptureSample(
                        Timeout, out asyncMode, sampleBIR);
                }) != WorkerThreadHolder.ExecuteResult.Processed)
            {
                // Reached when the worker thread reports anything other than Processed; null is
                // returned in place of a result object.
                return null;
            }

            // A result object is returned even when the device gave no record; in that case only
            // Value is null.
            return new BiometricsCaptureResult()
                {
                    AsyncMode = false,
                    Value = value == null ? null : new BiometricsInformationRecord()
                    {
                        Version = new UnifiedPOS.Biometrics.V1_3.Version()
                        {
                            Major = value.Version.Major,
                            Minor = value.Version.Minor,
                            Build = value.Version.Build
                        },
                        DataType = (UnifiedPOS.Biometrics.V1_3.BirDataTypes)value.DataType,
                        FormatOwner = value.FormatOwner,
                        FormatId = value.FormatId,
                        Purpose = (BirPurpose)Convert[value.Purpose],
                        SensorType = (SensorType)Convert[value.SensorType],
                        BiometricDataBlock = value.BiometricDataBlock
                    }
                };
        }

        /// <summary>
        /// Takes a sample record and a prematch-data record, converts both to device records, and
        /// returns the device's processed record converted back. Returns null when the call did not
        /// run or the device returned null.
        /// </summary>
        public BiometricsInformationRecord ProcessPrematchData(string ConsumerID, BiometricsInformationRecord SampleBIR, BiometricsInformationRecord PrematchDataBIR)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            Microsoft.PointOfService.BiometricsInformationRecord value = null;
            if (sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Same field-by-field conversion as in CaptureSample, applied to the sample
                    // record.
                    Microsoft.PointOfService.BiometricsInformationRecord sampleBIR =
                        new Microsoft.PointOfService.BiometricsInformationRecord(
                            new System.Version(
                                SampleBIR.Version.Major,
                                SampleBIR.Version.Minor,
                                SampleBIR.Version.Build),
                            (Microsoft.PointOfService.BirDataTypes)SampleBIR.DataType,
                            SampleBIR.FormatOwner,
                            SampleBIR.FormatId,
                            (Microsoft.PointOfService.BirPurpose)Convert[SampleBIR.Purpose],
                            (Microsoft.PointOfService.SensorType)Convert[SampleBIR.SensorType],
                            SampleBIR.BiometricDataBlock);

                    // The prematch-data record gets the same conversion; both records must be
                    // non-null or the delegate throws while building them.
                    Microsoft.PointOfService.BiometricsInformationRecord prematchDataBIR =
                        new Microsoft.PointOfService.BiometricsInformationRecord(
                            new System.Version(
                                PrematchDataBIR.Version.Major,
                                PrematchDataBIR.Version.Minor,
                                PrematchDataBIR.Version.Build),
                            (Microsoft.PointOfService.BirDataTypes)PrematchDataBIR.DataType,
                            PrematchDataBIR.FormatOwner,
                            PrematchDataBIR.FormatId,
                            (Microsoft.PointOfService.BirPurpose)Convert[PrematchDataBIR.Purpose],
                            (Microsoft.PointOfService.SensorType)Convert[PrematchDataBIR.SensorType],
                            PrematchDataBIR.BiometricDataBlock);

                    // Both converted records are handed to the device in one call on the worker
                    // thread.
                    value = ConcretizationDevice(sessionContext.Device).ProcessPrematchData(
                        sampleBIR, prematchDataBIR);
                }) != WorkerThreadHolder.ExecuteResult.Processed)
            {
                // A call that did not run and a device that returned no record both reach the
                // caller as null.
                return null;
            }

            // Converts the device record back: Version is split into Major, Minor and Build,
            // DataType is cast, and Purpose and SensorType go through the Convert lookup before
            // the cast.
            return value == null ? null : new BiometricsInformationRecord()
                {
                    Version = new UnifiedPOS.Biometrics.V1_3.Version()
                    {
                        Major = value.Version.Major,
                        Minor = value.Version.Minor,
                        Build = value.Version.Build
                    },
                    DataType = (UnifiedPOS.Biometrics.V1_3.BirDataTypes)value.DataType,
                    FormatOwner = value.FormatOwner,
                    FormatId = value.FormatId,
                    Purpose = (BirPurpose)Convert[value.Purpose],
                    SensorType = (SensorType)Convert[value.SensorType],
                    BiometricDataBlock = value.BiometricDataBlock
                };
        }

        /// <summary>
        /// Checks a reference record against a live capture made by the device, with the caller's
        /// FAR and FRR limits, precedence flag, adapt flag and timeout passed through unchanged.
        /// </summary>
        public BiometricsVerifyResult Verify(string ConsumerID, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, BiometricsInformationRecord ReferenceBIR, bool AdaptBIR, int Timeout)
        {
            // The reference record is the only record converted here; the sample comes from the
            // device during the call.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            // Holds the device's verify result until the worker thread has finished.
            Microsoft.PointOfService.BiometricsVerifyResult value = null;
            if (sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Same field-by-field conversion to a device record as in the other biometric
                    // methods.
                    Microsoft.PointOfService.BiometricsInformationRecord referenceBIR =
                        new Microsoft.PointOfService.BiometricsInformationRecord(
                            new System.Version(
                                ReferenceBIR.Version.Major,
                                ReferenceBIR.Version.Minor,
                                ReferenceBIR.Version.Build),
                            (Microsoft.PointOfService.BirDataTypes)ReferenceBIR.DataType,
                            ReferenceBIR.FormatOwner,
                            ReferenceBIR.FormatId,
                            (Microsoft.PointOfService.BirPurpose)Convert[ReferenceBIR.Purpose],
                            (Microsoft.PointOfService.SensorType)Convert[ReferenceBIR.SensorType],
                            ReferenceBIR.BiometricDataBlock);

                    // Timeout is forwarded as given; this wrapper adds no time limit of its own.
                    value = ConcretizationDevice(sessionContext.Device).Verify(
                        MaxFARRequested, MaxFRRRequested, FARPrecedence, referenceBIR, AdaptBIR, Timeout);
                }) != WorkerThreadHolder.ExecuteResult.Processed)
            {
                // Null here means the worker thread did not report Processed.
                return null;
            }

            // The device's boolean Result is mapped to the service enum: true gives Success, false
            // gives NoMatch. The score and achieved rates are copied as they are.
            return value == null ? null : new BiometricsVerifyResult()
            {
                ConfidenceScore = value.ConfidenceScore,
                FARAchieved = value.FARAchieved,
                FRRAchieved = value.FRRAchieved,
                Result = value.Result ? BiometricResultTypes.Success : BiometricResultTypes.NoMatch
            };
        }

        /// <summary>
        /// Compares two records that are both supplied by the caller, so no capture or timeout is
        /// involved, and returns the same result shape as Verify.
        /// </summary>
        public BiometricsVerifyResult VerifyMatch(string ConsumerID, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, BiometricsInformationRecord SampleBIR, BiometricsInformationRecord ReferenceBIR, bool AdaptBIR)
        {
            // Session lookup as in every method; both records are converted inside the
            // worker-thread delegate.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            Microsoft.PointOfService.BiometricsVerifyResult value = null;
            if (sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The sample record is converted first.
                    Microsoft.PointOfService.BiometricsInformationRecord sampleBIR =
                        new Microsoft.PointOfService.BiometricsInformationRecord(
                            new System.Version(
                                SampleBIR.Version.Major,
                                SampleBIR.Version.Minor,
                                SampleBIR.Version.Build),
                            (Microsoft.PointOfService.BirDataTypes)SampleBIR.DataType,
                            SampleBIR.FormatOwner,
                            SampleBIR.FormatId,
                            (Microsoft.PointOfService.BirPurpose)Convert[SampleBIR.Purpose],
                            (Microsoft.PointOfService.SensorType)Convert[SampleBIR.SensorType],
                            SampleBIR.BiometricDataBlock);

                    // The reference record is converted the same way; a null in either record
                    // throws inside the delegate.
                    Microsoft.PointOfService.BiometricsInformationRecord referenceBIR =
                        new Microsoft.PointOfService.BiometricsInformationRecord(
                            new System.Version(
                                ReferenceBIR.Version.Major,
                                ReferenceBIR.Version.Minor,
                                ReferenceBIR.Version.Build),
                            (Microsoft.PointOfService.BirDataTypes)ReferenceBIR.DataType,
                            ReferenceBIR.FormatOwner,
                            ReferenceBIR.FormatId,
                            (Microsoft.PointOfService.BirPurpose)Convert[ReferenceBIR.Purpose],
                            (Microsoft.PointOfService.SensorType)Convert[ReferenceBIR.SensorType],
                            ReferenceBIR.BiometricDataBlock);

                    // The adapt flag and the FAR and FRR arguments go to the device unchanged.
                    value = ConcretizationDevice(sessionContext.Device).VerifyMatch(
                        MaxFARRequested, MaxFRRRequested, FARPrecedence, sampleBIR, referenceBIR, AdaptBIR);
                }) != WorkerThreadHolder.ExecuteResult.Processed)
            {
                // Returns null when the worker thread did not report Processed.
                return null;
            }

            // A true device Result maps to Success and a false one to NoMatch, as in Verify.
            return value == null ? null : new BiometricsVerifyResult()
            {
                ConfidenceScore = value.ConfidenceScore,
                FARAchieved = value.FARAchieved,
                FRRAchieved = value.FRRAchieved,
                Result = value.Result ? BiometricResultTypes.Success : BiometricResultTypes.NoMatch
            };
        }

        #endregion

        #region Device common methods

        /// <summary>
        /// The health level is passed through the Convert lookup and cast to the device's enum
        /// before the call. The worker-thread result is ignored.
        /// </summary>
        public void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // CheckHealth runs on the worker thread like every other device call, so it is
                    // serialized with the session's other requests.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
        }

        /// <summary>
        /// Timeout is passed straight to the device's Claim. Whether the call ran is not reported
        /// to the caller.
        /// </summary>
        public void Claim(string ConsumerID, int Timeout)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
        }

        /// <summary>
        /// Obj must be a string or null, because the delegate casts it before use. The string is
        /// converted with ConvertBinaryToAscii before it reaches the device, and the device's reply
        /// object is converted back with ConvertAsciiToBinary.
        /// </summary>
        public UnifiedPOS.Biometrics.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            // Holds the device's reply for use after the worker thread returns.
            Microsoft.PointOfService.DirectIOData value = null;
            if (sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // A non-string Obj throws InvalidCastException here, inside the worker-thread
                    // delegate.
                    string sObj = (string)Obj;
                    // The conversion depends on whether the session is a legacy service object and
                    // on its code-page setting.
                    string tempStr = ConvertBinaryToAscii(sessionContext.IsLegacySO, sessionContext.CodePageConversion, sObj);
                    // Command and Data go to the device unchanged; only the object is converted.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, tempStr);
                }) != WorkerThreadHolder.ExecuteResult.Processed)
            {
                // Returns null when the delegate did not run to Processed.
                return null;
            }

            // Command and Data are copied back as returned, and the reply object is cast to string
            // before the reverse conversion.
            return value == null ? null : new UnifiedPOS.Biometrics.V1_3.DirectIOData()
                {
                    Command = value.Command,
                    Data = value.Data,
                    Obj = ConvertAsciiToBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
                };
        }

        /// <summary>
        /// Releases the device with events frozen, then puts FreezeEvents back to the value it had
        /// before the call.
        /// </summary>
        public void ReleaseDevice(string ConsumerID)
        {
            // The session's DeviceThread is used both to run this delegate and, inside it, for the
            // Stop and Resume calls that surround Release.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The caller's FreezeEvents setting is saved so the finally block can restore
                    // it.
                    bool bInit = ConcretizationDevice(sessionContext.Device).FreezeEvents;

                    // Events stay frozen while the device is released.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;

                    // If Release throws, the thread is still resumed and FreezeEvents restored.
                    sessionContext.DeviceThread.Stop();
                    // The finally block runs whether or not Release throws.
                    try
                    {
                        // Release runs between the Stop and Resume calls on the session's
                        // DeviceThread.
                        ConcretizationDevice(sessionContext.Device).Release();
                    }
                    finally
                    {
                        // Resume comes before FreezeEvents is restored, so unfrozen events are
                        // only possible once the thread has been resumed.
                        sessionContext.DeviceThread.Resume();

                        // The restore writes the saved value, so a caller that had events frozen
                        // still has them frozen afterwards.
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = bInit;
                    }
                });
        }

        /// <summary>
        /// Collects the requested statistic names and picks the device overload by how many there
        /// are and what the single name is.
        /// </summary>
        public void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            // StatisticsBuffer is only read inside the delegate; a null buffer throws there.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The device is narrowed once and reused by every branch.
                    Microsoft.PointOfService.Biometrics device = ConcretizationDevice(sessionContext.Device);
                    // Only names are used for a reset; any Value in the buffer is ignored.
                    List<string> names = new List<string>();
                    foreach (Statistic statistic in StatisticsBuffer)
                    {
                        names.Add(statistic.Name);
                    }
                    // Zero names resets through the overload that takes no arguments. One name is
                    // matched against special values. Two or more names go to the array overload.
                    switch (names.Count)
                    {
                        case 0:
                            // An empty buffer uses the overload with no arguments.
                            device.ResetStatistics();
                            break;
                        case 1:
                            // For example, ["M_"] resets the Manufacturer category, ["U_"] resets
                            // UnifiedPos, a single empty name resets All, and ["Foo"] resets just
                            // Foo.
                            switch (names[0])
                            {
                                case "":
                                    // A single empty name selects the All category.
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.UnifiedPos);
                                    break;
                                default:
                                    // Any other single name is reset on its own.
                                    device.ResetStatistic(names[0]);
                                    break;
                            }
                            break;
                        default:
                            // For example, ["A", "B"] is passed as one array, even if one entry is
                            // "M_" or "U_", so those values act as category names only when they
                            // are alone.
                            device.ResetStatistics(names.ToArray());
                            break;
                    }
                });
        }

        /// <summary>
        /// Uses the same name-count dispatch as ResetStatistics but returns the device's statistics
        /// string. Returns null when the worker thread did not report Processed.
        /// </summary>
        public string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            // Assigned inside the delegate and read after the worker thread returns.
            string res = null;
            if (sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The device is narrowed once for all branches.
                    Microsoft.PointOfService.Biometrics device = ConcretizationDevice(sessionContext.Device);
                    List<string> names = new List<string>();
                    foreach (Statistic statistic in StatisticsBuffer)
                    {
                        names.Add(statistic.Name);
                    }
                    // Same dispatch as ResetStatistics: no names, one name, or several names.
                    switch (names.Count)
                    {
                        case 0:
                            // An empty buffer retrieves through the overload with no arguments.
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            // Special single names select a category, and any other single name
                            // retrieves that one statistic.
                            switch (names[0])
                            {
                                case "":
                                    // A single empty name selects All.
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.UnifiedPos);
                                    break;
                                default:
                                    // For example, a single name "Foo" returns just that
                                    // statistic.
                                    res = device.RetrieveStatistic(names[0]);
                                    break;
                            }
                            break;
                        default:
                            // Two or more names are retrieved together in one array call.
                            res = device.RetrieveStatistics(names.ToArray());
                            break;
                    }
                }) != WorkerThreadHolder.ExecuteResult.Processed)
            {
                // Returns null when the delegate did not run.
                return null;
            }

            return res;
        }

        /// <summary>
        /// Builds device Statistic objects from each name and value pair, then dispatches by count
        /// in the same way as the reset and retrieve methods.
        /// </summary>
        public void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            // Neither the device's result nor the worker-thread result is returned to the caller.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The device is narrowed once for all branches.
                    Microsoft.PointOfService.Biometrics device = ConcretizationDevice(sessionContext.Device);
                    // Unlike reset and retrieve, this list keeps whole Statistic objects so each
                    // value travels with its name.
                    List<Microsoft.PointOfService.Statistic> names = new List<Microsoft.PointOfService.Statistic>();
                    foreach (Statistic statistic in StatisticsBuffer)
                    {
                        // Each buffer entry becomes a device Statistic holding the same name and
                        // value.
                        names.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                    }
                    // Zero, one or more entries choose different device overloads below.
                    switch (names.Count)
                    {
                        case 0:
                            // An empty buffer still calls the array overload, with an empty array,
                            // because there is no update overload without arguments.
                            device.UpdateStatistics(names.ToArray());
                            break;
                        case 1:
                            // For example, a single entry ("M_", 5) updates the Manufacturer
                            // category with 5.
                            switch (names[0].Name)
                            {
                                case "":
                                    // A single entry with an empty name updates the All category
                                    // with its value.
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, names[0].Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, names[0].Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.UnifiedPos, names[0].Value);
                                    break;
                                default:
                                    // Any other single name updates only that statistic.
                                    device.UpdateStatistic(names[0].Name, names[0].Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries are passed together as one array.
                            device.UpdateStatistics(names.ToArray());
                            break;
                    }
                });
        }
        #endregion

        #region Device specific methods

        /// <summary>
        /// Result stays Unknown unless the delegate runs and the device returns a value.
        /// </summary>
        public CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string firmwareFileName)
        {
            // This overload of ExecuteOnWorkerThread passes a temporary file name into the lambda;
            // firmwareFileName is not referenced in this method body.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            // Unknown is the value returned if the delegate never assigns the result.
            CompareFirmwareResult result = CompareFirmwareResult.Unknown;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                (tempFileName) =>
                {
                    // The temporary file name is added to the session's
                    // TempFileNamesForDeleteWhenCloseDevice list before the device uses it.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    // The device's comparison result goes through the Convert lookup before it is
                    // cast to the service enum.
                    result = (CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                });

            // The worker-thread result is not checked; the default Unknown covers a call that did
            // not run.
            return result;
        }

        /// <summary>
        /// Same temporary-file pattern as CompareFirmwareVersion, but no result is returned.
        /// </summary>
        public void UpdateFirmware(string ConsumerID, string firmwareFileName)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                (tempFileName) =>
                {
                    // The name is recorded before the update starts, so it is already in the
                    // session's list even if UpdateFirmware throws.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    // The device reads the firmware from the temporary file name passed into the
                    // lambda.
                    ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName); 
                });
        }
        #endregion

        #region Send event methods to the consumer client
        
        #region "DataEvent" event

        /// <summary>
        /// Fans one device data event out to every session bound to the raising device and queues
        /// delivery on each session's event thread.
        /// </summary>
        private void ConcretizationDevice_DataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            // Several sessions can share one device, so a single device event can produce several
            // client notifications.
            List<ISessionContext> sessionContexts = ServiceProviderManager.GetSessionContextsFromDevice(ConcretizationDevice(sender as Microsoft.PointOfService.Biometrics));
            // Each session gets its own queued delegate and its own retry loop, so a slow client
            // delays only its own event thread.
            foreach (ISessionContext sessionContext in sessionContexts)
            {
                // Delivery runs on the event thread and not on the thread that raised the device
                // event.
                sessionContext.DeviceThread.ExecuteOnEventThread(
                    delegate()
                    {
                        // ConcretizationConsumerEventPort narrows the session's stored port to the
                        // biometrics event contract.
                        UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                        // Set only by the catch for a timeout or unreachable endpoint; it keeps
                        // the do-while loop going.
                        bool timeout = false;
                        do
                        {
                            try
                            {
                                // Cleared at the start of each attempt so a successful retry ends
                                // the loop.
                                timeout = false;
                                // When the session has listed properties to send with events, the
                                // richer DataContainedEvent is used in place of a plain DataEvent.
                                if (sessionContext.EventRequestProperties != null)
                                {
                                    Microsoft.PointOfService.Biometrics parameterDevice = ConcretizationDevice(sessionContext.Device);
                                    // Property values are read by reflection on the device's
                                    // runtime type, using the names the session supplied.
                                    Type parameterDeviceType = parameterDevice.GetType();
                                    // Built fresh on every attempt, so a retry sends property
                                    // values read at the time of that attempt.
                                    UnifiedPOS.BiometricsEvents.V1_3.ParameterList propertyList = new UnifiedPOS. BiometricsEvents.V1_3.ParameterList();
                                    object propertyValue;

                                    foreach (string propertyName in sessionContext.EventRequestProperties)
                                    {
                                        // A name with no matching property makes GetProperty
                                        // return null and this line throw; that exception is not a
                                        // timeout, so delivery stops.
                                        propertyValue = parameterDeviceType.GetProperty(propertyName).GetValue(parameterDevice, null);

                                        // The list holds one name and value pair for each
                                        // requested property, in the session's order.
                                        propertyList.Add(propertyName, propertyValue);
                                    }

                                    // The client's reply can ask the device to take two follow-up
                                    // actions, checked below.
                                    UnifiedPOS.BiometricsEvents.V1_3.DataContainedEventData data = eventPort.DataContainedEvent(
                                        sessionContext.ConsumerID,
                                        sessionContext.Device.ToString(),
                                        e.EventId,
                                        e.TimeStamp,
                                        e.Status,
                                        propertyList);

                                    // Lets the client have input properties cleared as part of
                                    // handling this data event.
                                    if (data.CallClearInputProperties)
                                    {
                                        parameterDevice.ClearInputProperties();
                                    }

                                    // Lets the client turn DataEventEnabled back on; the reply
                                    // cannot set it to false here.
                                    if (data.SetDataEventEnabled)
                                    {
                                        parameterDevice.DataEventEnabled = true;
                                    }
                                }
                                else
                                {
                                    // Without requested properties, only the event ID, time stamp
                                    // and status are sent.
                                    eventPort.DataEvent(
                                        sessionContext.ConsumerID,
                                        sessionContext.Device.ToString(),
                                        e.EventId,
                                        e.TimeStamp,
                                        e.Status);
                                }
                            }
                            catch (Exception exp)
                            {
                                // Only a timeout or an unreachable endpoint is retried, with a
                                // one-second pause between attempts. Any other exception,
                                // including a fault sent back by the client, ends delivery of this
                                // event to this session without a log line. The retry path stops
                                // once the session is closed.
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    // Marks this attempt for retry unless the session turns out to
                                    // be closed.
                                    timeout = true;

                                    // A closed session ends the retry loop, so delivery does not
                                    // continue for a consumer that has gone away.
                                    if (sessionContext.IsClosed)
                                    {
                                        // The log entry is tagged with the method that is
                                        // currently running.
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Waits one second before the loop runs again. There is no
                                        // limit on the number of attempts while the session stays
                                        // open.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (timeout);
                    });
            }
        }

        #endregion

        #region "DirectIOEvent" event

        /// <summary>
        /// Passes a device DirectIO event to every session on the device, writes the client's reply
        /// Data and Obj back into the event arguments, and retries on timeout like the data event
        /// handler.
        /// </summary>
        private void ConcretizationDevice_DirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            // Every session attached to the raising device receives the event.
            List<ISessionContext> sessionContexts = ServiceProviderManager.GetSessionContextsFromDevice(ConcretizationDevice(sender as Microsoft.PointOfService.Biometrics));
            foreach (ISessionContext sessionContext in sessionContexts)
            {
                // Each session's delivery and retries run on that session's event thread.
                sessionContext.DeviceThread.ExecuteOnEventThread(
                    delegate()
                    {
                        // The event contract port is narrowed the same way as for data events.
                        UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                        // Drives the same retry loop as the data event handler.
                        bool timeout = false;
                        do
                        {
                            try
                            {
                                // Cleared at the start of each attempt so a successful send ends
                                // the loop.
                                timeout = false;
                                // The event's object must be a string or null; anything else
                                // throws InvalidCastException, which is not retried.
                                string temp = (string)e.Object;
                                // Device-to-client direction uses ConvertAsciiToBinary, the
                                // reverse of the conversion applied to client replies below.
                                string tempStr = ConvertAsciiToBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, temp);

                                // The client receives the event number and data and returns its
                                // own Data and Obj.
                                UnifiedPOS.BiometricsEvents.V1_3.DirectIOData data = eventPort.DirectIOEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.EventNumber,
                                    e.Data,
                                    tempStr);

                                // The client's Data replaces the value in the shared event
                                // arguments.
                                e.Data = data.Data;

                                // The reply object must be a string or null.
                                string sObj = (string)data.Obj;
                                // Converted back with ConvertBinaryToAscii, matching the direction
                                // used in the DirectIO method for client-supplied objects.
                                e.Object = ConvertBinaryToAscii(sessionContext.IsLegacySO, sessionContext.CodePageConversion, sObj);
                            }
                            catch (Exception exp)
                            {
                                // Only a timeout or an unreachable endpoint is retried; other
                                // exceptions end delivery to this session.
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    // The loop repeats unless the closed-session check below exits
                                    // it.
                                    timeout = true;

                                    // Retrying stops once the session is closed.
                                    if (sessionContext.IsClosed)
                                    {
                                        // Logged before the loop exits.
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Waits one second and then sends the event again.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // Any other failure ends delivery to this session and leaves
                                    // the event arguments as they were.
                                    break;
                                }
                            }
                        } while (timeout);
                    });
            }
        }

        #endregion

        #region "ErrorEvent" event

        /// <summary>
        /// Sends a device error event to every session on the device and stores the client's chosen
        /// response back in the event arguments. EventConvert maps the codes in both directions.
        /// </summary>
        private void ConcretizationDevice_ErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            // The session list comes from the raising device, as in the other event handlers.
            List<ISessionContext> sessionContexts = ServiceProviderManager.GetSessionContextsFromDevice(ConcretizationDevice(sender as Microsoft.PointOfService.Biometrics));
            foreach (ISessionContext sessionContext in sessionContexts)
            {
                // Each session's delivery runs on its own event thread.
                sessionContext.DeviceThread.ExecuteOnEventThread(
                    delegate()
                    {
                        // The event port is narrowed as in the other handlers.
                        UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                        // Drives the retry loop.
                        bool timeout = false;
                        do
                        {
                            try
                            {
                                // Cleared on each attempt so a successful send ends the loop.
                                timeout = false;
                                // Error code, locus and the device's proposed response each go
                                // through EventConvert and are cast to the service enums. The
                                // extended code is passed unchanged.
                                UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse response = eventPort.ErrorEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    (UnifiedPOS.BiometricsEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
                                    e.ErrorCodeExtended,
                                    (UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                                    (UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);

                                // The client's response is mapped back through EventConvert and
                                // overwrites the proposed response in the event arguments.
                                e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                            }
                            catch (Exception exp)
                            {
                                // Timeouts and unreachable endpoints are retried; anything else
                                // leaves the device's proposed response in place.
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    // Marks this attempt for retry.
                                    timeout = true;

                                    // If the session closed while retrying, the error is answered
                                    // with Clear so a response is still set.
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // Clear is written only on this closed-session path, not
                                        // when another exception ends delivery.
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Waits one second before the next attempt.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // A non-timeout failure ends delivery without changing
                                    // ErrorResponse.
                                    break;
                                }
                            }
                        } while (timeout);
                    });
            }
        }

        #endregion

        #region "OutputCompleteEvent" event

        /// <summary>
        /// Tells every session on the device that the output with this OutputId has completed,
        /// retrying on timeout.
        /// </summary>
        private void ConcretizationDevice_OutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            // The session list is found from the raising device.
            List<ISessionContext> sessionContexts = ServiceProviderManager.GetSessionContextsFromDevice(ConcretizationDevice(sender as Microsoft.PointOfService.Biometrics));
            foreach (ISessionContext sessionContext in sessionContexts)
            {
                // Delivery is queued on each session's event thread.
                sessionContext.DeviceThread.ExecuteOnEventThread(
                    delegate()
                    {
                        // The event port is narrowed for this session.
                        UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                        // Drives the retry loop.
                        bool timeout = false;
                        do
                        {
                            try
                            {
                                // Cleared on each attempt.
                                timeout = false;
                                // Only the event ID, time stamp and output ID are sent; no reply
                                // is used.
                                eventPort.OutputCompleteEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.OutputId);
                            }
                            catch (Exception exp)
                            {
                                // Only transport timeouts and unreachable endpoints lead to a
                                // retry.
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    // Marks this attempt for retry.
                                    timeout = true;

                                    // A closed session ends the loop.
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Waits one second and tries again.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // Any other exception ends delivery to this session.
                                    break;
                                }
                            }
                        } while (timeout);
                    });
            }
        }

        #endregion

        #region "StatusUpdateEvent" event

        /// <summary>
        /// Sends a device status change to every session on the device, retrying on timeout like
        /// the other handlers.
        /// </summary>
        private void ConcretizationDevice_StatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            // The session list is found from the raising device.
            List<ISessionContext> sessionContexts = ServiceProviderManager.GetSessionContextsFromDevice(ConcretizationDevice(sender as Microsoft.PointOfService.Biometrics));
            foreach (ISessionContext sessionContext in sessionContexts)
            {
                // Delivery is queued on each session's event thread.
                sessionContext.DeviceThread.ExecuteOnEventThread(
                    delegate()
                    {
                        // The event port is narrowed for this session.
                        UnifiedPOS.BiometricsEvents.V1_3.BiometricsEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                        // Drives the retry loop.
                        bool timeout = false;
                        do
                        {
                            try
                            {
                                // Cleared on each attempt.
                                timeout = false;
                                // The status value is sent as is, with no conversion.
                                eventPort.StatusUpdateEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.Status);
                            }
                            catch (Exception exp)
                            {
                                // Only timeouts and unreachable endpoints are retried.
                                if (exp is TimeoutException || exp is EndpointNotFoundException)
                                {
                                    // Marks this attempt for retry.
                                    timeout = true;

                                    // Retrying stops once the session is closed.
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLine(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Waits one second before the next attempt.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // Any other exception ends delivery for this session.
                                    break;
                                }
                            }
                        } while (timeout);
                    });
            }
        }
        #endregion

        #endregion

        #region Property methods

#pragma warning disable 108

        /// <summary>
        /// Both accessors carry the same mapping attribute naming BinaryConversion on the Device
        /// target.
        /// </summary>
        [WSPOSDeviceMapping(TargetFunctionName = "BinaryConversion", TargetObject = "Device", ReadOnly = false)]
        public int get_BinaryConversion(string ConsumerID)
        {
            // The session lookup comes first, and the read then runs on that session's worker
            // thread.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            // Stays 0 if the delegate does not run.
            int value = 0;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Only a legacy service object has a BinaryConversion to read; otherwise the
                    // getter returns 0.
                    if (sessionContext.IsLegacySO)
                    {
                        // The device is cast to ILegacyControlObject and its enum value is
                        // returned as an int.
                        value = (int)(sessionContext.Device as Microsoft.PointOfService.ILegacyControlObject).BinaryConversion;
                    }
                    else
                    {
                        // Non-legacy sessions report the int default, which is 0.
                        value = default(int);
                    }
                });

            return value;
        }

        /// <summary>
        /// Setter counterpart of get_BinaryConversion; on non-legacy sessions it does nothing.
        /// </summary>
        [WSPOSDeviceMapping(TargetFunctionName = "BinaryConversion", TargetObject = "Device", ReadOnly = false)]
        public void set_BinaryConversion(string ConsumerID, int binaryConversion)
        {
            // The write runs on the session's worker thread.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The int is cast to the device's BinaryConversion enum and written only for
                    // legacy service objects.
                    if (sessionContext.IsLegacySO)
                    {
                        (sessionContext.Device as Microsoft.PointOfService.ILegacyControlObject).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
        }
#pragma warning disable 108

        #endregion
    }
}
