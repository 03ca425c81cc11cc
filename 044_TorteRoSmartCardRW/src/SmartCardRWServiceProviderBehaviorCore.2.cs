namespace TorteRo.SmartCardRW
{
	using System;
	using System.Threading;
	using Microsoft.PointOfService;
	using TorteRo.Common;
	using UnifiedPOS.SmartCardRW.V1_3;
	using System.ServiceModel;
	using System.Reflection;

	public partial class SmartCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.SmartCardRW.V1_3.SmartCardRW
	{
		#region IPOSCommon

		public virtual void ClearInputProperties(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// Every device call runs through the session's worker thread; an exception raised
				// there is expected to surface on this thread so the catch blocks below can
				// translate it.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).ClearInputProperties();
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// Device errors become a typed UposException fault carrying the mapped error code
				// and the extended code; other exceptions are logged and rethrown unchanged.
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}


		public virtual void ClearOutput(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).ClearOutput();
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}
		#endregion

		#region ISmartCardRW

		public virtual void BeginInsertion(string ConsumerID, int Timeout)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void BeginRemoval(string ConsumerID, int Timeout)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void EndInsertion(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).EndInsertion();
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void EndRemoval(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).EndRemoval();
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual byte[] ReadData(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction Action, byte[] Data)
		{
			try
			{
				byte[] value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// ReadData fills Data by ref; the result is copied inside the delegate because
					// the worker thread writes it, and value stays null if the call throws.
					ConcretizationDevice(sessionContext.Device).ReadData((int)Action,ref Data);
					value = Data;
				});
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void WriteData(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction Action, byte[] Data)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).WriteData((int)Action,Data);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}
		#endregion

		#region IPOSDevice

		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel Level)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).CheckHealth((int)Level);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void Claim(string ConsumerID, int Timeout)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).Claim(Timeout);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual UnifiedPOS.SmartCardRW.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
		{
			try
			{
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// Obj is sent as a string in the service's binary text form and converted for
					// the device with the session's legacy and code page settings; a non-string
					// Obj makes this cast throw.
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command,ref Data,(string)ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
				});
				// value.Object is cast to string, so a device reply whose Object is not a string
				// throws here.
				return new UnifiedPOS.SmartCardRW.V1_3.DirectIOData(){Data = value.Data,Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)};
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void Release(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).Release();
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}
		#endregion

		#region ISmartCardRWStatistics

		public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).ResetStatistics(StatisticsBuffer);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				string res = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// StatisticsBuffer is passed by ref but only the returned string goes back to
					// the client.
					res = ConcretizationDevice(sessionContext.Device).RetrieveStatistics(ref StatisticsBuffer);
				});
				return res;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).UpdateStatistics(StatisticsBuffer);
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}
		#endregion

		#region ISmartCardRWDeviceFirmware

		public virtual UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult result = UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Unknown;
				// The firmware name is resolved to a temporary file first, and the device sees
				// only that local path; result stays Unknown if the device is never reached.
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName){
					ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
						result = (UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult)ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName);
					});
				});
				return result;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}

		public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				// Same as CompareFirmwareVersion, but with the helper's flag set to false rather
				// than true.
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName){
					ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
						ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
					});
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}
		#endregion

		#region IWSPOSCommon Members

		public virtual UnifiedPOS.SmartCardRW.V1_3.UposVersion GetWSPOSVersion()
		{
			return this._wsposVersion;
		}
		#endregion

		#region Device event handler

		/// <summary>
		/// Hands a device data event to the client and waits for its reply; the device's
		/// ClearInputProperties and DataEventEnabled are applied here only if the client asks for
		/// them.
		/// </summary>
		protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				// UPOSEventHandlingOnGoing stays true for the whole handler, including the wait
				// for the client's reply; the finally block always resets it, even when the wait
				// times out or logging swallows an exception.
				sessionContext.UPOSEventHandlingOnGoing = true;
				// With no consumer event port, the client is expected to pick up the event by
				// waiting on DeviceEventHappened; the handler then blocks this device thread for
				// up to EventResponseTimeout waiting for SetEventResponseCalled.
				if (sessionContext.ConsumerEventPort == null)
				{
					// DeviceEventArgs must be stored before DeviceEventHappened is signalled, or a
					// waiting client could wake and read the previous event's arguments.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// If the client never replies within EventResponseTimeout, nothing is changed
					// on the device and the event is dropped.
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// The flags below are acted on only when EventRequestProperties is set;
						// without it the reply is taken but DataEventEnabled stays as the device
						// left it, so no further data events arrive until a client re-enables it.
						if(sessionContext.EventRequestProperties != null)
						{
							if(sessionContext.CallClearInputProperties)
							{
								ConcretizationDevice(sessionContext.Device).ClearInputProperties();
							}
							if(sessionContext.SetDataEventEnabled)
							{
								ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
							}
						}
					}
				}
				else
				{
					// With a consumer event port, the same hand-off runs on a new thread, but Join
					// makes this handler wait for it, so the device's event thread is held just as
					// long as in the other branch.
					Thread thrd = null;
					ThreadStart ts = new ThreadStart(delegate{
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
						{
							if(sessionContext.EventRequestProperties != null)
							{
								if(sessionContext.CallClearInputProperties)
								{
									ConcretizationDevice(sessionContext.Device).ClearInputProperties();
								}
								if(sessionContext.SetDataEventEnabled)
								{
									ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
								}
							}
						}
					});
					thrd = new Thread(ts);
					thrd.Start();
					thrd.Join();
				}
			}
			catch(System.ObjectDisposedException exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			catch(Exception exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			finally
			{
				// sender is cast again because the try block's local is out of scope here; if
				// sender is not an ISessionContext this line throws from the finally block.
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Hands a DirectIO event to the client and copies the client's Data and Obj back into the
		/// event arguments, so the device sees the reply once this handler returns.
		/// </summary>
		protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
		{
			try
			{
				ThreadStart ts = null;
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if (sessionContext.ConsumerEventPort == null)
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// The client's reply is expected to be a DirectIOData; any other type
						// makes res null, and the NullReferenceException is caught and logged,
						// leaving e unchanged.
						UnifiedPOS.SmartCardRW.V1_3.DirectIOData res = sessionContext.DeviceEventResponse as UnifiedPOS.SmartCardRW.V1_3.DirectIOData;
						e.Data = res.Data;
						// Obj arrives in the service's string form and is turned back into the
						// device string form with the session's legacy and code page settings, the
						// reverse of what DirectIO does with its reply.
						e.Object = (object)ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)res.Obj);
					}
				}
				else
				{
					Thread thrd = null;
					// ts is always null here, so a new delegate is built on every event.
					if(ts == null)
					{
						ts = new ThreadStart(delegate{
							sessionContext.DeviceEventArgs = e;
							sessionContext.DeviceEventHappened.Signal();
							if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
							{
								UnifiedPOS.SmartCardRW.V1_3.DirectIOData res = sessionContext.DeviceEventResponse as UnifiedPOS.SmartCardRW.V1_3.DirectIOData;
								e.Data = res.Data;
								e.Object = (object)ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)res.Obj);
							}
						});
					}
					thrd = new Thread(ts);
					thrd.Start();
					thrd.Join();
				}
			}
			catch(System.ObjectDisposedException exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			catch(Exception exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			finally
			{
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Hands an error event to the client and sets the device's ErrorResponse from the client's
		/// reply, falling back to Clear when no reply comes.
		/// </summary>
		protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
		{
			try
			{
				ThreadStart ts = null;
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if (sessionContext.ConsumerEventPort == null)
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// A direct cast is used, so a reply that is not an ErrorResponse throws,
						// is logged, and leaves e.ErrorResponse at the device's own default.
						UnifiedPOS.SmartCardRW.V1_3.ErrorResponse res = (UnifiedPOS.SmartCardRW.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
						// EventConvert maps the service's ErrorResponse to the device's
						// ErrorResponse.
						e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[res];
					}
					else
					{
						// With no reply in time, the error is answered with Clear so the device
						// does not stay blocked on the error event.
						e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
					}
				}
				else
				{
					Thread thrd = null;
					if(ts == null)
					{
						ts = new ThreadStart(delegate{
							sessionContext.DeviceEventArgs = e;
							sessionContext.DeviceEventHappened.Signal();
							if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
							{
								UnifiedPOS.SmartCardRW.V1_3.ErrorResponse res = (UnifiedPOS.SmartCardRW.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
								e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[res];
							}
							else
							{
								e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
							}
						});
					}
					thrd = new Thread(ts);
					thrd.Start();
					thrd.Join();
				}
			}
			catch(System.ObjectDisposedException exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			catch(Exception exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			finally
			{
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}
		#endregion
	}
}
