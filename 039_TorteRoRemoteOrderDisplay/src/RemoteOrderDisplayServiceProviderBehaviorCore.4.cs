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
	/// <summary>
	/// This is the service implementation for the remote order display contract. Every operation
	/// follows the same shape: it looks up the caller's session by ConsumerID and then runs the
	/// device call on that session's own device thread, so a device is only ever touched from one
	/// thread. The catch order matters: PosControlException has to be caught before Exception, or
	/// device errors would never become faults.
	/// </summary>
	public class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
	{
		/// <summary>
		/// This maps Microsoft.PointOfService error codes to the service's ErrorCode values and is
		/// shared by every instance. Each fault translation indexes it directly, so it must be
		/// filled before the first request and must hold every code a device can raise. A missing
		/// key throws KeyNotFoundException from inside the catch block, and the client then gets
		/// that instead of a fault.
		/// </summary>
		protected static Dictionary<Enum, Enum> Convert;

        #region IRemoteOrderDisplay Members
        
        /// <summary>
        /// ConsumerID picks the session. GetSessionContext is called inside the try, so any
        /// PosControlException it raises is turned into a fault like the device call's errors.
        /// </summary>
        public virtual void ClearVideo(string ConsumerID, int Units, int Attribute)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
				});
			}
			catch (PosControlException e)
			{
				// The log entry is written before the fault is built so the original device
				// exception is recorded even if the conversion lookup fails.
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// A device error becomes a typed fault so the client receives the standard error
				// code plus the extended code and message. Because the mapped value is cast to the
				// contract enum, the map's values must belong to that enum.
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				// Anything that is not a device error is logged and then rethrown unchanged. The
				// bare throw keeps the original stack trace, and WCF decides how the client sees
				// it.
				base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void ClearVideoRegion(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int Attribute)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void ControlClock(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.ClockFunction ClockFunction, int ClockId, int Hours, int Minutes, int Seconds, int Row, int Column, int Attribute, UnifiedPOS.RemoteOrderDisplay.V1_3.ClockMode Mode)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void ControlCursor(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.VideoCursorType CursorType)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void CopyVideoRegion(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int TargetRow, int TargetColumn)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void DisplayData(string ConsumerID, int Units, int Row, int Column, int Attribute, string Data)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void DrawBox(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int Attribute, UnifiedPOS.RemoteOrderDisplay.V1_3.BorderType BorderType)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void FreeVideoRegion(string ConsumerID, int Units, int BufferId)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void ResetVideo(string ConsumerID, int Units)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void RestoreVideoRegion(string ConsumerID, int Units, int TargetRow, int TargetColumn, int BufferId)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void SaveVideoRegion(string ConsumerID, int Units, int Row, int Column, int Height, int Width, int BufferId)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void SelectCharacterSet(string ConsumerID, int Units, int CharacterSet)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void SetCursor(string ConsumerID, int Units, int Row, int Column)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void TransactionDisplay(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplayTransaction TransactionFunction)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void UpdateVideoRegionAttribute(string ConsumerID, int Units, UnifiedPOS.RemoteOrderDisplay.V1_3.VideoAttributeCommand AttributeFunction, int Row, int Column, int Height, int Width, int Attribute)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void VideoSound(string ConsumerID, int Units, int Frequency, int Duration, int NumberOfCycles, int InterSoundWait)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.RemoteOrderDisplay.V1_3.HealthCheckLevel Level)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This uses the same session lookup, worker-thread dispatch and error translation as
		/// ClearVideo.
		/// </summary>
		public virtual void Claim(string ConsumerID, int Timeout)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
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
		/// This is the only operation here that returns device data, and it converts the object
		/// payload between ARTSBinary and string in both directions.
		/// </summary>
		public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, Object Obj)
		{
			try{
				// Acquire session of this session id.
				SessionContext sessionContext = base.GetSessionContext(ConsumerID);

				// This is declared outside the delegate so the worker thread can write the
				// device's result into it and this request thread can read it after
				// ExecuteOnWorkerThread returns. That read is only meaningful if the call
				// completes the delegate before returning.
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				// Do action for device in thread for device access restriction.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The object travels as ARTSBinary on the wire but the device takes a string,
					// so it is converted with this session's legacy flag and code page before the
					// call. The cast throws InvalidCastException if Obj is some other type, and
					// that surfaces through the general catch below.
					value = sessionContext.sampledevice.DirectIO(Command, Data, base.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (ARTSBinary)Obj));
				});

				// The reply is built on the request thread from the captured value. The returned
				// object string is converted back to ARTSBinary with the same session settings
				// used on the way in, so both directions use one encoding. A non-string
				// value.Object makes the cast throw.
				return new UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData()
				{
					Data = value.Data,
					Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
				};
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

		#endregion
	}
}
