/*
 * Maps consumer CAT calls onto a POS for .NET device and sends that device's events back to the
 * consumer's event endpoint. An operation looks up the session by consumer ID, then runs its
 * device call through the session's DeviceThread.ExecuteOnWorkerThread; a return value is captured
 * in a local and read once that call has returned. Event handlers go the other way: they find the
 * session from the sending device and call the session's consumer event port inside a retry loop.
 * Enums cross between the two APIs through the Convert and EventConvert tables, and DirectIO
 * strings go through the legacy/UPOS string conversion helpers.
 */
namespace TorteRo.CAT
{
    using System;
    using TorteRo.Common;
    using System.ServiceModel;
    using System.Reflection;
    using UnifiedPOS.CAT.V1_3;
    using UnifiedPOS.CATEvents.V1_3;

    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CAT/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, CAT, IDisposable
    {
        #region CtorAndDtor

        /// <summary>
        /// Both version objects are turned into strings for the base; the timeout check period is
        /// passed through unchanged.
        /// </summary>
        public CATServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion, UposVersion wsdlVersion, int providerSessionTimeoutCheckPeriod) :
            base(deviceControlDescription, deviceControlVersion.ConvertToString(), wsdlVersion.ConvertToString(), providerSessionTimeoutCheckPeriod)
        {
        }

        #endregion

        #region Methods

        public void AuthorizeVoid(
          string ConsumerID,
          int SequenceNumber,
          decimal Amount,
          decimal TaxOthers,
          int Timeout)
        {
            // The consumer ID selects the session whose Device and DeviceThread are used for the
            // call; every operation in this file starts the same way.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // The lambda captures the consumer's arguments and passes them unchanged to the
            // CAT-typed device that ConcretizationDevice supplies for the session.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .AuthorizeVoid(SequenceNumber, Amount, TaxOthers, Timeout));
        }

        public void AuthorizeVoidPreSales(
          string ConsumerID,
          int SequenceNumber,
          decimal Amount,
          decimal TaxOthers,
          int Timeout)
        {
            // Same path as AuthorizeVoid, ending in the device's AuthorizeVoidPreSales with the
            // same four values.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .AuthorizeVoidPreSales(SequenceNumber, Amount, TaxOthers, Timeout));
        }

        public void CheckCard(
          string ConsumerID,
          int SequenceNumber,
          int Timeout)
        {
            // Only the sequence number and timeout reach the device; the consumer ID is used only
            // to find the session.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .CheckCard(SequenceNumber, Timeout));
        }

        public void CashDeposit(
          string ConsumerID,
          int SequenceNumber,
          decimal Amount,
          int Timeout)
        {
            // Amount is passed as the decimal received, with no rounding or range check here.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .CashDeposit(SequenceNumber, Amount, Timeout));
        }

        public void LockTerminal(string ConsumerID)
        {
            // LockTerminal and UnlockTerminal take no device arguments beyond the session found
            // from the consumer ID.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .LockTerminal());
        }

