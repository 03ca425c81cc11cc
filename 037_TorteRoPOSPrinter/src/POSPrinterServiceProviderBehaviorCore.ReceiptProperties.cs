/*
 * Forwards the receipt-station and slip-station properties of a POS printer from service callers
 * to the device bound to the caller's session. Each getter and setter looks up the session context
 * by ConsumerID and passes one property read or write, wrapped in a delegate, to that session's
 * DeviceThread.ExecuteOnWorkerThread. Getters return what the delegate put into a captured local.
 * Failures are logged through LogWriteLineException. A PosControlException becomes a
 * FaultException<UposException> whose ErrorCode comes from the Convert lookup, and any other
 * exception is rethrown as is. Values pass through unchanged except for the casts that turn device
 * lists and enums into the service contract's types.
 */
#region Use Statement
using System;

using System.ServiceModel;
using System.Reflection;

using Microsoft.PointOfService;
using UnifiedPOS.POSPrinter.V1_3;

#endregion
namespace TorteRo.POSPrinter
{
	/// <summary> ServiceProviderのビヘイビアのコアです。各サービスオブジェクトへの接続、切断を行い、PropertyやMethodは転送のままで、直接値を返します。 </summary>
	public partial class POSPrinterServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter, System.IDisposable
	{
		/// <summary>
		/// Writes the receipt line-character count for the caller's session. The value is not
		/// range-checked here. If the device rejects it with a PosControlException, the client
		/// receives a fault that carries the converted error code.
		/// </summary>
		public virtual void SetRecLineChars(string ConsumerID, System.Int32 RecLineChars)
		{
			try
			{
				// Resolving the session first ties every later step to the device of this
				// ConsumerID. If the lookup throws anything other than PosControlException, the
				// general catch below logs it and rethrows it.
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// The write is not done directly on the calling thread; it is wrapped in a
				// delegate and handed to the session's DeviceThread through ExecuteOnWorkerThread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).RecLineChars = RecLineChars;
				});
			}
			catch (PosControlException ex)
			{
				// The log entry is tagged with the method found by reflection, which is this
				// method because the call sits in its own catch clause and not inside the
				// delegate.
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// The device error code is mapped through the Convert lookup before it is cast to
				// the contract's ErrorCode enum. ErrorCodeExtended is copied unchanged, and
				// ex.Message becomes the fault reason. This throw happens inside a catch clause,
				// so the sibling catch (Exception) below does not handle it.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// A bare throw keeps the original stack trace. This clause must stay after the
				// PosControlException clause, because C# rejects a general catch placed before a
				// more specific one.
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt line-character widths the device offers, converted to the contract's
		/// LineCharsList type.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.LineCharsList GetRecLineCharsList(System.String ConsumerID)
		{
			try
			{
				// Starts as an empty LineCharsList, so an object is returned even if the delegate
				// leaves value unassigned. The delegate captures value and replaces it.
				UnifiedPOS.POSPrinter.V1_3.LineCharsList value = new UnifiedPOS.POSPrinter.V1_3.LineCharsList();
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The device list is first cast to int[], which fixes the source type for the
					// explicit conversion to LineCharsList. The converted object is then stored in
					// the captured local.
					value = (UnifiedPOS.POSPrinter.V1_3.LineCharsList)((int[])(ConcretizationDevice(sessionContext.Device).RecLineCharsList));
				});
				// value is read only after ExecuteOnWorkerThread returns, so the caller gets
				// whatever the delegate had assigned by that point.
				return value;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reads the receipt line height from the session's device with no conversion.
		/// </summary>
		public virtual System.Int32 GetRecLineHeight(System.String ConsumerID)
		{
			try
			{
				// The initial 0 is needed because C# requires the captured local to be definitely
				// assigned before the return reads it. An assignment inside the delegate does not
				// count for that rule. 0 is also what the caller receives if the delegate has not
				// assigned result.
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The delegate returns nothing, so writing to the captured local is the only
					// way the device value gets back to this method.
					result = ConcretizationDevice(sessionContext.Device).RecLineHeight;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Sets the receipt line height. Whether the number is acceptable is decided by the device,
		/// and a PosControlException it raises is turned into a
		/// FaultException&lt;UposException&gt;.
		/// </summary>
		public virtual void SetRecLineHeight(string ConsumerID, System.Int32 RecLineHeight)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// RecLineHeight here is the captured parameter, so the value written is the
					// one the caller passed in, even though the write runs inside
					// ExecuteOnWorkerThread.
					ConcretizationDevice(sessionContext.Device).RecLineHeight = RecLineHeight;
				});
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reads the receipt line spacing using the same capture-and-return steps as
		/// GetRecLineHeight. Again, 0 comes back if the delegate has not set result.
		/// </summary>
		public virtual System.Int32 GetRecLineSpacing(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecLineSpacing;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Sets the receipt line spacing. The value passes straight through, and any limits the
		/// device enforces show up only as a fault.
		/// </summary>
		public virtual void SetRecLineSpacing(string ConsumerID, System.Int32 RecLineSpacing)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).RecLineSpacing = RecLineSpacing;
				});
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt line width exactly as the device reports it.
		/// </summary>
		public virtual System.Int32 GetRecLineWidth(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecLineWidth;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reads the receipt letter-quality flag. result starts as false, which is also what the
		/// caller sees if the delegate does not assign it.
		/// </summary>
		public virtual System.Boolean GetRecLetterQuality(System.String ConsumerID)
		{
			try
			{
				bool result = false;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecLetterQuality;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Sets the receipt letter-quality flag on the session's device. No check is made against
		/// the current value, so a repeated call writes the same flag again.
		/// </summary>
		public virtual void SetRecLetterQuality(string ConsumerID, System.Boolean RecLetterQuality)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).RecLetterQuality = RecLetterQuality;
				});
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reports the receipt-empty flag as the device gives it at call time. Nothing is cached,
		/// so every call reads the device again.
		/// </summary>
		public virtual System.Boolean GetRecEmpty(System.String ConsumerID)
		{
			try
			{
				bool result = false;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecEmpty;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reports the receipt near-end flag, read from the device on each call. It starts as false
		/// if the delegate does not assign it.
		/// </summary>
		public virtual System.Boolean GetRecNearEnd(System.String ConsumerID)
		{
			try
			{
				bool result = false;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecNearEnd;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt sideways maximum line count straight from the device. It is 0 if the
		/// delegate does not assign result.
		/// </summary>
		public virtual System.Int32 GetRecSidewaysMaxLines(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecSidewaysMaxLines;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt sideways maximum character count straight from the device. It
		/// follows the same default-0 rule as the other integer getters.
		/// </summary>
		public virtual System.Int32 GetRecSidewaysMaxChars(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecSidewaysMaxChars;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt lines-to-paper-cut value as the device reports it at this moment.
		/// </summary>
		public virtual System.Int32 GetRecLinesToPaperCut(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecLinesToPaperCut;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt bar-code rotation list, converted from the device's list to the
		/// contract's RotationList.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.RotationList GetRecBarCodeRotationList(System.String ConsumerID)
		{
			try
			{
				// Starts as an empty RotationList, so a RotationList is returned even if the
				// delegate does not assign value.
				UnifiedPOS.POSPrinter.V1_3.RotationList value = new UnifiedPOS.POSPrinter.V1_3.RotationList();
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Casting to int[] first selects the source type for the explicit conversion
					// to RotationList.
					value = (UnifiedPOS.POSPrinter.V1_3.RotationList)((int[])(ConcretizationDevice(sessionContext.Device).RecBarCodeRotationList));
				});
				return value;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt bitmap rotation list. It uses the same int[]-then-RotationList
		/// conversion as GetRecBarCodeRotationList.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.RotationList GetRecBitmapRotationList(System.String ConsumerID)
		{
			try
			{
				// Starts as an empty RotationList, which is what the caller gets if value is never
				// reassigned.
				UnifiedPOS.POSPrinter.V1_3.RotationList value = new UnifiedPOS.POSPrinter.V1_3.RotationList();
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = (UnifiedPOS.POSPrinter.V1_3.RotationList)((int[])(ConcretizationDevice(sessionContext.Device).RecBitmapRotationList));
				});
				return value;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the receipt cartridge state, converted from the device's enum to the contract's
		/// PrinterCartridgeStates.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates GetRecCartridgeState(System.String ConsumerID)
		{
			try
			{
				// The initial value is written as a cast of 0 because C# lets 0 convert to any
				// enum type, whether or not a member has that value.
				UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)(0);
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// This cast between enums works by underlying number. It gives the right state
					// only where both enums use the same number for each state. A number with no
					// named member in PrinterCartridgeStates passes through without error.
					result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)(ConcretizationDevice(sessionContext.Device).RecCartridgeState);
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reads the number of the receipt cartridge currently selected on the device.
		/// </summary>
		public virtual System.Int32 GetRecCurrentCartridge(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).RecCurrentCartridge;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Selects the receipt cartridge by number. The value is not checked here, and a device
		/// rejection comes back as a FaultException&lt;UposException&gt;.
		/// </summary>
		public virtual void SetRecCurrentCartridge(string ConsumerID, System.Int32 RecCurrentCartridge)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).RecCurrentCartridge = RecCurrentCartridge;
				});
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reads the slip station's line-character count from the same session device as the
		/// receipt properties.
		/// </summary>
		public virtual System.Int32 GetSlpLineChars(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).SlpLineChars;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Sets the slip line-character count. The number is passed through unchecked, and the
		/// device's response decides success or a fault.
		/// </summary>
		public virtual void SetSlpLineChars(string ConsumerID, System.Int32 SlpLineChars)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).SlpLineChars = SlpLineChars;
				});
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Returns the slip line-character widths, converted from the device's list to the
		/// contract's LineCharsList.
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.LineCharsList GetSlpLineCharsList(System.String ConsumerID)
		{
			try
			{
				// Starts as an empty LineCharsList, so the method still has an object to return if
				// the delegate does not assign value.
				UnifiedPOS.POSPrinter.V1_3.LineCharsList value = new UnifiedPOS.POSPrinter.V1_3.LineCharsList();
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Same int[]-then-LineCharsList conversion as GetRecLineCharsList, applied to
					// the slip list.
					value = (UnifiedPOS.POSPrinter.V1_3.LineCharsList)((int[])(ConcretizationDevice(sessionContext.Device).SlpLineCharsList));
				});
				return value;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Reads the slip line height and returns it unchanged. The result is 0 if the delegate
		/// does not assign it.
		/// </summary>
		public virtual System.Int32 GetSlpLineHeight(System.String ConsumerID)
		{
			try
			{
				int result = 0;
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = ConcretizationDevice(sessionContext.Device).SlpLineHeight;
				});
				return result;
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Sets the slip line height through the session's worker delegate. The device alone
		/// decides whether the value is accepted.
		/// </summary>
		public virtual void SetSlpLineHeight(string ConsumerID, System.Int32 SlpLineHeight)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).SlpLineHeight = SlpLineHeight;
				});
			}
			catch (PosControlException ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)(Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
	}
}
