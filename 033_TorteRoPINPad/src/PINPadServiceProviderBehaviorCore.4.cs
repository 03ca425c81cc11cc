namespace TorteRo.PINPad
{
	using System;

	using UnifiedPOS.PINPad.V1_3;
	using CodePageEncoding = Microsoft.PointOfService.CodePageEncoding;
	using ErrorCode       = Microsoft.PointOfService.ErrorCode;
	using PosControlException = Microsoft.PointOfService.PosControlException;
	using PropertySetter = Microsoft.PointOfService.PropertySetter;
	using TorteRo = global::TorteRo;
	using WorkerThreadHolder = TorteRo.Common.WorkerThreadHolder;

	using System.Reflection;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.Threading;
	using XmlSchema = global::TorteRo.Common.XmlSchema;

	public partial class PINPadServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, PINPad, System.IDisposable
	{
		/// <summary>
		/// Every request follows the same pattern. It looks up the caller's session and runs the
		/// device call on that session's DeviceThread. A PosControlException that reaches the catch
		/// becomes a FaultException&lt;UposException&gt;: ErrorCode is mapped through Convert, and
		/// ErrorCodeExtended and Message pass through unchanged. Anything else is logged and
		/// rethrown as is.
		/// </summary>
		public virtual void EndEFTTransaction(string ConsumerID, EFTTransactionCompletion CompletionCode)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					// The enums are cast by numeric value, so both must keep matching values.
					ConcretizationDevice(wtHolder.Device).EndEftTransaction
					((Microsoft.PointOfService.EftTransactionCompletion)CompletionCode);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void UpdateKey(string ConsumerID, System.Int32 KeyNum, System.String Key)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(wtHolder.Device).UpdateKey
					(KeyNum, Key);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void VerifyMAC(string ConsumerID, System.String Message)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(wtHolder.Device).VerifyMac
					(Message);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					// The cast is by numeric value, as with the other enum parameters.
					ConcretizationDevice(wtHolder.Device).CheckHealth
					((Microsoft.PointOfService.HealthCheckLevel)Level);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void Claim(string ConsumerID, System.Int32 Timeout)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(wtHolder.Device).Claim
					(Timeout);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual DirectIOData
		DirectIO(string ConsumerID, System.Int32 Command, System.Int32 Data, System.Object Obj)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				// This is assigned on the worker thread and read only after ExecuteOnWorkerThread
				// returns.
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					// Obj must be a string or null; any other type throws InvalidCastException,
					// which is logged and rethrown. Text is converted from the ARTS binary form
					// before it reaches the device, and the device's string is converted back on
					// return.
					value = ConcretizationDevice(wtHolder.Device).DirectIO
					(Command, Data, base.ConvertARTSBinaryToString(wtHolder.IsLegacySO, wtHolder.CodePageConversion, (System.String)Obj));
				});
				return new DirectIOData{Data = value.Data,
				                           Obj = base.ConvertStringToARTSBinary(wtHolder.IsLegacySO, wtHolder.CodePageConversion, (System.String)value.Object)};
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void Release(string ConsumerID)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(wtHolder.Device).Release();
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					// StatisticList reaches the device through its explicit conversion to string.
					ConcretizationDevice(wtHolder.Device).ResetStatistics
					((string)StatisticsBuffer);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual System.String RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				System.String res = null;
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					res = ConcretizationDevice(wtHolder.Device).RetrieveStatistics
					((string)StatisticsBuffer);
				});
				return res;
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
				wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(wtHolder.Device).UpdateStatistics
					((string)StatisticsBuffer);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		public virtual CompareFirmwareResult
		CompareFirmwareVersion(string ConsumerID, System.String FirmwareFileName)
		{
			try
			{
				// This stays InternalError if the device call never assigns it, for example when
				// the callback does not run.
				CompareFirmwareResult result = CompareFirmwareResult.InternalError;
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod
				(FirmwareFileName,
				 true,
				 delegate(string tempPath, object optionalValue)
				{
					// The session is looked up only after the firmware file is available at
					// tempPath, so a bad ConsumerID is reported after the file has been fetched.
					WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
					wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
					{
						// The device sees only the local temp copy, never the name the client
						// passed.
						result = (CompareFirmwareResult)ConcretizationDevice(wtHolder.Device).CompareFirmwareVersion(tempPath
						                                                                                                   );
					});
					return result;
				});
				// This returns the captured variable, not the helper's return value.
				return result;
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}

		}

		public virtual void UpdateFirmware(string ConsumerID, System.String FirmwareFileName)
		{
			try
			{
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod
				(FirmwareFileName,
				 false,
				 delegate(string tempPath, object optionalValue)
				{
					WorkerThreadHolder wtHolder = this.GetSessionContext(ConsumerID);
					wtHolder.DeviceThread.ExecuteOnWorkerThread(delegate
					{
						ConcretizationDevice(wtHolder.Device).UpdateFirmware(tempPath
						                                                       );
					});
					// There is nothing to report; the helper's return value is not used here.
					return null;
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>((UposException)(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}), exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}

		}

		public virtual UnifiedPOS.PINPad.V1_3.UposVersion
		GetWSPOSVersion()
		{
			// This needs no ConsumerID and touches no device.
			return _wsposVersion;
		}

		protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				// This stays set for the whole delivery, including the wait for a response. The
				// finally block clears it even when the callback or the wait throws.
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						sessionContext.CallbackOut.DataEvent(e.Status);
					};
					// The callback runs on a fresh thread, but Join blocks this device event
					// thread until the client call returns. One event is therefore fully delivered
					// before this handler returns.
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// Only when EventRequestProperties was set does the handler clear input
						// properties and/or switch DataEventEnabled back on, as the session flags
						// ask. If the wait times out, neither happens.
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
			}
			catch(ObjectDisposedException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						// Obj is converted to the ARTS binary form before it goes to the client,
						// matching how DirectIO request results are returned.
						DirectIOData d = new UnifiedPOS.PINPad.V1_3.DirectIOData{Data = e.Data,
						                                                        	Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object)
						                                                        };
						sessionContext.CallbackOut.DirectIOEvent(e.EventNumber, d.Data, d.Obj);
					};
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// The client's Data and Obj are written back into the event arguments,
						// with Obj converted from the ARTS binary form. A response that is not a
						// DirectIOData ends in an exception that is only logged, leaving e
						// unchanged.
						DirectIOData d = sessionContext.DeviceEventResponse as DirectIOData;

						e.Data = d.Data;
						e.Object = base.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)d.Obj);
					}
				}
			}
			catch(ObjectDisposedException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						ErrorResponse r = (ErrorResponse)sessionContext.CallbackOut.ErrorEvent((int)e.ErrorCode,
						                                                                       (int)e.ErrorCodeExtended,
						                                                                       (int)e.ErrorLocus);
						// The client's answer is mapped through EventConvert and written into the
						// event arguments, which is where the device reads its error response.
						e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[r];
					};
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						ErrorResponse r = (ErrorResponse)sessionContext.DeviceEventResponse;
						e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[r];
					}
					else
					{
						// If no answer arrives within EventResponseTimeout, the device is told to
						// Clear.
						e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
					}
				}
			}
			catch(ObjectDisposedException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						sessionContext.CallbackOut.OutputCompleteEvent(e.OutputId);
					};
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// This only waits for the client to acknowledge. No response content is used
					// for this event type.
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			}
			catch(ObjectDisposedException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						sessionContext.CallbackOut.StatusUpdateEvent(e.Status);
					};
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			}
			catch(ObjectDisposedException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						sessionContext.CallbackOut.TransitionEvent((int)e.Code);
					};
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			}
			catch(ObjectDisposedException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}
	}
}
