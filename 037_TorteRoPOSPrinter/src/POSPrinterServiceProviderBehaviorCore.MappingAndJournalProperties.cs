/*
 * Exposes POSPrinter character-mapping, rotation, idle-flag, journal-station and receipt
 * line-width properties to remote consumers by forwarding each get or set to the printer held in
 * the caller's session. Every method takes the same path: GetSessionContext resolves the
 * ConsumerID to a session, a delegate goes to that session's DeviceThread through
 * ExecuteOnWorkerThread, and inside it ConcretizationDevice turns the session's Device into the
 * typed printer whose property is read or written. Getters copy the value out through a captured
 * local and return it once ExecuteOnWorkerThread has returned. A PosControlException is logged and
 * rethrown as a FaultException carrying a UnifiedPOS UposException; any other exception is logged
 * and rethrown unchanged.
 */
namespace TorteRo.POSPrinter
{
	using System;
	using System.Reflection;
	using System.ServiceModel;

	using TorteRo.Common;
	using Microsoft.PointOfService;

	using PosUOS = UnifiedPOS.POSPrinter.V1_3.POSPrinter;

	public partial class POSPrinterServiceProviderBehaviorCore
		: ServiceProviderBehavior, PosUOS
	{
		#region Common POSPrinter methods
		/// <summary>
		/// Sets FlagWhenIdle on the session's device; like every member here, the device is touched
		/// only from inside the delegate handed to the session's DeviceThread, never directly in
		/// the method body.
		/// </summary>
		public virtual void SetFlagWhenIdle(string ConsumerID, bool FlagWhenIdle)
		{
			// The try spans both the session lookup and the device call, so an exception from
			// GetSessionContext goes through the same logging and fault translation as one coming
			// out of ExecuteOnWorkerThread.
			try
			{
				// The session is resolved once and captured by the delegate, which reads
				// sessionContext.Device only when it actually runs.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// ConcretizationDevice converts the session's generic Device into the printer
					// type that carries these properties; the assignment has no check of its own,
					// so any rejection of the value comes from the device.
					ConcretizationDevice(sessionContext.Device).FlagWhenIdle = FlagWhenIdle;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				// GetCurrentMethod is evaluated in the outer method's catch block, not inside the
				// delegate, so the log entry names SetFlagWhenIdle itself.
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				// The POS error is cast to the Microsoft.PointOfService ErrorCode, looked up
				// through the Convert indexer, and the result cast to the UnifiedPOS ErrorCode;
				// ErrorCodeExtended is copied unchanged and the original message becomes the fault
				// reason, so the consumer receives a typed WCF fault instead of the library
				// exception.
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				// Anything that is not a PosControlException is logged under the same method name
				// but not translated.
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				// A bare throw keeps the original stack trace and sends the exception on
				// unwrapped, without a UposException detail.
				throw;
			}
		}
		/// <summary>
		/// Returns the device's MapCharacterSet flag for the consumer's session.
		/// </summary>
		public virtual bool GetMapCharacterSet(string ConsumerID)
		{
			try
			{
				// The local starts at false and is returned as-is if the delegate has not assigned
				// it by the time ExecuteOnWorkerThread returns, so false cannot by itself tell a
				// device value apart from an unassigned result.
				bool result = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).MapCharacterSet;
				});
                // The return must stay after the ExecuteOnWorkerThread call; reading result before
                // it would always yield the initial false.
                return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Writes MapCharacterSet through the same session and device-thread path as the getter, so
		/// a read after this call goes to the same device object.
		/// </summary>
		public virtual void SetMapCharacterSet(string ConsumerID, bool MapCharacterSet)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					ConcretizationDevice(sessionContext.Device).MapCharacterSet = MapCharacterSet;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads the device's MapMode and converts it to the service contract's enum.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.MapMode GetMapMode(string ConsumerID)
		{
			try
			{
				// default(MapMode) is the enum's zero value, which is what comes back if the
				// delegate never assigns result.
				UnifiedPOS.POSPrinter.V1_3.MapMode result = default(UnifiedPOS.POSPrinter.V1_3.MapMode);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// The cast between the two MapMode enums is by underlying integer, not by
					// name, so they stay in step only while their numbering matches; a device
					// value with integer 3 arrives as UnifiedPOS MapMode 3, and a number with no
					// named member passes through without error.
					result = (UnifiedPOS.POSPrinter.V1_3.MapMode)ConcretizationDevice(sessionContext.Device).MapMode;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Accepts the contract's MapMode and applies it to the device.
		/// </summary>
		public virtual void SetMapMode(string ConsumerID, UnifiedPOS.POSPrinter.V1_3.MapMode MapMode)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// Reverse of the getter's numeric cast: the UnifiedPOS value is reinterpreted
					// as Microsoft.PointOfService.MapMode with no range check here, so an
					// out-of-range number reaches the device unchanged.
					ConcretizationDevice(sessionContext.Device).MapMode = (Microsoft.PointOfService.MapMode)MapMode;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads the device's RotateSpecial setting as the contract's Rotation enum.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.Rotation GetRotateSpecial(string ConsumerID)
		{
			try
			{
				// Unlike the other getters, the fallback is the named member Rotation.Normal
				// rather than default(...), so an unassigned result is returned as Normal.
				UnifiedPOS.POSPrinter.V1_3.Rotation result = UnifiedPOS.POSPrinter.V1_3.Rotation.Normal;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// Same integer cast between the library's Rotation and the contract's
					// Rotation; matching numbering is what keeps a rotation value meaning the same
					// thing on both sides.
					result = (UnifiedPOS.POSPrinter.V1_3.Rotation)ConcretizationDevice(sessionContext.Device).RotateSpecial;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Sets RotateSpecial on the device from the contract's Rotation value.
		/// </summary>
		public virtual void SetRotateSpecial(string ConsumerID, UnifiedPOS.POSPrinter.V1_3.Rotation RotateSpecial)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// The contract value is cast straight to Microsoft.PointOfService.Rotation; if
					// the device rejects it, the resulting PosControlException comes back to the
					// consumer as a UposException fault.
					ConcretizationDevice(sessionContext.Device).RotateSpecial = (Microsoft.PointOfService.Rotation)RotateSpecial;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		#endregion

		#region JrnPrinter

		/// <summary>
		/// Reads JrnLineChars, the journal station's characters-per-line value, from the session's
		/// device.
		/// </summary>
		public virtual int GetJrnLineChars(string ConsumerID)//Integer
		{
			try
			{
				// Zero is the fallback returned if the delegate has not set result before
				// ExecuteOnWorkerThread returns.
				int result = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnLineChars;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Passes the requested journal characters-per-line value to the device; no range check is
		/// made here, so zero, negative or oversized numbers are left to the device to accept or
		/// reject.
		/// </summary>
		public virtual void SetJrnLineChars(string ConsumerID, int JrnLineChars)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					ConcretizationDevice(sessionContext.Device).JrnLineChars = JrnLineChars;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Returns the journal's supported characters-per-line values wrapped in the contract's
		/// LineCharsList type.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.LineCharsList GetJrnLineCharsList(string ConsumerID)//array[1..] Integer
		{
			try
			{
				// Starting from a freshly constructed LineCharsList means the method returns a
				// non-null object even if the delegate never replaces it.
				UnifiedPOS.POSPrinter.V1_3.LineCharsList value = new UnifiedPOS.POSPrinter.V1_3.LineCharsList();
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// The device's JrnLineCharsList is passed to the LineCharsList constructor
					// inside the delegate, so the contract object is built from the device value
					// in the same call that reads it.
					value = new UnifiedPOS.POSPrinter.V1_3.LineCharsList(ConcretizationDevice(sessionContext.Device).JrnLineCharsList);
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads the journal's JrnLineHeight from the device; zero is the fallback if no value is
		/// assigned.
		/// </summary>
		public virtual int GetJrnLineHeight(string ConsumerID)//Integer
		{
			try
			{
				int result = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnLineHeight;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Forwards a new JrnLineHeight to the device unchanged.
		/// </summary>
		public virtual void SetJrnLineHeight(string ConsumerID, int JrnLineHeight)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					ConcretizationDevice(sessionContext.Device).JrnLineHeight = JrnLineHeight;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads JrnLineSpacing from the device, returning zero if the delegate has not assigned
		/// result.
		/// </summary>
		public virtual int GetJrnLineSpacing(string ConsumerID)//Integer
		{
			try
			{
				int result = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnLineSpacing;
				});
                return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Forwards a new JrnLineSpacing to the device without adjusting or validating it.
		/// </summary>
		public virtual void SetJrnLineSpacing(string ConsumerID, int JrnLineSpacing)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					ConcretizationDevice(sessionContext.Device).JrnLineSpacing = JrnLineSpacing;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads JrnLineWidth from the device through the same session and delegate path as the
		/// other journal getters.
		/// </summary>
		public virtual int GetJrnLineWidth(string ConsumerID)//Integer R
		{
			try
			{
				int result = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnLineWidth;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads the device's JrnLetterQuality flag, falling back to false.
		/// </summary>
		public virtual bool GetJrnLetterQuality(string ConsumerID)//Boolean
		{
			try
			{
				bool result = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnLetterQuality;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Forwards the JrnLetterQuality flag to the device unchanged.
		/// </summary>
		public virtual void SetJrnLetterQuality(string ConsumerID, bool JrnLetterQuality)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					ConcretizationDevice(sessionContext.Device).JrnLetterQuality = JrnLetterQuality;
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reports the device's JrnEmpty status; because the fallback is false, an unassigned
		/// result reads the same as a journal that is not empty.
		/// </summary>
		public virtual bool GetJrnEmpty(string ConsumerID)//Boolean
		{
			try
			{
				bool result = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnEmpty;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reports the device's JrnNearEnd status, with the same false fallback as JrnEmpty.
		/// </summary>
		public virtual bool GetJrnNearEnd(string ConsumerID)//Boolean
		{
			try
			{
				bool result = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnNearEnd;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads the journal cartridge state and converts it to the contract's
		/// PrinterCartridgeStates.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates GetJrnCartridgeState(string ConsumerID)
		{
			try
			{
				// default(PrinterCartridgeStates) is the enum's zero value, returned if the
				// delegate leaves result untouched.
				UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates result = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// The conversion is an integer cast, so whatever number the device reports,
					// including a combination or a value with no named member, is carried over bit
					// for bit.
					result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)ConcretizationDevice(sessionContext.Device).JrnCartridgeState;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Reads the device's JrnCurrentCartridge number, falling back to zero.
		/// </summary>
		public virtual int GetJrnCurrentCartridge(string ConsumerID)//Integer
		{
			try
			{
				int result = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					result = ConcretizationDevice(sessionContext.Device).JrnCurrentCartridge;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		/// <summary>
		/// Forwards the selected journal cartridge number to the device with no range check here.
		/// </summary>
		public virtual void SetJrnCurrentCartridge(string ConsumerID, int JrnCurrentCartridge)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					ConcretizationDevice(sessionContext.Device).JrnCurrentCartridge = JrnCurrentCartridge;  
				});
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		#endregion

		#region Receipt
		/// <summary>
		/// Reads the receipt station's RecLineChars value from the device through the same session
		/// and delegate path, returning zero if the delegate has not assigned result.
		/// </summary>
		public virtual int GetRecLineChars(string ConsumerID)//Integer
		{
			try
			{
				// Zero is the fallback returned if ExecuteOnWorkerThread returns before result is
				// assigned.
				int result = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
				{
					// Any PosControlException raised by this read comes back to the consumer as a
					// UposException fault, the same way as for the journal properties.
					result = ConcretizationDevice(sessionContext.Device).RecLineChars;
				});
                return result;
			}
			catch (Microsoft.PointOfService.PosControlException posControlException)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), posControlException);
				throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException()
					{ 
						ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[(Microsoft.PointOfService.ErrorCode)posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), exception);
				throw;
			}
		}
		#endregion

	}
}
