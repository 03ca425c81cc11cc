/*
 * Relays UnifiedPOS PINPad contract calls from remote consumers to a Microsoft.PointOfService
 * PinPad device, and relays that device's events back. Each method looks up the caller's session
 * context by ConsumerID, runs the device call through that session's DeviceThread, and converts
 * argument and result types between the contract and the device library. A PosControlException is
 * logged and rethrown as a FaultException carrying a UposException with the mapped error code;
 * other exceptions are logged and rethrown unchanged. Each event handler either forwards the event
 * to the consumer's event port or stores it in the session context and waits for a response, which
 * some handlers write back into the device's event arguments.
 */
namespace TorteRo.PINPad
{
	using System;
	using System.Collections.Generic;

	using UnifiedPOS.PINPad.V1_3;
	using ErrorCode       = Microsoft.PointOfService.ErrorCode;
	using PosControlException = Microsoft.PointOfService.PosControlException;
	using StatisticCategories = Microsoft.PointOfService.StatisticCategories;
	using TorteRo = global::TorteRo;
	using WorkerThreadHolder = TorteRo.Common.WorkerThreadHolder;

	using System.Reflection;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using System.Threading;

	public partial class PINPadServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, PINPad, System.IDisposable
	{
		/// <summary>
		/// CompletionCode is converted by casting, so the contract enum and the device enum must
		/// share underlying values for the completion to reach the device unchanged.
		/// </summary>
		public virtual void EndEFTTransaction(string ConsumerID, EFTTransactionCompletion CompletionCode)
		{
			try
			{
				// The session lookup sits inside the try, so an exception from it is logged and
				// rethrown in the same way as one from the device.
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// The device is reached only through the session's DeviceThread; the delegate
				// captures sessionContext and the method arguments.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(sessionContext.Device).EndEftTransaction
					((Microsoft.PointOfService.EftTransactionCompletion)CompletionCode);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				// The Convert table maps the device library's ErrorCode to the contract's;
				// ErrorCodeExtended and the message are carried over unchanged, so the consumer
				// receives a typed WCF fault instead of the device exception.
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				// A bare throw keeps the original stack trace; only PosControlException is turned
				// into a fault.
				throw;
			}
		}

