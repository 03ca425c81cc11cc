using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Reflection;
using System.Threading;

using Microsoft.PointOfService;

using TorteRo.Common;
using TorteRo.Common.Utilities;

using UnifiedPOS.FiscalPrinter.V1_3;

namespace TorteRo.FiscalPrinter
{
	public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, IDisposable
	{
		#region FiscalPrintrServiceProviderBehavior members

		//---------------------------------------------------------
		public virtual void CloseSession(string ConsumerID)
		{
			try
			{
				// Resources are released before the context is removed, so cleanup can still reach
				// the session's device objects.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// リソースを解放する
				CloseSessionResources(sessionContext);

				// セッションの情報を削除する
				RemoveSessionContext(ConsumerID);
			}
			catch (Microsoft.PointOfService.PosControlException ose)
			{
				// Device exceptions become typed service faults carrying the converted UPOS error
				// code and extended code, so clients see device errors.
				LogWriteLineException(MethodBase.GetCurrentMethod(), ose);
				throw new FaultException<UposException>(new UposException()
				{
					ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[ose.ErrorCode],
					ErrorCodeExtended = ose.ErrorCodeExtended
				}, ose.Message);
			}
			catch (Exception e)
			{
				// Other exceptions are logged and rethrown unchanged, keeping their stack trace.
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
		//---------------------------------------------------------
		public virtual void BeginRemoval(string ConsumerID, Int32 Timeout)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// All device access runs on the session's own worker thread; the lambda captures
				// sessionContext and the arguments.
				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (sessionContext.FiscalPrinter.State != FiscalPrinterState.Simple && sessionContext.FiscalPrinter.State != FiscalPrinterState.Error)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.BeginRemoval(Timeout);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
				});
				// Presumably blocks until the lambda finishes, since the caller reads results
				// right after; exceptions from the lambda reach the catch blocks below.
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
		public virtual void BeginTraining(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (sessionContext.FiscalPrinter.State != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.BeginTraining();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
                    {
                        errors.OrErrorCode(ErrorCode.CLAIMED);                        
                    }
					else if (sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.ClearError();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					// PrintNeeded wins over the print-state test, so a pending print reports
					// EXTENDED with NEEDS_PRINTING rather than ILLEGAL.
					if (sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.PrintNeeded)
					{
						errors.OrErrorCode(ErrorCode.EXTENDED)
							.OrExtendedErrorCode(ExtendedErrorCode.NEEDS_PRINTING);
					}
					else if (sessionContext.FiscalPrinter.PrintState != FiscalPrinterState.Fiscal)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndFiscalDocument();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					// PrintNeeded is tested first so a pending print reports NEEDS_PRINTING
					// instead of ILLEGAL.
					if (sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.PrintNeeded)
					{
						errors.OrErrorCode(ErrorCode.EXTENDED)
							.OrExtendedErrorCode(ExtendedErrorCode.NEEDS_PRINTING);
					}
					else if (sessionContext.FiscalPrinter.PrintState != FiscalPrinterState.Fiscal)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndFiscalReceipt(PrintHeader);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndFixedOutput();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndInsertion();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					else if (sessionContext.FiscalPrinter.State != FiscalPrinterState.InItemList)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndItemList();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndNonfiscal();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (sessionContext.FiscalPrinter.State != FiscalPrinterState.Removal)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndRemoval();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (sessionContext.FiscalPrinter.State != FiscalPrinterState.Training)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.EndTraining();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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

				// The worker lambda assigns this, so it must be declared outside it; the result is
				// only read after ExecuteOnWorkerThread returns.
				Microsoft.PointOfService.FiscalDataItem value = default(Microsoft.PointOfService.FiscalDataItem);

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					// OptArgs is passed as an out argument, so the value the caller sent is
					// overwritten by the device and never read, and whatever comes back is not
					// returned to the client.
					value = sessionContext.FiscalPrinter.GetData((Microsoft.PointOfService.FiscalData)(Int32)DataItem, out OptArgs);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
				});
				sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod);

				// The device FiscalDataItem is copied field by field into the contract type, so a
				// new field on either side has to be mapped here by hand.
				return new UnifiedPOS.FiscalPrinter.V1_3.FiscalDataItem()
				{
					Data = value.Data,
					ItemOption = value.ItemOption
				};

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
		public virtual DateTime GetDate(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// This is returned unchanged only if the worker never assigns it; a failed check
				// surfaces as an exception, not as MinValue.
				DateTime value = DateTime.MinValue;

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					value = sessionContext.FiscalPrinter.Date;

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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

				// This stays null only if the device call is never reached.
				string value = null;

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					// The totalizer is passed across by its integer value, so the contract enum
					// and the POS for .NET enum must keep the same numbering.
					value = sessionContext.FiscalPrinter.GetTotalizer(VatID, (Microsoft.PointOfService.FiscalTotalizer)(int)OptArgs);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
		public virtual Int32 GetVatEntry(string ConsumerID, Int32 VatID, Int32 OptArgs)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				Int32 value = 0;

				WorkerThreadHolder.TargetMethod targetMethod = new WorkerThreadHolder.TargetMethod(() =>
				{
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					value = sessionContext.FiscalPrinter.GetVatEntry(VatID, OptArgs);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.PrintDuplicateReceipt();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.PrintNeeded)
					{
						errors.OrErrorCode(ErrorCode.EXTENDED)
							.OrExtendedErrorCode(ExtendedErrorCode.NEEDS_PRINTING);
					}
					else if (sessionContext.FiscalPrinter.PrintState != FiscalPrinterState.Fiscal)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					else if ((sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple && sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Error) 
						|| ((sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.Error) 
						&& ((sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_COVER_OPEN) && (sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_EJ) 
							&& (sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_EJ_NEAR_END) && (sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_EJ_NEAR_END))))
					{
						// With ErrorState Error, a result code of RC_COVER_OPEN, RC_EJ or
						// RC_EJ_NEAR_END lets the line print anyway; any other Error code, or an
						// ErrorState other than Simple or Error, blocks it with the converted UPOS
						// code.
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.PrintFiscalDocumentLine(DocumentLine);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					else if (sessionContext.FiscalPrinter.State != FiscalPrinterState.FixedOutput)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.PrintFixedOutput(DocumentType, LineNumber, Data);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					// The station is cast by its integer value, so both station enums must agree
					// numerically.
					sessionContext.FiscalPrinter.PrintNormal((Microsoft.PointOfService.FiscalPrinterStation)(int)Station, Data);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.PrintPeriodicTotalsReport(Date1, Date2);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();
					errors.IsPreCheck = true;

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					else if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					else if (sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple)
					{
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.PrintPowerLossReport();

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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
					ErrorProcessing errors = new ErrorProcessing();

					// 事前准备错误处理
					if (!sessionContext.Device.ClaimedDevice)
					{
						errors.OrErrorCode(ErrorCode.CLAIMED);
					}
					if (!sessionContext.FiscalPrinter.Device.DeviceEnabled)
					{
						errors.OrErrorCode(ErrorCode.DISABLED);
					}
					// PrintNeeded is tested first, so a pending print is reported as
					// NEEDS_PRINTING even outside fiscal print state.
					if (sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.PrintNeeded)
					{
						errors.OrErrorCode(ErrorCode.EXTENDED)
							.OrExtendedErrorCode(ExtendedErrorCode.NEEDS_PRINTING);
					}
					else if (sessionContext.FiscalPrinter.PrintState != FiscalPrinterState.Fiscal)
					{
						errors.OrErrorCode(ErrorCode.ILLEGAL);
					}
					else if ((sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Simple && sessionContext.FiscalPrinter.ErrorState != FiscalPrinterState.Error) 
						|| ((sessionContext.FiscalPrinter.ErrorState == FiscalPrinterState.Error)
						&& ((sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_COVER_OPEN) && (sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_EJ)
							&& (sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_EJ_NEAR_END) && (sessionContext.FiscalPrinter.ResultCode != ErrorString.RC_EJ_NEAR_END))))
					{
						// With ErrorState Error, a result code of RC_COVER_OPEN, RC_EJ or
						// RC_EJ_NEAR_END does not block the cash line; any other Error code, or an
						// ErrorState other than Simple or Error, is reported through the converted
						// UPOS code.
						errors.OrErrorCode(Common.ErrorStringConvert.ConvertToUposErrorCode(sessionContext.FiscalPrinter.ResultCode));
					}
					errors.ExecutePreCheckErrorProcessing();

					sessionContext.FiscalPrinter.PrintRecCash(Amount);

					// 副作用之后的错误处理
					errors = new ErrorProcessing();
					errors.ExecutePostErrorProcessing();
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

		#endregion
	}
}
