using System;
using System.Reflection;






using System.Collections.Generic;


using System.ServiceModel;


using Microsoft.PointOfService;
using TorteRo.Common;
using UnifiedPOS.ImageScanner.V1_3;
using UPOSIS = UnifiedPOS.ImageScanner;
using PosIS = Microsoft.PointOfService.ImageScanner;
namespace TorteRo.ImageScanner {
	/// <summary>
	/// Provider class for ImageScanner device.
	/// Implements the ImageScanner service's operation.
	/// </summary>
	public partial class ImageScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ImageScanner.V1_3.ImageScanner {

		/// <summary>
		/// These three values are set only by the public constructor; GetDeviceControlDescription,
		/// GetDeviceControlVersion and GetWSPOSVersion return them.
		/// </summary>
		private String _deviceControlDescription;
		private UnifiedPOS.ImageScanner.V1_3.UposVersion _deviceControlVersion;
		private UnifiedPOS.ImageScanner.V1_3.UposVersion _wsposVersion;

		/// <summary>
		/// constructor
		/// </summary>
		private ImageScannerServiceProviderBehaviorCore() { }

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="deviceControlDescription">description of device control</param>
		/// <param name="deviceControlVersion">version of device control</param>
		/// <param name="wsposVersion">version of WSPOS</param>
		/// <param name="providerSessionTimeoutCheckPeriod">time interval to check intercession time out with a provider(ms)</param>
		public ImageScannerServiceProviderBehaviorCore(String deviceControlDescription, UnifiedPOS.ImageScanner.V1_3.UposVersion deviceControlVersion, UnifiedPOS.ImageScanner.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod) 
        {
			// The arguments are stored without validation, so null or default versions are kept as
			// given.
			_deviceControlDescription = deviceControlDescription;
			_deviceControlVersion = deviceControlVersion;
			_wsposVersion = wsposVersion;
		}

