using System;
using System.Drawing;

#if _WPF_
using System.Windows;
using System.Windows.Media;
#else
#endif

using Microsoft.PointOfService;

using UnifiedPOS.POSPrinter;

namespace TorteRo.POSPrinter
{
	/// <summary>
	/// POSPrinterServiceProviderBehaviorCore の概要の説明です。
	/// </summary>
	public partial class POSPrinterServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter
	{
#region POSPrinter Slip Station Attribute

		#region SlpLineSpacing
		/// <summary>
		/// PrinterStation.LineSpacing の取得処理を行います。
		/// </summary>
		public virtual int GetSlpLineSpacing(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpLineSpacing;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// PrinterStation.LineSpacing の設定処理を行います。
		/// </summary>
		public virtual void SetSlpLineSpacing(string ConsumerID, int SlpLineSpacing)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					this.ConcretizationDevice(sessionContext.Device).SlpLineSpacing = SlpLineSpacing;
				});
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpLineWidth
		/// <summary>
		/// PrinterStation.LineWidth の取得処理を行います。
		/// </summary>
		public virtual int GetSlpLineWidth(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpLineWidth;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpLetterQuality
		/// <summary>
		/// POSPrinter.SlpLetterQuality の取得処理を行います。
		/// </summary>
		public virtual bool GetSlpLetterQuality(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpLetterQuality;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// POSPrinter.SlpLetterQuality の設定処理を行います。
		/// </summary>
		public virtual void SetSlpLetterQuality(string ConsumerID, bool SlpLetterQuality)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					this.ConcretizationDevice(sessionContext.Device).SlpLetterQuality = SlpLetterQuality;
				});
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpEmpty
		/// <summary>
		/// POSPrinter.SlpEmpty の取得処理を行います。
		/// </summary>
		public virtual bool GetSlpEmpty(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpEmpty;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpNearEnd
		/// <summary>
		/// POSPrinter.SlpNearEnd の取得処理を行います。
		/// </summary>
		public virtual bool GetSlpNearEnd(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpNearEnd;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpSidewaysMaxLines
		/// <summary>
		/// POSPrinter.SlpSidewaysMaxLines の取得処理を行います。
		/// </summary>
		public virtual int GetSlpSidewaysMaxLines(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpSidewaysMaxLines;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpSidewaysMaxChars
		/// <summary>
		/// POSPrinter.SlpSidewaysMaxChars の取得処理を行います。
		/// </summary>
		public virtual int GetSlpSidewaysMaxChars(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpSidewaysMaxChars;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpMaxLines
		/// <summary>
		/// POSPrinter.SlpMaxLines の取得処理を行います。
		/// </summary>
		public virtual int GetSlpMaxLines(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpMaxLines;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpLinesNearEndToEnd
		/// <summary>
		/// POSPrinter.SlpLinesNearEndToEnd の取得処理を行います。
		/// </summary>
		public virtual int GetSlpLinesNearEndToEnd(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var result = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					result = this.ConcretizationDevice(sessionContext.Device).SlpLinesNearEndToEnd;
				});
				return result;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpBarCodeRotationList
		/// <summary>
		/// POSPrinter.SlpBarCodeRotationList の取得処理を行います。
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.RotationList GetSlpBarCodeRotationList(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = new UnifiedPOS.POSPrinter.V1_3.RotationList();
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = ConcretizationDevice(sessionContext.Device);
					value = (UnifiedPOS.POSPrinter.V1_3.RotationList)((int[])device.SlpBarCodeRotationList);
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpBitmapRotationList
		/// <summary>
		/// POSPrinter.SlpBitmapRotationList の取得処理を行います。
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.RotationList GetSlpBitmapRotationList(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = new UnifiedPOS.POSPrinter.V1_3.RotationList();
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					value = (UnifiedPOS.POSPrinter.V1_3.RotationList)((int[])device.SlpBitmapRotationList);
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpPrintSide
		/// <summary>
		/// POSPrinter.SlpPrintSide の取得処理を行います。
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.PrinterSide GetSlpPrintSide(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = default(UnifiedPOS.POSPrinter.V1_3.PrinterSide);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = ConcretizationDevice(sessionContext.Device);
                    value = (UnifiedPOS.POSPrinter.V1_3.PrinterSide)((int)device.SlpPrintSide);
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpCartridgeState
		/// <summary>
		/// POSPrinter.SlpCartridgeState の取得処理を行います。
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates GetSlpCartridgeState(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					value = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)((int)device.SlpCartridgeState);
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region SlpCurrentCartridge
		/// <summary>
		/// POSPrinter.SlpCurrentCartridge の取得処理を行います。
		/// </summary>
		public virtual int GetSlpCurrentCartridge(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					if (device.SlpCurrentCartridge == PrinterCartridge.Black) value = (int)PrinterCartridge.Black;
					else if (device.SlpCurrentCartridge == PrinterCartridge.Other) value = (int)PrinterCartridge.Other;
					else value = (int)PrinterCartridge.Unknown;
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// POSPrinter.SlpCurrentCartridge の設定処理を行います。
		/// </summary>
		public virtual void SetSlpCurrentCartridge(string ConsumerID, int SlpCurrentCartridge)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					device.SlpCurrentCartridge = (PrinterCartridge)SlpCurrentCartridge;
				});
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region CapConcurrentPageMode
		/// <summary>
		/// POSPrinter.CapConcurrentPageMode の取得処理を行います。
		/// </summary>
		public virtual bool GetCapConcurrentPageMode(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					value = device.CapConcurrentPageMode;
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region CapRecPageMode

		/// <summary>
		/// POSPrinter.CapRecPageMode の取得処理を行います。
		/// </summary>
		public virtual bool GetCapRecPageMode(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = this.ConcretizationDevice(sessionContext.Device).CapRecPageMode;
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		#endregion

		#region CapSlpPageMode
		/// <summary>
		/// POSPrinter.CapSlpPageMode の取得処理を行います。
		/// </summary>
		public virtual bool GetCapSlpPageMode(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = this.ConcretizationDevice(sessionContext.Device).CapSlpPageMode;
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region PageModeArea
		/// <summary>
		/// POSPrinter.PageModeArea の取得処理を行います。
		/// </summary>
		public virtual UnifiedPOS.POSPrinter.V1_3.Point GetPageModeArea(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = System.Drawing.Point.Empty;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					value = device.PageModeArea;
				});
				return new UnifiedPOS.POSPrinter.V1_3.Point() { X = value.X, Y = value.Y };
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region PageModeDescriptor
		/// <summary>
		/// POSPrinter.PageModeDescriptor の取得処理を行います。
		/// </summary>
		public virtual int GetPageModeDescriptor(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					value = (int)device.PageModeDescriptor;
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

		#region PageModeHorizontalPosition
		/// <summary>
		/// POSPrinter.PageModeHorizontalPosition の取得処理を行います。
		/// </summary>
		public virtual int GetPageModeHorizontalPosition(string ConsumerID)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				var value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					value = device.PageModeHorizontalPosition;
				});
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// POSPrinter.PageModeHorizontalPosition の設定処理を行います。
		/// </summary>
		public virtual void SetPageModeHorizontalPosition(string ConsumerID, int PageModeHorizontalPosition)
		{
			try
			{
				var sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					var device = this.ConcretizationDevice(sessionContext.Device);
					device.PageModeHorizontalPosition = PageModeHorizontalPosition;
				});
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
					new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
					ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion

#endregion
	}
}
