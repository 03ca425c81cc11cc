/*
 * Defines nested helper classes of the partial FiscalPrinterServiceProviderBehaviorCore class,
 * each of which forwards one fiscal printer operation to a device object. An Invoke method calls
 * ConcretizationDevice with sessionContext.Device and then calls the matching method on the
 * returned device. Operations that take parameters come as a pair: an Arguments holder that
 * carries the Owner and the values, and an Invoker that reads them. Operations with no parameters
 * keep Owner on the invoker itself. A caller sets Arguments or Owner and sessionContext, calls
 * Invoke, and then reads the value field where the operation returns a result.
 * UnifiedPOS.FiscalPrinter.V1_3 enum values are mapped through the static Convert indexer and cast
 * to the matching Microsoft.PointOfService enum before the call.
 */
namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, System.IDisposable
    {
        /// <summary>
        /// Unlike every other invoker here, this one has no Owner. It calls ConcretizationDevice on
        /// Arguments.wl and passes Arguments.Timeout to BeginRemoval.
        /// </summary>
        private sealed class BeginRemovalInvoker
        {
            /// <summary>
            /// Must be set before Invoke runs. Invoke reads both its wl and Timeout members, so a
            /// null reference here throws NullReferenceException.
            /// </summary>
            public FiscalPrinterServiceProviderBehaviorCore.fh Arguments;
            /// <summary>
            /// Supplies the Device that picks the target device. It is read afresh on each Invoke
            /// call, so if an instance is reused with a different context, the call goes to a
            /// different device.
            /// </summary>
            public TorteRo.Common.ISessionContext sessionContext;

            /// <summary>
            /// Nothing here catches exceptions, so a failure in ConcretizationDevice or in
            /// BeginRemoval reaches the caller of Invoke unchanged.
            /// </summary>
            public void Invoke()
            {
                Arguments.wl.ConcretizationDevice(sessionContext.Device).BeginRemoval(Arguments.Timeout);
            }
        }

        /// <summary>
        /// Shows the shape used by every operation with no parameters: Owner sits on the invoker
        /// itself and Invoke makes one call with no arguments.
        /// </summary>
        private sealed class BeginTrainingInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            /// <summary>
            /// Supplies ConcretizationDevice. It must be non-null before Invoke, and the same holds
            /// for the Owner field of every other parameterless invoker in this file.
            /// </summary>
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).BeginTraining();
            }
        }

        /// <summary>
        /// Forwards ClearError to the device for the session, with no arguments and no result.
        /// </summary>
        private sealed class ClearErrorInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).ClearError();
            }
        }

        /// <summary>
        /// Forwards EndFiscalDocument. Like the other End invokers, it holds no state of its own
        /// beyond the context and the owner.
        /// </summary>
        private sealed class EndFiscalDocumentInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndFiscalDocument();
            }
        }

        /// <summary>
        /// Holds the single flag for ending a fiscal receipt, together with the Owner through which
        /// the device is resolved.
        /// </summary>
        private sealed class EndFiscalReceiptArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            /// <summary>
            /// Passed to EndFiscalReceipt exactly as set. A newly built instance holds false, the
            /// default value for bool.
            /// </summary>
            public bool PrintHeader;
        }

        /// <summary>
        /// Reads Owner from Arguments and not from a field of its own, the pattern that every
        /// invoker with an Arguments holder follows.
        /// </summary>
        private sealed class EndFiscalReceiptInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.EndFiscalReceiptArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).EndFiscalReceipt(Arguments.PrintHeader);
            }
        }

        /// <summary>
        /// Forwards EndFixedOutput to the session device.
        /// </summary>
        private sealed class EndFixedOutputInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndFixedOutput();
            }
        }

        private sealed class EndInsertionInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndInsertion();
            }
        }

        /// <summary>
        /// Forwards EndItemList to the session device.
        /// </summary>
        private sealed class EndItemListInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndItemList();
            }
        }

        /// <summary>
        /// Forwards EndNonFiscal to the session device.
        /// </summary>
        private sealed class EndNonFiscalInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndNonFiscal();
            }
        }

        /// <summary>
        /// Forwards EndRemoval, with no timeout, unlike BeginRemovalInvoker.
        /// </summary>
        private sealed class EndRemovalInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndRemoval();
            }
        }

        /// <summary>
        /// Forwards EndTraining to the session device, the counterpart of BeginTrainingInvoker.
        /// </summary>
        private sealed class EndTrainingInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).EndTraining();
            }
        }

        /// <summary>
        /// Holds the inputs for reading one fiscal data item. DataItem is typed with the UnifiedPOS
        /// V1_3 enum and is translated in Invoke.
        /// </summary>
        private sealed class GetDataArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalData DataItem;
            /// <summary>
            /// An int that goes to GetData without any translation.
            /// </summary>
            public int OptArgs;
        }

        /// <summary>
        /// Stores the device result in value so that the caller can read it after Invoke returns.
        /// </summary>
        private sealed class GetDataInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.GetDataArguments Arguments;
            /// <summary>
            /// Keeps its default, null, until GetData returns. If GetData throws, value is never
            /// assigned.
            /// </summary>
            public Microsoft.PointOfService.FiscalDataItem value;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // DataItem is looked up in Convert, like the adjustment and station values
                // elsewhere. OptArgs is forwarded unchanged.
                value = Arguments.Owner.ConcretizationDevice(sessionContext.Device).GetData((Microsoft.PointOfService.FiscalData)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.DataItem], Arguments.OptArgs);
            }
        }

        /// <summary>
        /// Has no Arguments holder because GetDate takes no inputs. The only output is the value
        /// field.
        /// </summary>
        private sealed class GetDateInvoker
        {
            /// <summary>
            /// Stays at the DateTime default of midnight on 0001-01-01 until Invoke completes, so a
            /// caller that reads it after a failed Invoke gets that default.
            /// </summary>
            public System.DateTime value;
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                // Overwrites value on each call, so reusing the invoker keeps only the latest
                // date.
                value = Owner.ConcretizationDevice(sessionContext.Device).GetDate();
            }
        }

        /// <summary>
        /// Holds the inputs for a totalizer query.
        /// </summary>
        private sealed class GetTotalizerArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public int VatID;
            /// <summary>
            /// Despite its name, this holds a FiscalTotalizer enum value, which Invoke translates
            /// through Convert.
            /// </summary>
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalTotalizer OptArgs;
        }

        /// <summary>
        /// Returns the totalizer reading as a string in value, which is null until a call succeeds.
        /// </summary>
        private sealed class GetTotalizerInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.GetTotalizerArguments Arguments;
            /// <summary>
            /// Holds whatever string GetTotalizer returns.
            /// </summary>
            public string value;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // VatID is forwarded unchanged, while OptArgs is mapped through Convert and cast
                // to Microsoft.PointOfService.FiscalTotalizer.
                value = Arguments.Owner.ConcretizationDevice(sessionContext.Device).GetTotalizer(Arguments.VatID, (Microsoft.PointOfService.FiscalTotalizer)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.OptArgs]);
            }
        }

        /// <summary>
        /// Both inputs are plain ints, and Invoke forwards them without going through Convert.
        /// </summary>
        private sealed class GetVatEntryArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public int VatID;
            public int OptArgs;
        }

        /// <summary>
        /// Puts the int that GetVatEntry returns into value, which holds 0 until a call succeeds.
        /// </summary>
        private sealed class GetVatEntryInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.GetVatEntryArguments Arguments;
            /// <summary>
            /// Overwritten on each successful Invoke.
            /// </summary>
            public int value;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                value = Arguments.Owner.ConcretizationDevice(sessionContext.Device).GetVatEntry(Arguments.VatID, Arguments.OptArgs);
            }
        }

        /// <summary>
        /// Forwards PrintDuplicateReceipt and passes nothing else.
        /// </summary>
        private sealed class PrintDuplicateReceiptInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).PrintDuplicateReceipt();
            }
        }

        /// <summary>
        /// Holds one line of fiscal document text.
        /// </summary>
        private sealed class PrintFiscalDocumentLineArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string DocumentLine;
        }

        /// <summary>
        /// Passes DocumentLine straight through, with no call to kt or ks, unlike
        /// PrintNormalInvoker and PrintFixedOutputInvoker.
        /// </summary>
        private sealed class PrintFiscalDocumentLineInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintFiscalDocumentLineArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintFiscalDocumentLine(Arguments.DocumentLine);
            }
        }

        /// <summary>
        /// Holds the inputs for a fixed-output line. Of these, only Data is changed before it
        /// reaches the device.
        /// </summary>
        private sealed class PrintFixedOutputArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public int DocumentType;
            public int LineNumber;
            /// <summary>
            /// In Invoke, this text goes through Owner.ks before it is sent.
            /// </summary>
            public string Data;
        }

        /// <summary>
        /// Applies only ks to Data. It does not apply kt and ignores the session's IsLegacySO and
        /// CodePageConversion, which PrintNormalInvoker does use.
        /// </summary>
        private sealed class PrintFixedOutputInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintFixedOutputArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // DocumentType and LineNumber are forwarded as ints without any mapping.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintFixedOutput(Arguments.DocumentType, Arguments.LineNumber, Arguments.Owner.ks(Arguments.Data));
            }
        }

        /// <summary>
        /// Holds the inputs for normal printing. Station is a UnifiedPOS V1_3 enum that Invoke
        /// translates.
        /// </summary>
        private sealed class PrintNormalArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            /// <summary>
            /// Mapped through Convert and cast to Microsoft.PointOfService.FiscalPrinterStations
            /// before the call.
            /// </summary>
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinterStations Station;
            public string Data;
        }

        /// <summary>
        /// The text goes through two steps, kt and then ks, and the order matters because ks
        /// receives the output of kt and not the raw Data.
        /// </summary>
        private sealed class PrintNormalInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintNormalArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // Passes the session's IsLegacySO and CodePageConversion, along with the raw Data,
                // to kt, so the same Data can produce different output for different sessions.
                string data = Arguments.Owner.kt(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Arguments.Data);
                // The station mapping and the call to ks both happen before the device call, so an
                // exception in either one means nothing is printed.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintNormal((Microsoft.PointOfService.FiscalPrinterStations)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.Station], Arguments.Owner.ks(data));
            }
        }

        /// <summary>
        /// Holds the two dates that bound the report, which Invoke forwards in the same order.
        /// </summary>
        private sealed class PrintPeriodicTotalsReportArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public System.DateTime Date1;
            public System.DateTime Date2;
        }

        /// <summary>
        /// Passes Date1 and then Date2 to PrintPeriodicTotalsReport, without checking their order
        /// or range.
        /// </summary>
        private sealed class PrintPeriodicTotalsReportInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintPeriodicTotalsReportArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintPeriodicTotalsReport(Arguments.Date1, Arguments.Date2);
            }
        }

        /// <summary>
        /// Forwards PrintPowerLossReport to the session device.
        /// </summary>
        private sealed class PrintPowerLossReportInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).PrintPowerLossReport();
            }
        }

        /// <summary>
        /// Holds one cash amount as a decimal.
        /// </summary>
        private sealed class PrintRecCashArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public decimal Amount;
        }

        /// <summary>
        /// Forwards Amount to PrintRecCash without rounding it or checking its sign.
        /// </summary>
        private sealed class PrintRecCashInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecCashArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecCash(Arguments.Amount);
            }
        }

        /// <summary>
        /// Holds the six inputs for a receipt item. The field order matches the argument order of
        /// the PrintRecItem call.
        /// </summary>
        private sealed class PrintRecItemArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Price;
            public int Quantity;
            public int VatInfo;
            public decimal UnitPrice;
            public string UnitName;
        }

        /// <summary>
        /// Forwards the item fields unchanged. No text conversion is applied to Description or
        /// UnitName.
        /// </summary>
        private sealed class PrintRecItemInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecItemArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // The arguments go in the order Description, Price, Quantity, VatInfo, UnitPrice,
                // UnitName. If a field is moved or added, this call must be kept in step with it.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecItem(Arguments.Description, Arguments.Price, Arguments.Quantity, Arguments.VatInfo, Arguments.UnitPrice, Arguments.UnitName);
            }
        }

        /// <summary>
        /// Holds the inputs for an item adjustment. AdjustmentType is the only value that goes
        /// through Convert.
        /// </summary>
        private sealed class PrintRecItemAdjustmentArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType;
            public string Description;
            public decimal Amount;
            public int VatInfo;
        }

        /// <summary>
        /// Translates AdjustmentType and forwards the other three values unchanged.
        /// </summary>
        private sealed class PrintRecItemAdjustmentInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecItemAdjustmentArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // A FiscalAdjustment value is cast to Microsoft.PointOfService.FiscalAdjustment
                // after the lookup, so the entry in Convert must be a value of that enum type.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecItemAdjustment((Microsoft.PointOfService.FiscalAdjustment)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.AdjustmentType], Arguments.Description, Arguments.Amount, Arguments.VatInfo);
            }
        }

        /// <summary>
        /// Has the same fields as PrintRecItemAdjustmentArguments but is a separate type, so each
        /// invoker takes only its own holder.
        /// </summary>
        private sealed class PrintRecItemAdjustmentVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType;
            public string Description;
            public decimal Amount;
            public int VatInfo;
        }

        /// <summary>
        /// Handled exactly like PrintRecItemAdjustmentInvoker, except that it calls
        /// PrintRecItemAdjustmentVoid.
        /// </summary>
        private sealed class PrintRecItemAdjustmentVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecItemAdjustmentVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecItemAdjustmentVoid((Microsoft.PointOfService.FiscalAdjustment)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.AdjustmentType], Arguments.Description, Arguments.Amount, Arguments.VatInfo);
            }
        }

        /// <summary>
        /// Extends the receipt item fields with SpecialTax and SpecialTaxName for fuel lines.
        /// </summary>
        private sealed class PrintRecItemFuelArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Price;
            public int Quantity;
            public int VatInfo;
            public decimal UnitPrice;
            public string UnitName;
            public decimal SpecialTax;
            public string SpecialTaxName;
        }

        /// <summary>
        /// Forwards all eight fuel item values in declaration order, without translating any of
        /// them.
        /// </summary>
        private sealed class PrintRecItemFuelInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecItemFuelArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecItemFuel(Arguments.Description, Arguments.Price, Arguments.Quantity, Arguments.VatInfo, Arguments.UnitPrice, Arguments.UnitName, Arguments.SpecialTax, Arguments.SpecialTaxName);
            }
        }

        /// <summary>
        /// Carries only four of the fuel item values: Description, Price, VatInfo and SpecialTax.
        /// </summary>
        private sealed class PrintRecItemFuelVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Price;
            public int VatInfo;
            public decimal SpecialTax;
        }

        /// <summary>
        /// Calls PrintRecItemFuelVoid with the four values it holds, in declaration order.
        /// </summary>
        private sealed class PrintRecItemFuelVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecItemFuelVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // Quantity, UnitPrice, UnitName and SpecialTaxName do not appear in this call
                // because the holder has no fields for them.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecItemFuelVoid(Arguments.Description, Arguments.Price, Arguments.VatInfo, Arguments.SpecialTax);
            }
        }

        /// <summary>
        /// Has the same six fields as PrintRecItemArguments, in the same order.
        /// </summary>
        private sealed class PrintRecItemVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Price;
            public int Quantity;
            public int VatInfo;
            public decimal UnitPrice;
            public string UnitName;
        }

        private sealed class PrintRecItemVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecItemVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecItemVoid(Arguments.Description, Arguments.Price, Arguments.Quantity, Arguments.VatInfo, Arguments.UnitPrice, Arguments.UnitName);
            }
        }

        /// <summary>
        /// Holds one message string for the receipt.
        /// </summary>
        private sealed class PrintRecMessageArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Message;
        }

        private sealed class PrintRecMessageInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecMessageArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecMessage(Arguments.Message);
            }
        }

        /// <summary>
        /// Holds a description and a decimal amount, both forwarded unchanged.
        /// </summary>
        private sealed class PrintRecNotPaidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Amount;
        }

        private sealed class PrintRecNotPaidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecNotPaidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecNotPaid(Arguments.Description, Arguments.Amount);
            }
        }

        /// <summary>
        /// Holds a package adjustment. AdjustmentType is mapped through Convert, and VatAdjustments
        /// is copied item by item in Invoke.
        /// </summary>
        private sealed class PrintRecPackageAdjustmentArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustmentType AdjustmentType;
            public string Description;
            /// <summary>
            /// Enumerated with foreach in Invoke, so it must not be null.
            /// </summary>
            public UnifiedPOS.FiscalPrinter.V1_3.VatInfoList VatAdjustments;
        }

        /// <summary>
        /// Builds a new list of the Microsoft.PointOfService.VatInfo type from the UnifiedPOS list
        /// and then makes one device call.
        /// </summary>
        private sealed class PrintRecPackageAdjustmentInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecPackageAdjustmentArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // A new list is built on each Invoke. An empty VatAdjustments gives an empty list,
                // and the device call is still made.
                System.Collections.Generic.List<Microsoft.PointOfService.VatInfo> vatInfos = new System.Collections.Generic.List<Microsoft.PointOfService.VatInfo>();
                // Keeps the input order. For example, entries (1, 2.50) and (2, 1.00) become two
                // new VatInfo objects with the same ID and Amount, in that order.
                foreach (UnifiedPOS.FiscalPrinter.V1_3.VatInfo vatInfo in Arguments.VatAdjustments)
                {
                    vatInfos.Add(new Microsoft.PointOfService.VatInfo(vatInfo.ID, vatInfo.Amount));
                }
                // Description is forwarded unchanged, and the device receives the copied list, not
                // VatAdjustments itself.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecPackageAdjustment((Microsoft.PointOfService.FiscalAdjustmentType)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.AdjustmentType], Arguments.Description, vatInfos);
            }
        }

        /// <summary>
        /// Same as PrintRecPackageAdjustmentArguments, but with no Description.
        /// </summary>
        private sealed class PrintRecPackageAdjustVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustmentType AdjustmentType;
            public UnifiedPOS.FiscalPrinter.V1_3.VatInfoList VatAdjustments;
        }

        /// <summary>
        /// Copies the VAT entries in the same way as PrintRecPackageAdjustmentInvoker, then calls
        /// PrintRecPackageAdjustVoid with only the type and the list.
        /// </summary>
        private sealed class PrintRecPackageAdjustVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecPackageAdjustVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // Again the list starts empty on each call and receives one entry for each item in
                // VatAdjustments.
                System.Collections.Generic.List<Microsoft.PointOfService.VatInfo> vatInfos = new System.Collections.Generic.List<Microsoft.PointOfService.VatInfo>();
                foreach (UnifiedPOS.FiscalPrinter.V1_3.VatInfo vatInfo in Arguments.VatAdjustments)
                {
                    vatInfos.Add(new Microsoft.PointOfService.VatInfo(vatInfo.ID, vatInfo.Amount));
                }
                // Only the adjustment type goes through Convert. The VAT amounts are copied as
                // decimals without change.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecPackageAdjustVoid((Microsoft.PointOfService.FiscalAdjustmentType)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.AdjustmentType], vatInfos);
            }
        }

        /// <summary>
        /// Holds a refund line, with all three values forwarded unchanged.
        /// </summary>
        private sealed class PrintRecRefundArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Amount;
            public int VatInfo;
        }

        private sealed class PrintRecRefundInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecRefundArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecRefund(Arguments.Description, Arguments.Amount, Arguments.VatInfo);
            }
        }

        /// <summary>
        /// A separate holder with the same fields as PrintRecRefundArguments, used only for the
        /// refund void call.
        /// </summary>
        private sealed class PrintRecRefundVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
            public decimal Amount;
            public int VatInfo;
        }

        private sealed class PrintRecRefundVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecRefundVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecRefundVoid(Arguments.Description, Arguments.Amount, Arguments.VatInfo);
            }
        }

        /// <summary>
        /// Holds one subtotal amount.
        /// </summary>
        private sealed class PrintRecSubtotalArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public decimal Amount;
        }

        private sealed class PrintRecSubtotalInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecSubtotalArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecSubtotal(Arguments.Amount);
            }
        }

        /// <summary>
        /// Holds a subtotal adjustment. AdjustmentType is the only value translated through
        /// Convert.
        /// </summary>
        private sealed class PrintRecSubtotalAdjustmentArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType;
            public string Description;
            public decimal Amount;
        }

        private sealed class PrintRecSubtotalAdjustmentInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecSubtotalAdjustmentArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // The description and amount keep their places after the converted adjustment
                // type.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecSubtotalAdjustment((Microsoft.PointOfService.FiscalAdjustment)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.AdjustmentType], Arguments.Description, Arguments.Amount);
            }
        }

        /// <summary>
        /// Holds the adjustment type and amount for the void call, with no description.
        /// </summary>
        private sealed class PrintRecSubtotalAdjustVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType;
            public decimal Amount;
        }

        private sealed class PrintRecSubtotalAdjustVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecSubtotalAdjustVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecSubtotalAdjustVoid((Microsoft.PointOfService.FiscalAdjustment)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.AdjustmentType], Arguments.Amount);
            }
        }

        /// <summary>
        /// Holds one tax identifier string, which is passed through unchanged.
        /// </summary>
        private sealed class PrintRecTaxIdArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string TaxID;
        }

        private sealed class PrintRecTaxIdInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecTaxIdArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecTaxId(Arguments.TaxID);
            }
        }

        /// <summary>
        /// Holds the receipt total, the payment and the payment description.
        /// </summary>
        private sealed class PrintRecTotalArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public decimal Total;
            public decimal Payment;
            public string Description;
        }

        private sealed class PrintRecTotalInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecTotalArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // Total and Payment are passed as separate decimals, and the two are not compared
                // here.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecTotal(Arguments.Total, Arguments.Payment, Arguments.Description);
            }
        }

        /// <summary>
        /// Holds the description for voiding a receipt.
        /// </summary>
        private sealed class PrintRecVoidArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string Description;
        }

        private sealed class PrintRecVoidInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintRecVoidArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintRecVoid(Arguments.Description);
            }
        }

        /// <summary>
        /// Holds a report request. StartNum and EndNum stay strings and are not parsed here.
        /// </summary>
        private sealed class PrintReportArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.ReportType ReportType;
            public string StartNum;
            public string EndNum;
        }

        /// <summary>
        /// Maps ReportType through Convert and forwards the two bounds unchanged.
        /// </summary>
        private sealed class PrintReportInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.PrintReportArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // The cast target is Microsoft.PointOfService.ReportType, so the value that
                // Convert returns for a ReportType key must be of that enum.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).PrintReport((Microsoft.PointOfService.ReportType)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.ReportType], Arguments.StartNum, Arguments.EndNum);
            }
        }

        /// <summary>
        /// Forwards PrintXReport to the session device.
        /// </summary>
        private sealed class PrintXReportInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).PrintXReport();
            }
        }

        /// <summary>
        /// Forwards PrintZReport to the session device.
        /// </summary>
        private sealed class PrintZReportInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).PrintZReport();
            }
        }

        /// <summary>
        /// Forwards ResetPrinter to the session device.
        /// </summary>
        private sealed class ResetPrinterInvoker
        {
            public TorteRo.Common.ISessionContext sessionContext;
            public FiscalPrinterServiceProviderBehaviorCore Owner;

            public void Invoke()
            {
                Owner.ConcretizationDevice(sessionContext.Device).ResetPrinter();
            }
        }

        /// <summary>
        /// Holds the currency to switch to, as a UnifiedPOS V1_3 enum value.
        /// </summary>
        private sealed class SetCurrencyArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency NewCurrency;
        }

        /// <summary>
        /// Maps NewCurrency through Convert before calling SetCurrency.
        /// </summary>
        private sealed class SetCurrencyInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.SetCurrencyArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // If the Convert indexer fails for a key, SetCurrency is never reached.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).SetCurrency((Microsoft.PointOfService.FiscalCurrency)FiscalPrinterServiceProviderBehaviorCore.Convert[Arguments.NewCurrency]);
            }
        }

        /// <summary>
        /// Holds one DateTime, which is forwarded to SetDate without any conversion or validation.
        /// </summary>
        private sealed class SetDateArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public System.DateTime Date;
        }

        private sealed class SetDateInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.SetDateArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).SetDate(Arguments.Date);
            }
        }

        /// <summary>
        /// Holds one header line, made up of a line number, its text and a double-width flag.
        /// </summary>
        private sealed class SetHeaderLineArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public int LineNumber;
            public string Text;
            public bool DoubleWidth;
        }

        /// <summary>
        /// Forwards the header values unchanged. Text does not go through ks or kt.
        /// </summary>
        private sealed class SetHeaderLineInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.SetHeaderLineArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                // Arguments are passed in the order LineNumber, Text, DoubleWidth.
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).SetHeaderLine(Arguments.LineNumber, Arguments.Text, Arguments.DoubleWidth);
            }
        }

        /// <summary>
        /// Holds the two identifiers that SetPosId takes, in that order.
        /// </summary>
        private sealed class SetPosIdArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string POSID;
            public string CashierID;
        }

        private sealed class SetPosIdInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.SetPosIdArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).SetPosId(Arguments.POSID, Arguments.CashierID);
            }
        }

        /// <summary>
        /// Holds the store fiscal identifier, which is passed through unchanged.
        /// </summary>
        private sealed class SetStoreFiscalIdArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public string ID;
        }

        private sealed class SetStoreFiscalIdInvoker
        {
            public FiscalPrinterServiceProviderBehaviorCore.SetStoreFiscalIdArguments Arguments;
            public TorteRo.Common.ISessionContext sessionContext;

            public void Invoke()
            {
                Arguments.Owner.ConcretizationDevice(sessionContext.Device).SetStoreFiscalId(Arguments.ID);
            }
        }

        /// <summary>
        /// Has the same three fields as SetHeaderLineArguments, plus Owner, and is used for trailer
        /// lines.
        /// </summary>
        private sealed class SetTrailerLineArguments
        {
            public FiscalPrinterServiceProviderBehaviorCore Owner;
            public int LineNumber;
            /// <summary>
            /// Stored as given. Nothing in this holder changes or checks the text.
            /// </summary>
            public string Text;
            public bool DoubleWidth;
        }
    }
}
