using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

using Microsoft.PointOfService;

using UnifiedPOS;

using TorteRo.Common;

using enumUPOSMethodErrorCode = UnifiedPOS.FiscalPrinter.V1_3.ErrorCode;
using enumUPOSResult = UnifiedPOS.FiscalPrinter.V1_3.CompareFirmwareResult;
using typeUPOSVersion = UnifiedPOS.FiscalPrinter.V1_3.UposVersion;

using WSPOS_TYPE_1_3 = UnifiedPOS.FiscalPrinter.V1_3;

namespace TorteRo.FiscalPrinter
{
	#region FiscalPrinterServiceProviderBehaviorCore

	/// <summary>
	/// FiscalPrinterServiceProviderBehaviorCore
	/// </summary>
	public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, WSPOS_TYPE_1_3.FiscalPrinter
	{
		#region Service Implementation

		#region public Method


		/// <summary>
		/// <para>Provides a way to communicate directly with a POS peripheral or with a service object.</para>
		/// <para>This method allows UnifiedPOS applications to communicate directly with
		/// POS peripherals (specifically Service Objects) and take advantage of features
		/// that are not available through the control. Because the control does not support
		/// a standard way to perform these operations, the service object or peripheral vendor
		/// must define interface to the properties, methods, or functionality through the command,
		/// data, and object parameters.
		/// To implement general DirectIO functionality, the control must send the data
		/// and command parameters directly to the service object. DirectIO then transfers
		/// control directly to the service object, which may either execute or return a failure.
		/// Any data returned from the SO is passed directly back to the UnifiedPOS application.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <param name="Command">
		/// <para>The command to be sent to the device.</para>
		/// </param>
		/// <param name="Data">
		/// <para>A value of data to accompany the command.</para>
		/// </param>
		/// <param name="Obj">
		/// <para>An object that accompanies the command. It is converted from ARTS binary form
		/// before it is passed to the device, and the returned object is converted back.</para>
		/// </param>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual WSPOS_TYPE_1_3.DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj)
		{
			try
			{
				#region Add your implementation code here.

				// Declared outside the delegate so the value set on the worker thread can be
				// returned here.
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
				{
					// Obj must be a string or null, since the cast throws InvalidCastException
					// otherwise and that reaches the client as an unmapped exception. The object
					// is converted from ARTS binary using the session's legacy and code page
					// settings before the device sees it.
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
				});
				
				// The returned Object goes through the reverse conversion with the same session
				// settings.
				return (new WSPOS_TYPE_1_3.DirectIOData{ Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)});

				#endregion
			}
			catch (PosControlException posExp)
			{
				// PosControlException becomes a typed UposException fault, with the error code
				// mapped through Convert and ErrorCodeExtended and the message kept. Every method
				// below follows the same pattern.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				// Any other exception is logged and rethrown unchanged, so the client does not get
				// a typed UposException.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}

		}

