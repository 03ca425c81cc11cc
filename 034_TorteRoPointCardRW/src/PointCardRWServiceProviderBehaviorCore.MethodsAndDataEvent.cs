/*
 * Exposes the UPOS PointCardRW operations as service methods and relays the device's data events
 * back to the consumer. Each method looks up the caller's session context by ConsumerID, runs the
 * matching Microsoft.PointOfService PointCardRW call inside a lambda handed to that session's
 * DeviceThread, and turns a PosControlException into a FaultException carrying a UposException;
 * any other exception is logged and rethrown unchanged. Enum arguments and results cross between
 * the contract types and the POS for .NET types by numeric cast. The data event handler either
 * forwards the event to the consumer's event port or parks it on the session context and waits for
 * the consumer's response. It keeps UPOSEventHandlingOnGoing true while it runs.
 */
using System.ServiceModel;
using System.ServiceModel.Diagnostics;
using System.Reflection;
using System;
using System.Linq;
using System.Threading;
using TorteRo.Common;
using Microsoft.PointOfService;
using MsPOS = Microsoft.PointOfService;

namespace TorteRo.PointCardRW
{	
	public partial class PointCardRWServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW, System.IDisposable
	{		
			#region UPOS specification methods
			#region Device common methods
			/// <summary>
			/// Every device method below follows this shape: session lookup, device call through
			/// DeviceThread, then the two-level catch. The catches cover exceptions from
			/// GetSessionContext and whatever ExecuteOnWorkerThread lets out of the lambda.
			/// </summary>
			public virtual void ClearInputProperties(string ConsumerID)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// The device is reached only inside the lambda, so the call goes through the
					// session's DeviceThread rather than straight from the service request's own
					// thread.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).ClearInputProperties(); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					// The device error code is looked up in Convert and cast to the contract
					// ErrorCode. ErrorCodeExtended and the message are copied as they are, so the
					// consumer receives a typed fault rather than a generic one.
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					// A bare throw rethrows the same exception object with its original stack
					// trace, after it has been logged.
					throw;
				}
			}

			public virtual void ClearOutput(string ConsumerID)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// No argument is passed, so the only input is the session chosen by
					// ConsumerID.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).ClearOutput(); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}

			#endregion
			
			#region PointCardRW specific methods
			/// <summary>
			/// Timeout is passed through unchanged; no range check is made here, so the device's
			/// own rules for the value apply.
			/// </summary>
			public virtual void BeginInsertion(string ConsumerID,int Timeout)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void BeginRemoval(string ConsumerID,int Timeout)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Mirrors BeginInsertion, with the same unchecked Timeout handed to the
					// device.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void CleanCard(string ConsumerID)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Only the device call differs from the common shape; failures surface through
					// the same fault mapping.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).CleanCard(); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void ClearPrintWrite(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.PointCardAreas Kind,int HPosition,int VPosition,int Width,int Height)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Kind is cast by numeric value from the contract enum to the POS for .NET
					// enum, so the two enums must keep matching values. The four position and size
					// integers go through untouched.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).ClearPrintWrite((Microsoft.PointOfService.PointCardAreas)Kind, HPosition, VPosition, Width, Height); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void PrintWrite(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.PointCardAreas Kind,int HPosition,int VPosition,string Data)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Data is handed to the device as received. Unlike DirectIO, no ARTS binary
					// conversion is applied to this string.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).PrintWrite((Microsoft.PointOfService.PointCardAreas)Kind, HPosition, VPosition, Data); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void RotatePrint(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.Rotation Rotation)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Rotation is converted by numeric cast, so a contract value with no POS for
					// .NET counterpart still reaches the device as a raw number.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).RotatePrint((Microsoft.PointOfService.Rotation)Rotation); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void ValidateData(string ConsumerID,string Data)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Data is passed straight through without any conversion.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).ValidateData(Data); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			#endregion
			
			#region PointCardRW async methods
			public virtual void EndInsertion(string ConsumerID)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Completes the insertion started by BeginInsertion; any device error arrives
					// here as a mapped fault.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).EndInsertion(); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			public virtual void EndRemoval(string ConsumerID)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Counterpart of BeginRemoval, using the same session and DeviceThread.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).EndRemoval(); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			#endregion
			
			#region Device common 
			public virtual void CheckHealth(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.HealthCheckLevel Level)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Level crosses enums by numeric cast, like the other enum arguments.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Level); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			
			public virtual void Claim(string ConsumerID,int Timeout)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Timeout goes to the device as given. The claim belongs to the session's
					// device chosen by ConsumerID.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).Claim(Timeout); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}

			/// <summary>
			/// The only method here that converts a payload in both directions. Obj is cast to
			/// string, so a non-string Obj raises InvalidCastException, which takes the general
			/// catch and is rethrown. A null Obj casts to a null string.
			/// </summary>
			public virtual UnifiedPOS.PointCardRW.V1_3.DirectIOData DirectIO(string ConsumerID,int Command,int Data,object Obj)
			{
				try
				{				

					var sessionContext = GetSessionContext(ConsumerID); 
					// value is written inside the lambda and read after ExecuteOnWorkerThread
					// returns. It holds the device result only if the action has run by then.
					Microsoft.PointOfService.DirectIOData value=default(Microsoft.PointOfService.DirectIOData);
					// The inbound string is turned from ARTS binary form into the device's string
					// form, using the session's IsLegacySO and CodePageConversion settings.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).DirectIO(Command,Data,ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj)); });
					// The returned Object goes through the reverse conversion with the same two
					// settings. Data is copied back as is.
					return new UnifiedPOS.PointCardRW.V1_3.DirectIOData() {Data=value.Data,Obj=ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)};
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}

			public virtual void Release(string ConsumerID)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					// Releases the claim held through this session's device.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).Release(); });
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			
			public virtual void ResetStatistics(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.StatisticList StatisticsBuffer)
			{
				try
				{				
					// The session is fetched before the lambda, so an unknown ConsumerID fails
					// before anything is queued on DeviceThread.
					var sessionContext = GetSessionContext(ConsumerID);
					// The names of the requested statistics pick the device's overload.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
					{
						Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
						System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

						// StatisticsBuffer is enumerated inside the lambda. Only each entry's Name
						// is used, and any Value is ignored for a reset.
						foreach (UnifiedPOS.PointCardRW.V1_3.Statistic statistic in StatisticsBuffer)
						{
							list.Add(statistic.Name);
						}

						// Names are mapped to overloads by count. No names gives the whole-device call.
						// One name "" means all categories, "M_" manufacturer, "U_" UPOS, and anything
						// else is a single statistic. Two or more go by name through the array overload.
						switch (list.Count)
						{
							case 0:
								// An empty buffer resets every statistic through the parameterless
								// overload.
								device.ResetStatistics();
								break;
							case 1:
								switch (list[0])
								{
									case "":
										device.ResetStatistics(StatisticCategories.All);
										break;
									case "M_":
										device.ResetStatistics(StatisticCategories.Manufacturer);
										break;
									case "U_":
										device.ResetStatistics(StatisticCategories.Upos);
										break;
									default:
										device.ResetStatistic(list[0]);
										break;
								}
								break;
							default:
								// Category prefixes are recognised only when they are the sole
								// entry. For example, names "U_" and "M_" together go here as two
								// literal names, not as two categories.
								device.ResetStatistics(list.ToArray());
								break;
						}
					});
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			
			/// <summary>
			/// Returns whatever string the device produces for the chosen overload.
			/// </summary>
			public virtual string RetrieveStatistics(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.StatisticList StatisticsBuffer)
			{
				try
				{				
									// Stays null if the lambda has not assigned it, and that null
									// is what the method returns.
									string res = null;
					var sessionContext = GetSessionContext(ConsumerID);
					// res stays null unless the action has run by the time ExecuteOnWorkerThread
					// returns. The names in StatisticsBuffer pick the device's overload.
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
					{
						Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
						System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

						foreach (UnifiedPOS.PointCardRW.V1_3.Statistic statistic in StatisticsBuffer)
						{
							list.Add(statistic.Name);
						}

						// Uses the same count-and-name mapping as ResetStatistics: none gives all
						// statistics, one "" / "M_" / "U_" gives a category, any other single name
						// gives that statistic, and two or more go through the array overload.
						switch (list.Count)
						{
							case 0:
								res = device.RetrieveStatistics();
								break;
							case 1:
								switch (list[0])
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
										res = device.RetrieveStatistic(list[0]);
										break;
								}
								break;
							default:
								res = device.RetrieveStatistics(list.ToArray());
								break;
						}
					});
				// Reached only when no exception escaped, so a device failure never returns a
				// partial res.
				return res;
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			
			/// <summary>
			/// Unlike reset and retrieve, each entry carries a Value as well as a Name, and both
			/// are copied into a POS for .NET Statistic.
			/// </summary>
			public virtual void UpdateStatistics(string ConsumerID,UnifiedPOS.PointCardRW.V1_3.StatisticList StatisticsBuffer)
			{
				try
				{				
					var sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
					{
						Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
						System.Collections.Generic.List<Microsoft.PointOfService.Statistic> list = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();

						foreach (UnifiedPOS.PointCardRW.V1_3.Statistic uniStatistic in StatisticsBuffer)
						{
							// Each contract Statistic becomes a new POS for .NET Statistic built
							// from its name and value, in buffer order.
							list.Add(new Microsoft.PointOfService.Statistic(uniStatistic.Name, uniStatistic.Value));
						}

						switch (list.Count)
						{
							case 0:
								// An empty buffer passes an empty array to the array overload,
								// whereas reset and retrieve call a parameterless overload in this
								// case.
								device.UpdateStatistics(list.ToArray());
								break;
							case 1:
								Microsoft.PointOfService.Statistic statistic = list[0];

								switch (statistic.Name)
								{
									case "":
										// A single entry named "" applies its Value to all
										// categories. For example, ("", v) becomes
										// UpdateStatistics(All, v).
										device.UpdateStatistics(StatisticCategories.All, statistic.Value);
										break;
									case "M_":
										// A single entry ("M_", v) becomes
										// UpdateStatistics(Manufacturer, v), so one value is set
										// across the whole manufacturer category.
										device.UpdateStatistics(StatisticCategories.Manufacturer, statistic.Value);
										break;
									case "U_":
										device.UpdateStatistics(StatisticCategories.Upos, statistic.Value);
										break;
									default:
										// Any other single name updates just that statistic with
										// the entry's value.
										device.UpdateStatistic(statistic.Name, statistic.Value);
										break;
								}
								break;
							default:
								// With two or more entries, every name is taken literally,
								// including "", "M_" and "U_", together with its own value.
								device.UpdateStatistics(list.ToArray());
								break;
						}
					});
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			
			#endregion
			
			#region Device firmware commands
			public virtual UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
			{
				try
				{
					// Starts as Unknown and stays Unknown if the callback never assigns it before
					// the method returns.
					UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult result = UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult.Unknown;
					// FirmwareFileName is handed to UriToTempFileHelper, and the device sees only
					// the tempFileName the helper passes to the callback. The second argument is
					// true here and false in UpdateFirmware.
					UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, (tempFileName) =>
					{
						// The session lookup happens inside the callback, so an unknown ConsumerID
						// surfaces only once the helper invokes it. The resulting exception still
						// reaches the catches below if the helper lets it through.
						var sessionContext = GetSessionContext(ConsumerID);
						sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
						{
							// The device's comparison result is cast by numeric value into the
							// contract enum, overwriting Unknown.
							result = (UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult)ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName);
						});
					});
					return result;
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
					
			public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
			{
				try
				{
					// The callback's parameter ext is what the device receives as the firmware
					// file name.
					UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, (ext) =>
					{
						var sessionContext = GetSessionContext(ConsumerID);
						sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
						{
							// Runs on DeviceThread like every other device call. A
							// PosControlException from the update is mapped to a fault only if it
							// propagates out of both the helper and ExecuteOnWorkerThread.
							ConcretizationDevice(sessionContext.Device).UpdateFirmware(ext);
						});
					});
				}
				catch (MsPOS.PosControlException poe)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), poe);
					throw new System.ServiceModel.FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[poe.ErrorCode], ErrorCodeExtended = poe.ErrorCodeExtended }, poe.Message);
				}
				catch (Exception e)
				{
					LogWriteLineException(MethodBase.GetCurrentMethod(), e);
					throw;
				}
			}
			
			#endregion

		/// <summary>
		/// Needs no session or ConsumerID and has no try/catch; it returns the _wsposVersion field
		/// as stored.
		/// </summary>
		public virtual UnifiedPOS.PointCardRW.V1_3.UposVersion GetWSPOSVersion()
		{
			return _wsposVersion;
		}
		#endregion
			
		#region Event handling
		/// <summary>
		/// Runs when the device raises a data event for a session, with sender being that session's
		/// context. All exceptions are logged and swallowed, so none propagate back to the event
		/// source.
		/// </summary>
		protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
		{
			try
			{
				var sessionContext = sender as ISessionContext;
				// Set before any branch and cleared in finally, so the flag is true for exactly
				// the span of this handler on every exit path.
				sessionContext.UPOSEventHandlingOnGoing = true;
				// A registered ConsumerEventPort selects push delivery. Without one, the event is
				// parked on the session context for the consumer to collect.
				if (sessionContext.ConsumerEventPort != null)
				{
					// The event goes to the consumer's PointCardRWEvent port, on a thread of its own.
					System.Threading.ThreadStart callBack = () =>
					{
                        NotifyDataEvent(sessionContext, e);
                    };
                    // Join blocks until the callback ends, so the handler returns only after the
                    // consumer has answered, just as in the branch without an event port.
                    var eventThread = new System.Threading.Thread(callBack);
                    eventThread.Start();
                    eventThread.Join();
                }
                else
                {
                    // The event arguments are stored before the signal, so whoever wakes on
                    // DeviceEventHappened finds them already set.
                    sessionContext.DeviceEventArgs = e;

                    sessionContext.DeviceEventHappened.Signal();

                    // Waits up to EventResponseTimeout for the consumer's response. On timeout
                    // nothing more is done: input properties are not cleared and DataEventEnabled
                    // is not set again.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // A response with no EventRequestProperties skips both follow-up actions,
                        // even when the flags are set.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            if (sessionContext.CallClearInputProperties)
                            {
                                // Called directly on the handler's thread, not through
                                // DeviceThread as the service methods do.
                                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }

                            // UPOS turns DataEventEnabled off when it delivers a data event:
                            // without this, no further data event is delivered.
                            if (sessionContext.SetDataEventEnabled)
                            {
                                ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (System.ObjectDisposedException odex)
            {
                // Both catch clauses only log. The handler never rethrows, and the finally block
                // still clears the flag.
                LogWriteLineException(MethodBase.GetCurrentMethod(), odex);
            }
            catch (Exception exp)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exp);
            }
            finally
            {
				// The context is read from sender again because the local declared inside try is
				// out of scope in finally.
				var sessionContext = sender as TorteRo.Common.ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}
		#endregion
	}

}
