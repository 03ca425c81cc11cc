/*
 * Serves a smart card reader/writer from the Microsoft.PointOfService library to web-service
 * consumers, each known by a ConsumerID whose session context holds the device, a worker thread,
 * the pending event and the timeouts. A consumer calls OpenSession, then OpenDevice, then the
 * device operations, and ends with CloseDevice and CloseSession; the operation methods run their
 * device calls as delegates on the session's worker thread. In those methods a PosControlException
 * is logged and turned into a UposException fault, and any other exception is logged and rethrown.
 * Device events reach the handlers below: with a consumer callback port they go to the Notify
 * methods on a joined thread, otherwise they are parked in the session until PollForUPOSEvent
 * hands them out and SetEventResponse releases the waiting handler.
 */
namespace TorteRo.SmartCardRW
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using Microsoft.PointOfService;
	using TorteRo.Common;
	using UnifiedPOS.SmartCardRW.V1_3;
	using System.ServiceModel;
	using System.Reflection;

	public partial class SmartCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.SmartCardRW.V1_3.SmartCardRW
	{
		#region IPOSCommon

		/// <summary>
		/// Clears the device's input properties. Nearly every operation below has this shape:
		/// GetSessionContext resolves the ConsumerID, the device call runs as a delegate on the
		/// session's worker thread, and the two catch blocks translate or pass on what fails.
		/// </summary>
		public virtual void ClearInputProperties(string ConsumerID)
		{
			try
			{
				// The session lookup sits inside the try, so a failure to find or validate the
				// session goes through the same catch blocks as a device failure.
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// ConcretizationDevice throws a PosControlException with ErrorCode.Closed when
					// the session has no device (before OpenDevice or after CloseDevice), so that
					// case ends in the first catch block and becomes a Closed fault.
					ConcretizationDevice(sessionContext.Device).ClearInputProperties();
				});
				return;
			}
			catch(Microsoft.PointOfService.PosControlException e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// Only a PosControlException becomes a typed fault: e.ErrorCode is looked up in
				// Convert and cast to the contract's ErrorCode, ErrorCodeExtended is copied as is,
				// and e.Message becomes the fault reason, so the consumer sees the code and text
				// the device library gave.
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],ErrorCodeExtended = e.ErrorCodeExtended},e.Message);
			}
			catch(Exception e)
			{
				// Any other exception is logged and rethrown unchanged; the bare throw keeps its
				// original stack trace, and the consumer gets whatever WCF makes of a non-fault
				// exception.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
			finally
			{
			}
		}


		/// <summary>
		/// Forwards ClearOutput to the session's device on the worker thread, with the same session
		/// lookup and exception mapping as ClearInputProperties.
		/// </summary>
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

		/// <summary>
		/// Timeout is passed on unchanged to the device's BeginInsertion; this method adds no check
		/// of its range.
		/// </summary>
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

		/// <summary>
		/// Same shape as BeginInsertion, forwarding Timeout unchanged to the device's BeginRemoval.
		/// </summary>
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

		/// <summary>
		/// Forwards EndInsertion to the device; it takes no argument beyond the session.
		/// </summary>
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

		/// <summary>
		/// Forwards EndRemoval to the device on the session's worker thread.
		/// </summary>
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

		/// <summary>
		/// Action is mapped from the contract's SmartCardReadAction to the device library's enum
		/// through Convert; Data goes to the device as is and the device's byte array is what the
		/// consumer receives.
		/// </summary>
		public virtual byte[] ReadData(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction Action, byte[] Data)
		{
			try
			{
				byte[] value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// ReadData returns the card's data; it is copied inside the delegate because the
					// worker thread writes it, and value stays null if the call throws.
					value = ConcretizationDevice(sessionContext.Device).ReadData((Microsoft.PointOfService.SmartCardReadAction)Convert[Action],Data);
				});
				// value is read only after ExecuteOnWorkerThread returns, so the result depends on
				// that call having run the delegate by then; when the delegate fails, control goes
				// to the catch blocks and no value is returned.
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

		/// <summary>
		/// Action is mapped to the device library's SmartCardWriteAction through Convert; Data is
		/// handed over unchanged and nothing is returned to the consumer.
		/// </summary>
		public virtual void WriteData(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction Action, byte[] Data)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).WriteData((Microsoft.PointOfService.SmartCardWriteAction)Convert[Action],Data);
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

		/// <summary>
		/// Level is mapped to the device library's HealthCheckLevel through Convert before the
		/// device runs its health check.
		/// </summary>
		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel Level)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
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

		/// <summary>
		/// The claim belongs to this session's device object; GetEncryptedClaimedConsumerID later
		/// finds the claiming session by reading that device's Claimed property.
		/// </summary>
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

		/// <summary>
		/// Obj travels as a string both ways: the consumer's string is turned into the device's
		/// form with ConvertARTSBinaryToString, and the device's returned Object is turned back
		/// with ConvertStringToARTSBinary, both using the session's IsLegacySO and
		/// CodePageConversion settings.
		/// </summary>
		public virtual UnifiedPOS.SmartCardRW.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
		{
			try
			{
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command,Data,ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
				});
				// Only Data and Object of the device's result are copied into the contract's
				// DirectIOData. The (string) casts need Obj and value.Object to be strings or
				// null; any other object throws InvalidCastException, which the second catch logs
				// and rethrows.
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
					// Events are frozen while the claim is released; the caller's setting is restored.
					Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
					bool lastFreezeEvents = device.FreezeEvents;
					device.FreezeEvents = true;
					// If Release throws, the finally still restores the earlier FreezeEvents value
					// before the exception leaves the delegate.
					try { device.Release(); }
					finally { device.FreezeEvents = lastFreezeEvents; }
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
					// The names map to the device's calls: none resets all, "", "M_" or "U_" alone a
					// category, one other name that statistic, several names those statistics.
					Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
					List<string> statisticsList = new List<string>();
					// Only each entry's Name is used for a reset; any values in the buffer are
					// ignored.
					foreach (var statistic in StatisticsBuffer)
					{
						statisticsList.Add(statistic.Name);
					}

					// Example: a buffer holding just "U_" resets the UnifiedPOS category, one
					// holding just "HoursPoweredCount" resets that one statistic, and one holding
					// "A" and "B" passes both names as one two-element array.
					switch (statisticsList.Count)
					{
						case 0:
							device.ResetStatistics();
							break;
						case 1:
							string statistic = statisticsList[0];
							switch (statistic)
							{
								case "":
									device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
									break;
								case "M_":
									device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
									break;
								case "U_":
									device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
									break;
								default:
									device.ResetStatistic(statistic);
									break;
							}
							break;
						default:
							device.ResetStatistics(statisticsList.ToArray());
							break;
					}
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
				// res stays null unless the delegate assigns it, and the string the device returns
				// is passed back without change.
				string res = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// Only the names of StatisticsBuffer are used, mapped as in ResetStatistics; the
					// returned string goes back to the client.
					Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
					List<string> statisticsList = new List<string>();
					foreach (var statistic in StatisticsBuffer)
					{
						statisticsList.Add(statistic.Name);
					}

					// The choice of overload follows the count of names: an empty buffer asks for
					// every statistic with the no-argument call, exactly one name may select a
					// whole category, and more names go through as one array.
					switch (statisticsList.Count)
					{
						case 0:
							res = device.RetrieveStatistics();
							break;
						case 1:
							string statistic = statisticsList[0];
							switch (statistic)
							{
								case "":
									res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
									break;
								case "M_":
									res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
									break;
								case "U_":
									res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
									break;
								default:
									res = device.RetrieveStatistic(statistic);
									break;
							}
							break;
						default:
							res = device.RetrieveStatistics(statisticsList.ToArray());
							break;
					}
				});
				// As in ReadData, res is read after ExecuteOnWorkerThread returns; a failure in
				// the delegate goes to the catch blocks instead.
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

		/// <summary>
		/// Each buffer entry becomes a Statistic of its Name and Value, and the count chooses the
		/// device call as in ResetStatistics; for a category name the single Value is applied to
		/// that whole category.
		/// </summary>
		public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
					List<Microsoft.PointOfService.Statistic> pairList = new List<Microsoft.PointOfService.Statistic>();
					foreach (var statistic in StatisticsBuffer)
					{
						pairList.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
					}

					switch (pairList.Count)
					{
						// An empty buffer still calls UpdateStatistics, with a zero-length array,
						// where ResetStatistics and RetrieveStatistics use their no-argument
						// overloads.
						case 0:
							device.UpdateStatistics(pairList.ToArray());
							break;
						case 1:
							// Example: one entry named "M_" with value v calls
							// UpdateStatistics(Manufacturer, v); one entry named "A" with value v
							// calls UpdateStatistic("A", v).
							Microsoft.PointOfService.Statistic pair = pairList[0];
							string statistic = pair.Name;
							switch (statistic)
							{
								case "":
									device.UpdateStatistics(
										Microsoft.PointOfService.StatisticCategories.All, pair.Value);
									break;
								case "M_":
									device.UpdateStatistics(
										Microsoft.PointOfService.StatisticCategories.Manufacturer, pair.Value);
									break;
								case "U_":
									device.UpdateStatistics(
										Microsoft.PointOfService.StatisticCategories.Upos, pair.Value);
									break;
								default:
									device.UpdateStatistic(pair.Name, pair.Value);
									break;
							}
							break;
						default:
							device.UpdateStatistics(pairList.ToArray());
							break;
					}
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
				// result starts as Unknown and is returned as such if the callback never assigns
				// it.
				UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult result = UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.Unknown;
				// The helper receives the consumer's FirmwareFileName and calls the callback with
				// a temporary file name; the session is looked up only inside that callback, and
				// the device compares against the temporary file, not the consumer's name.
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName){
					ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
						// The device library's comparison result is looked up in Convert and cast
						// to the contract's CompareFirmwareResult.
						result = (UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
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
				// Same flow as CompareFirmwareVersion, with false as the helper's second argument;
				// the device is updated from the temporary file the callback receives.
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

		/// <summary>
		/// Needs no session and has no try block: the stored _wsposVersion is returned whatever the
		/// caller.
		/// </summary>
		public virtual UnifiedPOS.SmartCardRW.V1_3.UposVersion GetWSPOSVersion()
		{
			return this._wsposVersion;
		}
		#endregion

		#region Device event handler

		/// <summary>
		/// Runs when the session raises a data event from the device. In polling mode it parks the
		/// event in the session and blocks until the consumer answers or the response timeout
		/// passes.
		/// </summary>
		protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				// The flag is set for the handler's whole run and cleared in the finally block,
				// even when the handler fails.
				sessionContext.UPOSEventHandlingOnGoing = true;
				if (sessionContext.ConsumerEventPort == null)
				{
					// The args are stored before DeviceEventHappened is signalled, so a
					// PollForUPOSEvent woken by the signal finds this event in DeviceEventArgs.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// Blocks this event thread until SetEventResponse accepts an answer or
					// EventResponseTimeout (milliseconds, set in OpenSession) passes; on timeout
					// neither flag is applied.
					if(sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// The flags matter only when EventRequestProperties is set, that is when
						// the poll handed out a DataContainedEvent; they were stored from the
						// DataContainedEventResponse by SetEventResponse. These device calls run
						// on this thread, not through ExecuteOnWorkerThread.
						if(sessionContext.EventRequestProperties != null)
						{
							if(sessionContext.CallClearInputProperties)
							{
								ConcretizationDevice(sessionContext.Device).ClearInputProperties();
							}
							if(sessionContext.SetDataEventEnabled)
							{
								// UnifiedPOS turns DataEventEnabled off when it delivers a data
								// event, so setting it here lets the next data event through
								// without a separate consumer call.
								ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
							}
						}
					}
				}
				else
				{
					// With a consumer event port, the event is pushed to the consumer on a new
					// thread, but Join makes this handler wait for it, so the device's event thread
					// is held just as long as in the other branch.
					Thread thrd = null;
					ThreadStart ts = new ThreadStart(delegate{
						NotifyDataEvent(sessionContext, e);
					});
					thrd = new Thread(ts);
					thrd.Start();
					thrd.Join();
				}
			}
			catch(System.ObjectDisposedException exception)
			{
				// A disposed object is logged like any other failure; neither catch rethrows, so
				// no exception leaves this handler.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			catch(Exception exception)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
			}
			finally
			{
				// sender is cast again because the variable from the try block is out of scope
				// here.
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Runs for a device DirectIO event. In polling mode the consumer's answer is written back
		/// into e.Data and e.Object before this handler returns; on timeout the args keep the
		/// device's values.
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
						// DeviceEventResponse holds the DirectIOData stored by SetEventResponse;
						// its Obj string is converted back into the device's form with the
						// session's legacy and code page settings.
						UnifiedPOS.SmartCardRW.V1_3.DirectIOData res = sessionContext.DeviceEventResponse as UnifiedPOS.SmartCardRW.V1_3.DirectIOData;
						e.Data = res.Data;
						e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)res.Obj);
					}
				}
				else
				{
					Thread thrd = null;
					if(ts == null)
					{
						ts = new ThreadStart(delegate{
							NotifyDirectIOEvent(sessionContext, e);
						});
					}
					// As in the data handler, the push thread is joined at once, so the device's
					// event thread waits until NotifyDirectIOEvent returns.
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
		/// Runs for a device error event; in polling mode the consumer's answer decides
		/// e.ErrorResponse, which tells the device library how to go on after the error.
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
						UnifiedPOS.SmartCardRW.V1_3.ErrorResponse res = (UnifiedPOS.SmartCardRW.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
						// The contract's ErrorResponse stored by SetEventResponse is looked up in
						// EventConvert and cast to the device library's ErrorResponse.
						e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[res];
					}
					else
					{
						// With no accepted answer within EventResponseTimeout, the error response
						// is set to Clear.
						e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
					}
				}
				else
				{
					Thread thrd = null;
					if(ts == null)
					{
						ts = new ThreadStart(delegate{
							NotifyErrorEvent(sessionContext, e);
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
		/// Hands an output complete event to the client; its reply carries nothing to apply.
		/// </summary>
		protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if (sessionContext.ConsumerEventPort == null)
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// The result of the wait is not used: the handler returns after an accepted
					// answer or after the timeout alike, since there is nothing to apply.
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
				else
				{
					Thread thrd = new Thread(new ThreadStart(delegate{
						NotifyOutputCompleteEvent(sessionContext, e);
					}));
					thrd.Start();
					// Joining at once keeps the device's event thread waiting until
					// NotifyOutputCompleteEvent has returned.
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
		/// Hands a status update event to the client; its reply carries nothing to apply.
		/// </summary>
		protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;
				if (sessionContext.ConsumerEventPort == null)
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// As for output complete events, the wait only holds this event until it is
					// answered or times out.
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
				else
				{
					Thread thrd = new Thread(new ThreadStart(delegate{
						NotifyStatusUpdateEvent(sessionContext, e);
					}));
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
		/// A smart card reader/writer raises no transition event (OpenDevice does not hook one), and
		/// neither SmartCardRW contract carries one, so there is nothing to hand on.
		/// </summary>
		protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
		{
		}
		#endregion

		#region Session and device

		public virtual void OpenSession(string ConsumerID, string EndpointAddress)
		{
			try
			{
				// Stays null without an endpoint address, and that null later puts every event
				// handler and poll of this session into polling mode.
				UnifiedPOS.SmartCardRWEvents.V1_3.SmartCardRWEvent consumerEventPort = null;
				// Without an endpoint address the consumer polls for its events (PollForUPOSEvent);
				// with one, the events are pushed to it through the client endpoint configuration
				// "SmartCardRWEventPort", which supplies the binding.
				if (EndpointAddress != null)
				{
					ChannelFactory<UnifiedPOS.SmartCardRWEvents.V1_3.SmartCardRWEvent> consumerEvent = new ChannelFactory<UnifiedPOS.SmartCardRWEvents.V1_3.SmartCardRWEvent>("SmartCardRWEventPort", new EndpointAddress(EndpointAddress));
					// CreateChannel gives a proxy of the consumer's event contract, which the
					// session holds as its ConsumerEventPort.
					consumerEventPort = consumerEvent.CreateChannel();
				}

				// The five handlers below are attached to the new context before any device
				// exists; OpenDevice later links the device's events to the session.
				ISessionContext sessionContext = CreateSessionContext(ConsumerID, consumerEventPort);
				// The session hands the device's events to these handlers.
				sessionContext.ServiceDataEvent += new EventHandler<Microsoft.PointOfService.DataEventArgs>(this.SessionContext_ServiceDataEvent);
				sessionContext.ServiceDirectIOEvent += new EventHandler<Microsoft.PointOfService.DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
				sessionContext.ServiceErrorEvent += new EventHandler<Microsoft.PointOfService.DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
				sessionContext.ServiceOutputCompleteEvent += new EventHandler<Microsoft.PointOfService.OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
				sessionContext.ServiceStatusUpdateEvent += new EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);

				// The device settings come from the configDeviceBehavior of the endpoint the call
				// came in on; timeouts are configured in seconds and kept in milliseconds.
				foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
				{
					// Only the endpoint whose address equals the channel's local address, the one
					// this call came in on, supplies the settings.
					if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
					{
						// An endpoint without a ConfigDeviceBehavior leaves the session's
						// DeviceName, timeouts and code page setting as CreateSessionContext set
						// them.
						ConfigDeviceBehavior b = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
						if (b != null)
						{
							sessionContext.DeviceName = b.deviceName;
							sessionContext.ProviderSessionTimeout = b.providerSessionTimeout;
							// Example: an eventPollingTimeout of 30 becomes 30000 milliseconds,
							// while 0 or -1 is kept unchanged instead of being multiplied.
							sessionContext.EventPollingTimeout = ((b.eventPollingTimeout > 0)? b.eventPollingTimeout * 1000 : b.eventPollingTimeout);
							sessionContext.EventResponseTimeout = ((b.eventResponseTimeout > 0)? b.eventResponseTimeout * 1000 : b.eventResponseTimeout);
							sessionContext.CodePageConversion = b.codePageConversion;
						}
					}
				}

				// AddSession comes last, after the handlers and settings are in place; an
				// exception before this line skips it.
				AddSession(ConsumerID, sessionContext);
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
		}

		public virtual void OpenDevice(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// The device is created, opened and hooked on the session's worker thread, which
					// all later device calls of the session use.
					base.OpenDeviceInSessionContext(sessionContext, "SmartCardRW", sessionContext.DeviceName);
					Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
					// Open is called after OpenDeviceInSessionContext has created the device, and
					// the five session handlers are hooked only after Open; DisposeDevice removes
					// the same five.
					device.Open();
					device.DataEvent += sessionContext.DeviceDataEventHandler;
					device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
					device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
					device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
					device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
				});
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
		}

		public virtual void CloseDevice(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// Only the device is closed; the session stays open for another OpenDevice.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// DisposeDevice returns at once when there is no device or it is already
					// closed, so a second CloseDevice ends without error.
					this.DisposeDevice(sessionContext);
				});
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
		}

		public virtual void CloseSession(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// CloseSessionResources calls DisposeDevice on the calling thread, not through the
				// worker thread as CloseDevice does; if it throws, RemoveSessionContext is skipped
				// and the session stays registered.
				this.CloseSessionResources(sessionContext);
				RemoveSessionContext(ConsumerID);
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
		}

		public virtual void ClearInput(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					// Forwards ClearInput to the device on the session's worker thread.
					ConcretizationDevice(sessionContext.Device).ClearInput();
				});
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
		}

		/// <summary>
		/// Names the device properties whose values go with each data event (as a
		/// DataContainedEvent); null goes back to plain data events. An unknown name clears the
		/// list and fails.
		/// </summary>
		public virtual void SetEventRequestProperties(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.PropertyNameList list)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				// A null list is handled without touching the device, so it works even before
				// OpenDevice or after CloseDevice.
				if (list == null)
				{
					sessionContext.EventRequestProperties = null;
					return;
				}
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
					Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
					Type type = device.GetType();
					// The new list replaces any earlier one before the names are checked. An empty
					// list still counts as set, so data events then become DataContainedEvents
					// with no parameters, and a name given twice is added twice.
					sessionContext.EventRequestProperties = new List<string>();

					foreach (var propertyName in list)
					{
						// GetProperty searches the device's runtime type for a public property
						// with exactly this name, case-sensitive.
						PropertyInfo propertyInfo = type.GetProperty(propertyName);
						if (propertyInfo == null)
						{
							sessionContext.EventRequestProperties = null;
							// ArgumentException is not a PosControlException, so it is logged and
							// rethrown unchanged rather than mapped to a UposException fault.
							throw new ArgumentException("Device does not have the specified property:" + propertyName);
						}

						sessionContext.EventRequestProperties.Add(propertyName);
					}
				});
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
		}

		/// <summary>
		/// The encrypted ConsumerID of the first session whose device holds the claim, or null.
		/// Sessions that go away or whose device fails while they are looked at are skipped; a
		/// change of the session list starts the search again.
		/// </summary>
		public virtual string GetEncryptedClaimedConsumerID()
		{
			try
			{
				// The IDs are fetched once; a restart after InvalidOperationException walks the
				// same collection again from its first ID.
				ICollection<string> ids = GetAllSessionIDs();
				string claimedConsumerID = null;
				while (true)
				{
					bool recalculate = false;
					foreach (string id in ids)
					{
						try
						{
							// Once a claiming session is found, the next ID ends the foreach at
							// once, so a restart that follows cannot replace the first match.
							if (claimedConsumerID != null)
							{
								break;
							}
							ISessionContext sessionContext = this.GetSessionContext(id);
							// The Claimed property of each session's device is read on that
							// session's own worker thread.
							sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
								if (ConcretizationDevice(sessionContext.Device).Claimed)
								{
									claimedConsumerID = id;
								}
							});
						}
						catch(KeyNotFoundException)
						{
						}
						catch(InvalidOperationException)
						{
							// recalculate makes the outer while loop start the foreach over; a
							// pass without InvalidOperationException ends the while loop.
							recalculate = true;
							break;
						}
						catch(Microsoft.PointOfService.PosControlException)
						{
						}
					}
					if (!recalculate)
					{
						break;
					}
				}
				// Example: session A has no device and session B's device is claimed; A's Closed
				// error is skipped, B is found, and EncryptConsumerID("B") is returned.
				return claimedConsumerID != null ? this.EncryptConsumerID(claimedConsumerID) : null;
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Waits up to the endpoint's eventPollingTimeout for the next device event of the session
		/// and returns it, or null when none came (or another poll took over). Only for sessions
		/// opened without an endpoint address.
		/// </summary>
		public virtual UnifiedPOS.SmartCardRW.V1_3.SmartCardRWEvent PollForUPOSEvent(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				if (sessionContext.ConsumerEventPort != null)
				{
					// Sessions opened with an endpoint address get their events pushed, so polling
					// them is refused with an Illegal fault.
					throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, "bi-direction mode.", new FaultCode("Server"));
				}
				// One poll waits at a time: a new poll makes the waiting one return null and waits
				// for it to end.
				lock (sessionContext)
				{
					if (sessionContext.IsPollingNow)
					{
						sessionContext.OtherPollForUPOSEventCalled.Signal();
						// The wait is bounded by EventPollingTimeout; if the earlier poll has not
						// ended by then, this poll goes on anyway. The lock is held during the
						// wait, so a third poll blocks on it.
						sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
					}
				}
				// Set outside the lock, just before this poll starts waiting.
				sessionContext.IsPollingNow = true;
				IEventWait[] events = new IEventWait[2] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled };
				//index of the signaled event: 0 = device event, 1 = other PollForUPOSEvent call
				int result = sessionContext.DeviceEventHappened.WaitForAny(events, sessionContext.EventPollingTimeout);
				try
				{
					// Any result other than 0, the timeout's value included, returns null; only
					// result 1 also signals PreviousPollForUPOSEventEnded in the finally block.
					if (result != 0)
					{
						LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
						return null;
					}
					// The handler that stored the event args waits for SetEventResponse, so they stay
					// the same until the consumer answers.
					UnifiedPOS.SmartCardRW.V1_3.SmartCardRWEvent ret = new UnifiedPOS.SmartCardRW.V1_3.SmartCardRWEvent();
					// The event's Source is the device object's ToString text.
					string source = sessionContext.Device.ToString();
					if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
					{
						Microsoft.PointOfService.DataEventArgs e = (Microsoft.PointOfService.DataEventArgs)sessionContext.DeviceEventArgs;
						if (sessionContext.EventRequestProperties == null)
						{
							ret.DataEvent = new UnifiedPOS.SmartCardRW.V1_3.DataEvent(){Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, Status = e.Status};
						}
						else
						{
							// The requested properties are read now, as the consumer gets the event.
							Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
							UnifiedPOS.SmartCardRW.V1_3.ParameterList parameters = new UnifiedPOS.SmartCardRW.V1_3.ParameterList();
							foreach (string propertyName in sessionContext.EventRequestProperties)
							{
								// Each value is read through reflection from the device's current
								// property; the names were checked in SetEventRequestProperties,
								// so GetProperty finds them.
								parameters.Add(propertyName, device.GetType().GetProperty(propertyName).GetValue(device, null));
							}
							ret.DataContainedEvent = new UnifiedPOS.SmartCardRW.V1_3.DataContainedEvent(){Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, Status = e.Status, Parameters = parameters};
						}
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
					{
						Microsoft.PointOfService.DirectIOEventArgs e = (Microsoft.PointOfService.DirectIOEventArgs)sessionContext.DeviceEventArgs;
						ret.DirectIOEvent = new UnifiedPOS.SmartCardRW.V1_3.DirectIOEvent(){Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, EventNumber = e.EventNumber, Data = e.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object)};
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
					{
						Microsoft.PointOfService.DeviceErrorEventArgs e = (Microsoft.PointOfService.DeviceErrorEventArgs)sessionContext.DeviceEventArgs;
						// The ErrorResponse handed out is the one currently in the device's args,
						// which the consumer can replace through SetEventResponse.
						ret.ErrorEvent = new UnifiedPOS.SmartCardRW.V1_3.ErrorEvent(){Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, ErrorCode = (UnifiedPOS.SmartCardRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended, ErrorLocus = (UnifiedPOS.SmartCardRW.V1_3.ErrorLocus)Convert[e.ErrorLocus], ErrorResponse = (UnifiedPOS.SmartCardRW.V1_3.ErrorResponse)Convert[e.ErrorResponse]};
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
					{
						Microsoft.PointOfService.OutputCompleteEventArgs e = (Microsoft.PointOfService.OutputCompleteEventArgs)sessionContext.DeviceEventArgs;
						ret.OutputCompleteEvent = new UnifiedPOS.SmartCardRW.V1_3.OutputCompleteEvent(){Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, OutputID = e.OutputId};
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
					{
						Microsoft.PointOfService.StatusUpdateEventArgs e = (Microsoft.PointOfService.StatusUpdateEventArgs)sessionContext.DeviceEventArgs;
						ret.StatusUpdateEvent = new UnifiedPOS.SmartCardRW.V1_3.StatusUpdateEvent(){Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, Status = e.Status};
					}
					else
					{
						// An unknown args type becomes a Failure fault; the outer catch logs and
						// rethrows it, and the finally block still runs.
						throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Failure}, "Invalid Device Event type.", new FaultCode("Server"));
					}
					return ret;
				}
				finally
				{
					// Example: poll P1 waits and poll P2 arrives; P2 signals
					// OtherPollForUPOSEventCalled, P1's wait returns 1, P1 returns null and
					// signals PreviousPollForUPOSEventEnded here, and P2, waiting inside the lock,
					// goes on to wait for the event.
					sessionContext.IsPollingNow = false;
					if (result == 1)
					{
						sessionContext.PreviousPollForUPOSEventEnded.Signal();
					}
				}
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Answers the event the last poll returned: the one response member that is set must be of
		/// that event's kind and carry its EventID. DirectIO, error and data contained answers are
		/// handed to the waiting handler, which applies them to the device.
		/// </summary>
		public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.SmartCardRW.V1_3.SmartCardRWEventResponse Response)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				if (sessionContext.ConsumerEventPort != null)
				{
					// Like PollForUPOSEvent, answers are taken only from sessions without a
					// consumer event port.
					throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, "bi-direction mode.", new FaultCode("Server"));
				}
				// args is null until a handler has stored an event; then every kind test below is
				// false and the answer is refused as Invalid Operation before EventId is read.
				Microsoft.PointOfService.PosEventArgs args = sessionContext.DeviceEventArgs as Microsoft.PointOfService.PosEventArgs;
				int eventID;
				bool matches;
				// The members are checked in this order and the first non-null one wins; any other
				// member set in the same response is not looked at.
				if (Response.DataEventResponse != null)
				{
					eventID = Response.DataEventResponse.EventID;
					matches = args is Microsoft.PointOfService.DataEventArgs;
				}
				else if (Response.DataContainedEventResponse != null)
				{
					eventID = Response.DataContainedEventResponse.EventID;
					matches = args is Microsoft.PointOfService.DataEventArgs;
					// These two flags are what the data handler applies after the wait, when the
					// event was handed out as a DataContainedEvent.
					sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
					sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
				}
				else if (Response.DirectIOEventResponse != null)
				{
					eventID = Response.DirectIOEventResponse.EventID;
					matches = args is Microsoft.PointOfService.DirectIOEventArgs;
					// The DirectIO handler reads this DirectIOData after its wait and copies it
					// into the device's event args.
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
				else if (Response.ErrorEventResponse != null)
				{
					eventID = Response.ErrorEventResponse.EventID;
					matches = args is Microsoft.PointOfService.DeviceErrorEventArgs;
					// The error handler reads this response after its wait and maps it through
					// EventConvert.
					sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
				}
				else if (Response.OutputCompleteEventResponse != null)
				{
					eventID = Response.OutputCompleteEventResponse.EventID;
					matches = args is Microsoft.PointOfService.OutputCompleteEventArgs;
				}
				else if (Response.StatusUpdateEventResponse != null)
				{
					eventID = Response.StatusUpdateEventResponse.EventID;
					matches = args is Microsoft.PointOfService.StatusUpdateEventArgs;
				}
				else
				{
					throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, "Invalid EventResponse argument.", new FaultCode("Server"));
				}
				if (!matches)
				{
					throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, "Invalid Operation.", new FaultCode("Server"));
				}
				// Example: the handed-out event has EventId 12 and the answer carries 11; it is
				// refused with Invalid EventID and the handler keeps waiting until a matching
				// answer or its timeout.
				if (eventID != args.EventId)
				{
					throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, "Invalid EventID.", new FaultCode("Server"));
				}
				// Only a valid answer releases the handler waiting for it.
				sessionContext.SetEventResponseCalled.Signal();
			}
			catch(Exception e)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}
		#endregion

		#region Session and device helpers

		/// <summary>
		/// Checks a ConsumerID in the two directions the callers need, chosen by throwWhenExistId.
		/// </summary>
		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			// A new session needs an unused valid ID; every other call a session that exists.
			if (!this.IsValidSessionID(consumerID))
			{
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, "Invalid sessionID.", new FaultCode("Server"));
			}
			// Throws when the flag equals existence. Example: OpenSession with throwWhenExistId
			// true and the ID already open gives "Duplicated sessionID."; any other call with
			// false and no such session gives "Not Active sessionID."
			if (throwWhenExistId == this.IsExistSession(consumerID))
			{
				throw new FaultException<UnifiedPOS.SmartCardRW.V1_3.UposException>(new UnifiedPOS.SmartCardRW.V1_3.UposException(){ErrorCode = UnifiedPOS.SmartCardRW.V1_3.ErrorCode.Illegal}, throwWhenExistId ? "Duplicated sessionID." : "Not Active sessionID.", new FaultCode("Server"));
			}
		}

		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			// The device is closed first, then the handlers OpenSession hooked are unhooked.
			this.DisposeDevice(sessionContext);
			// The five handlers passed are those OpenSession hooked; the last argument is null.
			base.CloseSessionBase(sessionContext,
				this.SessionContext_ServiceDataEvent,
				this.SessionContext_ServiceDirectIOEvent,
				this.SessionContext_ServiceErrorEvent,
				this.SessionContext_ServiceOutputCompleteEvent,
				this.SessionContext_ServiceStatusUpdateEvent, null);
		}

		/// <summary>
		/// Closes the session's device and unhooks its events; a session without an open device is
		/// left as it is. Events are frozen and a running handler is waited for before Close.
		/// </summary>
		protected virtual void DisposeDevice(ISessionContext sessionContext)
		{
			// Both early returns leave the session unchanged; for a device in the Closed state,
			// sessionContext.Device keeps its reference.
			if (sessionContext.Device == null)
			{
				return;
			}
			Microsoft.PointOfService.SmartCardRW device = ConcretizationDevice(sessionContext.Device);
			if (device.State == Microsoft.PointOfService.ControlState.Closed)
			{
				return;
			}
			// Events are frozen before the wait so that no new handler run starts while this
			// method waits for a running one.
			device.FreezeEvents = true;
			WaitForEventHandlerReturned(sessionContext);
			// Close is called only after WaitForEventHandlerReturned, so the device is not closed
			// under a handler that is still using it.
			device.Close();

			// The handlers are removed after Close, the reverse of OpenDevice, which adds them
			// after Open.
			device.DataEvent -= sessionContext.DeviceDataEventHandler;
			device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
			device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
			device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
			device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;

			// Without a device, later calls of the session fail with Closed.
			sessionContext.Device = null;
			// Temporary files kept for the session are deleted only after the device is closed and
			// detached.
			DeleteAsyncTemporaryFiles(sessionContext);
		}

		/// <summary>
		/// The session's device as a SmartCardRW. No device (before OpenDevice or after CloseDevice)
		/// is the UnifiedPOS Closed error, thrown as the device library's exception so that the
		/// callers map it to the fault.
		/// </summary>
		protected virtual Microsoft.PointOfService.SmartCardRW ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
		{
			if (device == null)
			{
				throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
			}
			// The as cast returns null for a device of another PosDevice type instead of throwing,
			// so a caller would then fail on the null.
			return device as Microsoft.PointOfService.SmartCardRW;
		}

		/// <summary>
		/// Casts the stored consumer event port to the SmartCardRW event contract; the as cast
		/// gives null for null or for an object of another type, without throwing.
		/// </summary>
		protected virtual UnifiedPOS.SmartCardRWEvents.V1_3.SmartCardRWEvent ConcretizationConsumerEventPort(object consumerEventPort)
		{
			return consumerEventPort as UnifiedPOS.SmartCardRWEvents.V1_3.SmartCardRWEvent;
		}
		#endregion
	}
}
