/*
 * Exposes fiscal printer operations as virtual service methods, and every one of them follows the
 * same pattern. Each method looks up the caller's session by consumer id, hands a delegate to that
 * session's DeviceThread, and inside the delegate calls the matching method on what
 * ConcretizationDevice returns for the session's Device. Arguments pass through unchanged, except
 * enum values, which the shared Convert indexer maps from the V1_3 contract enums to the
 * Microsoft.PointOfService enums. A PosControlException leaving the try block is logged and
 * rethrown as a typed WCF fault; any other exception is logged and rethrown as is. The methods
 * share only the session context and Convert, and this code enforces no call order between them.
 */
using System;
namespace TorteRo.FiscalPrinter
{
    using System.ComponentModel;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using Microsoft.PointOfService;
    using TorteRo.Common;
    using UnifiedPOS.FiscalPrinter.V1_3;
    
    public partial class FiscalPrinterServiceProviderBehaviorCore
    {
        /// <summary>
        /// Takes no input beyond the consumer id, so the delegate needs only the captured session
        /// context. The device work is done by the delegate, not by this frame, so when it runs
        /// relative to this method's return depends on ExecuteOnWorkerThread.
        /// </summary>
        public virtual void PrintZReport(System.String ConsumerID)
        {
            // The try covers both the session lookup and the dispatch. A PosControlException
            // raised by GetSessionContext is therefore mapped to a fault in the same way as one
            // coming out of the dispatched call.
            try
            {
/*V1.3 11.3.1.12 PrintZReport*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The anonymous delegate closes over the local sessionContext. Each call creates
                // its own local and its own closure, so concurrent calls for different consumers
                // never share that variable.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.12 PrintZReport ExecuteOnWorkerThread*/
                        {
                            // ConcretizationDevice is applied inside the delegate on every call
                            // rather than stored, so it sees the session's Device as it is at the
                            // moment the delegate runs.
                            ConcretizationDevice(sessionContext.Device).PrintZReport();
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                // MethodBase.GetCurrentMethod() is evaluated in the outer method's catch, not
                // inside the delegate, so the log entry names PrintZReport itself.
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                // The device's ErrorCode is cast to Enum to index Convert, and the result is cast
                // to the V1_3 ErrorCode. ErrorCodeExtended is copied as is, and excep.Message
                // becomes the fault reason, so a WCF client receives the code, the extended code
                // and the text inside a typed UposException fault.
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                // Reached for anything that is not a PosControlException. The FaultException
                // thrown by the catch above never lands here, because a catch clause does not
                // handle exceptions thrown from a sibling catch.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // A bare throw keeps the original stack trace, and the caller gets no
                // UposException detail for this failure.
                throw;
            }
        }
        /// <summary>
        /// Same shape as PrintZReport, with no device arguments. The consumer id alone picks the
        /// session, and through sessionContext.Device it picks which device is reset.
        /// </summary>
        public virtual void ResetPrinter(System.String ConsumerID)
        {
            // Catch order matters here as in every method: C# rejects a System.Exception clause
            // placed before the more specific PosControlException clause, and the specific clause
            // must come first for the fault mapping to run at all.
            try
            {
/*V1.3 11.3.1.13 ResetPrinter*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.13 ResetPrinter ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).ResetPrinter();
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// One of three methods in this group that convert an argument; BeginFixedOutput and
        /// CheckHealth are the other two. NewCurrency is looked up in Convert and cast before the
        /// device sees it.
        /// </summary>
        public virtual void SetCurrency(System.String ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency NewCurrency)
        {
            try
            {
/*V1.3 11.3.1.14 SetCurrency*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.14 SetCurrency ExecuteOnWorkerThread*/
                        {
                            // The Convert lookup and the cast to
                            // Microsoft.PointOfService.FiscalCurrency run inside the delegate, so
                            // they happen only when the delegate runs, not before dispatch. The
                            // cast must name the same enum family the indexer returns for this
                            // key.
                            ConcretizationDevice(sessionContext.Device).SetCurrency((Microsoft.PointOfService.FiscalCurrency)Convert[NewCurrency]);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Date is forwarded exactly as received from the service call. No time zone or
        /// DateTimeKind adjustment is made in this layer.
        /// </summary>
        public virtual void SetDate(System.String ConsumerID, System.DateTime Date)
        {
            try
            {
/*V1.3 11.3.1.15 SetDate*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.15 SetDate ExecuteOnWorkerThread*/
                        {
                            // Date is captured by the closure, so the device gets the value the
                            // method was called with even if the delegate runs later.
                            ConcretizationDevice(sessionContext.Device).SetDate(Date);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// LineNumber, Text and DoubleWidth pass through without any checks here. If the device
        /// rejects a line number with a PosControlException, the caller receives that as a fault
        /// carrying the converted error code.
        /// </summary>
        public virtual void SetHeaderLine(System.String ConsumerID, System.Int32 LineNumber, System.String Text, System.Boolean DoubleWidth)
        {
            try
            {
/*V1.3 11.3.1.16 SetHeaderLine*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.16 SetHeaderLine ExecuteOnWorkerThread*/
                        {
                            // Arguments keep their order with ConsumerID dropped. For example,
                            // SetHeaderLine("c1", 2, "WELCOME", true) becomes SetHeaderLine(2,
                            // "WELCOME", true) on the device.
                            ConcretizationDevice(sessionContext.Device).SetHeaderLine(LineNumber, Text, DoubleWidth);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// The contract names SetPOSID, POSID and CashierID lead to the device method SetPosId.
        /// Only the casing of the method name differs, and the two strings keep their order.
        /// </summary>
        public virtual void SetPOSID(System.String ConsumerID, System.String POSID, System.String CashierID)
        {
            try
            {
/*V1.3 11.3.1.17 SetPOSID*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.17 SetPOSID ExecuteOnWorkerThread*/
                        {
                            // POSID is passed first and CashierID second; swapping them here would
                            // not be caught, because both are strings.
                            ConcretizationDevice(sessionContext.Device).SetPosId(POSID, CashierID);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// ID is forwarded to SetStoreFiscalId without trimming or a null check, so whatever string
        /// arrives is what the device call receives.
        /// </summary>
        public virtual void SetStoreFiscalID(System.String ConsumerID, System.String ID)
        {
            try
            {
/*V1.3 11.3.1.18 SetStoreFiscalID*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.18 SetStoreFiscalID ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).SetStoreFiscalId(ID);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Mirrors SetHeaderLine argument for argument and differs only in the device method it
        /// calls, so a change to one normally needs the same change in the other.
        /// </summary>
        public virtual void SetTrailerLine(System.String ConsumerID, System.Int32 LineNumber, System.String Text, System.Boolean DoubleWidth)
        {
            try
            {
/*V1.3 11.3.1.19 SetTrailerLine*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.19 SetTrailerLine ExecuteOnWorkerThread*/
                        {
                            // Uses the same pass-through as the header case: LineNumber, Text,
                            // DoubleWidth, in that order.
                            ConcretizationDevice(sessionContext.Device).SetTrailerLine(LineNumber, Text, DoubleWidth);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Carries no VAT data of its own. The service call holds only the consumer id, and the
        /// device's SetVatTable is invoked with no arguments.
        /// </summary>
        public virtual void SetVatTable(System.String ConsumerID)
        {
            try
            {
/*V1.3 11.3.1.20 SetVatTable*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.20 SetVatTable ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).SetVatTable();
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// VatValue stays a string all the way through. Nothing in this layer parses it as a
        /// number, so its format, such as the decimal separator, is not checked here.
        /// </summary>
        public virtual void SetVatValue(System.String ConsumerID, System.Int32 VatID, System.String VatValue)
        {
            try
            {
/*V1.3 11.3.1.21 SetVatValue*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.21 SetVatValue ExecuteOnWorkerThread*/
                        {
                            // VatID comes first and VatValue second in the device call, the same
                            // order as in the service signature.
                            ConcretizationDevice(sessionContext.Device).SetVatValue(VatID, VatValue);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// ItemName and VatID reach the device in that order. The consumer id is used only to find
        /// the session and is not passed on.
        /// </summary>
        public virtual void VerifyItem(System.String ConsumerID, System.String ItemName, System.Int32 VatID)
        {
            try
            {
/*V1.3 11.3.1.22 VerifyItem*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.22 VerifyItem ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).VerifyItem(ItemName, VatID);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Forwards six values: Description, Amount, Quantity, VatInfo, UnitAmount and UnitName.
        /// Amount and UnitAmount stay System.Decimal end to end, so no rounding happens here. For
        /// example, Amount 12.50, Quantity 2 and UnitAmount 6.25 are passed exactly as given, and
        /// this code does not check that 2 × 6.25 equals 12.50.
        /// </summary>
        public virtual void PrintRecItemRefund(System.String ConsumerID, System.String Description, System.Decimal Amount, System.Int32 Quantity, System.Int32 VatInfo, System.Decimal UnitAmount, System.String UnitName)
        {
            try
            {
/*V1.3 11.3.1.23 PrintRecItemRefund*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.23 PrintRecItemRefund ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).PrintRecItemRefund(Description, Amount, Quantity, VatInfo, UnitAmount, UnitName);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Takes the same six arguments in the same order as PrintRecItemRefund and differs only in
        /// the device method. This layer keeps no record linking a refund to its void.
        /// </summary>
        public virtual void PrintRecItemRefundVoid(System.String ConsumerID, System.String Description, System.Decimal Amount, System.Int32 Quantity, System.Int32 VatInfo, System.Decimal UnitAmount, System.String UnitName)
        {
            try
            {
/*V1.3 11.3.1.24 PrintRecItemRefundVoid*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.1.24 PrintRecItemRefundVoid ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).PrintRecItemRefundVoid(Description, Amount, Quantity, VatInfo, UnitAmount, UnitName);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Has nothing to convert and returns void, so the caller learns the outcome only through a
        /// normal return or an exception.
        /// </summary>
        public virtual void ClearOutput(System.String ConsumerID)
        {
            try
            {
/*V1.3 11.3.2.5 ClearOutput*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.5 ClearOutput ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).ClearOutput();
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// DocumentAmount is an Int32, unlike the Decimal amounts of the refund methods, and is
        /// forwarded without conversion.
        /// </summary>
        public virtual void BeginFiscalDocument(System.String ConsumerID, System.Int32 DocumentAmount)
        {
            try
            {
/*V1.3 11.3.2.6 BeginFiscalDocument*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.6 BeginFiscalDocument ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).BeginFiscalDocument(DocumentAmount);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// PrintHeader goes straight to the device. This class stores no flag for an open receipt,
        /// so nothing here prevents a second BeginFiscalReceipt from being dispatched.
        /// </summary>
        public virtual void BeginFiscalReceipt(System.String ConsumerID, System.Boolean PrintHeader)
        {
            try
            {
/*V1.3 11.3.2.7 BeginFiscalReceipt*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.7 BeginFiscalReceipt ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).BeginFiscalReceipt(PrintHeader);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Station is mapped through Convert and cast to
        /// Microsoft.PointOfService.FiscalReceiptStation. DocumentType stays a plain Int32 and is
        /// not validated in this layer.
        /// </summary>
        public virtual void BeginFixedOutput(System.String ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalReceiptStation Station, System.Int32 DocumentType)
        {
            try
            {
/*V1.3 11.3.2.8 BeginFixedOutput*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.8 BeginFixedOutput ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).BeginFixedOutput((Microsoft.PointOfService.FiscalReceiptStation)Convert[Station], DocumentType);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Timeout is forwarded as given. Any waiting it causes happens inside the device call
        /// dispatched through ExecuteOnWorkerThread, not in this method's own code.
        /// </summary>
        public virtual void BeginInsertion(System.String ConsumerID, System.Int32 Timeout)
        {
            try
            {
/*V1.3 11.3.2.9 BeginInsertion*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.9 BeginInsertion ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// VatID is the only device argument.
        /// </summary>
        public virtual void BeginItemList(System.String ConsumerID, System.Int32 VatID)
        {
            try
            {
/*V1.3 11.3.2.10 BeginItemList*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.10 BeginItemList ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).BeginItemList(VatID);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                // GetCurrentMethod() yields BeginItemList here, which lets the single shared
                // LogWriteLineException call tell the methods apart in the log.
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Has no argument besides ConsumerID and records nothing in the session after the device
        /// call returns.
        /// </summary>
        public virtual void BeginNonFiscal(System.String ConsumerID)
        {
            try
            {
/*V1.3 11.3.2.11 BeginNonFiscal*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.11 BeginNonFiscal ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).BeginNonFiscal();
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Level is mapped through Convert to Microsoft.PointOfService.HealthCheckLevel. The method
        /// returns void, so this call hands nothing from the health check back to the caller.
        /// </summary>
        public virtual void CheckHealth(System.String ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.HealthCheckLevel Level)
        {
            try
            {
/*V1.3 11.3.2.12 CheckHealth*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.2.12 CheckHealth ExecuteOnWorkerThread*/
                        {
                            // The only argument is the converted level. Like the other
                            // conversions, it is evaluated inside the delegate, so it runs only
                            // when the delegate does.
                            ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Timeout is forwarded to the device's Claim. The session lookup comes first, so the claim
        /// is made against the Device of the session that GetSessionContext returned.
        /// </summary>
        public virtual void Claim(System.String ConsumerID, System.Int32 Timeout)
        {
            try
            {
/*V1.3 11.3.3.2 Claim*/
                
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
/*V1.3 11.3.3.2 Claim ExecuteOnWorkerThread*/
                        {
                            ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                        }  
                    });
            }
            catch (Microsoft.PointOfService.PosControlException excep)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), excep);
                throw new System.ServiceModel.FaultException<UnifiedPOS.FiscalPrinter.V1_3.UposException>(new UnifiedPOS.FiscalPrinter.V1_3.UposException(){ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[(Enum)excep.ErrorCode], ErrorCodeExtended = excep.ErrorCodeExtended},excep.Message);
            }
            catch (System.Exception ex)
            {
                // As in every method above, the log entry is written before the rethrow, so a
                // failure is recorded even if the caller discards the exception.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
    }
}
