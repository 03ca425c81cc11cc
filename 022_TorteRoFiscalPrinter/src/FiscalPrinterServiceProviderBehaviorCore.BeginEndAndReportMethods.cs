/*
 * Exposes fiscal printer operations as service calls keyed by a consumer ID, and sends each one to
 * the device held in that consumer's session. Every method except CloseSession looks up the
 * session context, wraps the device call in a WorkerThreadHolder.TargetMethod delegate and hands
 * it to the session's DeviceThread, so the device calls in these methods go through that thread.
 * Getter methods assign a captured local inside the delegate and return it once
 * ExecuteOnWorkerThread comes back. A PosControlException is logged and rethrown as a typed
 * FaultException<UposException>; any other exception is logged and rethrown unchanged.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Reflection;
using System.Threading;

using Microsoft.PointOfService;

using TorteRo.Common;

using UnifiedPOS.FiscalPrinter.V1_3;

namespace TorteRo.FiscalPrinter
{
	public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, IDisposable
	{
		#region FiscalPrintrServiceProviderBehavior members

		//---------------------------------------------------------
		public virtual void CloseSession(string ConsumerID)
		{
			// Closing is the one operation here that runs on the calling thread instead of being
			// passed to the session's DeviceThread.
			try
			{
				// The context is looked up before anything is released. Resources are then freed
				// before the context is removed, so if releasing throws, removal is skipped and
				// the session stays registered.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// リソースを解放する
				CloseSessionResources(sessionContext);

				// セッションの情報を削除する
				RemoveSessionContext(ConsumerID);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				// MethodBase.GetCurrentMethod() supplies the method for the log entry, so every
				// handler logs under its own method without a hard-coded name.
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				// The POS for .NET error code is translated through the Convert lookup and cast to
				// the contract's ErrorCode. ErrorCodeExtended and the message pass through as they
				// are, so a WCF client can catch the failure as FaultException<UposException> with
				// those values.
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				// Exceptions other than PosControlException are logged as well, so a failure of
				// any kind leaves a log entry before it leaves the service.
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// A bare throw keeps the original stack trace, and the exception is not wrapped in
				// a UposException fault.
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void BeginRemoval(string ConsumerID, Int32 Timeout)
		{
			try
			{
				// The session is resolved on the caller's thread before the worker is involved, so
				// any exception from resolving the consumer ID is raised here and goes straight to
				// the handlers below.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// The lambda captures sessionContext and Timeout as variables, so it uses their
				// values at the time the worker runs it.
				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// Timeout is forwarded unchanged, and no range check is made at this layer;
					// the call goes to the object returned by ConcretizationDevice for the
					// session's Device.
					ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
				});
				// A PosControlException thrown by the device reaches the catch blocks below only
				// if ExecuteOnWorkerThread passes it back to this caller.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				// This is the same translation as in CloseSession. The client receives the mapped
				// code and the unchanged extended code, and nothing else from the exception.
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void BeginTraining(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// This method keeps no training flag of its own. Entering training mode is a
					// device call sent through DeviceThread in the same way as the printing calls.
					ConcretizationDevice(sessionContext.Device).BeginTraining();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void ClearError(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// This method keeps no error state of its own, so the device call does all the
					// clearing and any failure comes back as a UposException fault.
					ConcretizationDevice(sessionContext.Device).ClearError();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndFiscalDocument(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// This wrapper checks no document state. Whether a fiscal document is open is
					// for the device to judge, and a PosControlException it raises becomes a
					// fault.
					ConcretizationDevice(sessionContext.Device).EndFiscalDocument();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndFiscalReceipt(string ConsumerID, bool PrintHeader)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// PrintHeader is forwarded exactly as received, and the device alone decides
					// what it does with it.
					ConcretizationDevice(sessionContext.Device).EndFiscalReceipt(PrintHeader);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndFixedOutput(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// No record of an open fixed-output sequence is kept here, so a call without a
					// matching begin reaches the device as is.
					ConcretizationDevice(sessionContext.Device).EndFixedOutput();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndInsertion(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// Ending insertion is forwarded with no timeout or state of its own; any check
					// that an insertion was begun is made by the device.
					ConcretizationDevice(sessionContext.Device).EndInsertion();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndItemList(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// The item list is ended purely on the device; this class keeps no list state
					// that would need resetting afterwards.
					ConcretizationDevice(sessionContext.Device).EndItemList();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndNonFiscal(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// Non-fiscal mode is closed only on the device. Like the other End methods,
					// this wrapper adds only the session lookup, the thread handoff and the fault
					// translation.
					ConcretizationDevice(sessionContext.Device).EndNonFiscal();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndRemoval(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// This is the counterpart of BeginRemoval but takes no timeout; the device
					// call receives no arguments.
					ConcretizationDevice(sessionContext.Device).EndRemoval();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void EndTraining(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// This wrapper keeps no training flag to reset, so leaving training mode is
					// handled entirely by the device call.
					ConcretizationDevice(sessionContext.Device).EndTraining();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual UnifiedPOS.FiscalPrinter.V1_3.FiscalDataItem GetData(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalData DataItem, Int32 OptArgs)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// value starts at its default and is overwritten inside the delegate. Because the
				// lambda captures the local itself, the assignment made on the worker is what the
				// return below reads.
				Microsoft.PointOfService.FiscalDataItem value = default(Microsoft.PointOfService.FiscalDataItem);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// The data item is passed across by its integer value, so the contract enum and
					// the POS for .NET enum must keep the same numbering.
					value = ConcretizationDevice(sessionContext.Device).GetData((Microsoft.PointOfService.FiscalData)(Int32)DataItem, OptArgs);
				});
				// The return reads value straight after this call, so it holds the device result
				// only if ExecuteOnWorkerThread has run the delegate before returning.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);

				// Only Data and ItemOption are copied from the POS for .NET item into a new
				// contract FiscalDataItem.
				return new UnifiedPOS.FiscalPrinter.V1_3.FiscalDataItem()
				{
					Data = value.Data,
					ItemOption = value.ItemOption
				};

			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				// When the device reports an error, no data item is returned at all; the client
				// receives only the fault.
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual DateTime GetDate(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// DateTime.MinValue is what the caller gets if the delegate never assigns value.
				DateTime value = DateTime.MinValue;

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					value = ConcretizationDevice(sessionContext.Device).GetDate();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);

				return value;

			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual string GetTotalizer(string ConsumerID, Int32 VatID, UnifiedPOS.FiscalPrinter.V1_3.FiscalTotalizer OptArgs)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				string value = null;

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// The contract FiscalTotalizer is converted by its integer value. An enum cast
					// in C# does not validate, so a value with no POS for .NET counterpart reaches
					// the device as an undefined enum value. VatID is forwarded unchanged.
					value = ConcretizationDevice(sessionContext.Device).GetTotalizer(VatID, (Microsoft.PointOfService.FiscalTotalizer)(int)OptArgs);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);

				// The string is returned as the device produced it, with no parsing or formatting
				// here; it stays null if the delegate never assigned it.
				return value;

			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual Int32 GetVatEntry(string ConsumerID, Int32 VatID, Int32 OptArgs)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// 0 is returned if the delegate never assigns value. Unlike GetTotalizer, OptArgs
				// here is a plain Int32 and is passed through without any cast.
				Int32 value = 0;

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					value = ConcretizationDevice(sessionContext.Device).GetVatEntry(VatID, OptArgs);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);

				return value;

			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintDuplicateReceipt(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// The duplicate is requested from the device with no arguments; this class
					// does not track which receipt was last printed.
					ConcretizationDevice(sessionContext.Device).PrintDuplicateReceipt();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintFiscalDocumentLine(string ConsumerID, string DocumentLine)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// DocumentLine is forwarded as given, null or empty included; any check on its
					// length or content is the device's.
					ConcretizationDevice(sessionContext.Device).PrintFiscalDocumentLine(DocumentLine);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintFixedOutput(string ConsumerID, Int32 DocumentType, Int32 LineNumber, string Data)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// DocumentType, LineNumber and Data reach the device unchanged and in the same
					// order as received.
					ConcretizationDevice(sessionContext.Device).PrintFixedOutput(DocumentType, LineNumber, Data);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintNormal(string ConsumerID, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinterStations Station, string Data)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// Station is converted through its integer value in the same way as the
					// totalizer in GetTotalizer. It therefore depends on both enums keeping the
					// same numbering, and an unmatched value is not rejected by the cast.
					ConcretizationDevice(sessionContext.Device).PrintNormal((Microsoft.PointOfService.FiscalPrinterStations)(int)Station, Data);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintPeriodicTotalsReport(string ConsumerID, DateTime Date1, DateTime Date2)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// Date1 and Date2 are neither compared nor validated here, so their order and
					// range are left to the device.
					ConcretizationDevice(sessionContext.Device).PrintPeriodicTotalsReport(Date1, Date2);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintPowerLossReport(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// The report is requested with no arguments and returns nothing, so success is
					// shown only by the absence of a fault.
					ConcretizationDevice(sessionContext.Device).PrintPowerLossReport();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void PrintRecCash(string ConsumerID, Decimal Amount)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					// Amount is a Decimal and is forwarded without rounding, scaling or a sign
					// check.
					ConcretizationDevice(sessionContext.Device).PrintRecCash(Amount);
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// As in every other method here, only PosControlException is turned into a typed
				// fault; this exception goes back to the service host unchanged.
				throw;
			}
		}
		//---------------------------------------------------------

		#endregion
	}
}