		/// <summary>
		/// <para>Releases the device claimed by the session.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual void Release(string ConsumerID)
		{
			try
			{
				#region Add your implementation code here.

				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
				{
					ConcretizationDevice(sessionContext.Device).Release();
				});

				#endregion
			}
			catch (PosControlException posExp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}
		}

		/// <summary>
		/// <para>Initiates resetting of the supplied statistics.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <param name="StatisticsBuffer">
		/// <para>The statistics to be reset.</para>
		/// </param>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual void ResetStatistics(
			string ConsumerID,
			WSPOS_TYPE_1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				#region Add your implementation code here.

				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
				{
					// StatisticsBuffer must not be null. Its names pick the device call: none
					// resets all statistics, a lone "", "M_" or "U_" a whole category, any other
					// single name that statistic, and two or more names that list.
					Microsoft.PointOfService.FiscalPrinter posDev = ConcretizationDevice(sessionContext.Device);
					System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
					foreach (WSPOS_TYPE_1_3.Statistic tmp in StatisticsBuffer)
					{
						tmpList.Add(tmp.Name);
					}
					switch (tmpList.Count)
					{
						case 0:
							posDev.ResetStatistics();
							break;
						case 1:
							switch (tmpList[0])
							{
								case "":
									posDev.ResetStatistics(StatisticCategories.All);
									break;
								case "M_":
									posDev.ResetStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									posDev.ResetStatistics(StatisticCategories.Upos);
									break;
								default:
									posDev.ResetStatistic(tmpList[0]);
									break;
							}
							break;
						default:
							posDev.ResetStatistics(tmpList.ToArray());
							break;
					}
				});

				#endregion
			}
			catch (PosControlException posExp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}
		}

		/// <summary>
		/// <para>Returns the supplied statistics.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <param name="StatisticsBuffer">
		/// <para>The statistics to be retrieved.</para>
		/// </param>
		/// <returns>
		/// <para>The retrieved statistics.</para>
		/// </returns>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual string RetrieveStatistics(
			string ConsumerID,
			WSPOS_TYPE_1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				#region Add your implementation code here.

				string res = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
				{
					// res is declared outside the delegate so the statistics text set on the
					// worker thread can be returned. The names pick the device call as in
					// ResetStatistics.
					Microsoft.PointOfService.FiscalPrinter posDev = ConcretizationDevice(sessionContext.Device);
					System.Collections.Generic.List<string> tmpList = new System.Collections.Generic.List<string>();
					foreach (WSPOS_TYPE_1_3.Statistic tmp in StatisticsBuffer)
					{
						tmpList.Add(tmp.Name);
					}
					switch (tmpList.Count)
					{
						case 0:
							res = posDev.RetrieveStatistics();
							break;
						case 1:
							switch (tmpList[0])
							{
								case "":
									res = posDev.RetrieveStatistics(StatisticCategories.All);
									break;
								case "M_":
									res = posDev.RetrieveStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									res = posDev.RetrieveStatistics(StatisticCategories.Upos);
									break;
								default:
									res = posDev.RetrieveStatistic(tmpList[0]);
									break;
							}
							break;
						default:
							res = posDev.RetrieveStatistics(tmpList.ToArray());
							break;
					}
				});

				return res;

				#endregion
			}
			catch (PosControlException posExp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}
		}

		/// <summary>
		/// <para>Provides an update of statistics.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <param name="StatisticsBuffer">
		/// <para>The statistics to be updated.</para>
		/// </param>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual void UpdateStatistics(
			string ConsumerID,
			WSPOS_TYPE_1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				#region Add your implementation code here.

				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
				{
					// Each entry becomes a name/value pair, values passed through unconverted. A
					// lone "", "M_" or "U_" entry sets its value on a whole category, any other
					// single name that statistic; other lists go to the array overload.
					Microsoft.PointOfService.FiscalPrinter posDev = ConcretizationDevice(sessionContext.Device);
					System.Collections.Generic.List<Microsoft.PointOfService.Statistic> tmpList = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();
					foreach (WSPOS_TYPE_1_3.Statistic tmp in StatisticsBuffer)
					{
						tmpList.Add(new Microsoft.PointOfService.Statistic(tmp.Name, tmp.Value));
					}
					switch (tmpList.Count)
					{
						case 1:
							Microsoft.PointOfService.Statistic single = tmpList[0];
							switch (single.Name)
							{
								case "":
									posDev.UpdateStatistics(StatisticCategories.All, single.Value);
									break;
								case "M_":
									posDev.UpdateStatistics(StatisticCategories.Manufacturer, single.Value);
									break;
								case "U_":
									posDev.UpdateStatistics(StatisticCategories.Upos, single.Value);
									break;
								default:
									posDev.UpdateStatistic(single.Name, single.Value);
									break;
							}
							break;
						default:
							posDev.UpdateStatistics(tmpList.ToArray());
							break;
					}
				});
				
				#endregion
			}
			catch (PosControlException posExp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}
		}

		/// <summary>
		/// <para>Compares the firmware version of the device with a firmware version file indicated by the method.</para>
		/// <para>The file name may be given as a URI; the file is made available as a local
		/// temporary file before the comparison.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <param name="FirmwareFileName">
		/// <para>File name or URI of the firmware file.</para>
		/// </param>
		/// <returns>
		/// <para>The result of the comparison.</para>
		/// </returns>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual WSPOS_TYPE_1_3.CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName)
		{
			try
			{
				#region Add your implementation code here.
			
				// Returned as Unknown if the callback never sets result.
				enumUPOSResult result = enumUPOSResult.Unknown;

				//for Support URI into property value
				string uriFileName = FirmwareFileName;
				// This is true here but false in UpdateFirmware. The helper calls the delegate
				// with a local temporary file name.
				bool isRemoteFile = true;

				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(uriFileName, isRemoteFile, 
					delegate(string tempFileName)
					{
						// The session is looked up inside the callback, so it happens only after
						// the temporary file has been prepared.
						ISessionContext sessionContext = GetSessionContext(ConsumerID);

						sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
						{
                            // A plain numeric cast, which depends on the device's comparison
                            // values lining up with enumUPOSResult.
                            result = (enumUPOSResult) ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName);
						});
					});
				return result;

				#endregion
			}
			catch (PosControlException posExp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}
		}

		/// <summary>
		/// <para>Initiates downloading firmware to the device.</para>
		/// 
		/// <para>This method updates firmware of the device by the firmware version file indicated by the argument.</para>
		/// <para>Download of firmware starts by this method, and the service object gives notification of completion by
		/// a StatusUpdate event.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <param name="FirmwareFileName">
		/// <para>File name of firmware.</para>
		/// </param>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName)
		{
			try
			{
				#region Add your implementation code here.
				
				//for Support URI into property value
				string uriFileName = FirmwareFileName;
				bool isRemoteFile = false;

				UriToTempFileHelper.TargetMethod targetMethod = delegate(string tempFileName)
				{
					ISessionContext sessionContext = GetSessionContext(ConsumerID);

					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() 
					{
                        // The temporary file is kept for the update and deleted when the device is
                        // closed.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                        // The call only starts the download, and completion reaches clients later
                        // as a StatusUpdate event.
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
					});
				};

				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(uriFileName, isRemoteFile, targetMethod);

				#endregion
			}
			catch (PosControlException posExp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posExp);
				throw new FaultException<WSPOS_TYPE_1_3.UposException>(
					new WSPOS_TYPE_1_3.UposException() { ErrorCode = (enumUPOSMethodErrorCode)Convert[posExp.ErrorCode], ErrorCodeExtended = posExp.ErrorCodeExtended },
					posExp.Message);
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}
		}

		/// <summary>
		/// <para>Retrieves the version of the WSPOS Service Provider Interface (SPI) that the Service Provider was developed for.</para>
		/// <para>This method allows UnifiedPOS applications to determine the WSPOS Service Provider
		/// Interface (SPI) version number that the service supports.</para>
		/// </summary>
		public virtual typeUPOSVersion GetWSPOSVersion()
		{
			// Needs no session and no device access, so it has no exception mapping.
			return _wsposVersion;
		}

		#endregion

		#region protected event handler

		protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
		{
			try
			{
				try
				{
					#region Add your implementation code here.

					ISessionContext sessionContext = sender as ISessionContext;

					// Marks the session as busy while the device waits for a response. The finally
					// block clears the flag on every exit.
					sessionContext.UPOSEventHandlingOnGoing = true;
					
					// With a callback channel, the hand-off runs on a separate thread that is
					// joined at once. The device's event call still blocks until the client
					// responds or EventResponseTimeout passes.
					if (sessionContext.ConsumerEventPort != null)
					{
						Thread thread = new Thread(delegate()
						{
							sessionContext.DeviceEventArgs = e;
							// DeviceEventArgs is set before signalling because a waiting poll
							// reads it as soon as DeviceEventHappened fires.
							sessionContext.DeviceEventHappened.Signal();

							// The result of the wait is not used, since this event passes nothing
							// back to the device.
							sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
						});
						thread.Start();
						thread.Join();
					}
					else
					{
						// Without a callback channel the hand-off runs on the device's event
						// thread itself.
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						
						sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
					}
					#endregion
				}
				catch (System.ObjectDisposedException objDispExp)
				{
					//NOTE: This exception occurs in a closed process.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), objDispExp);
				}
				catch (Exception genExp)
				{
					// Exceptions are logged and not rethrown, so the device's event call returns
					// without a client response.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), genExp);
				}
			}
			finally 
			{ 
				ISessionContext sessionContext = sender as ISessionContext;
				// sender must be an ISessionContext, otherwise this line throws from the finally
				// block.
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
		{
			try
			{
				try
				{
					#region Add your implementation code here.

					Thread thread = null;

					ISessionContext sessionContext = sender as ISessionContext;

					sessionContext.UPOSEventHandlingOnGoing = true;
					
					if (sessionContext.ConsumerEventPort != null)
					{
						// The event is pushed to the consumer's FiscalPrinterEvents endpoint, which
						// answers with the Data and Object handed back to the device.
						thread = new Thread(delegate()
						{
							PushDirectIOEvent(sessionContext, e);
						});
						thread.Start();
						thread.Join();
					}
					else
					{
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						
						// On timeout, e keeps the values the device sent. On a response, Data and
						// Object are replaced with the client's values, and Object is converted
						// from ARTS binary.
						if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
						{
							// The "as" cast gives null when the stored response is not
							// DirectIOData. The exception from the next line is then caught and
							// logged, and e is left unchanged.
							WSPOS_TYPE_1_3.DirectIOData result = sessionContext.DeviceEventResponse as WSPOS_TYPE_1_3.DirectIOData;
							e.Data = result.Data;
							e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)result.Obj);
						}
					}
					#endregion
				}
				catch (System.ObjectDisposedException objDispExp)
				{
					//NOTE: This exception occurs in a closed process.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), objDispExp);
				}
				catch (Exception genExp)
				{
					LogWriteLineException(MethodInfo.GetCurrentMethod(), genExp);
				}
			}
			finally 
			{ 
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
		{
			try
			{
				try
				{
					#region Add your implementation code here.

					Thread thread = null;

					ISessionContext sessionContext = sender as ISessionContext;

					sessionContext.UPOSEventHandlingOnGoing = true;
					
					if (sessionContext.ConsumerEventPort != null)
					{
						// The event is pushed to the consumer's FiscalPrinterEvents endpoint, whose
						// answer becomes the device's ErrorResponse.
						thread = new Thread(delegate()
						{
							PushErrorEvent(sessionContext, e);
						});
						thread.Start();
						thread.Join();
					}
					else
					{
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						
						if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
						{
							// Direct cast, so a response of another type throws
							// InvalidCastException. That exception is logged below, and the
							// device's own ErrorResponse is left in e.
							WSPOS_TYPE_1_3.ErrorResponse result = (WSPOS_TYPE_1_3.ErrorResponse)sessionContext.DeviceEventResponse;

							e.ErrorResponse = (ErrorResponse)EventConvert[result];
						}
						else
						{
							// If there is no answer within EventResponseTimeout, the device is
							// told Clear.
							e.ErrorResponse = ErrorResponse.Clear;
						}
					}
					#endregion
				}
				catch (System.ObjectDisposedException objDispExp)
				{
					//NOTE: This exception occurs in a closed process.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), objDispExp);
				}
				catch (Exception genExp)
				{
					LogWriteLineException(MethodInfo.GetCurrentMethod(), genExp);
				}
			}
			finally 
			{ 
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
		{
			try
			{
				try
				{
					#region Add your implementation code here.

					Thread thread = null;

					ISessionContext sessionContext = sender as ISessionContext;

					sessionContext.UPOSEventHandlingOnGoing = true;
					
					if (sessionContext.ConsumerEventPort != null)
					{
						// The event is pushed to the consumer's FiscalPrinterEvents endpoint.
						thread = new Thread(delegate()
						{
							PushOutputCompleteEvent(sessionContext, e);
						});
						thread.Start();
						thread.Join();
					}
					else
					{
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						
						sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
					}
					#endregion
				}
				catch (System.ObjectDisposedException objDispExp)
				{
					//NOTE: This exception occurs in a closed process.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), objDispExp);
				}
				catch (Exception genExp)
				{
					LogWriteLineException(MethodInfo.GetCurrentMethod(), genExp);
				}
			}
			finally 
			{ 
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
		{
			try
			{
				try
				{
					#region Add your implementation code here.

					Thread thread = null;

					ISessionContext sessionContext = sender as ISessionContext;

					sessionContext.UPOSEventHandlingOnGoing = true;
					
					if (sessionContext.ConsumerEventPort != null)
					{
						// The event is pushed to the consumer's FiscalPrinterEvents endpoint.
						thread = new Thread(delegate()
						{
							PushStatusUpdateEvent(sessionContext, e);
						});
						thread.Start();
						thread.Join();
					}
					else
					{
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						
						sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
					}
					#endregion
				}
				catch (System.ObjectDisposedException objDispExp)
				{
					//NOTE: This exception occurs in a closed process.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), objDispExp);
				}
				catch (Exception genExp)
				{
					LogWriteLineException(MethodInfo.GetCurrentMethod(), genExp);
				}
			}
			finally 
			{ 
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
		{
			try
			{
				try
				{
					#region Add your implementation code here.

					Thread thread = null;

					ISessionContext sessionContext = sender as ISessionContext;

					sessionContext.UPOSEventHandlingOnGoing = true;
					
					if (sessionContext.ConsumerEventPort != null)
					{
						thread = new Thread(delegate()
						{
							sessionContext.DeviceEventArgs = e;
							sessionContext.DeviceEventHappened.Signal();

							sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
						});
						thread.Start();
						thread.Join();
					}
					else
					{
						sessionContext.DeviceEventArgs = e;
						sessionContext.DeviceEventHappened.Signal();
						
						sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
					}
					#endregion
				}
				catch (System.ObjectDisposedException objDispExp)
				{
					//NOTE: This exception occurs in a closed process.
					LogWriteLineException(MethodInfo.GetCurrentMethod(), objDispExp);
				}
				catch (Exception genExp)
				{
					LogWriteLineException(MethodInfo.GetCurrentMethod(), genExp);
				}
			}
			finally 
			{ 
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		#endregion

		#region Consumer event port

		// Duplex mode: the handlers above push each event to the consumer's FiscalPrinterEvents
		// endpoint through these methods (brought from the MethodsWithoutConsumerID piece, which is left out of the build).
		// Only timeouts and unreachable endpoints are retried, with no limit while the session
		// stays open; any other exception drops the event without logging.

		private void PushStatusUpdateEvent(ISessionContext sessionContext, StatusUpdateEventArgs e)
		{
			UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
			bool retry;
			do
			{
				retry = false;
				try
				{
					eventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
							e.EventId, e.TimeStamp, e.Status);
				}
				catch (Exception ex)
				{
					retry = RetryEventNotify(sessionContext, ex);
				}
			} while (retry);
		}

		private void PushErrorEvent(ISessionContext sessionContext, DeviceErrorEventArgs e)
		{
			UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
			bool retry;
			do
			{
				retry = false;
				try
				{
					// The client's reply is written back into the event's ErrorResponse, which the
					// device reads once this handler returns.
					UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorResponse errRes =
						eventPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
							e.EventId,
							e.TimeStamp,
							(UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
							e.ErrorCodeExtended,
							(UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
							(UnifiedPOS.FiscalPrinterEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);

					e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[errRes];
				}
				catch (Exception ex)
				{
					retry = RetryEventNotify(sessionContext, ex);
					if (!retry && sessionContext.IsClosed)
					{
						// No reply can come from a closed session: the device is told Clear.
						e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
					}
				}
			} while (retry);
		}

		private void PushOutputCompleteEvent(ISessionContext sessionContext, OutputCompleteEventArgs e)
		{
			UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
			bool retry;
			do
			{
				retry = false;
				try
				{
					// OutputId is forwarded unchanged so the client can match it to the
					// asynchronous output it started.
					eventPort.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
							e.EventId, e.TimeStamp, e.OutputId);
				}
				catch (Exception ex)
				{
					retry = RetryEventNotify(sessionContext, ex);
				}
			} while (retry);
		}

		private void PushDirectIOEvent(ISessionContext sessionContext, DirectIOEventArgs e)
		{
			UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
			bool retry;
			do
			{
				retry = false;
				try
				{
					// Object goes out as ARTS binary and the reply's Object comes back through the
					// reverse conversion, as in PollForUPOSEvent and SetEventResponse.
					UnifiedPOS.FiscalPrinterEvents.V1_3.DirectIOData direct =
						eventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
							e.EventId, e.TimeStamp, e.EventNumber, e.Data,
							ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object));

					// The client may change Data and Object; they are carried back to the device.
					e.Data = direct.Data;
					e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)direct.Obj);
				}
				catch (Exception ex)
				{
					retry = RetryEventNotify(sessionContext, ex);
				}
			} while (retry);
		}

		/// <summary>
		/// True when a failed event notify should be sent again: a network timeout on a session
		/// that is still open. It then pauses a second before the caller sends again.
		/// </summary>
		private bool RetryEventNotify(ISessionContext sessionContext, Exception ex)
		{
			if ((ex is System.TimeoutException) || (ex is System.ServiceModel.EndpointNotFoundException))
			{
				if (sessionContext.IsClosed) // abandon event-nofity because already close session
				{
					LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
					return false;
				}
				LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
				Thread.Sleep(1000);
				return true;
			}
			return false;
		}

		#endregion

		#region PollForUPOSEvent


		/// <summary>
		/// <para>Polls the service for the WSPOS SPI events and returns the next WSPOS event when occurring.</para>
		/// <para>Call this method in a separate thread from UnifiedPOS other method calling in the application.
		/// There is one and only one WSPOS event queue in this WSPOS SPI architecture.
		/// The WSPOS event is consumed by WSPOS SPI PollForUPOSEvent only.</para>
		/// <para>A call made while another poll is still waiting ends the earlier poll, which then returns null.
		/// A poll that times out also returns null.</para>
		/// </summary>
		/// <param name="ConsumerID">
		/// <para>Developer should correctly understand the meaning of this value when implementing each behavior.</para>
		/// </param>
		/// <returns>
		/// <para>The WSPOSEvent object that is next in the queue.</para>
		/// </returns>
		/// <exception cref="System.ServiceModel.FaultException&lt;UPOSException&gt;">
		/// System.ServiceModel.FaultException&lt;UPOSException&gt;
		/// </exception>
		/// <exception cref="System.ServiceModel.FaultException">
		/// System.ServiceModel.FaultException
		/// </exception>
		public virtual WSPOS_TYPE_1_3.FiscalPrinterEvent PollForUPOSEvent(
			string ConsumerID)
		{
			try
			{
				#region Service dependent WSPOSEvent Polling process

				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// In callback mode events go out through ConsumerEventPort, so polling is refused
				// with an Illegal fault.
				if (sessionContext.ConsumerEventPort != null)
				{
					#region In case of bi-direction(DuplexchannelFactory) mode.

					throw new FaultException<WSPOS_TYPE_1_3.UposException>(
						new WSPOS_TYPE_1_3.UposException() { ErrorCode = WSPOS_TYPE_1_3.ErrorCode.Illegal },
						"bi-direction mode.", new FaultCode("Server"));
					#endregion
				}

				//Polling interference handling.
				//Wait until the previous polling stops.
				lock (sessionContext)
				{
					// Under the lock on the session, a poll that finds another still waiting wakes
					// it through OtherPollForUPOSEventCalled. It then waits up to
					// EventPollingTimeout for that poll to finish before starting its own wait.
					if (sessionContext.IsPollingNow)
					{
						sessionContext.OtherPollForUPOSEventCalled.Signal();
						sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
					}
				}

				// Set outside the lock, so a poll that arrives after this point sees the flag and
				// interrupts this one.
				sessionContext.IsPollingNow = true;

				IEventWait[] waitables = {sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled};
				
				// Index 0 means a device event arrived, index 1 means a newer poll asked this one
				// to stop, and any other value is a timeout. The order of the waitables array must
				// match the index checks below and in the finally block.
				int index = sessionContext.DeviceEventHappened.WaitForAny(waitables, sessionContext.EventPollingTimeout);
				
				try
				{
					if (index != 0)
					{
						LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
						// A timed-out or interrupted poll returns null rather than a fault.
						return null;
					}

					#region DirectIO event

					if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
					{
						DirectIOEventArgs peEvent = (DirectIOEventArgs)sessionContext.DeviceEventArgs;

						WSPOS_TYPE_1_3.FiscalPrinterEvent wsposEvent = new WSPOS_TYPE_1_3.FiscalPrinterEvent();

						wsposEvent.DirectIOEvent = new WSPOS_TYPE_1_3.DirectIOEvent();
						// Source is the device's ToString() text, and the same value is used for
						// every event type below.
						wsposEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
						wsposEvent.DirectIOEvent.EventID = peEvent.EventId;
						wsposEvent.DirectIOEvent.TimeStamp = peEvent.TimeStamp;
                        wsposEvent.DirectIOEvent.EventNumber = peEvent.EventNumber;
						wsposEvent.DirectIOEvent.Data = peEvent.Data;
						// Object goes through the same string to ARTS binary conversion as the
						// DirectIO method's result.
						wsposEvent.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)peEvent.Object);

						return wsposEvent;
					}
					#endregion

					#region Data event

					if (sessionContext.DeviceEventArgs is DataEventArgs)
					{
						DataEventArgs peEvent = sessionContext.DeviceEventArgs as DataEventArgs;
						WSPOS_TYPE_1_3.FiscalPrinterEvent wsposEvent = new WSPOS_TYPE_1_3.FiscalPrinterEvent();

						return wsposEvent;
					}
					#endregion

					#region Error event

					if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
					{
						DeviceErrorEventArgs peEvent = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;

						WSPOS_TYPE_1_3.FiscalPrinterEvent wsposEvent = new WSPOS_TYPE_1_3.FiscalPrinterEvent();

						wsposEvent.ErrorEvent = new WSPOS_TYPE_1_3.ErrorEvent();
						wsposEvent.ErrorEvent.Source = sessionContext.Device.ToString();
						wsposEvent.ErrorEvent.EventID = peEvent.EventId;
						wsposEvent.ErrorEvent.TimeStamp = peEvent.TimeStamp;

						// Error code, locus and response are mapped through EventConvert, not
						// Convert.
						wsposEvent.ErrorEvent.ErrorCode = (WSPOS_TYPE_1_3.ErrorCode)EventConvert[peEvent.ErrorCode];
						wsposEvent.ErrorEvent.ErrorCodeExtended = peEvent.ErrorCodeExtended;
						wsposEvent.ErrorEvent.ErrorLocus = (WSPOS_TYPE_1_3.ErrorLocus)EventConvert[peEvent.ErrorLocus];
						wsposEvent.ErrorEvent.ErrorResponse = (WSPOS_TYPE_1_3.ErrorResponse)EventConvert[peEvent.ErrorResponse];

						return wsposEvent;
					}
					#endregion

					#region OutputComplete event

					if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
					{
						OutputCompleteEventArgs peEvent = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;

						WSPOS_TYPE_1_3.FiscalPrinterEvent wsposEvent = new WSPOS_TYPE_1_3.FiscalPrinterEvent();

						wsposEvent.OutputCompleteEvent = new WSPOS_TYPE_1_3.OutputCompleteEvent();
						wsposEvent.OutputCompleteEvent.Source = sessionContext.Device.ToString();
						wsposEvent.OutputCompleteEvent.EventID = peEvent.EventId;
						wsposEvent.OutputCompleteEvent.TimeStamp = peEvent.TimeStamp;

						wsposEvent.OutputCompleteEvent.OutputID = peEvent.OutputId;

						return wsposEvent;
					}
					#endregion

					#region StatusUpdate event

					if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
					{
						StatusUpdateEventArgs peEvent = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
						WSPOS_TYPE_1_3.FiscalPrinterEvent wsposEvent = new WSPOS_TYPE_1_3.FiscalPrinterEvent();

						wsposEvent.StatusUpdateEvent = new WSPOS_TYPE_1_3.StatusUpdateEvent();
						wsposEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
						wsposEvent.StatusUpdateEvent.EventID = peEvent.EventId;
						wsposEvent.StatusUpdateEvent.TimeStamp = peEvent.TimeStamp;

						wsposEvent.StatusUpdateEvent.Status = peEvent.Status;

						return wsposEvent;

					}
					#endregion

					{
						// Reached when DeviceEventArgs is none of the handled types, including
						// when it is null, since every "is" check is false for null.
						throw new FaultException<WSPOS_TYPE_1_3.UposException>(
							new WSPOS_TYPE_1_3.UposException() { ErrorCode = WSPOS_TYPE_1_3.ErrorCode.Failure },
							"Invalid Device Event type.", new FaultCode("Server"));
					}
				}
				finally
				{
					// Cleared on every exit, including the fault for an unknown event type, so the
					// next poll does not try to interrupt one that has already ended.
					sessionContext.IsPollingNow = false;

					// Only a poll ended by a newer call signals PreviousPollForUPOSEventEnded,
					// because only then is another poll waiting on it under the lock. A poll ended
					// by an event or a timeout leaves the signal unset.
					if (index == 1)
					{
						sessionContext.PreviousPollForUPOSEventEnded.Signal();
					}
				}

				#endregion
			}
			catch (Exception exp)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exp);
				throw;
			}

		}
		#endregion
		#endregion
	}
	#endregion
}
