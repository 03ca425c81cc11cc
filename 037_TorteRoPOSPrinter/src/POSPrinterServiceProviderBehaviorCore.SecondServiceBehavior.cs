/*
 * Exposes the UnifiedPOS POSPrinter web-service operations by forwarding each call to a POS for
 * .NET printer device held in the caller's session context. Each operation looks up the session by
 * ConsumerID and runs the device call through that session's DeviceThread.ExecuteOnWorkerThread.
 * On the way it converts WS-POS enums with the Convert lookup and converts strings with the
 * request and result code-page helpers. Statistic operations turn a StatisticList into names, or
 * name/value pairs, and choose the POS for .NET overload by count and by the special names "",
 * "M_" and "U_". The pos_ handlers carry device events back to the consumer's event port, retrying
 * once a second on timeouts or unreachable endpoints until the call succeeds or the session is
 * closed.
 */
namespace TorteRo.POSPrinter
{
    #region Namespaces.
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using Microsoft.PointOfService;
    using UnifiedPOS.POSPrinter.V1_3;
    using TorteRo.Common;
    #endregion
    #region POSPrinterService

    /// <summary>
    /// Core of service instance context mode is single, serialize request because of messed printing.
    /// Support POS for .Net legacy device service object(not managed code device object).
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, POSPrinter, IDisposable
    {
        #region Constructor.

        /// <summary>
        /// Constructor.
        /// </summary>
        public POSPrinterServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion, UposVersion wsposVersion, int timeout)
            : base(deviceControlDescription, deviceControlVersion, wsposVersion, timeout)
        {

        }

        #endregion

        #region Props.

