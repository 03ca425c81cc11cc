/*
 * Exposes the remote order display operations as service calls and forwards each one to a POS for
 * .NET device that belongs to the calling consumer. Each operation first finds the consumer's
 * session, then makes the device call inside a delegate passed to that session's
 * DeviceThread.ExecuteOnWorkerThread. Contract enum arguments are translated through the shared
 * static Convert table, while int unit and attribute values are cast straight to the device enums.
 * A PosControlException becomes a FaultException carrying an UposException whose code comes from
 * the same table; any other exception is logged and rethrown unchanged. Text sent to DisplayData
 * and DirectIO is converted using the session's legacy and code page settings.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;

using System.Reflection;

using Microsoft.PointOfService;
using TorteRo.RemoteOrderDisplay;
using TorteRo.Common;
using UnifiedPOS.RemoteOrderDisplay.V1_3;

namespace TorteRo.RemoteOrderDisplay
{
	public partial class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
	{
		/// <summary>
		/// This maps Microsoft.PointOfService error codes to the service's ErrorCode values (and
		/// the other enums between the contract and the device) and is shared by every instance.
		/// Each fault translation indexes it directly, so it must hold every code a device can
		/// raise. A missing key throws KeyNotFoundException from inside the catch block, and the
		/// client then gets that instead of a fault.
		/// </summary>
		protected static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
		{
			{Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Busy},
			{Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Claimed},
			{Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Closed},
			{Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Deprecated},
			{Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Disabled},
			{Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Exists},
			{Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Extended},
			{Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Failure},
			{Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Illegal},
			{Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.NoExist},
			{Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.NoHardware},
			{Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.NoService},
			{Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.NotClaimed},
			{Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Offline},
			{Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode.Timeout},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive},
			{Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult.Older},
			{Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult.Same},
			{Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult.Newer},
			{Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult.Different},
			{Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult.Unknown},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction.Start, Microsoft.PointOfService.ClockFunction.Start},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction.Pause, Microsoft.PointOfService.ClockFunction.Pause},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction.Resume, Microsoft.PointOfService.ClockFunction.Resume},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction.Move, Microsoft.PointOfService.ClockFunction.Move},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction.Stop, Microsoft.PointOfService.ClockFunction.Stop},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode.Short, Microsoft.PointOfService.ClockMode.Short},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode.Normal, Microsoft.PointOfService.ClockMode.Normal},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode.TwelveHourLong, Microsoft.PointOfService.ClockMode.TwelveHourLong},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode.TwentyFourHourShort, Microsoft.PointOfService.ClockMode.TwentyFourHourShort},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode.TwentyFourHourLong, Microsoft.PointOfService.ClockMode.TwentyFourHourLong},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType.Line, Microsoft.PointOfService.VideoCursorType.Line},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType.LineBlink, Microsoft.PointOfService.VideoCursorType.LineBlink},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType.Block, Microsoft.PointOfService.VideoCursorType.Block},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType.BlockBlink, Microsoft.PointOfService.VideoCursorType.BlockBlink},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType.Off, Microsoft.PointOfService.VideoCursorType.Off},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.BorderType.Single, Microsoft.PointOfService.BorderType.Single},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.BorderType.Double, Microsoft.PointOfService.BorderType.Double},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.BorderType.Solid, Microsoft.PointOfService.BorderType.Solid},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplayTransaction.Transaction, Microsoft.PointOfService.RemoteOrderDisplayTransaction.Transaction},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplayTransaction.Normal, Microsoft.PointOfService.RemoteOrderDisplayTransaction.Normal},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.Set, Microsoft.PointOfService.VideoAttributeCommand.Set},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.IntensityOn, Microsoft.PointOfService.VideoAttributeCommand.IntensityOn},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.IntensityOff, Microsoft.PointOfService.VideoAttributeCommand.IntensityOff},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.ReverseOn, Microsoft.PointOfService.VideoAttributeCommand.ReverseOn},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.ReverseOff, Microsoft.PointOfService.VideoAttributeCommand.ReverseOff},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.BlinkOn, Microsoft.PointOfService.VideoAttributeCommand.BlinkOn},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand.BlinkOff, Microsoft.PointOfService.VideoAttributeCommand.BlinkOff}
		};

		/// <summary>
		/// Maps the error code, locus and response of a device ErrorEvent to the event contract and
		/// the consumer's ErrorResponse back to the device. The event contract's enums have the
		/// members and numbers of the service contract's, so the polling path casts them across.
		/// </summary>
		protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
		{
			{Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Busy},
			{Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Claimed},
			{Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Closed},
			{Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Deprecated},
			{Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Disabled},
			{Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Exists},
			{Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Extended},
			{Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Failure},
			{Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Illegal},
			{Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.NoExist},
			{Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.NoHardware},
			{Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.NoService},
			{Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.NotClaimed},
			{Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Offline},
			{Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode.Timeout},
			{Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorLocus.Output},
			{Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorLocus.Input},
			{Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorLocus.InputData},
			{Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse.Retry},
			{Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse.Clear},
			{Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse.ContinueInput},
			{UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
			{UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
			{UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
			{UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput}
		};

        #region IRemoteOrderDisplay Members
        
        /// <summary>
        /// Units and Attribute arrive as ints and are cast, not looked up, so their numbers must
        /// already match DeviceUnits and VideoAttributes; no table lookup can fail on this path,
        /// and any out-of-range value is left for the device to reject.
        /// </summary>
        public virtual void ClearVideo(string ConsumerID, int Units, int Attribute)
		{
			// The try covers the session lookup as well as the device call, so a
			// PosControlException raised while resolving ConsumerID is turned into a fault in the
			// same way as one raised by the device.
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Runs inside the delegate and reaches sessionContext through the closure; the
					// call goes to the object that ConcretizationDevice returns for the session's
					// Device, not to sessionContext.Device directly.
					ConcretizationDevice(sessionContext.Device).ClearVideo((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.VideoAttributes)Attribute);
				});
			}
			catch (PosControlException e)
			{
				// MethodBase.GetCurrentMethod names ClearVideo here, not the anonymous delegate,
				// because the catch runs in the outer method, so the log entry records which
				// operation failed.
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// Convert[e.ErrorCode] matches only a Microsoft.PointOfService.ErrorCode key,
				// because boxed enums of different types are never equal even when their numbers
				// match; the result is unboxed to the contract ErrorCode, so device Claimed
				// becomes contract Claimed. ErrorCodeExtended and the message are copied
				// unchanged.
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				// Catches everything except PosControlException, including a KeyNotFoundException
				// from an argument lookup made inside the try. An exception thrown by the fault
				// translation in the catch above does not land here, because sibling catch clauses
				// do not guard one another.
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// A bare throw keeps the original exception and its stack trace, so the client
				// receives that exception rather than a typed UposException fault.
				throw;
			}
		}

		/// <summary>
		/// The region is given by Row, Column, Height and Width, which pass through with no bounds
		/// check; Row 2, Column 5, Height 3 and Width 10 reach the device as exactly those four
		/// numbers.
		/// </summary>
		public virtual void ClearVideoRegion(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int Attribute)
		{
			// The session is resolved before any work is queued, so an unknown ConsumerID fails
			// before anything reaches the device.
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Attribute is cast, not looked up in Convert, so whatever int the client
					// sends is passed on as a VideoAttributes value.
					ConcretizationDevice(sessionContext.Device).ClearVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, (Microsoft.PointOfService.VideoAttributes)Attribute);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// Uses the same code translation as every other operation, so a device error code
				// with no entry in Convert cannot become a fault from this method either.
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Of the eleven arguments, only ClockFunction and Mode go through the Convert table;
		/// ClockId, Hours, Minutes, Seconds, Row and Column are passed as ints without any range
		/// check here.
		/// </summary>
		public virtual void ControlClock(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction ClockFunction, int ClockId, int Hours, int Minutes, int Seconds, int Row, int Column, int Attribute, UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode Mode)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Convert[ClockFunction] boxes the contract enum, finds the key with the same
					// type and value, and the cast unboxes the stored device enum; contract Pause
					// becomes Microsoft.PointOfService.ClockFunction.Pause. A number with no entry
					// throws KeyNotFoundException before the device is called. Inside this class,
					// Convert names this field, so System.Convert would need its full name.
					ConcretizationDevice(sessionContext.Device).ControlClock((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.ClockFunction)Convert[ClockFunction], ClockId, Hours, Minutes, Seconds, Row, Column, (Microsoft.PointOfService.VideoAttributes)Attribute, (Microsoft.PointOfService.ClockMode)Convert[Mode]);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// Clock failures reported by the device, such as Illegal for a bad ClockId, come
				// back with their code mapped through Convert; other exceptions are not mapped.
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// CursorType is looked up in Convert, which holds the five cursor types Line, LineBlink,
		/// Block, BlockBlink and Off; Units is only cast.
		/// </summary>
		public virtual void ControlCursor(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType CursorType)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The cast after the lookup works only because each contract cursor key stores
					// a Microsoft.PointOfService.VideoCursorType value; an entry of any other enum
					// type would throw InvalidCastException here.
					ConcretizationDevice(sessionContext.Device).ControlCursor((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.VideoCursorType)Convert[CursorType]);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// The source rectangle (Row, Column, Height, Width) and the destination (TargetRow,
		/// TargetColumn) are passed unchanged; overlapping or off-screen targets are left to the
		/// device.
		/// </summary>
		public virtual void CopyVideoRegion(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int TargetRow, int TargetColumn)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Apart from the Units cast, this path translates nothing, so its failures
					// come only from the session lookup or the device itself.
					ConcretizationDevice(sessionContext.Device).CopyVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, TargetRow, TargetColumn);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Unlike the other video calls, DisplayData transforms its Data before the device sees it,
		/// using two settings held per session, so the same input string can reach the device
		/// differently for different consumers.
		/// </summary>
		public virtual void DisplayData(string ConsumerID, int Units, int Row, int Column, int Attribute, string Data)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The conversion runs inside the delegate, on the worker thread, and uses the
					// session's IsLegacySO and CodePageConversion; any exception it throws is
					// handled by the same catch clauses as a device failure, provided
					// ExecuteOnWorkerThread passes it back.
					string converted = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
					// The device receives the converted text, not the raw Data, so changing the
					// conversion step changes what is displayed.
					ConcretizationDevice(sessionContext.Device).DisplayData((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, (Microsoft.PointOfService.VideoAttributes)Attribute, converted);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// BorderType is the only argument looked up in Convert, which holds the three entries
		/// Single, Double and Solid; the other arguments are ints or cast ints.
		/// </summary>
		public virtual void DrawBox(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int Attribute, UnifiedPOS.RemoteOrderDisplay.V1_3.BorderType BorderType)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Height and Width give the box size in the same units as the region methods
					// and are not checked here.
					ConcretizationDevice(sessionContext.Device).DrawBox((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, (Microsoft.PointOfService.VideoAttributes)Attribute, (Microsoft.PointOfService.BorderType)Convert[BorderType]);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// BufferId is passed through unchanged; this method keeps no record of buffer ids, so
		/// whether the id names a saved region is up to the device.
		/// </summary>
		public virtual void FreeVideoRegion(string ConsumerID, int Units, int BufferId)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The only translation on this path is the Units cast.
					ConcretizationDevice(sessionContext.Device).FreeVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, BufferId);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Takes only Units, so after the session lookup the one cast is its only translation.
		/// </summary>
		public virtual void ResetVideo(string ConsumerID, int Units)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Like the other calls, the reset runs inside the delegate, so it is made
					// through the session's worker thread and not on the calling thread.
					ConcretizationDevice(sessionContext.Device).ResetVideo((Microsoft.PointOfService.DeviceUnits)Units);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// TargetRow, TargetColumn and BufferId reach the device as they arrive; no size is passed.
		/// </summary>
		public virtual void RestoreVideoRegion(string ConsumerID, int Units, int TargetRow, int TargetColumn, int BufferId)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Validation of the buffer id and target position happens in the device, and a
					// device failure such as NoExist comes back as a mapped fault.
					ConcretizationDevice(sessionContext.Device).RestoreVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, TargetRow, TargetColumn, BufferId);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Row, Column, Height, Width and BufferId are passed unchanged; this layer does not check
		/// whether the BufferId is already in use.
		/// </summary>
		public virtual void SaveVideoRegion(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int BufferId)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Because the id is not tracked here, saving twice under one BufferId behaves
					// however the device decides.
					ConcretizationDevice(sessionContext.Device).SaveVideoRegion((Microsoft.PointOfService.DeviceUnits)Units, Row, Column, Height, Width, BufferId);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// CharacterSet is an int passed straight through and is not checked against any list;
		/// DisplayData's text conversion reads session settings, not this value.
		/// </summary>
		public virtual void SelectCharacterSet(string ConsumerID, int Units, int CharacterSet)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// A device that does not support the requested set reports it as a
					// PosControlException, which becomes a fault with its code mapped.
					ConcretizationDevice(sessionContext.Device).SelectCharacterSet((Microsoft.PointOfService.DeviceUnits)Units, CharacterSet);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Row and Column go to the device unchanged, with no bounds check here.
		/// </summary>
		public virtual void SetCursor(string ConsumerID, int Units, int Row, int Column)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).SetCursor((Microsoft.PointOfService.DeviceUnits)Units, Row, Column);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// TransactionFunction goes through Convert, which has two entries for it: Transaction and
		/// Normal.
		/// </summary>
		public virtual void TransactionDisplay(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplayTransaction TransactionFunction)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The lookup result is unboxed to
					// Microsoft.PointOfService.RemoteOrderDisplayTransaction; a contract value
					// without an entry throws KeyNotFoundException instead of being passed to the
					// device.
					ConcretizationDevice(sessionContext.Device).TransactionDisplay((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.RemoteOrderDisplayTransaction)Convert[TransactionFunction]);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// AttributeFunction goes through Convert, which holds seven commands: Set, IntensityOn,
		/// IntensityOff, ReverseOn, ReverseOff, BlinkOn and BlinkOff. The Attribute mask is only
		/// cast.
		/// </summary>
		public virtual void UpdateVideoRegionAttribute(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand AttributeFunction, int Row, int Column, int Height, int Width, int Attribute)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The command is a table lookup but the attribute value is a plain cast, so
					// only an undefined command, not an undefined attribute, can fail before the
					// device call.
					ConcretizationDevice(sessionContext.Device).UpdateVideoRegionAttribute((Microsoft.PointOfService.DeviceUnits)Units, (Microsoft.PointOfService.VideoAttributeCommand)Convert[AttributeFunction], Row, Column, Height, Width, (Microsoft.PointOfService.VideoAttributes)Attribute);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Frequency, Duration, NumberOfCycles and InterSoundWait pass through as ints, so their
		/// units and valid ranges are whatever the device expects.
		/// </summary>
		public virtual void VideoSound(string ConsumerID, int Units, int Frequency, int Duration, int NumberOfCycles, int InterSoundWait)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Only Units is cast on this path; the sound parameters are not converted.
					ConcretizationDevice(sessionContext.Device).VideoSound((Microsoft.PointOfService.DeviceUnits)Units, Frequency, Duration, NumberOfCycles, InterSoundWait);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Level comes in as a contract HealthCheckLevel and is mapped through Convert, which has
		/// Internal, External and Interactive entries; the method returns nothing, so no health
		/// result goes back to the client from this call.
		/// </summary>
		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.RemoteOrderDisplay.V1_3.HealthCheckLevel Level)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Note the direction of the lookup: Level uses the contract-to-device entries,
					// while fault codes use the device-to-contract ones.
					ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Timeout is given to the device as it arrives; a failed claim arrives as a
		/// PosControlException and is returned as a fault whose code, for example Timeout or
		/// Claimed, goes through Convert.
		/// </summary>
		public virtual void Claim(string ConsumerID, int Timeout)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Claim runs inside the delegate, like every other device call in this class.
					ConcretizationDevice(sessionContext.Device).Claim(Timeout);
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Translates data in both directions: the input object is converted to device form before
		/// the call, and the device's returned object is converted back to contract form
		/// afterwards.
		/// </summary>
		public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, Object Obj)
		{
			try{
				// Acquire session of this session id.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);

				// value is declared outside the delegate so that the closure can assign it; the
				// return statement reads it after ExecuteOnWorkerThread returns, which requires
				// the delegate to have run by then, otherwise value still holds its default.
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The cast (string)Obj requires Obj to be a string or null; any other type
					// throws InvalidCastException, which is handled by the general catch. The
					// conversion uses the session's IsLegacySO and CodePageConversion.
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, base.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
				});

				// Builds the contract result outside the worker thread: Data is copied, and the
				// device's Object is converted back with ConvertStringToARTSBinary using the same
				// session settings as the input, so both directions follow one encoding rule.
				return new UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData()
				{
					Data = value.Data,
					Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
				};
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// DirectIO failures are mapped the same way as other device failures, so a device
				// Extended code together with its ErrorCodeExtended reaches the client intact.
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// This also rethrows an InvalidCastException raised if the device returns a
				// non-string Object.
				throw;
			}
		}

		#endregion
	}
}
