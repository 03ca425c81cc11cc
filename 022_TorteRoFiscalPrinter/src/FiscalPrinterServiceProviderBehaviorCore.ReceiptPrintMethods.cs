/*
 * Exposes the fiscal printer's receipt and report operations as service methods, each forwarding
 * one call to a POS for .NET fiscal printer device bound to the caller's session. Every method
 * follows the same path: find the session by ConsumerID, then hand a closure to that session's
 * DeviceThread so the device call runs through ExecuteOnWorkerThread. Service enum values are cast
 * by number into POS for .NET enums, and VAT lists are copied into VatInfo arrays.
 * PosControlException is logged and turned into a typed UposException fault; any other exception
 * is logged and rethrown unchanged. The methods keep no state of their own; the session, device
 * and worker thread come from the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Reflection;

// Added to C#
using Microsoft.PointOfService;
using TorteRo.Common;
using UnifiedPOS.FiscalPrinter.V1_3;

namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter
    {
        #region Exchange
        /// <summary>
        /// Forwards a sale line to the device. Description, Price, Quantity, VatInfo, UnitPrice and
        /// UnitName pass through unchanged, and ConsumerID is used only to pick the session.
        /// Nothing is checked or rounded in this layer, so any limits on price, quantity or the VAT
        /// ID are the ones the device applies.
        /// </summary>
        public virtual void PrintRecItem(string ConsumerID, string Description, decimal Price, int Quantity, int VatInfo, decimal UnitPrice, string UnitName)
        {
            // The try covers both the session lookup and the dispatch, so a PosControlException
            // from either is reported through the same fault mapping.
            try
            {
                // The lookup runs on the calling thread before anything is queued. If it throws,
                // no device work starts; if it returned null, reading DeviceThread on the next
                // line would throw a NullReferenceException, which the general catch rethrows.
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                // The device call is wrapped in a closure that captures sessionContext and the
                // parameters, and it runs on the session's device thread rather than on the
                // request thread. Whether this call waits for that work and passes its exceptions
                // back to these catch blocks is decided by ExecuteOnWorkerThread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // ConcretizationDevice turns the session's Device into the object whose
                    // PrintRecItem is called; that call returns nothing that is kept here.
                    ConcretizationDevice(sessionContext.Device).PrintRecItem(Description, Price, Quantity, VatInfo, UnitPrice, UnitName);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The client receives a typed UposException fault. ErrorCode is looked up in
                // Convert by the POS for .NET code and then cast to the service ErrorCode enum,
                // ErrorCodeExtended is copied as it is, and e.Message becomes the fault reason.
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// A bare throw keeps the original stack trace. These errors leave as ordinary
				// exceptions, so they do not reach the client as the typed UposException fault.
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Passes an item adjustment of AdjustmentType, with its Description, Amount and VatInfo,
        /// to the device. Being virtual, this method and every other one here can be overridden one
        /// operation at a time.
        /// </summary>
        public virtual void PrintRecItemAdjustment(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, string Description, decimal Amount, int VatInfo)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // AdjustmentType is cast through int into POS for .NET FiscalAdjustment, so
                    // the two enums must share numeric values. C# allows this cast for any int, so
                    // a value with no counterpart reaches the device as an unnamed enum value
                    // instead of failing here. For example, a service member whose value is 2
                    // arrives as whichever POS for .NET member has the value 2.
                    ConcretizationDevice(sessionContext.Device).PrintRecItemAdjustment((Microsoft.PointOfService.FiscalAdjustment)(int)AdjustmentType, Description, Amount, VatInfo);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // MethodInfo.GetCurrentMethod in the catch above reports the method whose catch
                // block is running, so the log names PrintRecItemAdjustment and not the lambda.
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Takes the same arguments as PrintRecItemAdjustment and converts AdjustmentType in the
        /// same numeric way, but calls the device's PrintRecItemAdjustmentVoid instead.
        /// </summary>
        public virtual void PrintRecItemAdjustmentVoid(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, string Description, decimal Amount, int VatInfo)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Only AdjustmentType is converted; Description, Amount and VatInfo go to the
                    // device exactly as received.
                    ConcretizationDevice(sessionContext.Device).PrintRecItemAdjustmentVoid((Microsoft.PointOfService.FiscalAdjustment)(int)AdjustmentType, Description, Amount, VatInfo);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// Rethrown unchanged after logging, as in the other methods.
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Adds SpecialTax and SpecialTaxName to the PrintRecItem argument set. All eight values
        /// after ConsumerID reach the device in the order they are declared here.
        /// </summary>
        public virtual void PrintRecItemFuel(string ConsumerID, string Description, decimal Price, int Quantity, int VatInfo, decimal UnitPrice, string UnitName, decimal SpecialTax, string SpecialTaxName)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Price, UnitPrice and SpecialTax are all decimal and sit next to other
                    // arguments in the list, so a reordering here would still compile. The order
                    // must match the device method's parameter list.
                    ConcretizationDevice(sessionContext.Device).PrintRecItemFuel(Description, Price, Quantity, VatInfo, UnitPrice, UnitName, SpecialTax, SpecialTaxName);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Takes fewer values than PrintRecItemFuel: there is no Quantity, UnitPrice, UnitName or
        /// SpecialTaxName. Only Description, Price, VatInfo and SpecialTax reach the device.
        /// </summary>
        public virtual void PrintRecItemFuelVoid(string ConsumerID, string Description, decimal Price, int VatInfo, decimal SpecialTax)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The four values pass straight through; none is converted.
                    ConcretizationDevice(sessionContext.Device).PrintRecItemFuelVoid(Description, Price, VatInfo, SpecialTax);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Accepts the same six item values as PrintRecItem and forwards them unchanged to the
        /// device's PrintRecItemVoid.
        /// </summary>
        public virtual void PrintRecItemVoid(string ConsumerID, string Description, decimal Price, int Quantity, int VatInfo, decimal UnitPrice, string UnitName)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // No enum conversion is needed here, because every argument is a plain string,
                    // decimal or int.
                    ConcretizationDevice(sessionContext.Device).PrintRecItemVoid(Description, Price, Quantity, VatInfo, UnitPrice, UnitName);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Takes one text value. Message is passed unmodified, so whether null or empty text is
        /// accepted is up to the device.
        /// </summary>
        public virtual void PrintRecMessage(string ConsumerID, string Message)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Like every other call here, this runs through the session's worker thread,
                    // so messages from one session keep the order in which that thread executes
                    // them.
                    ConcretizationDevice(sessionContext.Device).PrintRecMessage(Message);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Forwards Description and Amount to the device's PrintRecNotPaid without checking either
        /// value.
        /// </summary>
        public virtual void PrintRecNotPaid(string ConsumerID, string Description, decimal Amount)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Amount keeps its decimal precision all the way to the device; no scaling to
                    // integer units happens in this layer.
                    ConcretizationDevice(sessionContext.Device).PrintRecNotPaid(Description, Amount);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// AdjustmentType here is the service FiscalAdjustmentType, a different enum from the
        /// FiscalAdjustment used by the item and subtotal adjustments. It is cast by number into
        /// POS for .NET FiscalAdjustmentType, so those two enums must keep matching values.
        /// </summary>
        public virtual void PrintRecPackageAdjustment(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustmentType AdjustmentType, string Description, UnifiedPOS.FiscalPrinter.V1_3.VatInfoList VatAdjustments)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The VAT entries are copied into POS for .NET VatInfo values because the
                    // device call takes those and not the service list type. The copy runs on the
                    // worker thread. If VatAdjustments is null, the loop throws, and the general
                    // catch logs and rethrows that error instead of a device fault. An empty list
                    // passes an empty array to the device.
                    List<Microsoft.PointOfService.VatInfo> vatInfos = new List<Microsoft.PointOfService.VatInfo>();
                    foreach (var p in VatAdjustments)
                    {
                        // Each entry keeps its ID and Amount, and the list order is kept. For
                        // example, entries (ID 1, Amount 10) and (ID 2, Amount 5) become a
                        // two-element array with ID 1 first.
                        vatInfos.Add(new Microsoft.PointOfService.VatInfo(p.ID, p.Amount));
                    }
                    // The array is built fresh inside the closure on each call, so nothing from
                    // one call's VAT list carries over into the next.
                    ConcretizationDevice(sessionContext.Device).PrintRecPackageAdjustment((Microsoft.PointOfService.FiscalAdjustmentType)(int)AdjustmentType, Description, vatInfos.ToArray());
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Unlike PrintRecPackageAdjustment there is no Description; only the adjustment type and
        /// the VAT list reach the device.
        /// </summary>
        public virtual void PrintRecPackageAdjustVoid(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustmentType AdjustmentType, UnifiedPOS.FiscalPrinter.V1_3.VatInfoList VatAdjustments)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Same copy as in PrintRecPackageAdjustment: the list is turned into the
                    // VatInfo values the device expects. A null list fails here and surfaces
                    // through the general catch, and an empty list reaches the device as an empty
                    // array.
                    List<Microsoft.PointOfService.VatInfo> vatInfos = new List<Microsoft.PointOfService.VatInfo>();
                    foreach (var p in VatAdjustments)
                    {
                        vatInfos.Add(new Microsoft.PointOfService.VatInfo(p.ID, p.Amount));
                    }
                    // The type goes through the same numeric cast to FiscalAdjustmentType as in
                    // PrintRecPackageAdjustment.
                    ConcretizationDevice(sessionContext.Device).PrintRecPackageAdjustVoid((Microsoft.PointOfService.FiscalAdjustmentType)(int)AdjustmentType, vatInfos.ToArray());
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Forwards a refund line as Description, Amount and VatInfo, in that order, without
        /// checking any of them.
        /// </summary>
        public virtual void PrintRecRefund(string ConsumerID, string Description, decimal Amount, int VatInfo)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // VatInfo stays an int identifier here, unlike the package adjustments, which
                    // build VatInfo objects.
                    ConcretizationDevice(sessionContext.Device).PrintRecRefund(Description, Amount, VatInfo);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Same three values as PrintRecRefund, sent to the device's PrintRecRefundVoid.
        /// </summary>
        public virtual void PrintRecRefundVoid(string ConsumerID, string Description, decimal Amount, int VatInfo)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Description, Amount and VatInfo are forwarded exactly as received.
                    ConcretizationDevice(sessionContext.Device).PrintRecRefundVoid(Description, Amount, VatInfo);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Takes only Amount; no description or VAT value goes with a subtotal.
        /// </summary>
        public virtual void PrintRecSubtotal(string ConsumerID, decimal Amount)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Amount is passed as received, so any comparison with the device's own
                    // running subtotal happens on the device side.
                    ConcretizationDevice(sessionContext.Device).PrintRecSubtotal(Amount);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Uses the item-level FiscalAdjustment enum, not FiscalAdjustmentType, with the same cast
        /// through int as PrintRecItemAdjustment.
        /// </summary>
        public virtual void PrintRecSubtotalAdjustment(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, string Description, decimal Amount)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Description and Amount pass unchanged; only AdjustmentType is converted.
                    ConcretizationDevice(sessionContext.Device).PrintRecSubtotalAdjustment((Microsoft.PointOfService.FiscalAdjustment)(int)AdjustmentType, Description, Amount);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Has no Description, unlike PrintRecSubtotalAdjustment; the converted type and Amount are
        /// all that reach the device.
        /// </summary>
        public virtual void PrintRecSubtotalAdjustVoid(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, decimal Amount)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The same FiscalAdjustment cast by number, so a new member in either enum
                    // needs a matching value in the other.
                    ConcretizationDevice(sessionContext.Device).PrintRecSubtotalAdjustVoid((Microsoft.PointOfService.FiscalAdjustment)(int)AdjustmentType, Amount);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// The service name ends in TaxID while the device method is PrintRecTaxId, so a search for
        /// one spelling will not find the other.
        /// </summary>
        public virtual void PrintRecTaxID(string ConsumerID, string TaxID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // TaxID is passed as a string without any format check.
                    ConcretizationDevice(sessionContext.Device).PrintRecTaxId(TaxID);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Total, Payment and Description are sent in that order. Total and Payment are both
        /// decimal, so swapping them would compile without any error.
        /// </summary>
        public virtual void PrintRecTotal(string ConsumerID, decimal Total, decimal Payment, string Description)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Total and Payment are forwarded as separate values; no payment is computed
                    // or compared in this layer.
                    ConcretizationDevice(sessionContext.Device).PrintRecTotal(Total, Payment, Description);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Takes only Description and forwards it to the device's PrintRecVoid.
        /// </summary>
        public virtual void PrintRecVoid(string ConsumerID, string Description)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Nothing about the open receipt is tracked here; what is voided depends
                    // entirely on the device's state for this session.
                    ConcretizationDevice(sessionContext.Device).PrintRecVoid(Description);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// ReportType is cast through int into POS for .NET ReportType, the same numeric rule as
        /// the adjustment enums. StartNum and EndNum stay strings and are not parsed or compared
        /// here.
        /// </summary>
        public virtual void PrintReport(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.ReportType ReportType, string StartNum, string EndNum)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // StartNum and EndNum go to the device in that order. Because both are
                    // strings, swapping them would still compile.
                    ConcretizationDevice(sessionContext.Device).PrintReport((Microsoft.PointOfService.ReportType)(int)ReportType, StartNum, EndNum);
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
            }
        }
        #endregion
        #region Exchange
        /// <summary>
        /// Takes no device arguments; the consumer ID only selects which session's device prints
        /// the report.
        /// </summary>
        public virtual void PrintXReport(string ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);//セッション情報取得
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Runs on the session's worker thread like every other operation, with no
                    // values to convert.
                    ConcretizationDevice(sessionContext.Device).PrintXReport();
                });
            }
            catch (PosControlException e)
            {
                //UnifiedPosExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                    ErrorCodeExtended = e.ErrorCodeExtended
                }, e.Message);
            }
            catch (Exception e)
            {
                //それ以外のExceptionをスローする
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// Rethrown after logging, so the caller receives the original exception rather
				// than a UposException fault.
				throw;
            }
        }
        #endregion
    }
}
