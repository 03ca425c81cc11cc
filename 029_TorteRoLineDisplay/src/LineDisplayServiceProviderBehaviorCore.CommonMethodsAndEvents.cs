/*
 * Exposes a UnifiedPOS LineDisplay device to web-service consumers, with one session per consumer
 * ID. Each operation looks up the session context with GetSessionContext and casts its device
 * through ConcretizationDevice. It then calls the device either through the session's DeviceThread
 * or inside a delegate that UriToTempFileHelper calls with a path in place of the file name it was
 * given. Every operation logs failures: a PosControlException becomes a
 * FaultException<UposException> whose code is looked up in the Convert table, and any other
 * exception is rethrown. Device events reach the overrides below, which set
 * UPOSEventHandlingOnGoing and then either push the event to the consumer's LineDisplayEvents port
 * on a joined thread, or store it in the session context, signal DeviceEventHappened and wait up
 * to EventResponseTimeout for a response.
 */
using System;
using System.Reflection;
using System.Linq;
using System.ServiceModel;
using System.Threading;

using TorteRo.Common;

using Microsoft.PointOfService;
using UnifiedPOS.LineDisplay.V1_3;

namespace TorteRo.LineDisplay 
{
    /// <summary>
    /// A service provider behavior class for LineDisplay Service for UnifiedPOS SP-1.3
    /// </summary>
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay.V1_3.LineDisplay
    {
        #region method

        #region LineDisplay-specific method

		/// <summary>
		/// Shows a bitmap file on the display. Width and alignment values pass through unchanged;
		/// only FileName is replaced, because UriToTempFileHelper calls the delegate with
		/// FileNameToPath and the device sees that path instead of the caller's string. The session
		/// and device are resolved before the helper runs, so a failure there comes before any file
		/// handling.
		/// </summary>
		public virtual void DisplayBitmap(
			string ConsumerID,
			string FileName,
			int Width,
			int AlignmentX,
			int AlignmentY) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var DisplayBitmapParameter = new {
					Width = Width,
					AlignmentX = AlignmentX,
					AlignmentY = AlignmentY
				};

				var sessionContext = GetSessionContext(ConsumerID);
				var device = ConcretizationDevice(sessionContext.Device);

                // 引数がstringである場合はここで副作用であるDowanload処理を行うとよい
                UriToTempFileHelper.TargetMethod DeviceTargetMethod = delegate(string FileNameToPath)
                {
                    // The device call runs wherever the helper invokes the delegate, not through
                    // ExecuteOnWorkerThread of sessionContext.DeviceThread as the operations
                    // further down do.
                    device.DisplayBitmap(FileNameToPath,
                                         DisplayBitmapParameter.Width,
                                         DisplayBitmapParameter.AlignmentX,
                                         DisplayBitmapParameter.AlignmentY);
                };
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FileName, true, DeviceTargetMethod);

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				// The same conversion appears in every operation. The error is logged first. The
				// PosControlException's ErrorCode then indexes the Convert table, and the result
				// is cast to the V1_3 ErrorCode. ErrorCodeExtended and Message are copied as they
				// are, so the consumer gets the device's own extended code and text.
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				// Anything other than a PosControlException is logged and rethrown by the bare
				// throw with its stack intact, so it leaves the method unchanged rather than as a
				// UposException fault.
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Stores a bitmap under BitmapNumber for later display, with the same file-name handling
		/// as DisplayBitmap. The values are captured in SetBitmapParameter, and only FileName is
		/// swapped for the path the helper passes to the delegate.
		/// </summary>
		public virtual void SetBitmap(
			string ConsumerID,
			int BitmapNumber,
			string FileName,
			int Width,
			int AlignmentX,
			int AlignmentY) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var SetBitmapParameter = new {
					BitmapNumber = BitmapNumber,
					FileName = FileName,
				    Width = Width,
				    AlignmentX = AlignmentX,
				    AlignmentY = AlignmentY,
				    LineDisplayBehaviorCore = this
				};

				var sessionContext = GetSessionContext(ConsumerID);
				var device = ConcretizationDevice(sessionContext.Device);

                // 引数がstringである場合はここで副作用であるDowanload処理を行うとよい

