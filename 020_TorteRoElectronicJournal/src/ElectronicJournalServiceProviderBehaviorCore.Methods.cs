/*
 * Serves the ElectronicJournal service operations by resolving the session for each ConsumerID and
 * forwarding the call to that session's device object. Most operations wrap the device call in a
 * delegate run through the session's DeviceThread.ExecuteOnWorkerThread, and copy any result out
 * through a captured local. File-based operations instead hand a temporary file name to the device
 * through UriToTempFileHelper. Contract enums are cast to the library enums and back, and
 * statistics lists become names, categories or arrays. Every operation except GetWSPOSVersion logs
 * failures, turns a PosControlException into a FaultException carrying a UposException, and
 * rethrows anything else unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.ElectronicJournal.V1_3;
using TorteRo.Common;


namespace TorteRo.ElectronicJournal
{
    public partial class ElectronicJournalServiceProviderBehaviorCore : ServiceProviderBehavior ,UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal, System.IDisposable
    {
		#region ElectronicJournal member


		/// <summary>
		/// Prints the journal between FromMarker and ToMarker, both passed to the device unchanged;
		/// the device object is resolved inside the delegate, so that lookup also runs through the
		/// worker thread.
		/// </summary>
		public virtual void PrintContent(
			string ConsumerID, 
			string FromMarker, 
			string ToMarker)
        {
			// PrintContent
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				// The caller's session is resolved first; if ConsumerID has no session, whatever
				// GetSessionContext throws reaches the catch blocks below and nothing is sent to
				// the device.
				var sessionContext = base.GetSessionContext(ConsumerID);
				// The delegate closes over sessionContext and the parameters, so the code run by
				// the worker thread sees exactly the values the caller passed.
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).PrintContent(FromMarker, ToMarker);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				// Logs the exception against the current method before it is translated for the
				// service caller.
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// The library error code indexes the static Convert table and the looked-up value
				// is cast to the contract ErrorCode; ErrorCodeExtended and the message are copied
				// unchanged, so the client sees the device's own details.
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				// The fault replaces the PosControlException, so the service caller receives a
				// typed UposException fault rather than the library exception.
				throw nowEx;
			}
			catch (Exception ex)
			{
				// Any other exception is logged the same way but is not wrapped into a fault.
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// A bare throw rethrows the same exception object with its original stack trace.
				throw;
			}
        }

		/// <summary>
		/// Prints a journal file named by FileName; the helper supplies a local temporary file
		/// name, and that name, not FileName, is what the device receives.
		/// </summary>
		public virtual void PrintContentFile(
			string ConsumerID,
			string FileName)
        {
			UriToTempFileHelper.TargetMethod onWT;
			// PrintContentFile
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				// Unlike PrintContent, the device is resolved here on the calling thread, because
				// its AsyncMode must be read before the helper is called.
				var device = this.ConcretizationDevice(sessionContext.Device);
				// The callback receives the helper's temp file name and passes it straight to the
				// device.
				onWT = delegate (string tempFileName)
				{
					// Call Device Class
					device.PrintContentFile(tempFileName);
				};
				// The second argument is the negation of AsyncMode: true when the device is in
				// synchronous mode, false when it is asynchronous.
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FileName, (!(device.AsyncMode)), onWT);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Writes the journal range FromMarker..ToMarker to a file for FileName, along one of two
		/// paths chosen by the device's AsyncMode: synchronous mode runs the device call through a
		/// temp-file upload helper, asynchronous mode queues the temp file with its target in the
		/// session and then calls the device.
		/// </summary>
		public virtual void QueryContent(
			string ConsumerID, 
			string FileName, 
			string FromMarker, 
			string ToMarker)
        {
			string fn;
			// Records whether Monitor.Enter actually took the lock, so the finally block only
			// exits a lock it holds.
			bool gotLock = false;
			UriToTempFileHelper.TargetMethod onWT;
			// Holds the exact queue object that was locked, so Monitor.Exit is called on that same
			// object.
			Queue<TempFileUploadUriPair> tmpUploadUriPairs = null;

			// QueryContent
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				// The callback is built only in the synchronous branch; the asynchronous branch
				// calls the device directly.
				onWT = null;
				var sessionContext = base.GetSessionContext(ConsumerID);
				var device = this.ConcretizationDevice(sessionContext.Device);
				// In synchronous mode the device call runs inside the helper, which hands it a
				// temporary file name linked to FileName.
				if (!(device.AsyncMode))
				{
					string fileName = FileName;
					// The callback captures device, FromMarker and ToMarker; only the file name
					// comes from the helper.
					if (onWT == null) onWT = delegate (string tempFileName) {
						// Call Device Class
						device.QueryContent(tempFileName, FromMarker, ToMarker);
					};

					// The helper takes the caller's FileName and runs onWT with a temp file name,
					// so the device writes its content there rather than to FileName itself.
					UriToTempFileHelper.ExecuteTargetMethodWithTempFileUpload(fileName, onWT);
				}
				else
				{
					// 一時ファイル名
					fn = UriToTempFileHelper.GetTemporaryFileName();
					// The temp file is added to the session's
					// TempFileNamesForDeleteWhenCloseDevice list; this method itself never deletes
					// it.
					sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(fn);

                    try
                    {
                        // The assignment inside the call both captures the queue as the lock
                        // object and passes it to Monitor.Enter, which sets gotLock only once the
                        // lock is held.
                        Monitor.Enter(tmpUploadUriPairs = sessionContext.TempFileUploadUriPairs, ref gotLock);
                        // Each pair links the local temp file fn with the caller's FileName, and
                        // it is queued before the device is asked to write to fn.
                        sessionContext.TempFileUploadUriPairs.Enqueue(new TempFileUploadUriPair(fn, FileName));
                    }
                    finally
                    {
                        if (gotLock) Monitor.Exit(tmpUploadUriPairs);
                    }

					// In this branch the device is called directly on the calling thread, not
					// through DeviceThread, with fn as its output file.
					device.QueryContent(fn, FromMarker, ToMarker);
				}
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Forwards ResumePrintContent to the session's device through the worker thread; there are
		/// no arguments to convert.
		/// </summary>
		public virtual void ResumePrintContent(
			string ConsumerID)
        {

			// ResumePrintContent
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).ResumePrintContent();
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Same pattern as ResumePrintContent, for a suspended QueryContent.
		/// </summary>
		public virtual void ResumeQueryContent(
			string ConsumerID)
        {

			// ResumeQueryContent
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).ResumeQueryContent();
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Returns the device's current marker of the given type; MarkerType is cast from the
		/// contract enum to the library enum by its numeric value.
		/// </summary>
		public virtual string RetrieveCurrentMarker(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.MarkerType MarkerType)
        {

			string result;

			// RetrieveCurrentMarker
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				// result must be definitely assigned before the delegate captures it; null is also
				// what is returned if the delegate leaves it unset.
				result = null;
				var sessionContext = base.GetSessionContext(ConsumerID);

				// The delegate writes into the captured local result, which is how the device's
				// return value reaches the caller.
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					result = this.ConcretizationDevice(sessionContext.Device).RetrieveCurrentMarker((Microsoft.PointOfService.MarkerType)MarkerType);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);

				return result;
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Looks up a marker by type, session number and document number; the two numbers are
		/// passed to the device without checks.
		/// </summary>
		public virtual string RetrieveMarker(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.MarkerType MarkerType, 
			int SessionNumber, 
			int DocumentNumber)
        {
            
			string result;

			// RetrieveMarker
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				result = null;
				var sessionContext = base.GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					result = this.ConcretizationDevice(sessionContext.Device).RetrieveMarker((Microsoft.PointOfService.MarkerType)MarkerType, SessionNumber, DocumentNumber);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);

				return result;
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Looks up a marker by type and date-time; here DateTime is the string parameter, not
		/// System.DateTime, and it goes to the device along with MarkerNumber unchanged.
		/// </summary>
		public virtual string RetrieveMarkerByDateTime(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.MarkerType MarkerType, 
			string DateTime, 
			string MarkerNumber)
        {
            
			string result;

			// RetrieveMarkerByDateTime
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				result = null;
				var sessionContext = base.GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					result = this.ConcretizationDevice(sessionContext.Device).RetrieveMarkerByDateTime((Microsoft.PointOfService.MarkerType)MarkerType, DateTime, MarkerNumber);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);

				return result;
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Returns the device's date-time string for Marker, which is passed through unchanged.
		/// </summary>
		public virtual string RetrieveMarkersDateTime(
			string ConsumerID, 
			string Marker)
        {
            
			string result;

			// RetrieveMarkersDateTime
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				result = null;
				var sessionContext = base.GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					result = this.ConcretizationDevice(sessionContext.Device).RetrieveMarkersDateTime(Marker);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);

				return result;
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Forwards SuspendPrintContent to the session's device through the worker thread.
		/// </summary>
		public virtual void SuspendPrintContent(
			string ConsumerID)
        {

			// SuspendPrintContent
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).SuspendPrintContent();
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Forwards SuspendQueryContent to the session's device through the worker thread.
		/// </summary>
		public virtual void SuspendQueryContent(
			string ConsumerID)
        {

			// SuspendQueryContent
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).SuspendQueryContent();
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Level is cast from the contract HealthCheckLevel to the library one by numeric value, so
		/// the two enums have to keep matching numbers.
		/// </summary>
		public virtual void CheckHealth(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel Level)
        {

			// CheckHealth
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Level);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Timeout is passed unchanged to the device's Claim.
		/// </summary>
		public virtual void Claim(
			string ConsumerID, 
			int Timeout)
        {

			// Claim
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					this.ConcretizationDevice(sessionContext.Device).Claim(Timeout);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Runs a device-specific DirectIO command and converts the device's reply into the
		/// contract's DirectIOData.
		/// </summary>
		public virtual UnifiedPOS.ElectronicJournal.V1_3.DirectIOData DirectIO(
			string ConsumerID, 
			int Command, 
			int Data, 
			object Obj)
        {
            
			Microsoft.PointOfService.DirectIOData result;

			// DirectIO
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				// result holds the library DirectIOData, copied out of the delegate through the
				// captured local.
				result = default(Microsoft.PointOfService.DirectIOData);
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					result = this.ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, Obj);
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
				// Data is copied as is; Object is cast to string, so a non-string Object raises
				// InvalidCastException, which the general catch logs and rethrows, while a string
				// is turned into the contract's binary form using the session's IsLegacySO and
				// CodePageConversion settings.
				return 
					new UnifiedPOS.ElectronicJournal.V1_3.DirectIOData()
					{
				Data = result.Data, 
				Obj = base.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)result.Object)
					};
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// This releases the device claim on the worker thread for the session named by ConsumerID,
		/// with events frozen meanwhile and the caller's FreezeEvents restored afterwards.
		/// </summary>
		public virtual void Release(
			string ConsumerID)
        {

			// Release
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					bool prev = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
					this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
					// Because the restore sits in finally, a Release that throws still leaves
					// FreezeEvents at the value read just before it was forced to true.
					try { this.ConcretizationDevice(sessionContext.Device).Release(); }
					finally { this.ConcretizationDevice(sessionContext.Device).FreezeEvents = prev; }
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Resets the statistics named in StatisticsBuffer; only each entry's Name is used, and
		/// values are ignored.
		/// </summary>
		public virtual void ResetStatistics(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.StatisticList StatisticsBuffer)
        {

			// ResetStatistics
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					Microsoft.PointOfService.ElectronicJournal realDevice = this.ConcretizationDevice(sessionContext.Device);
					// Names are collected in buffer order, and duplicates are kept.
					List<string> keys = new List<string>();
					foreach (UnifiedPOS.ElectronicJournal.V1_3.Statistic stat in StatisticsBuffer)
					{
						keys.Add(stat.Name);
					}
					// No name resets all statistics; a single "", "M_" or "U_" names a category.
					switch (keys.Count)
					{
						// An empty buffer resets every statistic through the parameterless
						// overload.
						case 0:
							realDevice.ResetStatistics();
							break;
						// A single name is checked against the three category markers before being
						// treated as one statistic name, e.g. "M_" resets the manufacturer
						// category while "X" resets only the statistic named X.
						case 1:
							string name = keys[0];
							switch (name)
							{
								case "":
									realDevice.ResetStatistics(StatisticCategories.All);
									break;
								case "M_":
									realDevice.ResetStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									realDevice.ResetStatistics(StatisticCategories.Upos);
									break;
								default:
									realDevice.ResetStatistic(name);
									break;
							}
							break;
						// Two or more names always go to the array overload, even if they include
						// category markers: {"M_", "U_"} is reset as two literal names, not as two
						// categories.
						default:
							realDevice.ResetStatistics(keys.ToArray());
							break;
					}
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Retrieves statistics chosen the same way as in ResetStatistics and returns the device's
		/// result string.
		/// </summary>
		public virtual string RetrieveStatistics(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.StatisticList StatisticsBuffer)
        {
            
			string res;

			// RetrieveStatistics
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				res = null;
				var sessionContext = base.GetSessionContext(ConsumerID);

				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					Microsoft.PointOfService.ElectronicJournal realDevice = this.ConcretizationDevice(sessionContext.Device);
					List<string> keys = new List<string>();
					foreach (UnifiedPOS.ElectronicJournal.V1_3.Statistic stat in StatisticsBuffer)
					{
						keys.Add(stat.Name);
					}
					// No name retrieves all statistics; a single "", "M_" or "U_" names a category.
					switch (keys.Count)
					{
						case 0:
							// An empty buffer retrieves all statistics through the parameterless
							// overload.
							res = realDevice.RetrieveStatistics();
							break;
						case 1:
							string name = keys[0];
							switch (name)
							{
								case "":
									res = realDevice.RetrieveStatistics(StatisticCategories.All);
									break;
								case "M_":
									res = realDevice.RetrieveStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									res = realDevice.RetrieveStatistics(StatisticCategories.Upos);
									break;
								default:
									res = realDevice.RetrieveStatistic(name);
									break;
							}
							break;
						// Two or more names go to the array overload, e.g. {"A", "B"} becomes
						// RetrieveStatistics with the array {"A", "B"}.
						default:
							res = realDevice.RetrieveStatistics(keys.ToArray());
							break;
					}
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);

				// res is whatever the single device call made in the delegate wrote into it.
				return res;
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Updates statistics from the name/value pairs in StatisticsBuffer.
		/// </summary>
		public virtual void UpdateStatistics(
			string ConsumerID, 
			UnifiedPOS.ElectronicJournal.V1_3.StatisticList StatisticsBuffer)
        {

			// UpdateStatistics
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				var sessionContext = base.GetSessionContext(ConsumerID);
				WorkerThreadHolder.TargetMethod tm = delegate ()
				{
					// Call Device Class
					Microsoft.PointOfService.ElectronicJournal realDevice = this.ConcretizationDevice(sessionContext.Device);
					List<Microsoft.PointOfService.Statistic> stats = new List<Microsoft.PointOfService.Statistic>();
					foreach (UnifiedPOS.ElectronicJournal.V1_3.Statistic stat in StatisticsBuffer)
					{
						// Each contract statistic becomes a library Statistic with its Value boxed
						// as object.
						stats.Add(new Microsoft.PointOfService.Statistic(stat.Name, (object)stat.Value));
					}
					// A single statistic named "", "M_" or "U_" sets its value on a whole category.
					switch (stats.Count)
					{
						// One entry named by a category marker updates that whole category with
						// its value; any other single name updates only that statistic.
						case 1:
							Microsoft.PointOfService.Statistic stat1 = stats[0];
							switch (stat1.Name)
							{
								case "":
									realDevice.UpdateStatistics(StatisticCategories.All, stat1.Value);
									break;
								case "M_":
									realDevice.UpdateStatistics(StatisticCategories.Manufacturer, stat1.Value);
									break;
								case "U_":
									realDevice.UpdateStatistics(StatisticCategories.Upos, stat1.Value);
									break;
								default:
									realDevice.UpdateStatistic(stat1.Name, stat1.Value);
									break;
							}
							break;
						// There is no empty case here: an empty buffer reaches this branch with an
						// empty array, and two or more entries are sent as an array even if a name
						// is a category marker.
						default:
							realDevice.UpdateStatistics(stats.ToArray());
							break;
					}
				};
				// Execute Device Class Method
				sessionContext.DeviceThread.ExecuteOnWorkerThread(tm);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Compares the device firmware with a firmware file, possibly given as a URI, and casts
		/// the library result to the contract enum by numeric value.
		/// </summary>
		public virtual UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID, 
			string FirmwareFileName)
        {
            
			UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult result;
			
			// CompareFirmwareVersion
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{	
				// Unknown is returned if the callback never assigns result.
				result = UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Unknown;
	            
				// When a file URI is specified locally, it converts to a path.
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
					FirmwareFileName,
					true,
					delegate (string tempFileName)
					{
						// Call Device Class
						result = (UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult)this.ConcretizationDevice(this.GetSessionContext(ConsumerID).Device).CompareFirmwareVersion(tempFileName);
					});
	            
				return result;
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

		/// <summary>
		/// Updates the device firmware from FirmwareFileName through the temp-file helper.
		/// </summary>
		public virtual void UpdateFirmware(
			string ConsumerID, 
			string FirmwareFileName)
        {
			UriToTempFileHelper.TargetMethod onWT = null;
			// UpdateFirmware
			FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException> nowEx;
			try	
			{
				string fileName = FirmwareFileName;
				// The helper's second argument is fixed at false here, whatever the device's
				// AsyncMode, unlike in PrintContentFile.
				bool async = false;
				// As in CompareFirmwareVersion, the session is looked up inside the callback
				// rather than before the helper runs.
				if (onWT == null) onWT = delegate (string tempFileName) {
					// Call Device Class
					this.ConcretizationDevice(this.GetSessionContext(ConsumerID).Device).UpdateFirmware(tempFileName);
				};
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(fileName, async, onWT);
			}
			catch (PosControlException  ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				nowEx = new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(
					new UnifiedPOS.ElectronicJournal.V1_3.UposException()
					{
						ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)ElectronicJournalServiceProviderBehaviorCore.Convert[ex.ErrorCode],
						ErrorCodeExtended = ex.ErrorCodeExtended
					}, 
					ex.Message);
				throw nowEx;
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }


		/// <summary>
		/// Returns the stored _wsposVersion without a session lookup and without exception
		/// translation.
		/// </summary>
		public virtual UnifiedPOS.ElectronicJournal.V1_3.UposVersion GetWSPOSVersion()
        {
            return 
                this._wsposVersion;
        }

		#endregion
	}		
}
