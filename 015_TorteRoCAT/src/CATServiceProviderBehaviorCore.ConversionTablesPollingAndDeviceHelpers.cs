/*
 * Bridges a POS for .NET CAT device to UnifiedPOS CAT contract consumers by translating enums
 * between the two models, handing device events to consumers that poll, and closing a session's
 * device. For a polling consumer, the device event handler stores the event in the session
 * context, signals DeviceEventHappened and blocks until SetEventResponse signals
 * SetEventResponseCalled or EventResponseTimeout passes. PollForUPOSEvent waits for that signal
 * and converts the stored args into a CATEvent. A new poll on the same session cancels an earlier
 * one through OtherPollForUPOSEventCalled and PreviousPollForUPOSEventEnded. Consumers with a
 * ConsumerEventPort are refused both polling calls. BinaryConversion is read and written on the
 * session's device worker thread, and a PosControlException there becomes a UposException fault
 * through the Convert table.
 */
namespace TorteRo.CAT
{
	using System;
	using System.Reflection;
	using System.ServiceModel;
	using System.Threading;
	using Microsoft.PointOfService;
	using TorteRo.Common;
	using UnifiedPOS.CAT.V1_3;
	using UnifiedPOS.CATEvents.V1_3;

    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, CAT
	{
		#region Enum conversion
		/// <summary>
		/// Maps the POS for .NET enums to the contract enums and back, for the values the core
		/// passes through Convert[...]: error codes of faults and CheckHealth levels.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<Enum, Enum> Convert = new System.Collections.Generic.Dictionary<Enum, Enum>()
		{
			{ Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.CAT.V1_3.ErrorCode.Busy },
			{ Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.CAT.V1_3.ErrorCode.Claimed },
			{ Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.CAT.V1_3.ErrorCode.Closed },
			{ Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.CAT.V1_3.ErrorCode.Deprecated },
			{ Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.CAT.V1_3.ErrorCode.Disabled },
			{ Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.CAT.V1_3.ErrorCode.Exists },
			{ Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.CAT.V1_3.ErrorCode.Extended },
			{ Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.CAT.V1_3.ErrorCode.Failure },
			{ Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.CAT.V1_3.ErrorCode.Illegal },
			{ Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.CAT.V1_3.ErrorCode.NoExist },
			{ Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.CAT.V1_3.ErrorCode.NoHardware },
			{ Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.CAT.V1_3.ErrorCode.NoService },
			{ Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.CAT.V1_3.ErrorCode.NotClaimed },
			{ Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.CAT.V1_3.ErrorCode.Offline },
			{ Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.CAT.V1_3.ErrorCode.Timeout },

			{ UnifiedPOS.CAT.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
			{ UnifiedPOS.CAT.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
			{ UnifiedPOS.CAT.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },
		};

		/// <summary>
		/// Same scheme for events: error code, locus and response of an ErrorEvent to the CAT
		/// contract enums (the CATEvents enums carry the same numbers, so the duplex pushers cast
		/// these values to them), and a consumer's ErrorResponse back to the POS for .NET one.
		/// </summary>
		protected static System.Collections.Generic.Dictionary<Enum, Enum> EventConvert = new System.Collections.Generic.Dictionary<Enum, Enum>()
		{
			{ Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.CAT.V1_3.ErrorCode.Busy },
			{ Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.CAT.V1_3.ErrorCode.Claimed },
			{ Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.CAT.V1_3.ErrorCode.Closed },
			{ Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.CAT.V1_3.ErrorCode.Deprecated },
			{ Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.CAT.V1_3.ErrorCode.Disabled },
			{ Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.CAT.V1_3.ErrorCode.Exists },
			{ Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.CAT.V1_3.ErrorCode.Extended },
			{ Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.CAT.V1_3.ErrorCode.Failure },
			{ Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.CAT.V1_3.ErrorCode.Illegal },
			{ Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.CAT.V1_3.ErrorCode.NoExist },
			{ Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.CAT.V1_3.ErrorCode.NoHardware },
			{ Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.CAT.V1_3.ErrorCode.NoService },
			{ Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.CAT.V1_3.ErrorCode.NotClaimed },
			{ Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.CAT.V1_3.ErrorCode.Offline },
			{ Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.CAT.V1_3.ErrorCode.Timeout },
			{ Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.CAT.V1_3.ErrorLocus.Input },
			{ Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.CAT.V1_3.ErrorLocus.InputData },
			{ Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.CAT.V1_3.ErrorLocus.Output },
			{ Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.CAT.V1_3.ErrorResponse.Clear },
			{ Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.CAT.V1_3.ErrorResponse.ContinueInput },
			{ Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.CAT.V1_3.ErrorResponse.Retry },
			{ UnifiedPOS.CAT.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
			{ UnifiedPOS.CAT.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
			{ UnifiedPOS.CAT.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
			{ UnifiedPOS.CATEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
			{ UnifiedPOS.CATEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
			{ UnifiedPOS.CATEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
		};
		#endregion Enum conversion

        #region SessionContext events handler
		/// <summary>
		/// Runs for each device event of the session passed as sender. UPOSEventHandlingOnGoing is
		/// raised for the whole handling and lowered in the finally block on every path. For a
		/// polling consumer the args are published and DeviceEventHappened wakes a waiting
		/// PollForUPOSEvent. This thread then blocks until the consumer answers through
		/// SetEventResponse or EventResponseTimeout elapses.
		/// </summary>
		protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
		{
			ISessionContext sessionContext;

			try
			{
				sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;

				// In case of this consumer is active for polling
				if (sessionContext.ConsumerEventPort != null)
				{
					Thread thread;
					ThreadStart ts = delegate
					{
					};

					thread = new Thread(ts);
					thread.Start();
					thread.Join();		// Wait for event sending complete
				}
				else	// In case of this consumer is passive for polling
				{
					// The args must be stored before signalling, because the woken
					// PollForUPOSEvent reads DeviceEventArgs straight away and SetEventResponse
					// later checks its type and EventId against the consumer's answer.
					sessionContext.DeviceEventArgs = e;

					// Let PollForUPOSEvent know of arrival of device event
					sessionContext.DeviceEventHappened.Signal();
					// The result of the wait is not used, so the handler goes on the same way
					// whether SetEventResponse was called or the timeout elapsed.
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);	// Wait for notification of SetEventResponse being called
				}                    
			}
			catch (ObjectDisposedException ex)
			{
				// Both catch blocks only log, so no exception from this handling goes back to the
				// code that raised the device event.
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);	// only log and ignore exception
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);	// only log and ignore exception
			}
			finally
			{
				ISessionContext serviceContextInterface = sender as ISessionContext;

				serviceContextInterface.UPOSEventHandlingOnGoing = false;
			}
		}
        #endregion SessionContext events handler
        #region Public members
		#region CAT Methods
		#region Polling

		/// <summary>
		/// Blocks for up to EventPollingTimeout until a device event arrives for this consumer,
		/// then returns it as a CATEvent with one event member set. Returns null when the wait ends
		/// without an event or because a later poll on the same session took over. Each delivered
		/// event is expected to be answered by SetEventResponse, which releases the device event
		/// handler still waiting for it.
		/// </summary>
		public virtual UnifiedPOS.CAT.V1_3.CATEvent PollForUPOSEvent(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext;

				sessionContext = GetSessionContext(ConsumerID);

				// Probibit to call PollForUPOSEvent in case of CallBack mode
				if (sessionContext.ConsumerEventPort != null)
				{
					// Polling is only for consumers without a ConsumerEventPort, and any other
					// consumer gets an Illegal fault before any wait object is touched.
					throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
				}

				// Cancel pre-calling PollForUPOSEvent, if it exists.
				lock (sessionContext)
				{   
				    // Only one poll waits per session. A newer call signals the current waiter to
				    // give up, then waits up to EventPollingTimeout for it to signal
				    // PreviousPollForUPOSEventEnded from its finally block. All of this happens
				    // while holding the session lock.
				    if(sessionContext.IsPollingNow)
				    {
				        sessionContext.OtherPollForUPOSEventCalled.Signal();
				        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
				    }
                }
                
                // Set after the lock is released, and cleared in the finally block below however
                // the wait ends.
                sessionContext.IsPollingNow = true;
                
                #region Wait until any event happen or any PollForUPOSEvent is called
                // Index 0 means DeviceEventHappened fired and 1 means another poll asked this one
                // to stop. Any value other than 0 is handled as an abort, which the log message
                // below attributes to timeout or another poll.
                int index = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled }, sessionContext.EventPollingTimeout);
                try
                {
                    #region In case of any PollForUPOSEvent is called
                    if (index != 0)
                    {
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    #endregion In case of any PollForUPOSEvent is called

				    #region Return device event information to the consumer
					#region In case of DirectIOEvent
                    // The args type decides which member of the CATEvent is filled. The checks run
                    // in the order DirectIO, Data, Error, OutputComplete, StatusUpdate, and the
                    // first match returns.
                    if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
					{
						DirectIOEventArgs deviceEvent = sessionContext.DeviceEventArgs as DirectIOEventArgs;

						UnifiedPOS.CAT.V1_3.CATEvent sEvent = new UnifiedPOS.CAT.V1_3.CATEvent();
						sEvent.DirectIOEvent = new DirectIOEvent();
						// Source is the device's ToString result, set the same way for every event
						// kind below.
						sEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
						sEvent.DirectIOEvent.EventID = deviceEvent.EventId;
						sEvent.DirectIOEvent.TimeStamp = deviceEvent.TimeStamp;
						sEvent.DirectIOEvent.EventNumber = deviceEvent.EventNumber;
						sEvent.DirectIOEvent.Data = deviceEvent.Data;
						// The Object payload is cast to string and converted into the contract's
						// binary form using the session's legacy flag and code page setting.
						sEvent.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)deviceEvent.Object);

						return sEvent;
					}
					#endregion In case of DirectIOEvent

					#region In case of DataEvent (not used in this device)
                    if (sessionContext.DeviceEventArgs is DataEventArgs)
					{
						UnifiedPOS.CAT.V1_3.CATEvent sEvent = new UnifiedPOS.CAT.V1_3.CATEvent();

						return sEvent;
					}
					#endregion In case of DataEvent (not used in this device)

					#region In case of ErrorEvent
                    if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
					{
						DeviceErrorEventArgs deviceEvent = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;

						UnifiedPOS.CAT.V1_3.CATEvent sEvent = new UnifiedPOS.CAT.V1_3.CATEvent();
						sEvent.ErrorEvent = new ErrorEvent();
						sEvent.ErrorEvent.Source = sessionContext.Device.ToString();
						sEvent.ErrorEvent.EventID = deviceEvent.EventId;
						sEvent.ErrorEvent.TimeStamp = deviceEvent.TimeStamp;
						// EventConvert maps each POS for .NET value to the contract value of the
						// same name. For example, ErrorLocus.InputData becomes the contract
						// ErrorLocus.InputData. A value missing from the table makes the indexer
						// throw KeyNotFoundException, which the outer catch logs and rethrows.
						sEvent.ErrorEvent.ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)EventConvert[deviceEvent.ErrorCode];
						sEvent.ErrorEvent.ErrorCodeExtended = deviceEvent.ErrorCodeExtended;
						sEvent.ErrorEvent.ErrorLocus = (UnifiedPOS.CAT.V1_3.ErrorLocus)EventConvert[deviceEvent.ErrorLocus];
						sEvent.ErrorEvent.ErrorResponse = (UnifiedPOS.CAT.V1_3.ErrorResponse)EventConvert[deviceEvent.ErrorResponse];

						return sEvent;
					}
					#endregion In case of ErrorEvent

					#region In case of OutputCompleteEvent
                    if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
					{
						OutputCompleteEventArgs deviceEvent = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;

						UnifiedPOS.CAT.V1_3.CATEvent sEvent = new UnifiedPOS.CAT.V1_3.CATEvent();
						sEvent.OutputCompleteEvent = new OutputCompleteEvent();
						sEvent.OutputCompleteEvent.Source = sessionContext.Device.ToString();
						sEvent.OutputCompleteEvent.EventID = deviceEvent.EventId;
						sEvent.OutputCompleteEvent.TimeStamp = deviceEvent.TimeStamp;
						sEvent.OutputCompleteEvent.OutputID = deviceEvent.OutputId;

						return sEvent;
					}
					#endregion In case of OutputCompleteEvent

					#region In case of StatusUpdateEvent
                    if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
					{
						StatusUpdateEventArgs deviceEvent = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;

						UnifiedPOS.CAT.V1_3.CATEvent sEvent = new UnifiedPOS.CAT.V1_3.CATEvent();
						sEvent.StatusUpdateEvent = new StatusUpdateEvent();
						sEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
						sEvent.StatusUpdateEvent.EventID = deviceEvent.EventId;
						sEvent.StatusUpdateEvent.TimeStamp = deviceEvent.TimeStamp;
						sEvent.StatusUpdateEvent.Status = deviceEvent.Status;

						return sEvent;
					}
					#endregion In case of StatusUpdateEvent
                    #endregion Return device event information to the consumer

					// Reached when DeviceEventArgs is null or of a type not listed above, and the
					// consumer then gets a Failure fault.
					throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
				}
				finally
				{
					sessionContext.IsPollingNow = false;
					if(index==1)
					{
						// Runs only when this poll was displaced, because the newer call is
						// blocked on this signal before it starts its own wait.
						sessionContext.PreviousPollForUPOSEventEnded.Signal();
					}
				}
                #endregion Wait until any event happen or any PollForUPOSEvent is called
			}
			catch (Exception ex)
			{
				// Faults and other exceptions are logged and rethrown unchanged, so the fault
				// codes chosen above reach the consumer as they are.
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion Polling
		#region SetEventResponse
		/// <summary>
		/// Takes the consumer's answer to the event last returned by PollForUPOSEvent and wakes the
		/// handler waiting for it. Only the first non-null member of Response is used, checked in
		/// the order DirectIO, Error, OutputComplete, StatusUpdate. Its kind must match the stored
		/// args and its EventID must equal theirs. Otherwise an Illegal fault is thrown and nothing
		/// is signalled, so the handler keeps waiting until a valid answer arrives or its timeout
		/// passes.
		/// </summary>
		public virtual void SetEventResponse(string ConsumerID, CATEventResponse Response)
		{
			try
			{
				ISessionContext sessionContext;
				sessionContext = GetSessionContext(ConsumerID);

				// Probibit to call SetEventResponse in case of CallBack mode
				if (sessionContext.ConsumerEventPort != null)
				{
					throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
				}

                #region In case of DirectIOEventResponse
				if (Response.DirectIOEventResponse != null)
				{
					DirectIOEventArgs deviceEvent = sessionContext.DeviceEventArgs as DirectIOEventArgs;
	
					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					if (Response.DirectIOEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

					// Only DirectIO and Error answers store data in DeviceEventResponse.
					// OutputComplete and StatusUpdate answers are validated and then only signal
					// the handler.
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
                #endregion In case of DirectIOEventResponse
                #region In case of ErrorEventResponse
				else if (Response.ErrorEventResponse != null)
				{
					DeviceErrorEventArgs deviceEvent = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;

					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					if (Response.ErrorEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

					sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
				}
                #endregion In case of ErrorEventResponse
                #region In case of OutputCompleteEventResponse
				else if (Response.OutputCompleteEventResponse != null)
				{
					OutputCompleteEventArgs deviceEvent = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;

					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					if (Response.OutputCompleteEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

				}
                #endregion In case of OutputCompleteEventResponse
                #region In case of StatusUpdateEventResponse
				else if (Response.StatusUpdateEventResponse != null)
				{
					StatusUpdateEventArgs deviceEvent = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;

					if (deviceEvent == null)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					if (Response.StatusUpdateEventResponse.EventID != deviceEvent.EventId)
					{
						throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

				}
                #endregion In case of StatusUpdateEventResponse
                #region In case of exception
                else
				{
					// Also raised when Response has no member set at all. Every throw in this
					// method skips the SetEventResponseCalled signal at the end.
					throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                #endregion In case of exception

				// Let event handler know SetEventResponse is called
				sessionContext.SetEventResponseCalled.Signal();
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
        #endregion SetEventResponse
		#endregion CAT Methods
		#region Common Methods

		public override void Dispose()
		{
			base.Dispose();
		}
		#endregion Common Methods
		#endregion Public members

        #region Standard protected and private members
        
		/// <summary>
		/// Rejects a consumerID that fails IsValidSessionID. With throwWhenExistId true the ID must
		/// not belong to an existing session, and with false it must belong to one. Every failure
		/// is an Illegal fault with its own message.
		/// </summary>
		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			#region Illegal consumerID validation
			if (!IsValidSessionID(consumerID))
			{
				throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
			}
			#endregion Illegal consumerID validation

			if (throwWhenExistId)
			{
				#region Duplicate consumerID validation
				if (IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
				}
				#endregion Duplicate consumerID validation
			}
			else
			{
				#region Not consumerID validation
				if (!IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
				}
				#endregion Not consumerID validation
			}
		}

		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			// The device is frozen, closed and detached first, and CloseSessionBase then detaches
			// the session's service-level handlers.
			DisposeDevice(sessionContext);

			// The five handlers OpenSession attached are passed in. The last (transition) handler
			// slot is null.
			CloseSessionBase(sessionContext, 
                SessionContext_ServiceDataEvent,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null);
		}
		
		/// <summary>
		/// Does nothing when the session has no device or the device is already closed. Otherwise
		/// the steps run in a fixed order: FreezeEvents stops new events, and
		/// WaitForEventHandlerReturned lets a handler in progress finish. Then come Close, handler
		/// removal, clearing Device and deleting the async temporary files. Because Device is
		/// cleared, a second call returns at the first check.
		/// </summary>
		protected virtual void DisposeDevice(ISessionContext sessionContext)
		{
			if (sessionContext.Device == null)
			{
				return;
			}

			Cat device;

			device = ConcretizationDevice(sessionContext.Device);

			if (device.State == Microsoft.PointOfService.ControlState.Closed)
			{
				return;
			}

			// Freeze device event from device to service
			device.FreezeEvents = true;  

			// Wait until device event from device to service is complete
			WaitForEventHandlerReturned(sessionContext);

			// As a result of setting FreezeEvents to true, the UPOS device should not send device events to this SO environment anymore.
			device.Close();

			// Release event handler for this Consumer
			device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
            device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
            device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
            device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
			sessionContext.Device = null;        

			// Delete temporary file created for async method
			DeleteAsyncTemporaryFiles(sessionContext);
		}
        
        /// <summary>
        /// This throws a Closed PosControlException when there is no device, which the calling
        /// operation maps to a Closed fault. It returns null when the device is not a Cat.
        /// </summary>
        protected virtual Cat ConcretizationDevice(PosDevice device)
        {
			if (device == null)
			{
				throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
			}

        	return device as Cat;
        }

        /// <summary>
        /// Returns null when deviceEvent is not a CATEvents CATEvent.
        /// </summary>
        protected virtual UnifiedPOS.CATEvents.V1_3.CATEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            return deviceEvent as UnifiedPOS.CATEvents.V1_3.CATEvent;
        }
 
		#endregion Standard protected and private members
		#region Service Specific
		/// <summary>
		/// Returns the legacy service object's BinaryConversion as an int, and 0 for service
		/// objects that are not legacy.
		/// </summary>
		public int GetBinaryConversion(string consumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext;

   				sessionContext = GetSessionContext(consumerID);
                // The device property is accessed inside the delegate given to DeviceThread, and
                // value carries the result out through the closure. Only legacy service objects
                // have BinaryConversion; for the others, 0 is reported.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
                        if (sessionContext.IsLegacySO)
                        {
                            value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                        }
						return;
					}
				);

				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// A PosControlException becomes a UposException fault whose code is looked up in
				// Convert, keeping the extended code and message. For example, ErrorCode.Offline
				// becomes the contract ErrorCode.Offline. Any other exception is logged and
				// rethrown unchanged.
				throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);	
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}


		/// <summary>
		/// Writes BinaryConversion through the same worker-thread delegate pattern as
		/// GetBinaryConversion, and turns errors into faults the same way.
		/// </summary>
		public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			try
			{
				ISessionContext sessionContext
                    = GetSessionContext(consumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate
					{
						// Casting an int to the enum never throws, so out-of-range values are not
						// rejected here. Service objects that are not legacy ignore the value.
						if (sessionContext.IsLegacySO)
						{
							((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (BinaryConversion)binaryConversion;
						}
						return;
					}
				);
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);	
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion Service Specific

    }
}