        public void UnlockTerminal(string ConsumerID)
        {
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .UnlockTerminal());
        }

        public void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // The service's HealthCheckLevel is looked up in the Convert table and the result is
            // cast to the POS for .NET enum before the device sees it.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .CheckHealth((Microsoft.PointOfService.HealthCheckLevel)CATServiceProviderBehaviorCore.Convert[Level]));
        }

        public void Claim(string ConsumerID, int Timeout)
        {
            // Timeout goes straight to the device's Claim; any exception the device throws is not
            // caught in this method.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () => this.ConcretizationDevice(sessionContext.Device)
                .Claim(Timeout));
        }

        public UnifiedPOS.CAT.V1_3.DirectIOData DirectIO(
            string ConsumerID,
            int Command,
            int Data,
            object Obj)
        {
            // Declared outside the lambda so the worker-thread code can fill it; its Data and
            // Object are read after ExecuteOnWorkerThread returns.
            Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                    {
                        // Obj must be a string or null; any other type makes this cast throw
                        // inside the worker lambda.
                        string objString = (string)Obj;
                        // The consumer's string is converted using the session's IsLegacySO and
                        // CodePageConversion settings before it goes to the device.
                        string retStr = this.Convert_UposStringFormat_To_LegacyMultiStringFormat(
                                sessionContext.IsLegacySO,
                                sessionContext.CodePageConversion,
                                objString);
                        // The device gets Command and Data as received; the reply echoes the
                        // consumer's Command and takes only Data and Object from the device.
                        value = this.ConcretizationDevice(sessionContext.Device)
                            .DirectIO(Command, Data, retStr);
                    });
            // value.Object goes back to the client through the reverse string conversion, as in
            // ProcessDirectIOEvent.
            return new UnifiedPOS.CAT.V1_3.DirectIOData() { Command = Command, Data = value.Data, Obj = this.Convert_LegacyMultiStringFormat_To_UposStringFormat(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
        }

        public void Release(string ConsumerID)
        {
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    // The current FreezeEvents value is saved so the finally block can put it back
                    // after the release.
                    bool freezeEvents = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    // Setting FreezeEvents to true holds device events back while the hooks and
                    // Release run.
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    // The hooks run in this order: before-hook, release, after-hook. If Release
                    // throws, the after-hook is skipped; FreezeEvents is restored either way.
                    try
                    {
                        this.OnBeforeRelease(sessionContext);
                        this.ConcretizationDevice(sessionContext.Device).Release();
                        this.OnAfterRelease(sessionContext);
                    }
                    finally
                    {
                        this.ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents;
                    }
                });
        }

        public void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
            {
                // Only each buffer item's Name is used here; any values in the buffer are ignored
                // when resetting.
                var device = this.ConcretizationDevice(sessionContext.Device);
                var nameList = new System.Collections.Generic.List<string>();
                foreach (var item in StatisticsBuffer)
                {
                    nameList.Add(item.Name);
                }
                // The name count picks the device overload: none calls the no-argument reset, one
                // may name a whole category, two or more go as a name array.
                switch (nameList.Count)
                {
                    case 0:
                        device.ResetStatistics();
                        break;
                    case 1:
                        var statisticName = nameList[0];
                        switch (statisticName)
                        {
                            // A single empty name means all categories, "M_" the manufacturer
                            // category and "U_" the UPOS category; for example one item named "U_"
                            // resets the UPOS category, and any other single name resets that one
                            // statistic.
                            case "":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                break;
                            case "M_":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                break;
                            default:
                                device.ResetStatistic(statisticName);
                                break;
                        }
                        break;
                    default:
                        // With two or more names, "", "M_" and "U_" carry no category meaning and
                        // reach the device as ordinary names in the array.
                        device.ResetStatistics(nameList.ToArray());
                        break;
                }

            });
        }

        public string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            // Assigned on the worker thread by whichever switch branch runs, and returned once
            // ExecuteOnWorkerThread has returned.
            var res = default(string);
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    var device = this.ConcretizationDevice(sessionContext.Device);
                    var nameList = new System.Collections.Generic.List<string>();
                    foreach (var item in StatisticsBuffer)
                    {
                        nameList.Add(item.Name);
                    }
                    // Same name-count dispatch as ResetStatistics; the result is the string
                    // returned by the chosen device overload.
                    switch (nameList.Count)
                    {
                        case 0:
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            var statisticName = nameList[0];
                            switch (statisticName)
                            {
                                case "":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    res = device.RetrieveStatistic(statisticName);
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

        public void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    var device = this.ConcretizationDevice(sessionContext.Device);
                    // Unlike reset and retrieve, each item's Value is kept, paired with its Name
                    // in a POS for .NET Statistic.
                    var nameList = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();
                    foreach (var item in StatisticsBuffer)
                    {
                        nameList.Add(new Microsoft.PointOfService.Statistic(item.Name, item.Value));
                    }
                    switch (nameList.Count)
                    {
                        // With no items, an empty Statistic array is still passed to
                        // UpdateStatistics rather than a call without arguments.
                        case 0:
                            device.UpdateStatistics(nameList.ToArray());
                            break;
                        case 1:
                            var statistic = nameList[0];
                            switch (statistic.Name)
                            {
                                // For a single category name only that item's Value is used; for
                                // example one item ("M_", v) calls UpdateStatistics with the
                                // Manufacturer category and v.
                                case "":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, statistic.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value);
                                    break;
                                default:
                                    device.UpdateStatistic(statistic.Name, statistic.Value);
                                    break;
                            }
                            break;
                        default:
                            // With two or more items, the category names are passed as ordinary
                            // statistic names inside the array.
                            device.UpdateStatistics(nameList.ToArray());
                            break;
                    }

                });
        }

        public CompareFirmwareResult CompareFirmwareVersion(
          string ConsumerID,
          byte[] firmwareFileContent)
        {
            // Filled inside the nested callbacks and read after WriteFileFromByteArray returns, so
            // it keeps its default unless both callbacks ran before that point.
            CompareFirmwareResult result = default(CompareFirmwareResult);
            // The firmware bytes are written to a temporary file whose name reaches the callback;
            // the device compares against that file path, not the bytes.
            this.WriteFileFromByteArray(
                  firmwareFileContent,
                  tempFileName =>
                  {
                      ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                      sessionContext.DeviceThread.ExecuteOnWorkerThread(
                          () =>
                              {
                                  // The file name is recorded on the session before the device
                                  // call, so it is in TempFileNamesForDeleteWhenCloseDevice even
                                  // if the comparison throws.
                                  sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                                  // The device's result is looked up in Convert and cast to the
                                  // service's CompareFirmwareResult.
                                  result = (CompareFirmwareResult)CATServiceProviderBehaviorCore.Convert[
                                      this.ConcretizationDevice(sessionContext.Device)
                                      .CompareFirmwareVersion(tempFileName)];
                              });
                  });
            return result;
        }

        public void UpdateFirmware(
          string ConsumerID,
          byte[] firmwareFileContent)
        {
            this.WriteFileFromByteArray(
                  firmwareFileContent,
                  tempFileName =>
                  {
                      ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                      sessionContext.DeviceThread.ExecuteOnWorkerThread(
                          () =>
                              {
                                  // As in CompareFirmwareVersion, the name is recorded before the
                                  // device call, and the temporary file is not deleted in this
                                  // method.
                                  sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                                  this.ConcretizationDevice(sessionContext.Device)
                                  .UpdateFirmware(tempFileName);
                              });
                  });
        }

        protected override void ProcessDataReceievedEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            // The event comes from the device, so the session is found from the sending PosCommon
            // rather than a consumer ID.
            ISessionContext sessionContext = this.GetSessionContext((Microsoft.PointOfService.PosCommon)sender);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    // ConcretizationConsumerEventPort supplies the CAT event contract for the
                    // session's ConsumerEventPort.
                    CATEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // A timeout or missing endpoint is retried once a second, with no limit, until
                    // the session closes. Any other error drops the event without logging it.
                    bool bRetry = false;
                    do
                    {
                        // Cleared at the start of each pass so a pass that succeeds ends the loop.
                        bRetry = false;
                        try
                        {
                            // The consumer receives its own consumer ID and the device's ToString
                            // value, followed by the event fields as the device raised them.
                            port.DataEvent(
                                sessionContext.ConsumerID,
                                sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                e.Status);
                        }
                        catch (Exception ex)
                        {
                            if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                            {
                                bRetry = true;
                                // IsClosed is checked only after a failed send, so a closed
                                // session still gets one delivery attempt; the break then leaves
                                // the loop although bRetry was set.
                                if (sessionContext.IsClosed)
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                else
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    // Each retry blocks the thread running this lambda for one
                                    // second before the next send.
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    while (bRetry);
                });
        }

        protected override void ProcessDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            ISessionContext sessionContext = this.GetSessionContext((Microsoft.PointOfService.PosCommon)sender);
            // Unlike the data event, this handler writes the consumer's reply back into the event
            // args.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    UnifiedPOS.CATEvents.V1_3.CATEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool bRetry = false;
                    do
                    {
                        bRetry = false;
                        try
                        {
                            // The device's Object must be a string or null for this cast; the
                            // converted string is sent to the consumer as the event object.
                            string objString = (string)e.Object;
                            string retStr = this.Convert_LegacyMultiStringFormat_To_UposStringFormat(
                                    sessionContext.IsLegacySO,
                                    sessionContext.CodePageConversion,
                                    objString);
                            // The consumer can answer with new Data and Obj, and both are copied
                            // into e so the event args carry the reply.
                            UnifiedPOS.CATEvents.V1_3.DirectIOData result = port.DirectIOEvent(
                                sessionContext.ConsumerID,
                                sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                e.EventNumber,
                                e.Data,
                                retStr);
                            e.Data = result.Data;
                            // The reply string takes the reverse conversion with the same
                            // IsLegacySO and CodePageConversion settings.
                            e.Object = this.Convert_UposStringFormat_To_LegacyMultiStringFormat(
                                    sessionContext.IsLegacySO,
                                    sessionContext.CodePageConversion,
                                    (string)result.Obj);
                        }
                        catch (Exception ex)
                        {
                            if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                            {
                                bRetry = true;
                                if (sessionContext.IsClosed)
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    // Leaving here keeps e.Data and e.Object as the device set
                                    // them.
                                    break;
                                }
                                else
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                // Any other exception, including a failed cast or conversion, ends
                                // the loop with e unchanged.
                                break;
                            }
                        }
                    }
                    while (bRetry);
                });
        }

        protected override void ProcessErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            ISessionContext sessionContext = this.GetSessionContext((Microsoft.PointOfService.PosCommon)sender);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    UnifiedPOS.CATEvents.V1_3.CATEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool bRetry = false;
                    do
                    {
                        bRetry = false;
                        try
                        {
                            // ErrorCode, ErrorLocus and ErrorResponse are looked up in
                            // EventConvert and cast to the CATEvents enums; ErrorCodeExtended
                            // passes through as is.
                            UnifiedPOS.CATEvents.V1_3.ErrorResponse result = port.ErrorEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    (UnifiedPOS.CATEvents.V1_3.ErrorCode)CATServiceProviderBehaviorCore.EventConvert[e.ErrorCode],
                                    e.ErrorCodeExtended,
                                    (UnifiedPOS.CATEvents.V1_3.ErrorLocus)CATServiceProviderBehaviorCore.EventConvert[e.ErrorLocus],
                                    (UnifiedPOS.CATEvents.V1_3.ErrorResponse)CATServiceProviderBehaviorCore.EventConvert[e.ErrorResponse]);
                            // The consumer's chosen response is looked up in EventConvert and
                            // stored in e, replacing the device's proposed value.
                            e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)CATServiceProviderBehaviorCore.EventConvert[result];
                        }
                        catch (Exception ex)
                        {
                            if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                            {
                                bRetry = true;
                                if (sessionContext.IsClosed)
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    // With the session closed, the response becomes Clear instead
                                    // of staying at the device's proposed value.
                                    e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                    break;
                                }
                                else
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                // Other failures leave e.ErrorResponse as the device proposed it.
                                break;
                            }
                        }
                    }
                    while (bRetry);
                });
        }

        protected override void ProcessOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            ISessionContext sessionContext = this.GetSessionContext((Microsoft.PointOfService.PosCommon)sender);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    // Same send-and-retry loop as the data event, with nothing read back from the
                    // consumer.
                    UnifiedPOS.CATEvents.V1_3.CATEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool bRetry = false;
                    do
                    {
                        bRetry = false;
                        try
                        {
                            // OutputId tells the consumer which output finished; no reply is read
                            // back.
                            port.OutputCompleteEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.OutputId);
                        }
                        catch (Exception ex)
                        {
                            if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                            {
                                bRetry = true;
                                if (sessionContext.IsClosed)
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                else
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    while (bRetry);
                });
        }

        protected override void ProcessStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            ISessionContext sessionContext = this.GetSessionContext((Microsoft.PointOfService.PosCommon)sender);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    // The status event follows the same retry rules, and a closed session simply
                    // ends the loop.
                    UnifiedPOS.CATEvents.V1_3.CATEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    bool bRetry = false;
                    do
                    {
                        bRetry = false;
                        try
                        {
                            // Status carries the device's status code unchanged; as with the data
                            // event, nothing is written back to e.
                            port.StatusUpdateEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.Status);
                        }
                        catch (Exception ex)
                        {
                            if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                            {
                                bRetry = true;
                                if (sessionContext.IsClosed)
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                    break;
                                }
                                else
                                {
                                    this.LogServiceTrace(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    while (bRetry);
                });
        }


        #endregion Methods

        #region get/set_BinaryConversion

        private int get_BinaryConversion(string ConsumerID)
        {
            int retValue = default(int);
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                    {
                        // When IsLegacySO is set, the device is cast to ILegacyControlObject and
                        // its BinaryConversion is read as an integer; any other device reports 0.
                        if (sessionContext.IsLegacySO)
                        {
                            retValue = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                        }
                        else
                        {
                            retValue = 0;
                        }
                    }
                );
            // Read after ExecuteOnWorkerThread returns, since the value is assigned inside the
            // worker lambda.
            return retValue;
        }

        private void set_BinaryConversion(string ConsumerID, int binaryConversion)
        {
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                () =>
                {
                    // The integer is cast straight to BinaryConversion and applied only when
                    // IsLegacySO is set; for other devices the call changes nothing.
                    if (sessionContext.IsLegacySO)
                    {
                        ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                }
            );
        }

        #endregion get/set_BinaryConversion

    }
}