		/// <summary>
		/// Lets the POS for .NET application determine if there is data in the input data queue.
		/// When a value of 0 is returned, the input data queue is empty.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>data count.Not Null.</returns>
		public virtual int GetDataCount(String ConsumerID) {
			try {
				// A data count of 0 also means the input queue is empty, so this initial value is
				// indistinguishable from a real empty queue.
				int value = 0;
				// The session lookup runs inside the try block. Any exception from it, including
				// one for an unknown ConsumerID, is logged and handled by the same catches as
				// device errors.
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// The delegate writes the captured local, which is returned only after
				// ExecuteOnWorkerThread comes back. The result is correct only if the delegate has
				// run by then; otherwise the initial 0 is returned.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).DataCount;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				// Each log entry names the method that failed, taken from reflection on the
				// current method.
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				// Only a PosControlException becomes a typed fault. Its code is mapped through the
				// Convert table, and its extended code and message are passed to the client
				// unchanged. This catch must come before the general Exception catch, because C#
				// rejects a general catch placed ahead of a more specific one.
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// A bare throw rethrows the original exception with its stack trace. Anything
				// other than a PosControlException therefore reaches WCF as it is, not as a
				// UposException fault.
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner object is enabled to queue DataEvents.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>data event enabled.Generally required.</returns>
		public virtual bool GetDataEventEnabled(String ConsumerID) {
			try {
				// The false value is the result only if the delegate does not assign it.
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application control whether DataEvents will be queued.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <param name="DataEventEnabled">data event enabled.Generally required.</param>
		public virtual void SetDataEventEnabled(String ConsumerID, bool DataEventEnabled) {
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// The property is set on the worker thread, so every device access for this
					// session goes through that thread, the same as the getters. A device
					// rejection surfaces here as a PosControlException and is returned as a fault.
					ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
				});
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device automatically disables itself.
		/// A value of true indicates that the ImageScanner device automatically disable itself. 
		/// Normally, AutoDisable is set to true.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>auto dis able.Generally required.</returns>
		public virtual bool GetAutoDisable(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).AutoDisable;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application control the value of the AutoDisable property.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <param name="AutoDisable">true:auto dis able.Generally required.</param>
		public virtual void SetAutoDisable(String ConsumerID, bool AutoDisable) {
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// AutoDisable is set through the same worker-thread path. Failures map to
					// faults exactly as in SetDataEventEnabled.
					ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
				});
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device has driver support for the aim property.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap aim.Generally required.</returns>
		public virtual bool GetCapAim(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// Capability getters use the same worker-thread pattern as the state getters.
					// The false set just before is what is returned if the delegate does not run.
					value = ConcretizationDevice(sessionContext.Device).CapAim;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device has driver and device level support for the ability to transmit the decoded data electronically to the POS for .NET application.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap decode data.Not Null.</returns>
		public virtual bool GetCapDecodeData(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapDecodeData;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device can monitor the state of the HostTriggered property or has the ability to determine the state of the HostTriggered property independent of the device state.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap host triggered.Not Null.</returns>
		public virtual bool GetCapHostTriggered(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapHostTriggered;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device has driver support for the Illuminate property.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap illuminate.Generally required.</returns>
		public virtual bool GetCapIlluminate(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapIlluminate;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device has driver and device level support for the ability to transmit the image data electronically to the POS for .NET application.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap image data.Not Null.</returns>
		public virtual bool GetCapImageData(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapImageData;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device has driver and device level support for the ability to set the Quality of the image.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap image quality.Generally required.</returns>
		public virtual bool GetCapImageQuality(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapImageQuality;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the ImageScanner device has driver and device level support for the ability to transmit the video data electronically to the POSforNET application.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>cap video data.Generally required.</returns>
		public virtual bool GetCapVideoData(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapVideoData;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the aiming beam is on (true) or off (false).
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>aim mode.Generally required.</returns>
		public virtual bool GetAimMode(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).AimMode;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application control the state of the aiming beam.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <param name="AimMode">aim mode.Generally required.</param>
		public virtual void SetAimMode(String ConsumerID, bool AimMode) {
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// Turning the aiming beam on or off can fail on a device without aim support;
					// that comes back as a PosControlException and is returned as a fault.
					// GetCapAim lets a client check support first.
					ConcretizationDevice(sessionContext.Device).AimMode = AimMode;
				});
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Retrieves the raw data sent by the scanner without any processing. In most cases this data will need further processing to determine the color of each pixel.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>frame data.Generally required.</returns>
		public virtual byte[] GetFrameData(String ConsumerID) {
			try {
				// The list has to exist before the delegate runs, because the delegate only
				// appends to it. It starts empty, so if the delegate adds nothing, a zero-length
				// array is returned.
				List<byte> list = new List<byte>();
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// The device's frame bytes are copied into a local list on the worker thread,
					// and only that list is turned into the returned array. List.AddRange throws
					// ArgumentNullException if FrameData is null; that error goes through the
					// general catch and is rethrown, not turned into a fault. An empty frame gives
					// an empty array.
					list.AddRange(ConcretizationDevice(sessionContext.Device).FrameData);
				});
				return list.ToArray();
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Retrieves the image data format type of the FrameData.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>frame type.Generally required.</returns>
		public virtual UnifiedPOS.ImageScanner.V1_3.FrameType GetFrameType(String ConsumerID) {
			try {
				// The default enum value is returned only if the delegate leaves this unset.
				UnifiedPOS.ImageScanner.V1_3.FrameType value = default(UnifiedPOS.ImageScanner.V1_3.FrameType);
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// This cast converts the POS for .NET enum to the service contract enum by
					// numeric value only. It is correct only while both enums give each member the
					// same number. An unmatched value passes through without any error.
					value = (UnifiedPOS.ImageScanner.V1_3.FrameType)ConcretizationDevice(sessionContext.Device).FrameType;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application determine if the illuminate is lit (true) or not (false).
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>illuminate mode.Generally required.</returns>
		public virtual bool GetIlluminateMode(String ConsumerID) {
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).IlluminateMode;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application control the state of illuminate.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <param name="IlluminateMode">illuminate mode.Generally required.</param>
		public virtual void SetIlluminateMode(String ConsumerID, bool IlluminateMode) {
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// Illumination changes follow the same rule. Clients can query
					// GetCapIlluminate before setting this.
					ConcretizationDevice(sessionContext.Device).IlluminateMode = IlluminateMode;
				});
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Determines how the FrameData will be returned, as rotated or non-rotated images.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>image mode.Generally required.</returns>
		public virtual UnifiedPOS.ImageScanner.V1_3.ImageMode GetImageMode(String ConsumerID) {
			try {
				// Unlike the other getters, this one starts from ImageMode.All rather than
				// default. That value is returned only if the delegate never assigns it.
				UnifiedPOS.ImageScanner.V1_3.ImageMode value = UnifiedPOS.ImageScanner.V1_3.ImageMode.All;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// This is the same numeric-value cast between the library enum and the
					// contract enum, so both ImageMode definitions must stay aligned.
					value = (UnifiedPOS.ImageScanner.V1_3.ImageMode)ConcretizationDevice(sessionContext.Device).ImageMode;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Lets the POS for .NET application control the way the FrameData will be returned.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <param name="ImageMode">image mode.Generally required.</param>
		public virtual void SetImageMode(String ConsumerID, UnifiedPOS.ImageScanner.V1_3.ImageMode ImageMode) {
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// The client's contract value is cast to the POS for .NET enum without a range
					// check. An out-of-range number is handed straight to the device, and any
					// PosControlException it raises comes back as a fault.
					ConcretizationDevice(sessionContext.Device).ImageMode = (Microsoft.PointOfService.ImageMode)ImageMode;
				});
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// These quality levels control how much loss of data (compression) is introduced into the image when it is converted to JPEG format.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>image quality.Generally required.</returns>
		public virtual UnifiedPOS.ImageScanner.V1_3.ImageQuality GetImageQuality(String ConsumerID) {
			try {
				// The default is kept only when the delegate does not run.
				UnifiedPOS.ImageScanner.V1_3.ImageQuality value = default(UnifiedPOS.ImageScanner.V1_3.ImageQuality);
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// ImageQuality also crosses libraries by numeric cast, so the two enum
					// definitions must keep identical values.
					value = (UnifiedPOS.ImageScanner.V1_3.ImageQuality)ConcretizationDevice(sessionContext.Device).ImageQuality;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// These quality levels control how much loss of data (compression) is introduced into the image when it is converted to JPEG format.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <param name="ImageQuality">image quality.Generally required.</param>
		public virtual void SetImageQuality(String ConsumerID, UnifiedPOS.ImageScanner.V1_3.ImageQuality ImageQuality) {
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// The cast does not validate the quality level. Rejecting an unsupported value
					// is left to the device, whose PosControlException is returned as a fault.
					ConcretizationDevice(sessionContext.Device).ImageQuality = (Microsoft.PointOfService.ImageQuality)ImageQuality;
				});
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Retrieves the number of image buffers in the video queue. A video buffer is made up of several image buffers.
		/// </summary>
		/// <param name="ConsumerID">Unique sessionID of the program</param>
		/// <returns>video count.Generally required.</returns>
		public virtual int GetVideoCount(String ConsumerID) {
			try {
				// The same default rule applies here: 0 is returned unless the delegate assigns
				// the device's video count.
				int value = 0;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					value = ConcretizationDevice(sessionContext.Device).VideoCount;
				});
				return value;
			} catch (PosControlException posCtrlEx) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), posCtrlEx);
				throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[posCtrlEx.ErrorCode], ErrorCodeExtended = posCtrlEx.ErrorCodeExtended }, posCtrlEx.Message);
			} catch (Exception e) {
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}
	}

}