		/// <summary>
		/// KeyNum and Key are passed to the device unchanged; no check on either happens here.
		/// </summary>
		public virtual void UpdateKey(string ConsumerID, System.Int32 KeyNum, System.String Key)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(sessionContext.Device).UpdateKey
					(KeyNum, Key);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Message reaches the device as given, with no code-page conversion, unlike the Obj string
		/// in DirectIO.
		/// </summary>
		public virtual void VerifyMAC(string ConsumerID, System.String Message)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(sessionContext.Device).VerifyMac
					(Message);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Level is converted by casting its underlying value to the device's HealthCheckLevel.
		/// </summary>
		public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(sessionContext.Device).CheckHealth
					((Microsoft.PointOfService.HealthCheckLevel)Level);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Timeout is passed straight to the device's Claim; no value is rejected or adjusted here.
		/// </summary>
		public virtual void Claim(string ConsumerID, System.Int32 Timeout)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(sessionContext.Device).Claim
					(Timeout);
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Round-trips the Obj payload through the ARTS binary conversions. The incoming string is
		/// converted before the device call, and the device's Object is converted back on return.
		/// Both conversions depend on the session's IsLegacySO and CodePageConversion, while Data
		/// passes through as an integer.
		/// </summary>
		public virtual DirectIOData
		DirectIO(string ConsumerID, System.Int32 Command, System.Int32 Data, System.Object Obj)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// Declared outside the delegate so the worker-thread call can assign it and the
				// return statement can read it afterwards. The read sees the device's answer only
				// if the delegate has run by the time ExecuteOnWorkerThread returns.
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					// Obj is cast to string, so a payload of another non-null type throws
					// InvalidCastException before the device is called.
					value = ConcretizationDevice(sessionContext.Device).DirectIO
					(Command, Data, base.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (System.String)Obj));
				});
				// value.Object is cast to string as well, so an Object of another type throws
				// InvalidCastException after the device call has already happened.
				return new DirectIOData{Data = value.Data,
				                           Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (System.String)value.Object)};
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Release takes nothing beyond the consumer, so the session context alone selects the
		/// device that is released.
		/// </summary>
		public virtual void Release(string ConsumerID)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					ConcretizationDevice(sessionContext.Device).Release();
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Turns the contract's statistic list into a list of names and picks the device overload
		/// by their count and content.
		/// </summary>
		public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);

					// Only Name is read; any Value on the incoming statistics plays no part in a
					// reset.
					List<string> names = new List<string>();
					foreach (UnifiedPOS.PINPad.V1_3.Statistic stat in StatisticsBuffer)
					{
						names.Add(stat.Name);
					}

					// The number of names chooses the overload. Zero names resets every statistic.
					// One name may be a category name ("", "M_" or "U_") or a single
					// statistic. Two or more are passed as an array, where category names are not
					// expanded.
					switch (names.Count)
					{
						case 0:
							device.ResetStatistics();
							break;
						case 1:
							string name = names[0];
							switch (name)
							{
								// Example: a buffer with one entry named "M_" resets the
								// Manufacturer category, while one entry named "M_Count" falls to
								// default and resets only that statistic.
								case "":
									device.ResetStatistics( StatisticCategories.All );
									break;
								case "M_":
									device.ResetStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									device.ResetStatistics(StatisticCategories.Upos);
									break;
								default:
									device.ResetStatistic(name);
									break;
							}
							break;
						default:
							device.ResetStatistics(names.ToArray());
							break;
					}
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Follows the same selection as ResetStatistics, but each branch stores the device's
		/// returned string in res.
		/// </summary>
		public virtual System.String RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// This stays null if the delegate never assigns it, and that null is then returned
				// to the consumer.
				System.String res = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);

					List<string> names = new List<string>();
					foreach (UnifiedPOS.PINPad.V1_3.Statistic stat in StatisticsBuffer)
					{
						names.Add(stat.Name);
					}

					// Example: ["U_"] retrieves the UnifiedPOS category, while ["U_", "X"] passes
					// both strings as a two-element array to the array overload.
					switch (names.Count)
					{
						case 0:
							res = device.RetrieveStatistics();
							break;
						case 1:
							string name = names[0];
							switch (name)
							{
								case "":
									res = device.RetrieveStatistics(StatisticCategories.All);
									break;
								case "M_":
									res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									res = device.RetrieveStatistics(StatisticCategories.Upos);
									break;
								default:
									res = device.RetrieveStatistic(name);
									break;
							}
							break;
						default:
							res = device.RetrieveStatistics(names.ToArray());
							break;
					}
				});
				// This is reached only after the worker-thread call returns; an exception from
				// that call skips it and goes to the catch blocks.
				return res;
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Unlike the reset and retrieve methods, this reads each entry's Value and pairs it with
		/// its Name in a device Statistic.
		/// </summary>
		public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
				{
					Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);

					List<Microsoft.PointOfService.Statistic> stats = new List<Microsoft.PointOfService.Statistic>();

					foreach (UnifiedPOS.PINPad.V1_3.Statistic stat in StatisticsBuffer)
					{
						stats.Add(new Microsoft.PointOfService.Statistic(stat.Name, stat.Value));
					}

					switch (stats.Count)
					{
						// An empty buffer calls the array overload with an empty array, instead of
						// the no-argument overload used by the other two statistics methods.
						case 0:
							device.UpdateStatistics(stats.ToArray());
							break;
						case 1:
							Microsoft.PointOfService.Statistic stat = stats[0];
							string name = stat.Name;
							switch (name)
							{
								case "":
									// A lone category name applies one value to the whole
									// category; for example, a single entry named "" applies its
									// Value to every statistic through StatisticCategories.All.
									device.UpdateStatistics( StatisticCategories.All , stat.Value );
									break;
								case "M_":
									device.UpdateStatistics(StatisticCategories.Manufacturer, stat.Value);
									break;
								case "U_":
									device.UpdateStatistics(StatisticCategories.Upos, stat.Value);
									break;
								default:
									device.UpdateStatistic(stat.Name, stat.Value);
									break;
							}
							break;
						default:
							device.UpdateStatistics(stats.ToArray());
							break;
					}
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}
		}

		/// <summary>
		/// Lets the helper turn FirmwareFileName into a temporary file path, then compares the
		/// device firmware against that file. The device's result is cast by underlying value to
		/// the contract enum.
		/// </summary>
		public virtual CompareFirmwareResult
		CompareFirmwareVersion(string ConsumerID, System.String FirmwareFileName)
		{
			try
			{
				// This stays Unknown if the device call never assigns it, for example when the
				// callback does not run.
				CompareFirmwareResult result = CompareFirmwareResult.Unknown;
				// This passes true as the second argument, while UpdateFirmware passes false. The
				// session lookup and the device call run only inside the callback that the helper
				// invokes with tempPath.
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod
				(FirmwareFileName,
				 true,
				 delegate(string tempPath)
				{
					// The session is looked up inside the callback, so an unknown ConsumerID is
					// detected only after the helper has produced a path.
					TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
					{
						result = (CompareFirmwareResult)ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempPath
						                                                                                                   );
					});
				});
				// This returns the captured variable the device call assigned.
				return result;
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}

		}

		/// <summary>
		/// Same flow as CompareFirmwareVersion, but with no result; the device call is the only
		/// work done with tempPath.
		/// </summary>
		public virtual void UpdateFirmware(string ConsumerID, System.String FirmwareFileName)
		{
			try
			{
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod
				(FirmwareFileName,
				 false,
				 delegate(string tempPath)
				{
					TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
					{
						ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempPath
						                                                       );
					});
				});
			}
			catch(PosControlException exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw new FaultException<UposException>(new UposException{ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[exc.ErrorCode], ErrorCodeExtended = exc.ErrorCodeExtended}, exc.Message);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
				throw;
			}

		}

		/// <summary>
		/// Returns the stored _wsposVersion with no session lookup, device call or exception
		/// translation, so it needs no ConsumerID.
		/// </summary>
		public virtual UnifiedPOS.PINPad.V1_3.UposVersion
		GetWSPOSVersion()
		{
			return _wsposVersion;
		}

		/// <summary>
		/// Relays a device data event. With a consumer event port, OnDataEvent runs on a new thread
		/// that this handler joins, so the calling thread is blocked until forwarding finishes.
		/// Without a port, the event is stored in the session context, DeviceEventHappened is
		/// signalled, and the handler waits up to EventResponseTimeout for SetEventResponseCalled.
		/// </summary>
		protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
		{
			try
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				// Set before either branch and cleared in finally, so the flag stays true for the
				// whole relay, including the wait for a response.
				sessionContext.UPOSEventHandlingOnGoing = true;
				if(sessionContext.ConsumerEventPort != null)
				{
					ThreadStart task = null;
					task = delegate
					{
						OnDataEvent(sender, e);
					};
					// Join makes the handler wait for the forwarding thread, so OnDataEvent has
					// finished before finally clears the flag.
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					// The arguments are stored before the signal, so code that wakes on
					// DeviceEventHappened finds them already in place.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// On a timeout the follow-up is skipped, and input properties and
					// DataEventEnabled stay as the device left them.
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// The follow-up runs only when EventRequestProperties is non-null; the two
						// flags below then choose which actions take place.
						if(sessionContext.EventRequestProperties != null)
						{
							// When both flags are set, input properties are cleared before data
							// events are enabled again.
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
				// Both catch blocks only log, and neither rethrows, so the exception stops here.
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			catch(Exception exc)
			{
				this.LogWriteLineException(MethodBase.GetCurrentMethod(), exc);
			}
			finally
			{
				TorteRo.Common.ISessionContext sessionContext = sender as TorteRo.Common.ISessionContext;
				// The cast is repeated because the variable in the try block is out of scope here;
				// the flag is cleared whether the relay succeeded, timed out or failed.
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Relays a DirectIO event in the same way as the data event. In the waiting branch, the
		/// DirectIOData response is written back into e, so the device receives the consumer's
		/// answer in its event arguments.
		/// </summary>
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
						OnDirectIOEvent(sender, e);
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
						DirectIOData d = sessionContext.DeviceEventResponse as DirectIOData;

						e.Data = d.Data;
						// The same ARTS binary to string conversion that DirectIO applies to its
						// incoming Obj, driven by the same two session settings.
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

		/// <summary>
		/// Relays a device error event; in the waiting branch, the response or its absence sets
		/// e.ErrorResponse.
		/// </summary>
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
						OnErrorEvent(sender, e);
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
						// EventConvert maps the contract's ErrorResponse to the device library's
						// value before it is written into e.
						e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[r];
					}
					else
					{
						// With no response within EventResponseTimeout, the error response is set
						// to Clear.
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

		/// <summary>
		/// Handles output-complete events in the same shape as the other handlers, but the port
		/// branch forwards nothing and the waiting branch reads no response.
		/// </summary>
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
						// The PINPadEvents contract has no OutputCompleteEvent: nothing is sent.
					};
					// The empty delegate still runs on a started and joined thread, so this branch
					// does no work beyond creating and finishing that thread.
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// The wait result is discarded: after a response or a timeout, the handler
					// ends the same way, with e untouched.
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

		/// <summary>
		/// Forwards status updates through OnStatusUpdateEvent when a port exists; otherwise it
		/// stores e and waits without reading any response.
		/// </summary>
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
						OnStatusUpdateEvent(sender, e);
					};
					Thread taskThread = new Thread(task);
					taskThread.Start();
					taskThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// The handler returns after a response or after EventResponseTimeout elapses,
					// whichever comes first.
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

		/// <summary>
		/// Transition events are handled like output-complete events: nothing is forwarded to a
		/// port, and the waiting branch applies no response.
		/// </summary>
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
						// The PINPadEvents contract has no TransitionEvent: nothing is sent.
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