                // 1回目のデバイス操作ここで実施
                UriToTempFileHelper.TargetMethod DeviceTargetMethod = delegate(string FileNameToPath)
                {
                    device.SetBitmap(SetBitmapParameter.BitmapNumber,
                                     FileNameToPath,
                                     SetBitmapParameter.Width,
                                     SetBitmapParameter.AlignmentX,
                                     SetBitmapParameter.AlignmentY);
                };
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(SetBitmapParameter.FileName, true, DeviceTargetMethod);

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}
        #endregion
        #region internal method

        #region [unified]操作系メソッド

		/// <summary>
		/// Runs a health check on the session's worker thread. The V1_3 HealthCheckLevel is cast to
		/// the Microsoft.PointOfService HealthCheckLevel by numeric value, so the two enums must
		/// keep matching numbers for a level to arrive as the same level.
		/// </summary>
		public virtual void CheckHealth(
			string ConsumerID,
			UnifiedPOS.LineDisplay.V1_3.HealthCheckLevel Level) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var CheckHealthParameter = new {
					Level = Level,
				    LineDisplayBehaviorCore = this
				};

				var sessionContext = GetSessionContext(ConsumerID);

                // The device call is wrapped in a delegate and given to ExecuteOnWorkerThread
                // instead of being made directly on the thread that received the request.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)CheckHealthParameter.Level);
                });

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Claims the device for this session on the worker thread. Timeout is passed through
		/// unchanged, and this method does no range check on it.
		/// </summary>
		public virtual void Claim(
			string ConsumerID,
			int Timeout) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var ClaimParameter = new {
					Timeout = Timeout,
				    LineDisplayBehaviorCore = this
				};

				var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).Claim(ClaimParameter.Timeout);
                });

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Sends a vendor command to the device and returns its reply. Obj goes to the device
		/// untouched. The reply's Object is cast to string and converted with
		/// ConvertStringToARTSBinary, using the session's IsLegacySO and CodePageConversion, before
		/// it goes back as DirectIOData.Obj. Data is copied as is.
		/// </summary>
		public virtual UnifiedPOS.LineDisplay.V1_3.DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var DirectIOParameter = new {
					Command = Command,
					Data = Data,
					Obj = Obj,
				    LineDisplayBehaviorCore = this
				};

				// value is assigned inside the worker delegate and read after
				// ExecuteOnWorkerThread returns; until the delegate has run, it holds its default.
				var value = default(Microsoft.PointOfService.DirectIOData);
				var sessionContext = GetSessionContext(ConsumerID);

                // ポートへの転送先がobject型の場合、アプリケーションが型変換する必要がある。
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(DirectIOParameter.Command,
                                                            DirectIOParameter.Data,
                                                            DirectIOParameter.Obj);
                });

				// The cast to String throws InvalidCastException when the device returns an Object
				// of another type; the general catch logs that exception and rethrows it.
				return new UnifiedPOS.LineDisplay.V1_3.DirectIOData {
				    Data = value.Data,
				    Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO,
				                                    sessionContext.CodePageConversion,
				                                    (String)value.Object)
				};

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Releases the claimed device on the worker thread. Events are frozen before the wait so
		/// that no new event is delivered while WaitForEventHandlerReturned lets handlers already
		/// running finish; only then is Release called.
		/// </summary>
		public virtual void Release(
			string ConsumerID) {

			try {
				var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Events are frozen, running handlers are waited for, and the earlier
                    // FreezeEvents is restored after the release.
                    bool freezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    WaitForEventHandlerReturned(sessionContext);
                    // The finally restores FreezeEvents even when Release throws, so a failed
                    // release does not leave the device with its events frozen.
                    try { ConcretizationDevice(sessionContext.Device).Release(); }
                    finally { ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents; }
                });

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Resets the statistics named in StatisticsBuffer on the worker thread, choosing the
		/// device overload by how many names there are. A null StatisticsBuffer makes Select throw
		/// ArgumentNullException inside the delegate.
		/// </summary>
		public virtual void ResetStatistics(
			string ConsumerID,
			UnifiedPOS.LineDisplay.V1_3.StatisticList StatisticsBuffer) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var ResetStatisticsParameter = new {
					StatisticsBuffer = StatisticsBuffer,
				    LineDisplayBehaviorCore = this
				};

				var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    var device = ConcretizationDevice(sessionContext.Device);
                    // Categories apply only to a lone name. ["M_"] resets the Manufacturer
                    // category. ["M_", "U_"] has two entries, so it goes to ResetStatistics(names)
                    // as two plain statistic names. ["X"] goes to ResetStatistic("X").
                    string[] names = ResetStatisticsParameter.StatisticsBuffer.Select(s => s.Name).ToArray();
                    // No name means every statistic; a single "", "M_" or "U_" names a category.
                    if (names.Length == 0) device.ResetStatistics();
                    else if (names.Length > 1) device.ResetStatistics(names);
                    else if (names[0] == "") device.ResetStatistics(StatisticCategories.All);
                    else if (names[0] == "M_") device.ResetStatistics(StatisticCategories.Manufacturer);
                    else if (names[0] == "U_") device.ResetStatistics(StatisticCategories.Upos);
                    else device.ResetStatistic(names[0]);
                });

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Reads statistics selected the same way as in ResetStatistics and returns the string the
		/// device produces, with no parsing or conversion.
		/// </summary>
		public virtual string RetrieveStatistics(
			string ConsumerID,
			UnifiedPOS.LineDisplay.V1_3.StatisticList StatisticsBuffer) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var RetrieveStatisticsParameter = new {
					StatisticsBuffer = StatisticsBuffer,
				    LineDisplayBehaviorCore = this
				};

                // CallResult starts null and is set only inside the worker delegate, so null is
                // returned if that delegate has not run.
                string CallResult = null;

				var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    var device = ConcretizationDevice(sessionContext.Device);
                    // This makes the same choice as ResetStatistics. [] calls RetrieveStatistics()
                    // for everything, ["U_"] reads the Upos category, ["U_", "X"] reads those two
                    // names, and ["X"] calls RetrieveStatistic("X").
                    string[] names = RetrieveStatisticsParameter.StatisticsBuffer.Select(s => s.Name).ToArray();
                    // No name means every statistic; a single "", "M_" or "U_" names a category.
                    if (names.Length == 0) CallResult = device.RetrieveStatistics();
                    else if (names.Length > 1) CallResult = device.RetrieveStatistics(names);
                    else if (names[0] == "") CallResult = device.RetrieveStatistics(StatisticCategories.All);
                    else if (names[0] == "M_") CallResult = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                    else if (names[0] == "U_") CallResult = device.RetrieveStatistics(StatisticCategories.Upos);
                    else CallResult = device.RetrieveStatistic(names[0]);
                });

				return CallResult;

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Writes statistic values on the worker thread. Each StatisticList entry becomes a
		/// Microsoft.PointOfService.Statistic built from its Name and Value, and only a single
		/// entry can address a category.
		/// </summary>
		public virtual void UpdateStatistics(
			string ConsumerID,
			UnifiedPOS.LineDisplay.V1_3.StatisticList StatisticsBuffer) {

			try {
				// Arguments of DeviceExecutor are packed in a anonymous class instance.
				var UpdateStatisticsParameter = new {
					StatisticsBuffer = StatisticsBuffer,
				    LineDisplayBehaviorCore = this
				};

				var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    var device = ConcretizationDevice(sessionContext.Device);
                    // stats.Length != 1 also covers an empty list, so [] calls UpdateStatistics
                    // with an empty array. [("M_", v)] sets every manufacturer statistic to v, and
                    // [("X", v)] sets only X.
                    var stats = UpdateStatisticsParameter.StatisticsBuffer.Select(s => new Microsoft.PointOfService.Statistic(s.Name, s.Value)).ToArray();
                    // A single "", "M_" or "U_" sets the value of every statistic of that category.
                    if (stats.Length != 1) device.UpdateStatistics(stats);
                    else if (stats[0].Name == "") device.UpdateStatistics(StatisticCategories.All, stats[0].Value);
                    else if (stats[0].Name == "M_") device.UpdateStatistics(StatisticCategories.Manufacturer, stats[0].Value);
                    else if (stats[0].Name == "U_") device.UpdateStatistics(StatisticCategories.Upos, stats[0].Value);
                    else device.UpdateStatistic(stats[0].Name, stats[0].Value);
                });

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

		/// <summary>
		/// Asks the device how the firmware in FirmwareFileName compares with its own. The session
		/// is looked up inside the delegate, after the helper has produced a path, and the device's
		/// answer is cast to the V1_3 CompareFirmwareResult by numeric value.
		/// </summary>
		public virtual UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName) {

			var consumerID   = ConsumerID;

			try {
				// result starts as Unknown and only the delegate overwrites it, so Unknown is
				// returned whenever the helper does not call the delegate.
				var result = UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult.Unknown;

                UriToTempFileHelper.TargetMethod DeviceTargetMethod = delegate(string FirmwareFileNameToPath)
                {
                    result = (UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult)ConcretizationDevice(GetSessionContext(consumerID).Device).CompareFirmwareVersion(FirmwareFileNameToPath);
                };
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, DeviceTargetMethod);

				return result;

			} catch (Microsoft.PointOfService.PosControlException PosControlException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

				// A fault corresponding to the exception is thrown.
				throw new FaultException<UposException>(new UposException {
				    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
				    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
				}, PosControlException.Message);

			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
				throw;
			}
		}

        /// <summary>
        /// Starts a firmware update for the session's device. As in CompareFirmwareVersion, the
        /// session is resolved inside the delegate; ConsumerID reaches it through
        /// UpdateFirmwareParameter.
        /// </summary>
        public virtual void UpdateFirmware(
            string ConsumerID,
            string FirmwareFileName)
        {
            try
            {
                // Arguments of DeviceExecutor are packed in a anonymous class instance.
                var UpdateFirmwareParameter = new
                {
                    ConsumerID = ConsumerID,
                    LineDisplayBehaviorCore = this
                };

                // 引数がstringである場合はここで副作用であるDowanload処理を行うとよい
                UriToTempFileHelper.TargetMethod DeviceTargetMethod = delegate(string FirmwareFileNameToPath)
                {

                    ConcretizationDevice(GetSessionContext(UpdateFirmwareParameter.ConsumerID).Device).UpdateFirmware(FirmwareFileNameToPath);

                };
                // Unlike the other file-based operations in this class, this one passes false as
                // the helper's second argument.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, DeviceTargetMethod);

            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), PosControlException);

                // A fault corresponding to the exception is thrown.
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)LineDisplayServiceProviderBehaviorCore.Convert[PosControlException.ErrorCode],
                    ErrorCodeExtended = PosControlException.ErrorCodeExtended,
                }, PosControlException.Message);

            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

		/// <summary>
		/// Returns the stored _wsposVersion field. It takes no consumer ID, touches no session or
		/// device, and has no logging or exception conversion.
		/// </summary>
		public virtual UnifiedPOS.LineDisplay.V1_3.UposVersion GetWSPOSVersion()
		{
            return (this._wsposVersion);
		}
		#endregion
		#endregion
		#endregion
		#region overrided method
		/// <summary>
		/// Handles a device data event. With a consumer event port, it runs an empty delegate on a
		/// new thread, because no relay exists for this event. Without a port, it stores the event
		/// for the consumer and blocks until a response is set or EventResponseTimeout passes.
		/// </summary>
		protected override void SessionContext_ServiceDataEvent(
			object sender,
			DataEventArgs e) {

			try {
				var sessionContext = (sender as ISessionContext);
				// The flag is set here and cleared in the finally, so it stays true for as long as
				// this handler runs, including when delivery fails.
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null) {
					// TorteRo.Server has a event port, so it executes event handling method in a new thread.
					var t = new Thread(delegate() {

						// The LineDisplayEvents contract has no callback for this event.
					});

					// Start followed at once by Join makes the delivery synchronous: the handler
					// does not return until the thread body has finished.
					t.Start();
					t.Join();

				} else {
					// TorteRo.Server doesn't have a event port.
					sessionContext.DeviceEventArgs = e;
					// DeviceEventArgs is stored before DeviceEventHappened is signalled, so
					// whoever wakes on the signal finds this event's arguments already in place.
					sessionContext.DeviceEventHappened.Signal();
					// The result of Wait is ignored here; a timeout and a response end the handler
					// the same way.
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			} catch (ObjectDisposedException objectDisposedException) {
				// Both catches only log, so no exception leaves the handler. A disposed object
				// during delivery gets its own catch but is treated like any other failure.
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), objectDisposedException);
			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
			} finally {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Handles a DirectIO event, the one event here where the consumer's answer changes the
		/// device's arguments. The port path goes through InvokeFireDevicePairEventDirectIO, and
		/// the no-port path copies the stored response back into e.
		/// </summary>
		protected override void SessionContext_ServiceDirectIOEvent(
			object sender,
			DirectIOEventArgs e) {

			try {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null) {
					// TorteRo.Server has a event port, so it executes event handling method in a new thread.
					var t = new Thread(delegate() {

						// The relay writes the consumer's reply into e, and because of the Join
						// below, those changes are in place before this handler returns.
						InvokeFireDevicePairEventDirectIO(sessionContext, e);
					});

					t.Start();
					t.Join();

				} else {
					// TorteRo.Server doesn't have a event port.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// A response is copied back only when it is set within EventResponseTimeout;
					// on timeout, e keeps the Data and Object the device sent.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout)) {
						var responseDirectIOData = (sessionContext.DeviceEventResponse as UnifiedPOS.LineDisplay.V1_3.DirectIOData);

						e.Data = responseDirectIOData.Data;
						// The response Obj is cast to string and converted with
						// ConvertARTSBinaryToString, using the same session settings that DirectIO
						// uses for outgoing data.
						e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO,
						                                     sessionContext.CodePageConversion,
						                                     (String)responseDirectIOData.Obj);
					}
				}
			} catch (ObjectDisposedException objectDisposedException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), objectDisposedException);
			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
			} finally {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Handles a device error event. The port path has no relay, and the no-port path hands the
		/// event to the consumer and waits for a response.
		/// </summary>
		protected override void SessionContext_ServiceErrorEvent(
			object sender,
			DeviceErrorEventArgs e) {

			try {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null) {
					// TorteRo.Server has a event port, so it executes event handling method in a new thread.
					var t = new Thread(delegate() {

						// The LineDisplayEvents contract has no callback for this event.
					});

					t.Start();
					t.Join();

				} else {
					// TorteRo.Server doesn't have a event port.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// When the consumer does not answer within EventResponseTimeout, ErrorResponse
					// is set to Clear. When a response does arrive in time, this method leaves
					// e.ErrorResponse unchanged.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout) == false) {
						e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
					}

				}
			} catch (ObjectDisposedException objectDisposedException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), objectDisposedException);
			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
			} finally {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Handles output-complete events the same way as data events: nothing is relayed through a
		/// port, and without a port the handler waits up to EventResponseTimeout whatever the
		/// outcome.
		/// </summary>
		protected override void SessionContext_ServiceOutputCompleteEvent(
			object sender,
			OutputCompleteEventArgs e) {

			try {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null) {
					// TorteRo.Server has a event port, so it executes event handling method in a new thread.
					var t = new Thread(delegate() {

						// The LineDisplayEvents contract has no callback for this event.
					});

					t.Start();
					t.Join();

				} else {
					// TorteRo.Server doesn't have a event port.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			} catch (ObjectDisposedException objectDisposedException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), objectDisposedException);
			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
			} finally {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Handles status updates, relaying them through
		/// InvokeFireDevicePairEventStatusUpdateOccurred when a port exists. Nothing is written
		/// back into e on either path.
		/// </summary>
		protected override void SessionContext_ServiceStatusUpdateEvent(
			object sender, 
			StatusUpdateEventArgs e) {

			try {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null) {
					// TorteRo.Server has a event port, so it executes event handling method in a new thread.
					var t = new Thread(delegate() {

						InvokeFireDevicePairEventStatusUpdateOccurred(sessionContext, e);
					});

					t.Start();
					t.Join();

				} else {
					// TorteRo.Server doesn't have a event port.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			} catch (ObjectDisposedException objectDisposedException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), objectDisposedException);
			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
			} finally {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		/// <summary>
		/// Handles transition events like data events. The no-port path stores the
		/// TransitionEventArgs for the consumer and waits, and the port path's thread does nothing.
		/// </summary>
		protected override void SessionContext_ServiceTransitionEvent(
			object sender, 
			TransitionEventArgs e) {

			try {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null) {
					// TorteRo.Server has a event port, so it executes event handling method in a new thread.
					var t = new Thread(delegate() {

						// The LineDisplayEvents contract has no callback for this event.
					});

					t.Start();
					t.Join();

				} else {
					// TorteRo.Server doesn't have a event port.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			} catch (ObjectDisposedException objectDisposedException) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), objectDisposedException);
			} catch (Exception exception) {
				LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
			} finally {
				var sessionContext = (sender as ISessionContext);
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}


		#endregion

		#region duplex event relays

		/// <summary>
		/// Pushes a DirectIO event to the consumer's LineDisplayEvents endpoint and hands its answer
		/// back to the device. Network timeouts are retried until the session is closed; any other
		/// failure ends the delivery.
		/// </summary>
        void InvokeFireDevicePairEventDirectIO(
            ISessionContext sessionContext, 
            DirectIOEventArgs e )
        {
            // The port is resolved once, outside the loop, so every retry reuses the same endpoint
            // object.
            UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent port 
                = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool isRetry;
            do{
                // isRetry is cleared at the top of each pass, so the loop repeats only when the
                // catch sets it again. For example, one timeout followed by success makes two
                // calls with one 1000 ms pause between them.
                isRetry = false;
                try{
                    
                    string deviceObj = (string)e.Object;
                    // e.Object is cast to string inside the try, so a non-string object throws
                    // there. Because that is neither TimeoutException nor
                    // EndpointNotFoundException, delivery ends with no retry and no log entry.
                    string consumerObj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceObj);
                    // The device is identified by sessionContext.Device.ToString(), and EventId,
                    // TimeStamp, EventNumber and Data are passed exactly as the device raised
                    // them.
                    UnifiedPOS.LineDisplayEvents.V1_3.DirectIOData reply = port.DirectIOEvent(
                        sessionContext.ConsumerID,
                        sessionContext.Device.ToString(),
                        e.EventId,
                        e.TimeStamp,
                        e.EventNumber,
                        e.Data,
                        consumerObj );
                    // The consumer's reply overwrites e.Data and e.Object, with Obj converted
                    // through ConvertARTSBinaryToString, so the device sees the consumer's answer
                    // after the joined thread ends.
                    e.Data = reply.Data;
                    e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)reply.Obj);
                }catch(Exception ex){
                    if( ex is TimeoutException || ex is EndpointNotFoundException){
                        isRetry = true;
                        // IsClosed is checked only after a network failure, so a closed session
                        // still gets one attempt. Breaking here ends the loop even though isRetry
                        // was just set.
                        if(sessionContext.IsClosed){
                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        // There is a fixed one-second pause between attempts and no cap on their
                        // number, so an unreachable consumer keeps the joining event handler
                        // blocked until the session closes.
                        Thread.Sleep(1000);
                    }else{
                        // Any other exception ends delivery without logging, and e keeps the
                        // values it had before the call.
                        break;
                    }
                }
            }while(isRetry);
        }

		/// <summary>
		/// Pushes a status update to the consumer's LineDisplayEvents endpoint, retrying network
		/// timeouts as the DirectIO relay does.
		/// </summary>
        void InvokeFireDevicePairEventStatusUpdateOccurred(
            ISessionContext sessionContext, 
            Microsoft.PointOfService.StatusUpdateEventArgs e )
        {
            // Follows the same pattern as the DirectIO relay: the port is resolved once and
            // network failures are retried, but nothing is read back from the consumer.
            UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool isRetry;
            do{
                isRetry = false;
                try {
                    // Only ConsumerID, the device's ToString, EventId, TimeStamp and Status are
                    // sent.
                    port.StatusUpdateEvent(
                        sessionContext.ConsumerID,
                        sessionContext.Device.ToString(),
                        e.EventId,
                        e.TimeStamp,
                        e.Status);
                }catch(Exception ex){
                    // TimeoutException and EndpointNotFoundException are retried after 1000 ms
                    // unless the session is closed; any other exception stops delivery without a
                    // log entry.
                    if( ex is TimeoutException || ex is EndpointNotFoundException){
                        isRetry = true;
                        if(sessionContext.IsClosed){
                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }else{
                        break;
                    }
                }
            }while(isRetry);
        }

		#endregion
	}
}
