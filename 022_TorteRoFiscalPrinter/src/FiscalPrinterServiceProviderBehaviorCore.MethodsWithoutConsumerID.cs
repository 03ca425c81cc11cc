/*
 * Adapts UnifiedPOS FiscalPrinter service calls onto a POS for .NET FiscalPrinter device, and
 * relays that device's events back to the consumer's event port. Each method hands Invoke a
 * delegate that receives an ISessionContext. The delegate resolves the concrete device with
 * ConcretizationDevice, maps UnifiedPOS enum values through the Convert indexer, and calls the
 * matching device member. Statistics calls turn a StatisticList into names or name/value pairs and
 * pick a device overload by entry count. Firmware calls find the session by consumer ID and run on
 * its device worker thread. DirectIO text gets OEM code-page conversion only for legacy service
 * objects.
 */
using System;
using TorteRo;
using Microsoft.PointOfService;

namespace TorteRo.FiscalPrinter
{
    // @cond
    public partial class FiscalPrinterServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior,
                                                               UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter,
                                                               System.IDisposable
    {
        #region methods

        /// <summary>
        /// Forwards the line number, text and width flag to the device unchanged; like the other
        /// pass-through methods here, it adds no handling of its own around the device call inside
        /// Invoke.
        /// </summary>
        public void SetTrailerLine(int LineNumber, string Text, bool DoubleWidth)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).SetTrailerLine(LineNumber, Text, DoubleWidth);

            });
            return;

        }

        /// <summary>
        /// Takes no arguments and only triggers the device's SetVatTable, so whatever VAT state it
        /// uses must already be on the device.
        /// </summary>
        public void SetVatTable()
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).SetVatTable();

            });
            return;

        }

        /// <summary>
        /// VatValue stays a string all the way to the device, so its format is checked there, not
        /// here.
        /// </summary>
        public void SetVatValue(int VatID, string VatValue)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).SetVatValue(VatID, VatValue);

            });
            return;

        }

        /// <summary>
        /// ItemName and VatID go to the device unchanged.
        /// </summary>
        public void VerifyItem(string ItemName, int VatID)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).VerifyItem(ItemName, VatID);

            });
            return;

        }

        /// <summary>
        /// All six arguments, including the decimal amounts and the unit name, pass to the device's
        /// refund call without conversion.
        /// </summary>
        public void PrintRecItemRefund(string Description, decimal Amount, int Quantity, int VatInfo, decimal UnitAmount, string UnitName)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).PrintRecItemRefund(Description, Amount, Quantity, VatInfo, UnitAmount, UnitName);

            });
            return;

        }

        /// <summary>
        /// Takes the same six arguments as PrintRecItemRefund and passes them to the device's void
        /// counterpart.
        /// </summary>
        public void PrintRecItemRefundVoid(string Description, decimal Amount, int Quantity, int VatInfo, decimal UnitAmount, string UnitName)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).PrintRecItemRefundVoid(Description, Amount, Quantity, VatInfo, UnitAmount, UnitName);

            });
            return;

        }

        public void ClearOutput()
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).ClearOutput();

            });
            return;

        }

        /// <summary>
        /// Like the other Begin methods here, this only forwards its argument, so checks on call
        /// order and printer state happen inside the device.
        /// </summary>
        public void BeginFiscalDocument(int DocumentAmount)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).BeginFiscalDocument(DocumentAmount);

            });
            return;

        }

        public void BeginFiscalReceipt(bool PrintHeader)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).BeginFiscalReceipt(PrintHeader);

            });
            return;

        }

        /// <summary>
        /// Station is a UnifiedPOS enum; the Convert indexer maps it to an object that is cast to
        /// the POS for .NET FiscalReceiptStation, while DocumentType passes through as a plain int.
        /// </summary>
        public void BeginFixedOutput(UnifiedPOS.FiscalPrinter.V1_3.FiscalReceiptStation Station, int DocumentType)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).BeginFixedOutput((FiscalReceiptStation)Convert[Station], DocumentType);

            });
            return;

        }

        public void BeginInsertion(int Timeout)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);

            });
            return;

        }

        public void BeginItemList(int VatID)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).BeginItemList(VatID);

            });
            return;

        }

        public void BeginNonFiscal()
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).BeginNonFiscal();

            });
            return;

        }

        /// <summary>
        /// CheckHealth is reached through the PosCommon cast, and Level is mapped through Convert
        /// to the POS for .NET HealthCheckLevel before the call.
        /// </summary>
        public void CheckHealth(UnifiedPOS.FiscalPrinter.V1_3.HealthCheckLevel Level)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ((PosCommon)ConcretizationDevice(sessionContext.Device)).CheckHealth((HealthCheckLevel)Convert[Level]);

            });
            return;

        }

        /// <summary>
        /// Timeout goes to the device's Claim untouched, so zero or negative values mean whatever
        /// that Claim gives them.
        /// </summary>
        public void Claim(int Timeout)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                ((PosCommon)ConcretizationDevice(sessionContext.Device)).Claim(Timeout);

            });
            return;

        }

        /// <summary>
        /// value is assigned inside the delegate and read after Invoke returns.
        /// </summary>
        public UnifiedPOS.FiscalPrinter.V1_3.DirectIOData DirectIO(int Command, int Data, object Obj)
        {
            UnifiedPOS.FiscalPrinter.V1_3.DirectIOData value = null;
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                // Obj is cast straight to string, so a non-string object throws
                // InvalidCastException, and null stays null.
                string @object = (string)Obj;

                // Only legacy service objects get Unicode-to-OEM conversion with the session's
                // code-page mapping; other devices receive the text as given.
                string strObj = (sessionContext.IsLegacySO)
                    ? TorteRo.CodePageMapping.UnicodeToOem(sessionContext.CodePageConversion, @object)
                    : @object;

                // The device's reply is wrapped by ConvertDirectIOData into the UnifiedPOS
                // DirectIOData handed back to the caller.
                value = ConvertDirectIOData(((PosCommon)ConcretizationDevice(sessionContext.Device)).DirectIO(Command, Data, strObj));

            });
            return value;

        }

        /// <summary>
        /// Holds device events back by setting FreezeEvents while the release runs, then restores
        /// the earlier FreezeEvents value in the finally block even when Release throws.
        /// </summary>
        public void Release()
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                bool tmpFreezeEvents = ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents;
                ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = true;
                // BeforeReleaseDevice runs after events are frozen but before the try block.
                BeforeReleaseDevice(sessionContext);
                try
                {
                    ((PosCommon)ConcretizationDevice(sessionContext.Device)).Release();
                    // AfterReleaseDevice is reached only when the device's Release returns without
                    // throwing.
                    AfterReleaseDevice(sessionContext);
                }
                finally
                {
                    ((PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = tmpFreezeEvents;
                }

            });
            return;

        }

        /// <summary>
        /// Collects the entry names and picks a device overload by count: none resets all
        /// statistics, one name is checked for a category selector, and two or more go to the array
        /// overload. For example, names A and B lead to ResetStatistics with the array {A, B}.
        /// </summary>
        public void ResetStatistics(UnifiedPOS.FiscalPrinter.V1_3.StatisticList StatisticsBuffer)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                Microsoft.PointOfService.FiscalPrinter posDev = ConcretizationDevice(sessionContext.Device);

                // StatisticList --> List of statistic-name
                System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
                // A null StatisticsBuffer makes this foreach throw NullReferenceException inside
                // the delegate.
                foreach (UnifiedPOS.FiscalPrinter.V1_3.Statistic tmp in StatisticsBuffer)
                {
                    tmpList.Add(tmp.Name);
                }
                switch (tmpList.Count)
                {
                    case 0:
                        ((PosCommon)posDev).ResetStatistics();
                        break;
                    case 1:
                        switch (tmpList[0])
                        {
                            // An empty name selects StatisticCategories.All, M_ the manufacturer
                            // category and U_ the UPOS category. The match is exact and
                            // case-sensitive, so m_ falls to the default branch and is reset as
                            // one statistic with that name.
                            case "":
                                ((PosCommon)posDev).ResetStatistics(StatisticCategories.All);
                                break;
                            case "M_":
                                ((PosCommon)posDev).ResetStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                ((PosCommon)posDev).ResetStatistics(StatisticCategories.Upos);
                                break;
                            default:
                                ((PosCommon)posDev).ResetStatistic(tmpList[0]);
                                break;
                        }
                        break;
                    default:
                        ((PosCommon)posDev).ResetStatistics(tmpList.ToArray());
                        break;
                }

            });
            return;

        }

        /// <summary>
        /// Uses the same name-count dispatch as ResetStatistics; every branch assigns res, and the
        /// string from the chosen overload is returned after Invoke.
        /// </summary>
        public string RetrieveStatistics(UnifiedPOS.FiscalPrinter.V1_3.StatisticList StatisticsBuffer)
        {
            string res = null;
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                Microsoft.PointOfService.FiscalPrinter posDev = ConcretizationDevice(sessionContext.Device);

                // StatisticList --> List of statistic-name
                System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
                foreach (UnifiedPOS.FiscalPrinter.V1_3.Statistic tmp in StatisticsBuffer)
                {
                    tmpList.Add(tmp.Name);
                }
                switch (tmpList.Count)
                {
                    case 0:
                        res = ((PosCommon)posDev).RetrieveStatistics();
                        break;
                    case 1:
                        switch (tmpList[0])
                        {
                            case "":
                                res = ((PosCommon)posDev).RetrieveStatistics(StatisticCategories.All);
                                break;
                            case "M_":
                                res = ((PosCommon)posDev).RetrieveStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                res = ((PosCommon)posDev).RetrieveStatistics(StatisticCategories.Upos);
                                break;
                            default:
                                // A single ordinary name, such as Foo, goes to RetrieveStatistic
                                // with that one name rather than to the array overload.
                                res = ((PosCommon)posDev).RetrieveStatistic(tmpList[0]);
                                break;
                        }
                        break;
                    default:
                        res = ((PosCommon)posDev).RetrieveStatistics(tmpList.ToArray());
                        break;
                }

            });
            return res;

        }

        /// <summary>
        /// Unlike reset and retrieve, each entry keeps its value: names and values are copied into
        /// POS for .NET Statistic objects before the same count-based dispatch.
        /// </summary>
        public void UpdateStatistics(UnifiedPOS.FiscalPrinter.V1_3.StatisticList StatisticsBuffer)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                Microsoft.PointOfService.FiscalPrinter posDev = ConcretizationDevice(sessionContext.Device);

                // StatisticList --> List of KeyValue-Object(string:String,object:Any)
                System.Collections.Generic.List<Microsoft.PointOfService.Statistic> tmpList = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();
                foreach (UnifiedPOS.FiscalPrinter.V1_3.Statistic tmp in StatisticsBuffer)
                {
                    tmpList.Add(new Microsoft.PointOfService.Statistic(tmp.Name, tmp.Value));
                }
                switch (tmpList.Count)
                {
                    // With no entries, the array overload is called with an empty array rather
                    // than with a category.
                    case 0:
                        ((PosCommon)posDev).UpdateStatistics(tmpList.ToArray());
                        break;
                    case 1:
                        // For one entry, a category selector name applies that entry's value to
                        // the whole category; for example, U_ with value 0 calls
                        // UpdateStatistics(StatisticCategories.Upos, 0).
                        Microsoft.PointOfService.Statistic tmp = tmpList[0];
                        switch (tmp.Name)
                        {
                            case "":
                                ((PosCommon)posDev).UpdateStatistics(StatisticCategories.All, tmp.Value);
                                break;
                            case "M_":
                                ((PosCommon)posDev).UpdateStatistics(StatisticCategories.Manufacturer, tmp.Value);
                                break;
                            case "U_":
                                ((PosCommon)posDev).UpdateStatistics(StatisticCategories.Upos, tmp.Value);
                                break;
                            default:
                                ((PosCommon)posDev).UpdateStatistic(tmp.Name, tmp.Value);
                                break;
                        }
                        break;
                    default:
                        ((PosCommon)posDev).UpdateStatistics(tmpList.ToArray());
                        break;
                }

            });
            return;

        }

        #endregion methods

        #region Firmware services

        /// <summary>
        /// The lambda receives tempFileName from CompareFirmwareVersionUsingTransferFile, and its
        /// return value becomes this method's result; the device is given that temporary file name.
        /// </summary>
        public UnifiedPOS.FiscalPrinter.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            return CompareFirmwareVersionUsingTransferFile(
                tempFileName =>
                {
                    // The session comes from the ConsumerID argument here, unlike the Invoke-based
                    // methods above.
                    TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                    UnifiedPOS.FiscalPrinter.V1_3.CompareFirmwareResult result = 
                        UnifiedPOS.FiscalPrinter.V1_3.CompareFirmwareResult.ESP_FW_ERROR; // By default, consider a file-transfer error.

                    // The temp-file registration and the device call both run on the session's
                    // device worker thread, and the file is added to the session's temp-file list
                    // before the device reads it.
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // @attention Checks FirmwareFileName property on operation basis because .NET property expands relative-path.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                        // The device's comparison result is mapped through Convert back to the
                        // UnifiedPOS CompareFirmwareResult, replacing the error default.
                        result = (UnifiedPOS.FiscalPrinter.V1_3.CompareFirmwareResult)Convert[
                            ((PosCommon)ConcretizationDevice(sessionContext.Device)).CompareFirmwareVersion(tempFileName)];
                    });

                    return result;
                });
        }

        /// <summary>
        /// Follows the same transfer-file path as CompareFirmwareVersion but returns nothing; the
        /// device updates from the temporary file name given to the lambda.
        /// </summary>
        public void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            UpdateFirmwareUsingTransferFile(
                tempFileName =>
                {
                    TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // @attention Checks FirmwareFileName property on operation basis because .NET property expands relative-path.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                        ((PosCommon)ConcretizationDevice(sessionContext.Device)).UpdateFirmware(tempFileName);
                    });
                });
        }

        #endregion Firmware services

        #region event processing

        /// <summary>
        /// Attaches four handlers to the concrete device, each capturing sessionContext, so every
        /// event goes to that session's consumer with its consumer ID and the device's ToString
        /// text. In each handler, a TimeoutException or EndpointNotFoundException is logged and
        /// retried after one second until delivery works or the session is closed. Any other
        /// exception is caught and ends the loop without retry. The sleeps run on the thread that
        /// raised the event, so an unreachable consumer holds that thread until the session closes.
        /// </summary>
        protected override void DoConcretizationDeviceConsumerEvents(TorteRo.Common.ISessionContext sessionContext)
        {
            Microsoft.PointOfService.FiscalPrinter device = ConcretizationDevice(sessionContext.Device);

            device.StatusUpdateEvent += delegate(object sender, StatusUpdateEventArgs e)
            {
                // The event port is resolved once per event, before the loop, so every retry
                // reuses the same port object.
                UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry;
                do
                {
                    retry = false;
                    try
                    {
                        eventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                e.EventId, e.TimeStamp, e.Status);
                    }
                    catch (Exception ex)
                    {
                        if ((ex is System.TimeoutException) || (ex is System.ServiceModel.EndpointNotFoundException))
                        {
                            retry = true;
                            if (sessionContext.IsClosed) // abandon event-nofity because already close session
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                // A fixed one-second pause between attempts, with no retry limit;
                                // only IsClosed ends the waiting.
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                } while (retry);
            };


            // @note WSPOSFISCALPRINTER-387:
            //       Error event-handler has unique implementation on FiscalPrinter-ServiceProviders;
            //       Because argument of the DDK event-handler have a editable argument "ErrorResponse",
            //       And this argument should be treated as a return value by WS-POS.
            device.ErrorEvent += delegate(object sender, DeviceErrorEventArgs e)
            {
                UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry;
                do
                {
                    retry = false;
                    try
                    {
                        // Error code, locus and response are mapped to UnifiedPOS types through
                        // EventConvert, and the consumer's reply is mapped back the same way
                        // before being written into e.ErrorResponse.
                        UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorResponse errRes =
                            eventPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                (UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
                                e.ErrorCodeExtended,
                                (UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                                (UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);

                        // Change editable argument
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[errRes];
                    }
                    catch (Exception ex)
                    {
                        if ((ex is System.TimeoutException) || (ex is System.ServiceModel.EndpointNotFoundException))
                        {
                            retry = true;
                            if (sessionContext.IsClosed) // abandon event-nofity because already close session
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // With the session closed no reply can arrive, so the response is
                                // set to Clear. If some other exception ends the loop,
                                // e.ErrorResponse keeps the value the device raised.
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear; // No Reponse
                                break;
                            }
                            else
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                } while (retry);
            };

            device.OutputCompleteEvent += delegate(object sender, OutputCompleteEventArgs e)
            {
                UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry;
                do
                {
                    retry = false;
                    try
                    {
                        // The output ID is passed unchanged, so the consumer can match it to its
                        // earlier asynchronous output.
                        eventPort.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                e.EventId, e.TimeStamp, e.OutputId);
                    }
                    catch (Exception ex)
                    {
                        if ((ex is System.TimeoutException) || (ex is System.ServiceModel.EndpointNotFoundException))
                        {
                            retry = true;
                            if (sessionContext.IsClosed) // abandon event-nofity because already close session
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                } while (retry);
            };

            device.DirectIOEvent += delegate(object sender, DirectIOEventArgs e)
            {
                UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry;
                do
                {
                    retry = false;
                    #region try-catch for Exception of network communication
                    try
                    {
                        TorteRo.CodePageMapping comp = sessionContext.CodePageConversion;
                        // e.Object is cast to string, so a non-string payload throws
                        // InvalidCastException, which the catch below drops without retry.
                        string @object = (string)e.Object;
                        // The device's OEM string is converted to Unicode for the client only for
                        // legacy service objects. Other devices send their text unchanged.
                        string strObj = (sessionContext.IsLegacySO)
                            ? TorteRo.CodePageMapping.OemToUnicode(comp, @object)
                            : @object;

                        UnifiedPOS.FiscalPrinterEvents.V1_3.DirectIOData direct =
                            eventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                         e.EventId, e.TimeStamp,
                                         e.EventNumber, e.Data, strObj);

                        // The consumer's reply overwrites e.Data and e.Object, so the results
                        // travel back through the event arguments once the handler returns.
                        e.Data = direct.Data;
                        // Legacy OPOS service objects use OEM code pages, so the reply is
                        // converted back to OEM with the same mapping that decoded the
                        // outgoing string, as DirectIO converts the client's string.
                        e.Object = (sessionContext.IsLegacySO)
                            ? TorteRo.CodePageMapping.UnicodeToOem(comp, (string)direct.Obj)
                            : (string)direct.Obj;
                    }
                    catch (Exception ex)
                    {
                        if ((ex is System.TimeoutException) || (ex is System.ServiceModel.EndpointNotFoundException))
                        {
                            retry = true;
                            if (sessionContext.IsClosed) // abandon event-nofity because already close session
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LogError(System.Reflection.MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                    #endregion try-catch for Exception of network communication
                } while (retry);
            };

        } // DoConcretizationDeviceConsumerEvents

        #endregion event processing

        #region LegacyOPOS-Property

        /// <summary>
        /// Reports BinaryConversion as an int only for legacy service objects; for any other device
        /// the value is 0.
        /// </summary>
        protected override int LegacyOPOSPropertyInfo
        {
            get
            {
                int value = 0;

                Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
                {
                    if (sessionContext.IsLegacySO)
                    {
                        value = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });

                return value;
            }
        }

        /// <summary>
        /// Applies the given value, cast to BinaryConversion, only when the session's device is a
        /// legacy service object; for any other device the call changes nothing.
        /// </summary>
        protected override void LegacyOPOSPropertyInfoSet(int binaryConversion)
        {
            Invoke(delegate(TorteRo.Common.ISessionContext sessionContext)
            {
                if (sessionContext.IsLegacySO)
                {
                    ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (BinaryConversion)binaryConversion;
                }
            });
        }
        #endregion LegacyOPOS-Property
    }
    // @endcond
}
