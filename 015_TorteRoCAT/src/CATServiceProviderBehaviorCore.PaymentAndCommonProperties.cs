/*
 * Exposes the payment and common properties of a CAT device to service callers, with one public
 * method for each property read or write. Each method finds the caller's session context by
 * ConsumerID. It then runs the actual device property access inside a delegate passed to that
 * context's DeviceThread.ExecuteOnWorkerThread, and returns a local that the delegate captured.
 * Enum values move between the UnifiedPOS.CAT.V1_3 contract types and the Microsoft.PointOfService
 * device types by plain numeric casts. A PosControlException is logged and turned into a
 * FaultException carrying a UposException; any other exception is logged and rethrown unchanged.
 */
namespace TorteRo.CAT
{
	using System;
	using System.ServiceModel;
	using System.Reflection;
	using Microsoft.PointOfService;
	using UnifiedPOS.CAT.V1_3;
	using TorteRo.Common;
	using ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode;
	using PaymentMedia = UnifiedPOS.CAT.V1_3.PaymentMedia;
	using PowerReporting = UnifiedPOS.CAT.V1_3.PowerReporting;
	using CreditTransactionType = UnifiedPOS.CAT.V1_3.CreditTransactionType;
	using DealingLogStatus = UnifiedPOS.CAT.V1_3.DealingLogStatus;
	using UposException = UnifiedPOS.CAT.V1_3.UposException;

