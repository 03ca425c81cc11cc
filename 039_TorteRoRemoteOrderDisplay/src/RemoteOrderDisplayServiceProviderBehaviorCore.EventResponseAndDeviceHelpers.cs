namespace TorteRo.RemoteOrderDisplay
{
	using System;
	using System.ServiceModel;
	using TorteRo.Common;
	using PosCommon = Microsoft.PointOfService;
	using UnifiedPOS.RemoteOrderDisplay.V1_3;
	using RemoteOrderDisplayEvents = UnifiedPOS.RemoteOrderDisplayEvents.V1_3;

	/// <summary>
	/// Class that core processing of the RemoteOrderDisplay acted as Service Provider.
	/// </summary>
	/// <remarks>
	/// Core processing of the Service Contract and the Consumer Contract is implemented.
	/// </remarks>
	public partial class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, RemoteOrderDisplay, IDisposable
	{
		/// <summary>SetEventResponse is response when the data event has occurred.</summary>
		/// <param name="ConsumerID">SessionID</param>
		/// <param name="Response">Results, etc. in the event handler</param>
		public virtual void SetEventResponse(string ConsumerID, RemoteOrderDisplayEventResponse Response)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				if (sessionContext.ConsumerEventPort != null)
				{
					// A session that has a consumer event port is refused here, so only sessions
					// without one may answer events through this call.
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = ErrorCode.Failure },
						"bi-direction mode.",
						new FaultCode("Server"));
				}

				// Only the first non-null response field in this order is handled; any other
				// fields set in the same Response are ignored.
				if (Response.DirectIOEventResponse != null)
				{
					PosCommon.DirectIOEventArgs deviceEvent = sessionContext.DeviceEventArgs as PosCommon.DirectIOEventArgs;
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid Operation.",
							new FaultCode("Server"));
					}
					// The EventID must match the event the session is waiting on. On a mismatch
					// the fault is thrown before the signal at the end, so the waiter is not
					// released by this call.
					if (Response.DirectIOEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid EventID.",
							new FaultCode("Server"));
					}
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
				else if (Response.DataEventResponse != null)
				{
					// A DataEventResponse carries nothing to store; it only confirms the pending
					// DataEvent.
					PosCommon.DataEventArgs deviceEvent = sessionContext.DeviceEventArgs as PosCommon.DataEventArgs;
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid Operation.",
							new FaultCode("Server"));
					}
					if (Response.DataEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid EventID.",
							new FaultCode("Server"));
					}
				}
				else if (Response.DataContainedEventResponse != null)
				{
					// This branch checks against DataEventArgs, the same as a plain
					// DataEventResponse, and differs only in copying the two follow-up flags onto
					// the session.
					PosCommon.DataEventArgs deviceEvent = sessionContext.DeviceEventArgs as PosCommon.DataEventArgs;
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid Operation.",
							new FaultCode("Server"));
					}
					if (Response.DataContainedEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid EventID.",
							new FaultCode("Server"));
					}
					sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
					sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
				}
				else if (Response.ErrorEventResponse != null)
				{
					PosCommon.DeviceErrorEventArgs deviceEvent = sessionContext.DeviceEventArgs as PosCommon.DeviceErrorEventArgs;
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid Operation.",
							new FaultCode("Server"));
					}
					if (Response.ErrorEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid EventID.",
							new FaultCode("Server"));
					}
					sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
				}
				else if (Response.OutputCompleteEventResponse != null)
				{
					PosCommon.OutputCompleteEventArgs deviceEvent = sessionContext.DeviceEventArgs as PosCommon.OutputCompleteEventArgs;
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid Operation.",
							new FaultCode("Server"));
					}
					if (Response.OutputCompleteEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid EventID.",
							new FaultCode("Server"));
					}
				}
				else if (Response.StatusUpdateEventResponse != null)
				{
					PosCommon.StatusUpdateEventArgs deviceEvent = sessionContext.DeviceEventArgs as PosCommon.StatusUpdateEventArgs;
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid Operation.",
							new FaultCode("Server"));
					}
					if (Response.StatusUpdateEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = ErrorCode.Failure },
							"Invalid EventID.",
							new FaultCode("Server"));
					}
				}
				else
				{
					// An empty response, with every field null, ends here as a fault and does not
					// signal the waiter.
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = ErrorCode.Failure },
						"Invalid EventResponse argument.",
						new FaultCode("Server"));
				}
				// This is reached only after one branch has passed both checks. It releases the
				// thread waiting on this session's event response.
				sessionContext.SetEventResponseCalled.Signal();
			}
			catch (Exception exception)
			{
				this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				// The bare throw keeps the original stack trace after logging.
				throw;
			}
		}

		/// <summary>Make instance end.</summary>
		/// <remarks>
		/// Implement here when it is necessary.
		/// </remarks>
		public override void Dispose()
		{
			// Nothing beyond base cleanup is done here.
			base.Dispose();
		}

		#region for ServiceProviderBehavior

		/// <summary>Judge the validity of sessionID.</summary>
		/// <param name="consumerID">Check target sessionID</param>
		/// <param name="throwWhenExistId">true: Duplicated check for the already used sessionID. false: check for already started session.</param>
		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			// The format check runs first, so a malformed id is reported as invalid even when
			// throwWhenExistId is set.
			if (!this.IsValidSessionID(consumerID))
			{
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = ErrorCode.Failure },
					"Invalid sessionID.",
					new FaultCode("Server"));
			}

			// true is for opening a session, where the id must be new; false is for later calls,
			// where the id must already be active.
			if (throwWhenExistId)
			{
				if (this.IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = ErrorCode.Failure },
						"Duplicated sessionID.",
						new FaultCode("Server"));
				}
			}
			else
			{
				if (!this.IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = ErrorCode.Failure },
						"Not Active sessionID.",
						new FaultCode("Server"));
				}
			}
		}

		/// <summary>Release the device/event handler related with sessionContext.</summary>
		/// <param name="sessionContext">Instance of sessionContext that is the end.</param>
		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			// make device unuse.
			this.DisposeDevice(sessionContext);

			// make event handler unuse.
			this.CloseSessionBase(
				sessionContext,
				this.SessionContext_ServiceDataEvent,
				this.SessionContext_ServiceDirectIOEvent,
				this.SessionContext_ServiceErrorEvent,
				this.SessionContext_ServiceOutputCompleteEvent,
				this.SessionContext_ServiceStatusUpdateEvent,
				null // TransitionEvent.
			);
		}

		/// <summary>DisposeDevice doing to be possible new opening of device.</summary>
		/// <param name="sessionContext">Instance of sessionContext that is the end.</param>
		protected virtual void DisposeDevice(ISessionContext sessionContext)
		{
			// A session that never opened a device has nothing to release.
			if (sessionContext.Device == null)
			{
				return;
			}
			PosCommon.RemoteOrderDisplay device = this.ConcretizationDevice(sessionContext.Device);
			if (device.State != PosCommon.ControlState.Closed)
			{
				// Usually close.
				device.FreezeEvents = true;
				this.WaitForEventHandlerReturned(sessionContext);
				// Close comes only after the running handlers have returned, so none of them can
				// use the device while it closes.
				device.Close();
				// Handlers are removed after Close; any event raised in between still reaches the
				// session's handlers.
				device.DirectIOEvent -= new PosCommon.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
				device.ErrorEvent -= new PosCommon.DeviceErrorEventHandler(sessionContext.DeviceErrorEventHandler);
				device.OutputCompleteEvent -= new PosCommon.OutputCompleteEventHandler(sessionContext.DeviceOutputCompleteEventHandler);
				device.StatusUpdateEvent -= new PosCommon.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
				device.DataEvent -= new PosCommon.DataEventHandler(sessionContext.DeviceDataEventHandler);

				// The reference is cleared and the temporary files are deleted only when the
				// device was not already Closed. If it was Closed, Device keeps its reference and
				// the handlers stay attached.
				sessionContext.Device = null;
				this.DeleteAsyncTemporaryFiles(sessionContext);
			}
		}

		/// <summary>Convert DevicePos to Concrete Device.</summary>
		/// <param name="device">Target of conversion.</param>
		/// <returns>Device that it cast for a concrete class instance.</returns>
		/// <exception cref="PosCommon.PosControlException">Thrown (Closed) when device is null.</exception>
		protected virtual PosCommon.RemoteOrderDisplay ConcretizationDevice(PosCommon.PosDevice device)
		{
			if (device == null)
			{
				// A null device is reported to the client as ErrorCode.Closed, not as a general
				// failure: as a PosControlException, which the worker thread passes on and the
				// operation maps to the Closed fault.
				throw new PosCommon.PosControlException("Closed", PosCommon.ErrorCode.Closed);
			}
			// A PosDevice that is not a RemoteOrderDisplay comes back as null, not as an
			// exception.
			return device as PosCommon.RemoteOrderDisplay;
		}

		/// <summary>Convert object to Concrete ConsumerEventPort.</summary>
		/// <param name="deviceEvent"></param>
		/// <returns>ConsumerEventPort that it cast for a concrete class instance.</returns>
		protected virtual RemoteOrderDisplayEvents.RemoteOrderDisplayEvent ConcretizationConsumerEventPort(object deviceEvent)
		{
			// Returns null when deviceEvent is of another type.
			return deviceEvent as RemoteOrderDisplayEvents.RemoteOrderDisplayEvent;
		}

		#endregion

		#region Pslp processing

		/// <summary>Wait until associated thread terminates when the event freeze was cancelled.</summary>
		/// <param name="sessionContext">Instance of sessionContext that is the end.</param>
		private void WaitForEventHandlerReturned(ISessionContext sessionContext)
		{
			base.WaitForEventHandlerReturned(sessionContext);
		}

		/// <summary>Delete async temporary files / directory from Mapped folder</summary>
		/// <param name="sessionContext">SessionContext in which temporary folder are in.</param>
		private void DeleteAsyncTemporaryFiles(ISessionContext sessionContext)
		{
			base.DeleteAsyncTemporaryFiles(sessionContext);
		}

		/// <summary>LogWrite function that is used internally.</summary>
		/// <param name="method">Method name of that being called.</param>
		/// <param name="message">Message to output.</param>
		private void LogWriteLineMessage(System.Reflection.MethodBase method, string message)
		{
			base.LogWriteLineMessage(method, message);
		}

		#endregion


		#region Extension Methods

		/// <summary>Generates a new consumerID.</summary>
		/// <returns>consumerID automatic generatad by the service.</returns>
		string RemoteOrderDisplay.GenerateConsumerID()
		{
			return base.GenerateConsumerID();
		}

		#endregion

		#region Binary processing methods.

		/// <summary>[UpdatePropertyValue] Gets the value of the BinaryConversion property.</summary>
		/// <param name="consumerID">SessionID</param>
		/// <returns>Current value of property.</returns>
		public int GetBinaryConversion(string consumerID)
		{
			// [UpdatePropertyValue]
			try
			{
				// The result is captured by the delegate, which runs on the device worker thread.
				// getValue holds the device value only if the delegate has run before
				// ExecuteOnWorkerThread returns; otherwise 0 is returned.
				int getValue = 0;
				ISessionContext sessionContext = this.GetSessionContext(consumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The enum is returned as its underlying int so it can be carried in the
					// service contract.
					getValue = (int)((PosCommon.ILegacyControlObject)sessionContext.Device).BinaryConversion;
				});
				return getValue;
			}
			catch (PosCommon.PosControlException posControlException)
			{
				this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), posControlException);
				// The POS error code is mapped through Convert into the service ErrorCode, and the
				// extended code is passed on unchanged.
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				// Any other exception, including the faults raised by GetSessionContext, is logged
				// and rethrown as is.
				this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>[UpdatePropertyValue] Sets the value of the BinaryConversion property.</summary>
		/// <param name="consumerID">SessionID</param>
		/// <param name="binaryConversion">New value of the property.</param>
		public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			// [UpdatePropertyValue]
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(consumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The enum cast does not check the range, so an int with no named
					// BinaryConversion value reaches the device as it stands.
					((PosCommon.ILegacyControlObject)sessionContext.Device).BinaryConversion = (PosCommon.BinaryConversion)binaryConversion;
				});
			}
			catch (PosCommon.PosControlException posControlException)
			{
				this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), posControlException);
				// The same mapping as in GetBinaryConversion is used, so both calls report errors
				// alike.
				throw new FaultException<UposException>(
					new UposException()
					{
						ErrorCode = (ErrorCode)Convert[posControlException.ErrorCode],
						ErrorCodeExtended = posControlException.ErrorCodeExtended
					},
					posControlException.Message);
			}
			catch (Exception exception)
			{
				this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}
		#endregion
		#region Temporal balancing measure of 
		
		/// <summary>ConvertARTSBinaryToString Wraper method</summary>
		/// <param name="isLegacySO"></param>
		/// <param name="codePageConversion"></param>
		/// <param name="convertTarget"></param>
		/// <returns></returns>
		private string ConvertARTSBinaryToString(bool isLegacySO, bool codePageConversion, string convertTarget)
		{
			return base.ConvertARTSBinaryToString(isLegacySO, codePageConversion, convertTarget);
		}

		/// <summary>ProcessEscapeSequence Wraper method</summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private string ProcessEscapeSequence(string message)
		{
			return base.ProcessEscapeSequence(message);
		}

		/// <summary>ConvertStringToARTSBinary Wraper method</summary>
		/// <param name="isLegacySO"></param>
		/// <param name="codePageConversion"></param>
		/// <param name="convertTarget"></param>
		/// <returns></returns>
		private string ConvertStringToARTSBinary(bool isLegacySO, bool codePageConversion, string convertTarget)
		{
			return base.ConvertStringToARTSBinary(isLegacySO, codePageConversion, convertTarget);
		}

		#endregion //  Temporal balancing measure of 
	}
}