        /// <summary>
        /// Gets or sets the binary conversion of a legacy service object.
        /// </summary>
        public int BinaryConversion 
        {
            // Reads the device's binary conversion on the session's worker thread; a device that
            // is not a legacy service object reports 0.
            get
            {
                // Captured by the delegate below, so the getter returns whatever the delegate
                // assigned.
                int value = 0;

                // The session is chosen by the current ConsumerID, so each consumer reads its own
                // device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Only a legacy service object exposes BinaryConversion through
                    // ILegacyControlObject, so the cast is guarded by IsLegacySO.
                    if (sessionContext.IsLegacySO)
                    {
                        // The POS for .NET enum is cast to int for the WS-POS contract.
                        value = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });

                return value;
            }
            // Casts the incoming int to Microsoft.PointOfService.BinaryConversion and applies it;
            // for a device that is not a legacy service object the value is dropped without error.
            set 
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Same guard as the getter: the ILegacyControlObject cast is only made for a
                    // legacy service object.
                    if (sessionContext.IsLegacySO)
                    {
                        ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)value;
                    }
                });
            }
        }

        #endregion

        #region Support.

        /// <summary>
        /// Close a Device.
        /// </summary>
        /// <param name="sessionContext">Session context.</param>
        public new void CloseDevice(ISessionContext sessionContext)
        {
            // Hides the base CloseDevice and runs on the worker thread: freeze events, hand queued
            // events to ProcessQueuedEvents, release the device, detach the session, then restore
            // the earlier FreezeEvents value.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                // The original FreezeEvents value is kept so it can be restored on both the
                // success path and the failure path.
                bool oldFreezeEvents = ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents;
                ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = true;

                // Queued events are processed while the device is frozen, so no new event is
                // raised between this step and the release.
                ProcessQueuedEvents(sessionContext);

                // If Release throws, FreezeEvents is put back and the exception rethrown, so
                // DetachFromDevice is skipped and the session stays attached.
                try
                {
                    ((PosCommon)ConcretizationDevice(sessionContext.Device)).Release();
                }
                catch
                {
                    ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = oldFreezeEvents;
                    // Rethrow keeps the original stack and exception type for the caller.
                    throw;
                }

                // Detach only runs after a successful release; the final restore follows it.
                DetachFromDevice(sessionContext);

                ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = oldFreezeEvents;
            });
        }

        #endregion

        #region Methods.
        #region From common.

        /// <summary>
        /// ReadToTempFile runs on the calling thread before the worker is used; the device is then
        /// given the temp path rather than the caller's file name.
        /// </summary>
        public override void UpdateFirmware(string firmwareFileName)
        {
            string tempFileName = ReadToTempFile(firmwareFileName);

            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                // The name is recorded before the device call, so the temp file is still listed
                // for deletion on close if UpdateFirmware throws.
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                ((PosCommon)ConcretizationDevice(sessionContext.Device)).UpdateFirmware(tempFileName);
            });       
        }

        /// <summary>
        /// Uses the same temp-file steps as UpdateFirmware and maps the device's comparison result
        /// back through Convert.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName)
        {
            // Older is what the method returns if the delegate never assigns a result.
            UnifiedPOS.POSPrinter.V1_3.CompareFirmwareResult result = UnifiedPOS.POSPrinter.V1_3.CompareFirmwareResult.Older;

            string tempFileName = ReadToTempFile(firmwareFileName);

            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                // The POS for .NET comparison value is looked up in Convert and cast to the WS-POS
                // enum.
                result = (UnifiedPOS.POSPrinter.V1_3.CompareFirmwareResult)Convert[
                    ((PosCommon)ConcretizationDevice(sessionContext.Device)).CompareFirmwareVersion(tempFileName)];
            });
            return result;
        }
        #endregion

        /// <summary>
        /// Retrieve a statistic
        /// This method retrieves the current value of the selected statistic.
        /// "" - All Statistics; "M_" Manufacturer Statistics; "U_" UnifiedPOS Statistics
        /// </summary>
        /// <param name="StatisticsBuffer">The name of the statistic requested. If no statistic name is supplied, then all statistics for the device are returned.</param>
        /// <returns>
        /// The statistics as returned by the device.
        /// </returns>
        public string RetrieveStatistics(UnifiedPOS.POSPrinter.V1_3.StatisticList StatisticsBuffer)
        {
            // Stays null unless one of the switch branches assigns a result.
            string res = null;

            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                PosPrinter posPrinter = ConcretizationDevice(sessionContext.Device);

                // Only the statistic names are used here; any values in the list are ignored.
                List<string> statisticsBufferForPosForNetCommon = new List<string>();
                foreach (UnifiedPOS.POSPrinter.V1_3.Statistic statistic in StatisticsBuffer)
                {
                    statisticsBufferForPosForNetCommon.Add(statistic.Name);
                }

                // Overload chosen by count and name: an empty list calls RetrieveStatistics(); a
                // single "M_" selects the Manufacturer category; a single "Foo" calls
                // RetrieveStatistic("Foo"); two or more names such as "A","B" go to the array
                // overload.
                switch (statisticsBufferForPosForNetCommon.Count)
                {
                    case 0:
                        res = ((PosCommon)posPrinter).RetrieveStatistics();
                        break;
                    case 1:
                        string singleProperty = statisticsBufferForPosForNetCommon[0];
                        switch (singleProperty)
                        {
                            // A single empty name asks for every statistic through the All
                            // category.
                            case "":
                                res = ((PosCommon)posPrinter).RetrieveStatistics(StatisticCategories.All);
                                break;
                            case "M_":
                                res = ((PosCommon)posPrinter).RetrieveStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                res = ((PosCommon)posPrinter).RetrieveStatistics(StatisticCategories.Upos);
                                break;
                            // Any other single name is treated as one statistic name, not a
                            // category.
                            default:
                                {
                                    res = ((PosCommon)posPrinter).RetrieveStatistic(singleProperty);
                                }
                                break;
                        }
                        break;
                    // With two or more names the category prefixes are not interpreted; "M_"
                    // inside a longer list is passed as a plain name.
                    default:
                        res = ((PosCommon)posPrinter).RetrieveStatistics(statisticsBufferForPosForNetCommon.ToArray());
                        break;
                }
            });
            return res;
        }

        /// <summary>
        /// .Net Pos common method.
        /// </summary>
        /// <param name="Station">Printer station.</param>
        /// <param name="Data">Bitmap data.</param>
        /// <param name="Type">Bitmap type.</param>
        /// <param name="Width">Printed width.</param>
        /// <param name="Alignment">Alignment.</param>
        public void PrintMemoryBitmap(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, byte[] Data, int Type, int Width, int Alignment)
        {
            // Session is found by ConsumerID; the bitmap is built and printed on the worker
            // thread.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                // Data must hold encoded image bytes that System.Drawing can read; the Bitmap
                // constructor throws ArgumentException otherwise.
                Bitmap bitMap = new Bitmap(new MemoryStream(Data));

                // Station is mapped through Convert; Width and Alignment are passed on unchanged.
                ConcretizationDevice(sessionContext.Device).PrintMemoryBitmap((Microsoft.PointOfService.PrinterStation)Convert[Station],
                    bitMap, Width, Alignment);
            });
        }

        /// <summary>
        /// .Net Pos common method.
        /// </summary>
        public void ClearOutput()
        {
            // Clears output queued on the printer for this consumer's session.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                (ConcretizationDevice(sessionContext.Device) as PosPrinter).ClearOutput();
            });
        }

        /// <summary>
        /// .Net Pos common method.
        /// </summary>
        /// <param name="Station">Printer station.</param>
        /// <param name="Control">Transaction control.</param>
        public void TransactionPrint(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, UnifiedPOS.POSPrinter.V1_3.PrinterTransactionControl Control)
        {
            // Both Station and Control are mapped through Convert before the device call.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                ConcretizationDevice(sessionContext.Device).TransactionPrint(
                (Microsoft.PointOfService.PrinterStation)Convert[Station],
                (Microsoft.PointOfService.PrinterTransactionControl)Convert[Control]);
            });
        }

        /// <summary>
        /// .Net Pos common method.
        /// </summary>
        /// <param name="Station">Printer station.</param>
        /// <param name="Data">Data to validate.</param>
        public void ValidateData(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string Data)
        {
            // The text goes through two conversions in order: the request code page, chosen by
            // IsLegacySO and CodePageConversion, then ConvertPrintData.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                // Code-page conversion must happen before ConvertPrintData, which receives the
                // converted string.
                string dataString = ConvertRequestCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);

                ConcretizationDevice(sessionContext.Device).ValidateData((Microsoft.PointOfService.PrinterStation)Convert[Station],
                    ConvertPrintData(dataString));
            });
        }

        /// <summary>
        /// Sets the logo for a location using the same code-page then ConvertPrintData pipeline as
        /// ValidateData.
        /// </summary>
        public void SetLogo(UnifiedPOS.POSPrinter.V1_3.PrinterLogoLocation Location, string Data)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                // Data is the logo content; it is converted in the request direction for this
                // session's device.
                string logoKeyWord = ConvertRequestCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);

                ConcretizationDevice(sessionContext.Device).SetLogo((Microsoft.PointOfService.PrinterLogoLocation)Convert[Location],
                    ConvertPrintData(logoKeyWord));
            });
        }

        /// <summary>
        /// .Net Pos common method.
        /// </summary>
        /// <param name="Level">Health check level.</param>
        public void CheckHealth(UnifiedPOS.POSPrinter.V1_3.HealthCheckLevel Level)
        {
            // Level is mapped through Convert to the POS for .NET HealthCheckLevel.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                ((PosCommon)ConcretizationDevice(sessionContext.Device)).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
            });
        }

        /// <summary>
        /// .Net Pos common method.
        /// </summary>
        /// <param name="Timeout">Claim timeout.</param>
        public void Claim(int Timeout)
        {
            // Timeout is passed unchanged to PosCommon.Claim on the worker thread.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                ((PosCommon)ConcretizationDevice(sessionContext.Device)).Claim(Timeout);
            });
        }

        /// <summary>
        /// .Net Pos common method.
        /// 
        /// This method allows the Application to exchange control or device-specific data and commands with the Service Object or directly with the device.
        /// </summary>
        /// <param name="Command">Direct I/O command number.</param>
        /// <param name="Data">Input Data.</param>
        /// <param name="Obj">Input Object.</param>
        /// <returns>
        /// Output Data.
        /// Value Object
        /// </returns>
        public UnifiedPOS.POSPrinter.V1_3.DirectIOData DirectIO(int Command, int Data, object Obj)
        {
            // The device call runs on the worker thread, but the response object is built
            // afterwards on the calling thread from the captured value.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            // Starts as an empty DirectIOData, which is what gets converted if the delegate does
            // not replace it.
            Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                // Obj is cast to string: a null Obj stays null, and a non-string object throws
                // InvalidCastException.
                string _object = (string)Obj;

                // The outgoing string uses the request code page; the reply below uses the result
                // code page, the reverse direction.
                string objetString = ConvertRequestCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, _object);

                // Command and Data pass through unchanged; only the object argument is converted.
                value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).DirectIO(Command, Data, objetString);
            });

            // Data is copied as returned, and Object is cast to string and converted back for the
            // consumer.
            return new UnifiedPOS.POSPrinter.V1_3.DirectIOData()
            {
                Data = value.Data,
                Obj = ConvertResultCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
            };
        }

        /// <summary>
        /// This method resets statistical information of the device to zero. 
        /// </summary>
        /// <param name="StatisticsBuffer">A buffer containing statistic names.</param>
        public void ResetStatistics(UnifiedPOS.POSPrinter.V1_3.StatisticList StatisticsBuffer)
        {
            // Uses the same name-based overload choice as RetrieveStatistics, but returns nothing.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                PosPrinter posPrinter = ConcretizationDevice(sessionContext.Device);

                List<string> statisticsBufferForPosForNetCommon = new List<string>();
                foreach (UnifiedPOS.POSPrinter.V1_3.Statistic statistic in StatisticsBuffer)
                {
                    statisticsBufferForPosForNetCommon.Add(statistic.Name);
                }

                // An empty list resets everything, a single "", "M_" or "U_" resets a category,
                // any other single name resets one statistic, and several names go to the array
                // overload.
                switch (statisticsBufferForPosForNetCommon.Count)
                {
                    case 0:
                        ((PosCommon)posPrinter).ResetStatistics();
                        break;
                    case 1:
                        string singleProperty = statisticsBufferForPosForNetCommon[0];
                        switch (singleProperty)
                        {
                            case "":
                                ((PosCommon)posPrinter).ResetStatistics(StatisticCategories.All);
                                break;
                            case "M_":
                                ((PosCommon)posPrinter).ResetStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                ((PosCommon)posPrinter).ResetStatistics(StatisticCategories.Upos);
                                break;
                            default:
                                ((PosCommon)posPrinter).ResetStatistic(singleProperty);
                                break;
                        }
                        break;
                    default:
                        ((PosCommon)posPrinter).ResetStatistics(statisticsBufferForPosForNetCommon.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// This method updates the device's recorded statistics with the values provided. The method itself may be unnecessary in an embedded device scenario, since the device itself can update its own statistics.
        /// </summary>
        /// <param name="StatisticsBuffer">Buffer containing one or more statistic names and values.</param>
        public void UpdateStatistics(UnifiedPOS.POSPrinter.V1_3.StatisticList StatisticsBuffer)
        {
            // Each entry is paired with its value, so every statistic name in the list carries a
            // value to write.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
            {
                PosPrinter posPrinter = ConcretizationDevice(sessionContext.Device);

                List<Microsoft.PointOfService.Statistic> statisticsBufferForPosForNetCommon = new List<Microsoft.PointOfService.Statistic>();
                foreach (UnifiedPOS.POSPrinter.V1_3.Statistic statistic in StatisticsBuffer)
                {
                    statisticsBufferForPosForNetCommon.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                }

                // Unlike Retrieve and Reset, an empty list still calls the array overload, with a
                // zero-length array.
                switch (statisticsBufferForPosForNetCommon.Count)
                {
                    case 0:
                        ((PosCommon)posPrinter).UpdateStatistics(statisticsBufferForPosForNetCommon.ToArray());
                        break;
                    case 1:
                        Microsoft.PointOfService.Statistic statistic = statisticsBufferForPosForNetCommon[0];
                        string singleProperty = statistic.Name;
                        switch (singleProperty)
                        {
                            // A single entry named "" applies its value across the All category.
                            case "":
                                ((PosCommon)posPrinter).UpdateStatistics(StatisticCategories.All, statistic.Value);
                                break;
                            case "M_":
                                ((PosCommon)posPrinter).UpdateStatistics(StatisticCategories.Manufacturer, statistic.Value);
                                break;
                            case "U_":
                                ((PosCommon)posPrinter).UpdateStatistics(StatisticCategories.Upos, statistic.Value);
                                break;
                            default:
                                ((PosCommon)posPrinter).UpdateStatistic(statistic.Name, statistic.Value);
                                break;
                        }
                        break;
                    // Two or more pairs go to the array overload without interpreting category
                    // prefixes.
                    default:
                        ((PosCommon)posPrinter).UpdateStatistics(statisticsBufferForPosForNetCommon.ToArray());
                        break;
                }
            });
        }
        #endregion

        /// <summary>
        /// Notifies the consumer when the device raises a DirectIO event.
        /// </summary>
        /// <param name="e">DirectIOEventArgs instance.</param>
        void pos_DirectIO(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            // Called when the device raises DirectIO; the session is looked up by the current
            // ConsumerID when the event fires.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            // Casts the session's event port to the POSPrinter event contract used for every
            // notification below.
            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            // The loop repeats only while retry is true, which is set only by a timeout or an
            // unreachable endpoint.
            bool retry = false;
            do
            {
                try
                {
                    ///object convert
                    string _object = (string)e.Object;

                    ///CodePage convert
                    string objectString = ConvertResultCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, _object);

                    // The consumer may change Data and Obj; its reply is written back into e so
                    // the device sees the answer.
                    UnifiedPOS.POSPrinterEvents.V1_3.DirectIOData temp = eventClient.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, objectString);
                    e.Data = temp.Data;
                    // The reply object goes through the request code page, since it now travels
                    // back toward the device.
                    e.Object = ConvertRequestCodePage(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)temp.Obj);

                    retry = false;
                }
                catch (Exception ex)
                {
                    // Only TimeoutException and EndpointNotFoundException are retried; any other
                    // failure ends the loop with e unchanged.
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        // A closed session stops retrying, since no consumer is waiting for the
                        // event any more.
                        if (sessionContext.IsClosed)
                        {
                            TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        // One-second pause between attempts; apart from the session closing,
                        // retries have no limit.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // Any other exception is swallowed here and the event is left as the
                        // device raised it.
                        break;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Notifies the consumer when the device raises an Error event.
        /// </summary>
        /// <param name="e">DeviceErrorEventArgs instance.</param>
        void pos_Error(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            // Called when the device raises an error; sends it to the consumer and applies the
            // consumer's ErrorResponse to the device event.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                try
                {
                    // ErrorCode, ErrorLocus and ErrorResponse are each mapped through EventConvert
                    // into the WS-POS event enums.
                    UnifiedPOS.POSPrinterEvents.V1_3.ErrorResponse result = eventClient.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                        (UnifiedPOS.POSPrinterEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.POSPrinterEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.POSPrinterEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);

                    // The consumer's chosen response is mapped back so the device acts on it, e.g.
                    // retry or clear.
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[result];

                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            // When the session is closed, the response is forced to Clear, so the
                            // device is never left waiting for a retry decision.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                            break;
                        }
                        TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // Other failures leave e.ErrorResponse as the device supplied it.
                        break;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Notifies the consumer when the device raises an OutputComplete event.
        /// </summary>
        /// <param name="e">OutputCompleteEventArgs instance.</param>
        void pos_OutputComplete(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            // Forwards OutputId so the consumer can match the completion to the output request
            // that produced it.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                try
                {
                    // One call per attempt; a timeout leads to a resend of the same event data.
                    eventClient.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Notifies the consumer when the device raises a StatusUpdate event.
        /// </summary>
        /// <param name="e">StatusUpdateEventArgs instance.</param>
        void pos_StatusUpdate(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            // Forwards the device status value unchanged; the retry rules match the other
            // handlers.
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                try
                {
                    // e.Status is passed as given, with no enum conversion.
                    eventClient.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        TraceException(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        // Waits one second before the next attempt, as in the other handlers.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (retry);
        }
    }
    #endregion
}