	/// <summary>
	/// This component provides the credit authorization terminal functionalities.
	/// </summary>
	public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, CAT, IDisposable
	{
		/// <summary>
		/// This method is a method to get CAT property "GetPaymentDetail".
		/// </summary>
		public virtual string GetPaymentDetail(System.String ConsumerID)
		{
			// The try covers both the session lookup and the worker dispatch, so a failure in
			// either reaches the same two catch blocks.
			try
			{
				// Starts as null and is returned unchanged if the delegate never assigns it, so
				// null can mean "not read" as well as a null device value.
				System.String value = null;
				// The session context is resolved per consumer, so each caller reaches its own
				// Device and DeviceThread rather than a shared one.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// The property is read inside the delegate on the context's worker thread, not on
				// the calling service thread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The anonymous delegate closes over the local value, so this assignment
						// is what the method later returns.
						value = ConcretizationDevice(sessionContext.Device).PaymentDetail;
					});
				// Returned only after ExecuteOnWorkerThread comes back; the result depends on the
				// delegate having run by that point.
				return value;
			}
			catch (PosControlException exeption)
			{
				// Called in the catch of the outer method, so MethodInfo.GetCurrentMethod() logs
				// GetPaymentDetail itself rather than the anonymous delegate.
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				// The device error code is translated through the Convert indexer into the
				// contract ErrorCode, ErrorCodeExtended is copied as is, and the exception message
				// becomes the fault reason, so the client receives a typed UposException fault.
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				// Exceptions that are not PosControlException are only logged here and are not
				// wrapped into a UposException fault.
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				// A bare throw keeps the original stack trace of the rethrown exception.
				throw;
			}
		}

		/// <summary>
		/// This method is a method to get CAT property "GetPaymentMedia".
		/// </summary>
		public virtual PaymentMedia GetPaymentMedia(System.String ConsumerID)
		{
			try
			{
				// Unknown is the fallback returned if the delegate never assigns value.
				PaymentMedia value = PaymentMedia.Unknown;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The device value is cast numerically to the contract enum, so an
						// underlying number with no matching contract member still passes through
						// unchecked.
						value = (PaymentMedia)ConcretizationDevice(sessionContext.Device).PaymentMedia;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to set CAT property "SetPaymentMedia".
		/// </summary>
		public virtual void SetPaymentMedia(System.String ConsumerID, PaymentMedia PaymentMedia)
		{
            try
            {
				// Setters follow the same lookup-then-dispatch path as the getters but return
				// nothing.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The cast goes the other way, from the contract enum to
						// Microsoft.PointOfService.PaymentMedia by underlying number, with no
						// range check.
						ConcretizationDevice(sessionContext.Device).PaymentMedia = (Microsoft.PointOfService.PaymentMedia)PaymentMedia;
					});
			}
			catch (PosControlException exeption)
			{
				// An error raised by the device while accepting the new value arrives here only if
				// ExecuteOnWorkerThread passes it back to this thread.
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
        }

		/// <summary>
		/// This method is a method to get CAT property "GetSequenceNumber".
		/// </summary>
		public virtual System.Int32 GetSequenceNumber(System.String ConsumerID)
		{
			try
			{
				// The zero fallback cannot be told apart from a device that really reports
				// sequence number 0.
				System.Int32 value = 0;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).SequenceNumber;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to get CAT property "GetSlipNumber".
		/// </summary>
		public virtual System.String GetSlipNumber(System.String ConsumerID)
		{
			try
			{
				System.String value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// Read through the same ConcretizationDevice call as every other property
						// in this class.
						value = ConcretizationDevice(sessionContext.Device).SlipNumber;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to get CAT property "GetTrainingMode".
		/// </summary>
		public virtual System.Boolean GetTrainingMode(System.String ConsumerID)
		{
			try
			{
				// With false as the fallback, a delegate that never runs looks the same as
				// training mode being off.
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).TrainingMode;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to set CAT property "SetTrainingMode".
		/// </summary>
		public virtual void SetTrainingMode(System.String ConsumerID, System.Boolean TrainingMode)
		{
            try
            {
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The delegate captures the TrainingMode parameter, so the value written
						// is the one passed by the caller.
						ConcretizationDevice(sessionContext.Device).TrainingMode = TrainingMode;
					});
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
        }

		/// <summary>
		/// This method is a method to get CAT property "GetTransactionNumber".
		/// </summary>
		public virtual System.String GetTransactionNumber(System.String ConsumerID)
		{
			try
			{
				System.String value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The device string is passed through as is, including null.
						value = ConcretizationDevice(sessionContext.Device).TransactionNumber;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to get CAT property "GetTransactionType".
		/// </summary>
		public virtual CreditTransactionType GetTransactionType(System.String ConsumerID)
		{
			try
			{
				// default(CreditTransactionType) is the enum value 0, whether or not a named
				// member has that value.
				CreditTransactionType value = default(CreditTransactionType);
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// A numeric cast from the device transaction type; for example, a device
						// value whose underlying number is 3 becomes contract value 3.
						value = (CreditTransactionType)ConcretizationDevice(sessionContext.Device).TransactionType;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to get CAT property "GetBalance".
		/// </summary>
		public virtual System.Decimal GetBalance(System.String ConsumerID)
		{
			try
			{
				// Decimal.Zero is returned if the delegate never assigns value, which looks the
				// same as a real zero balance.
				System.Decimal value = Decimal.Zero;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The decimal is returned to the caller unchanged, with no rounding or
						// scaling.
						value = ConcretizationDevice(sessionContext.Device).Balance;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// The capability getters from here on follow the same per-consumer, worker-thread read
		/// pattern as the methods above.
		/// </summary>
		public virtual System.Boolean GetCapCashDeposit(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// Only the device's current CapCashDeposit flag is read; nothing is cached
						// between calls.
						value = ConcretizationDevice(sessionContext.Device).CapCashDeposit;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Reports whether the device claims the lock terminal capability; false is also the
		/// fallback.
		/// </summary>
		public virtual System.Boolean GetCapLockTerminal(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).CapLockTerminal;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Exposes the device's CapLogStatus flag unchanged.
		/// </summary>
		public virtual System.Boolean GetCapLogStatus(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).CapLogStatus;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Same pattern as GetCapLockTerminal, but for the unlock side.
		/// </summary>
		public virtual System.Boolean GetCapUnlockTerminal(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).CapUnlockTerminal;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the log status as a contract enum converted from the device value.
		/// </summary>
		public virtual DealingLogStatus GetLogStatus(System.String ConsumerID)
		{
			try
			{
				// default(DealingLogStatus) is the value 0 and is returned if the delegate never
				// assigns value.
				DealingLogStatus value = default(DealingLogStatus);
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// A numeric cast with no validation, so any device value maps straight
						// onto the contract enum's number.
						value = (DealingLogStatus)ConcretizationDevice(sessionContext.Device).LogStatus;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Decimal.Zero is the fallback, so a zero result does not prove that the device reported
		/// zero.
		/// </summary>
		public virtual System.Decimal GetSettledAmount(System.String ConsumerID)
		{
			try
			{
				System.Decimal value = Decimal.Zero;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).SettledAmount;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// The power reporting capability is converted from the device enum by its underlying
		/// number.
		/// </summary>
		public virtual PowerReporting GetCapPowerReporting(System.String ConsumerID)
		{
			try
			{
				// The default value 0 is returned if the delegate does not run.
				PowerReporting value = default(PowerReporting);
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = (PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the device's CapStatisticsReporting flag as is.
		/// </summary>
		public virtual System.Boolean GetCapStatisticsReporting(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the device's CapUpdateStatistics flag as is.
		/// </summary>
		public virtual System.Boolean GetCapUpdateStatistics(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// The health text is passed on directly from the device; null may come from the device or
		/// from the unassigned local.
		/// </summary>
		public virtual System.String GetCheckHealthText(System.String ConsumerID)
		{
			try
			{
				System.String value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Returns the device's Claimed flag as seen from this consumer's session context.
		/// </summary>
		public virtual System.Boolean GetClaimed(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// Read on the worker thread like every other property, so the result
						// reflects the device state at the moment the delegate runs.
						value = ConcretizationDevice(sessionContext.Device).Claimed;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to get CAT property "GetDeviceEnabled".
		/// </summary>
		public virtual System.Boolean GetDeviceEnabled(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The DeviceEnabled getter and setter share one session context, so a
						// value set here is read back from the same Device.
						value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to set CAT property "SetDeviceEnabled".
		/// </summary>
		public virtual void SetDeviceEnabled(System.String ConsumerID, System.Boolean DeviceEnabled)
		{
            try
            {
				// The context must already exist for this ConsumerID; the lookup comes before any
				// device access.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// The captured DeviceEnabled parameter is written to the device inside the
						// delegate.
						ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
					});
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
        }

		/// <summary>
		/// This method is a method to get CAT property "GetFreezeEvents".
		/// </summary>
		public virtual System.Boolean GetFreezeEvents(System.String ConsumerID)
		{
			try
			{
				System.Boolean value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// Reads the current FreezeEvents state of this consumer's device.
						value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
					});
				return value;
			}
			catch (PosControlException exeption)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// This method is a method to set CAT property "SetFreezeEvents".
		/// </summary>
		public virtual void SetFreezeEvents(System.String ConsumerID, System.Boolean FreezeEvents)
		{
            try
            {
				// Same lookup-then-dispatch order as the other setters; nothing is read back after
				// the write.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// Writes the caller's FreezeEvents value; the method returns without
						// checking that the device kept it.
						ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
					});
			}
			catch (PosControlException exeption)
			{
				// A PosControlException from this write is logged and reported as the same typed
				// UposException fault used by the getters.
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exeption);
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[exeption.ErrorCode],
						ErrorCodeExtended = exeption.ErrorCodeExtended,
					},
					exeption.Message);
			}
			catch (Exception exception)
			{
				// Any other failure is logged under SetFreezeEvents and rethrown.
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
        }
	}
}
