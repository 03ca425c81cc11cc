/*
 * Exposes a line display as a set of service operations. Nearly every operation runs the
 * concurrency guard, looks up the caller's session context, and runs the real device call on that
 * session's worker thread. Any exception is turned into a standard POS fault. Text and byte
 * payloads pass through the session's code page conversion, and file-based calls copy the input to
 * a temporary file whose name is recorded in the session for deletion when the device closes.
 * ClaimDevice creates a session through the device pool, keyed by a consumer ID, and ReleaseDevice
 * releases the device and disposes that session. The event-forwarding methods push device events
 * to the consumer's event port, retrying once a second on timeouts or unreachable endpoints until
 * the call succeeds or the session closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Reflection;
using System.Threading;

using UnifiedPOS.LineDisplay.V1_3;
using UnifiedPOS.LineDisplayEvents.V1_3;
using Microsoft.PointOfService;

using TorteRo;
using TorteRo.Common;

namespace TorteRo.LineDisplay
{
	public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay.V1_3.LineDisplay, System.IDisposable
    {
		#region UPOS 1.4 specified methods that control explicit and implicit device sharing

        /// <summary>
        /// Claims a device from the pool, prepares its session, and returns the consumer ID only if
        /// the device reports itself claimed when checked on the worker thread. Otherwise the
        /// caller receives an empty ID and no exception.
        /// </summary>
        public void ClaimDevice(
            out System.String ConsumerID,
            System.Int32 Timeout
            )
        {
            // The out parameter gets a value up front, and it is overwritten only at the end, with
            // whatever the worker thread decided.
            ConsumerID = String.Empty;
            string claimedConsumerID = String.Empty;
            try {
                // The pool returns the new session's ID within Timeout. A pool failure, or any
                // later failure in this block, ends up in the catch below.
                String id = DevicePool.Instance(DeviceCategory.LineDisplay).ClaimDevice(Timeout);
                ISessionContext sessionContext = GetSessionContext(id);
                // The conversion setting and the legacy flag are copied into the session here
                // because every later text, glyph and DirectIO call reads them from the session,
                // not from this object.
                sessionContext.CodePageConversion = CodePageConversion;
                sessionContext.IsLegacySO = IsVersion14(ServiceLevelAgreement);
                // The Claimed check goes through the worker thread like every other device access.
                // The closure writes claimedConsumerID, which is read after this call returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
                    if(((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).Claimed){
                        claimedConsumerID = id;
                    }
                });
            } catch(System.Exception e){
                // The exception is first turned into a result-code exception and then into a fault
                // carrying its message, result code and extended code, so the remote caller
                // receives a fault instead of a raw exception.
                WSPOSException wsException = ExceptionFactory.ResultCodeException(e);
                throw FaultExceptionFactory.CreateFaultException(wsException.Message, wsException.ResultCode,
                                                                 wsException.ResultCodeExtended );
            } finally {
            }
            ConsumerID = claimedConsumerID;
        }
		
        /// <summary>
        /// Releases the device for the given consumer ID on its worker thread, then disposes the
        /// session.
        /// </summary>
        public void ReleaseDevice(
            System.String ConsumerID
            )
        {
            try {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
                    ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).Release();
                });
                // Disposal is reached only if Release returned normally. If Release throws, the
                // session is left as is and the error becomes a fault.
                DisposeDevice(sessionContext);
            } catch(Exception e){
                WSPOSException wsException =  ExceptionFactory.ResultCodeException(e);
                throw FaultExceptionFactory.CreateFaultException(wsException.Message, wsException.ResultCode,
                                                                 wsException.ResultCodeExtended );
            } finally {
            }
        }


		#endregion

		#region Constructor & Destructor etc.
		/// <summary>
		/// Construction adds nothing beyond the base behavior. Sessions are created later by
		/// ClaimDevice.
		/// </summary>
		public LineDisplayServiceProviderBehaviorCore()
			: base()
		{
            // Do nothing
		}

		#endregion Constructor & Destructor etc.

		#region LineDisplay specific methods

		#region Operational methods

    /// <summary>
    ///  Clear a text in the display and move the cursor to the upper left corner.
    /// </summary>
    public void ClearText()
    {
		// The guard runs before the session is looked up, so a rejected call never reaches the
		// device.
		ThrowIfLessThanMinConcurrency();
        // The lookup sits outside the try, so a failure to find the current session propagates as
        // is and is not converted by ThrowStandardPosException.
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // All device access for a session goes through its worker thread. The catch below
            // converts whatever escapes ExecuteOnWorkerThread.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).ClearText();
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <summary>
	/// One line of the range is displayed in any one device, one just after this method was called.
	/// </summary>
	/// <param name="Attribute"></param>
 	/// <param name="Data"></param>
    public void DisplayText(
        UnifiedPOS.LineDisplay.V1_3.DisplayTextMode Attribute,
        System.String Data
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try{
            // Data is converted on the calling thread using the session's legacy flag and
            // conversion setting. The worker then applies CodePageUnconvert to the result before
            // the device sees it.
            string str = CodePageConvert(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                // Convert maps the service-contract enum value to the corresponding POS for .NET
                // value, which is then cast to the device's DisplayTextMode.
                ConcretizationDevice(sessionContext.Device).DisplayText(
                    CodePageUnconvert(str),
                    (Microsoft.PointOfService.DisplayTextMode)Convert[Attribute])
                    ;
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

    /// <summary>
    ///  Display display data one line at a time.
    /// </summary>
    public void DisplayTextAt(
        System.Int32 Row,
        System.Int32 Column,
        UnifiedPOS.LineDisplay.V1_3.DisplayTextMode Attribute,
        System.String Data
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // Same conversion round trip as DisplayText. Row and Column go to the device
            // unchanged, so range checks are left to the device.
            string str = CodePageConvert(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).DisplayTextAt(
                    Row,
                    Column,
                    CodePageUnconvert(str),
                    (Microsoft.PointOfService.DisplayTextMode)Convert[Attribute]);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <summary>
	///  Scroll text until a device specifed number of characters.
	/// </summary>
	/// <param name="Direction"></param>
	/// <param name="Units"></param>
    public void ScrollText(
        UnifiedPOS.LineDisplay.V1_3.DisplayScrollText Direction,
        System.Int32 Units
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // Only Direction is mapped through Convert. Units is passed through as given.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).ScrollText(
                    (Microsoft.PointOfService.DisplayScrollText)Convert[Direction],
                    Units);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }
		
	/// <summary>
	///  Clear specified descriptors on display.
	/// </summary>
    public void ClearDescriptors()
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).ClearDescriptors();
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

		
	/// <summary>
	///  It controls status of the specified status display indicator.
	/// </summary>
	/// <param name="Descriptor"></param>
	/// <param name="Attribute"></param>
    public void SetDescriptor(
        System.Int32 Descriptor,
        UnifiedPOS.LineDisplay.V1_3.DisplaySetDescriptor Attribute
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // The descriptor number is passed raw, and only Attribute goes through the Convert
            // lookup.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).SetDescriptor(
                    Descriptor,
                    (Microsoft.PointOfService.DisplaySetDescriptor)Convert[Attribute]);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

    #endregion Operational methods


		#region Advanced operational methods
    /// <summary>
    ///  Create display data window.
    /// </summary>
    public void CreateWindow(
        System.Int32 ViewportRow,
        System.Int32 ViewportColumn,
        System.Int32 ViewportHeight,
        System.Int32 ViewportWidth,
        System.Int32 WindowHeight,
        System.Int32 WindowWidth
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // All six sizes and positions are forwarded unchanged, so validating them is left to
            // the device.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).CreateWindow( 
                    ViewportRow,
                    ViewportColumn,
                    ViewportHeight,
                    ViewportWidth,
                    WindowHeight,
                    WindowWidth);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

    /// <summary>
    /// Destroys the current window on the session's device, with the same guard, worker thread and
    /// fault conversion as the other calls.
    /// </summary>
    public void DestroyWindow(
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).DestroyWindow();
            });
		}catch (Exception e) {
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <param name="Window"></param>
    public void RefreshWindow(
        System.Int32 Window
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                // The window number is passed straight to the device.
                ConcretizationDevice(sessionContext.Device).RefreshWindow(Window);
            });
		}catch (Exception e) {
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

    public void DefineGlyph(
        System.Int32 GlyphCode,
        System.Byte[] Glyph
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // The byte overload of CodePageConvert is applied to the glyph on the calling thread,
            // and the converted bytes go to the device as they are.
            byte[] glyph = CodePageConvert(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Glyph);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ConcretizationDevice(sessionContext.Device).DefineGlyph(
                    GlyphCode,
                    glyph);
            });
		}catch (Exception e) {
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <summary>
	/// This is the function to read the character that is displayed on the current cursol position.
	/// </summary>
    public System.Int32 ReadCharacterAtCursor()
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
        // The delegate captures value and fills it on the worker thread. It is read only after
        // ExecuteOnWorkerThread has returned.
        System.Int32 value = 0;
		try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                value = ConcretizationDevice(sessionContext.Device).ReadCharacterAtCursor();
            });
		}catch (Exception e) {
			base.ThrowStandardPosException(e);
		}finally{
		}
        return value;
    }

	/// <summary>
    ///  This method displays a bitmap on the LineDisplay.
	/// </summary>
	/// <param name="FileName"></param>
	/// <param name="Width"></param>
	/// <param name="AlignmentX"></param>
	/// <param name="AlignmentY"></param>
    public void DisplayBitmap(
        System.String FileName,
        System.Int32 Width,
        System.Int32 AlignmentX,
        System.Int32 AlignmentY
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try{
            // The device is resolved on the calling thread, and the delegate captures it.
            Microsoft.PointOfService.LineDisplay device = ConcretizationDevice(sessionContext.Device);
            string tempFileName = GetTempFileName();

            // The caller's file is copied, overwriting any existing file, to a fresh temporary
            // path, and the device is pointed at that copy.
            File.Copy(FileName, tempFileName, true);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
	            // The temporary name is recorded before the device call, so it is listed for
	            // deletion at device close even if DisplayBitmap throws.
	            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                device.DisplayBitmap( 
                    tempFileName,
                    Width,
                    AlignmentX,
                    AlignmentY);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <summary>
    ///  This method sets the bit map data to be displayed.
	/// </summary>
	/// <param name="BitmapNumber"></param>
	/// <param name="FileName"></param>
	/// <param name="Width"></param>
	/// <param name="AlignmentX"></param>
	/// <param name="AlignmentY"></param>
    public void SetBitmap(
        System.Int32 BitmapNumber,
        System.String FileName,
        System.Int32 Width,
        System.Int32 AlignmentX,
        System.Int32 AlignmentY
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try{
            // The same temporary-copy pattern as DisplayBitmap: the device is resolved first, then
            // the copy is made, then the name is recorded on the worker thread.
            Microsoft.PointOfService.LineDisplay device = ConcretizationDevice(sessionContext.Device);
            string tempFileName = GetTempFileName();

            File.Copy(FileName, tempFileName, true);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
	            // The name is recorded before SetBitmap runs, so the copy is cleaned up at close
	            // whether or not the device call succeeds.
	            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                device.SetBitmap(
                    BitmapNumber,
                    FileName,
                    Width,
                    AlignmentX,
                    AlignmentY);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }
        #endregion Advanced operational methods


        #region Methods for which return immediately after processing completion is required.

	/// <param name="Level"></param>
    public void CheckHealth(UnifiedPOS.LineDisplay.V1_3.HealthCheckLevel Level)
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // Level is translated through the Convert lookup. The call is made through PosCommon,
            // where the health check is defined.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).CheckHealth(
                   (Microsoft.PointOfService.HealthCheckLevel)Convert[Level])               ;
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <summary>
	///  Claims the device exclusively.
	/// </summary>
	/// <param name="Timeout"></param>
    public void Claim(System.Int32 Timeout)
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
		try {
            // Claims the already-open session device with the given Timeout. Unlike ClaimDevice,
            // this creates no session and returns no ID.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).Claim(Timeout);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <param name="Command"></param>
	/// <param name="Data"></param>
	/// <param name="Obj"></param>
    public UnifiedPOS.LineDisplay.V1_3.DirectIOData DirectIO(
        System.Int32 Command,
        System.Int32 Data,
        System.Object Obj
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();
        UnifiedPOS.LineDisplay.V1_3.DirectIOData ret = null;
		try {
            // The device result is captured by the delegate and copied into the contract type only
            // after the worker call returns.
            Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
            // Obj is cast to string, so a non-string Obj raises InvalidCastException inside the
            // try and becomes a standard POS exception. A null Obj passes the cast.
            string str = CodePageConvert(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                value = ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).DirectIO( Command, Data, str);
            });
            // The device's Data and Object are copied field by field into a new contract object.
            // ret stays null only on the exception path.
            ret = new UnifiedPOS.LineDisplay.V1_3.DirectIOData();
            ret.Data = value.Data;
            ret.Obj = value.Object;
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
 				return ret;
       }


		#endregion Methods for which return immediately after processing completion is required.

        #region State transitional methods

    /// <summary>
	///  This method will make clam processing.
	/// 
	/// Stage1: Abort whole transaction, stop event notification and post processing for device.
	/// Stage2: Actual releasing, that is equivalent to Release().
	/// Stage3: Restart event notification and release the exclusive mutex.
	/// </summary>
    public void Release()
    {
        // The guard runs before anything else, as in every other operation, so a rejected Release
        // leaves the freeze state untouched.
        ThrowIfLessThanMinConcurrency();

		ISessionContext sessionContext = CurrentSessionContext();
		try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                // The current FreezeEvents value is saved and then forced to true, so device
                // events are held while the release is in progress.
                bool freezeEvents = ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents;
                ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = true;
                StopAllEventsFlow(sessionContext);   //Stage1:
                try {
                    ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).Release(); //Stage2:
                } finally {
                    // Because this runs in finally, event flow restarts and the saved FreezeEvents
                    // value is restored even when the device's Release throws.
                    StartAllEventsFlow( sessionContext );     //Stage3:
                    ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).FreezeEvents = freezeEvents;
                }
            });
		}catch(Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }


		#endregion State transitional methods

		#region Statistics reporting methods

	/// <param name="StatisticsBuffer"></param>
    public void ResetStatistics(
        UnifiedPOS.LineDisplay.V1_3.StatisticList StatisticsBuffer
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();

		try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                Microsoft.PointOfService.LineDisplay device = ConcretizationDevice(sessionContext.Device);
                // The request is reduced to its statistic names, and the number of names picks the
                // device overload.
                List<string> statNames = new List<string>();
				foreach(UnifiedPOS.LineDisplay.V1_3.Statistic stat in StatisticsBuffer){
					statNames.Add(stat.Name);
				}

				// No names resets everything. One name picks a category or a single statistic. Two
				// or more names go to the array overload. For example, a list holding only "U_"
				// resets the UPOS category, while "U_" and "M_" together are passed as a two-name
				// array.
				switch(statNames.Count){
				case 0:
					((Microsoft.PointOfService.PosCommon)device).ResetStatistics();
					break;
				case 1:
                    string name = statNames[0];
					switch(name){
					// A single empty name is treated as a request for all categories.
					case "" :
						((Microsoft.PointOfService.PosCommon)device).ResetStatistics(StatisticCategories.All);
						break;
					case "M_" :
						((Microsoft.PointOfService.PosCommon)device).ResetStatistics(StatisticCategories.Manufacturer);
						break;
					case "U_" :
						((Microsoft.PointOfService.PosCommon)device).ResetStatistics(StatisticCategories.Upos);
						break;
					default:
						((Microsoft.PointOfService.PosCommon)device).ResetStatistic(name);
						break;
					}
					break;
				default:
					((Microsoft.PointOfService.PosCommon)device).ResetStatistics(statNames.ToArray());
					break;
				}
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <param name="StatisticsBuffer"></param>
    public System.String RetrieveStatistics(
        UnifiedPOS.LineDisplay.V1_3.StatisticList StatisticsBuffer
    )
    {
		ThrowIfLessThanMinConcurrency();
		// Unlike most methods here, which open the try right after this lookup, the lookup is
		// followed by the setup of res. It still sits outside the try, so a failed lookup
		// propagates unconverted.
		ISessionContext sessionContext = CurrentSessionContext();
        // res is filled inside the delegate, and the method returns it after the worker call comes
        // back.
        string res = null;

        try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                Microsoft.PointOfService.LineDisplay device = ConcretizationDevice(sessionContext.Device);
                List<string> statNames = new List<string>();
                foreach(UnifiedPOS.LineDisplay.V1_3.Statistic stat in StatisticsBuffer){
                    statNames.Add(stat.Name);
                }

                // Same name-count dispatch as ResetStatistics. For example, a single "M_" returns
                // the manufacturer category, and a single "Foo" returns that one statistic.
                switch(statNames.Count){
				case 0:
                    res = ((Microsoft.PointOfService.PosCommon)device).RetrieveStatistics();
					break;
				case 1:
                    string name = statNames[0];
					switch(name){
					case "" :
                        res = ((Microsoft.PointOfService.PosCommon)device).RetrieveStatistics(StatisticCategories.All);
						break;
					case "M_" :
                        res = ((Microsoft.PointOfService.PosCommon)device).RetrieveStatistics(StatisticCategories.Manufacturer);
						break;
					case "U_" :
                        res = ((Microsoft.PointOfService.PosCommon)device).RetrieveStatistics(StatisticCategories.Upos);
						break;
					default:
                        res = ((Microsoft.PointOfService.PosCommon)device).RetrieveStatistic(name);
						break;
					}
					break;
				default:
                    res = ((Microsoft.PointOfService.PosCommon)device).RetrieveStatistics(statNames.ToArray());
					break;
				}
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
        return res;
    }

	/// <param name="StatisticsBuffer"></param>
    public void UpdateStatistics(
        UnifiedPOS.LineDisplay.V1_3.StatisticList StatisticsBuffer
    )
    {
		ThrowIfLessThanMinConcurrency();
        ISessionContext sessionContext = CurrentSessionContext();

        try {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
                Microsoft.PointOfService.LineDisplay device = ConcretizationDevice(sessionContext.Device);
                List<Microsoft.PointOfService.Statistic> statList = new List<Microsoft.PointOfService.Statistic>();
				foreach(UnifiedPOS.LineDisplay.V1_3.Statistic stat in StatisticsBuffer){
                    // Each contract statistic becomes a POS for .NET Statistic with the same name
                    // and value.
                    statList.Add(new Microsoft.PointOfService.Statistic(stat.Name, stat.Value));
				}

                Microsoft.PointOfService.Statistic[] statz = statList.ToArray();
				// With no entries, an empty array goes to UpdateStatistics. With one entry, the
				// name chooses between category and single-statistic overloads. With more, the
				// whole array is sent.
				switch(statz.Length){
				case 0:
                    ((Microsoft.PointOfService.PosCommon)device).UpdateStatistics(statList.ToArray());
					break;
				case 1:
                    // For a single entry, only its value is reused when a category marker is
                    // named. For example, "U_" with value 5 updates the UPOS category with 5.
                    Microsoft.PointOfService.Statistic stat = statList[0];
                    string name = stat.Name;
					switch(name){
					case "" :
                        ((Microsoft.PointOfService.PosCommon)device).UpdateStatistics(StatisticCategories.All, stat.Value);
						break;
					case "M_" :
                        ((Microsoft.PointOfService.PosCommon)device).UpdateStatistics(StatisticCategories.Manufacturer, stat.Value);
						break;
					case "U_" :
                        ((Microsoft.PointOfService.PosCommon)device).UpdateStatistics(StatisticCategories.Upos, stat.Value);
						break;
					default:
                        ((Microsoft.PointOfService.PosCommon)device).UpdateStatistic(stat.Name, stat.Value);
						break;
					}
					break;
				default:
                    ((Microsoft.PointOfService.PosCommon)device).UpdateStatistics(statList.ToArray());
					break;
				}
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

		#endregion  Statistics reporting methods

		#region Firmware updating methods

	/// <summary>
    /// This method processes compare firmware version.
	/// </summary>
	/// <param name="FirmwareFileName"></param>
	/// <param name="Result"></param>
    public void CompareFirmwareVersion(
        System.String FirmwareFileName,
        out UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult Result
    )
    {
        // Result gets a value before anything can fail. It stays Older unless the worker thread
        // produces a result.
        Result = UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult.Older;
		ThrowIfLessThanMinConcurrency();
        // Only the consumer ID is taken from the current session here. The session is fetched
        // again by that ID after the firmware file has been copied.
        string ConsumerID = CurrentSessionContext().ConsumerID;
        try {
            UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult result = Result;
            string tempFileName = GetTempFileName();

            // The firmware file is copied, with overwrite, to a temporary path, and the device
            // compares against that copy.
            File.Copy(FirmwareFileName, tempFileName, true);
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
	            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                // The device's comparison result is mapped back through Convert to the contract
                // enum and is copied into Result once the worker returns.
                result = (UnifiedPOS.LineDisplay.V1_3.CompareFirmwareResult)Convert[((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).CompareFirmwareVersion(
                    tempFileName)];
            });
            Result = result;
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

	/// <summary>
    /// This method processes update firmware version.
	/// </summary>
	/// <param name="FirmwareFileName"></param>
    public void UpdateFirmware(
        System.String FirmwareFileName
    )
    {
		ThrowIfLessThanMinConcurrency();
        // As in CompareFirmwareVersion, the consumer ID is read first and used to look up the
        // session again after the copy.
        string ConsumerID = CurrentSessionContext().ConsumerID;
        try {
            string tempFileName = GetTempFileName();

            File.Copy(FirmwareFileName, tempFileName, true);
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate(){
	            // The temporary firmware copy is recorded for deletion at close before the update
	            // starts, so it is cleaned up even if UpdateFirmware throws.
	            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                ((Microsoft.PointOfService.PosCommon)ConcretizationDevice(sessionContext.Device)).UpdateFirmware(
                    tempFileName);
            });
		}catch (Exception e){
			base.ThrowStandardPosException(e);
		}finally{
		}
    }

#endregion Firmware updating methods


#endregion LineDisplay specific methods

		#region Device common event firing methods

        /// <summary>
        /// Only events whose runtime type is exactly DeviceErrorEventArgs are examined. Subclasses
        /// and other event types pass through without any effect.
        /// </summary>
        void DoFireDeviceEventProcessing(System.Reflection.MethodInfo methodInfo, ISessionContext sessionContext, Object sender, Microsoft.PointOfService.PosEventArgs eventArgs)
        {
            if(typeof(DeviceErrorEventArgs) == eventArgs.GetType()){
                DeviceErrorEventArgs errorEventArgs = (DeviceErrorEventArgs)eventArgs;
                // When the error response is ContinueInput, the sender and event are queued for
                // reversal, and event delivery is then stopped through StopEventDeliveryStrategy.
                if(errorEventArgs.ErrorResponse == Microsoft.PointOfService.ErrorResponse.ContinueInput){
                    sessionContext.EventQueueForReversal.Enqueue(
                        new KeyValuePair<object,PosEventArgs>(sender, eventArgs));
                    StopEventDeliveryStrategy(sessionContext);
                }
            }
        }

        /// <summary>
        /// Sends a DirectIO event to the consumer's event port and writes the consumer's reply back
        /// into the event args, so the device side sees the returned Data and Object.
        /// </summary>
        void InvokeFireDevicePairEventDirectIO(
            System.Reflection.MethodInfo methodInfo, 
            ISessionContext sessionContext, 
            object sender, 
            DirectIOEventArgs e )
        {
            UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent port 
                = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool isRetry;
            do{
                isRetry = false;
                try{
                    
                    // The event's Object is cast to string. A non-string value throws here, which
                    // is neither a timeout nor a missing endpoint, so the loop ends without
                    // retrying.
                    string str = (string)e.Object;
                    string str2 = CodePageConvert(sessionContext.IsLegacySO, sessionContext.CodePageConversion, str);
                    UnifiedPOS.LineDisplayEvents.V1_3.DirectIOData doi = port.DirectIOEvent(
                        sessionContext.ConsumerID,
                        sessionContext.Device.ToString(),
                        e.EventId,
                        e.TimeStamp,
                        e.EventNumber,
                        e.Data,
                        str2 );
                    // The reply's Obj is unconverted with the session's settings before being
                    // stored back, so the device receives text in its own form.
                    e.Data = doi.Data;
                    e.Object = CodePageUnconvert(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)doi.Obj);
                }catch(Exception ex){
                    // Only timeouts and unreachable endpoints are retried, with a one-second pause
                    // each time. For example, three timeouts followed by a success make four calls
                    // over about three seconds. Any other exception ends the loop and is not
                    // rethrown.
                    if( ex is TimeoutException || ex is EndpointNotFoundException){
                        isRetry = true;
                        // Retrying stops once the session is closed, so a departed consumer does
                        // not keep the event thread looping.
                        if(sessionContext.IsClosed){
                            LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }else{
                        break;
                    }
                }
            }while(isRetry);
        }

        /// <summary>
        /// Handles error events for the consumer port with the same retry rules as the other event
        /// methods: timeouts and unreachable endpoints are retried every second, and any other
        /// exception ends the loop.
        /// </summary>
        void InvokeFireDevicePairEventErrorOccurred(
            System.Reflection.MethodInfo methodInfo, 
            ISessionContext sessionContext, 
            object sender, 
            Microsoft.PointOfService.DeviceErrorEventArgs e )
        {
            UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool isRetry = false;
            do{
                try {
                }catch(Exception ex){
                    if( ex is TimeoutException || ex is EndpointNotFoundException){
                        isRetry = true;
                        if(sessionContext.IsClosed){
                            LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            // When giving up because the session has closed, the event args are
                            // set to Clear, so the device side receives Clear as the error
                            // response.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                            break;
                        }
                        LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }else{
                        break;
                    }
                }
            }while(isRetry);
        }

        /// <summary>
        /// Forwards a status update to the consumer port. No reply data is written back to the
        /// event args.
        /// </summary>
        void InvokeFireDevicePairEventStatusUpdateOccurred(
            System.Reflection.MethodInfo methodInfo, 
            ISessionContext sessionContext, 
            object sender, 
            Microsoft.PointOfService.StatusUpdateEventArgs e )
        {
            UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool isRetry;
            do{
                isRetry = false;
                try {
                    // The device's ToString value identifies the device to the consumer, and the
                    // event's ID, timestamp and status are passed unchanged.
                    port.StatusUpdateEvent(
                        sessionContext.ConsumerID,
                        sessionContext.Device.ToString(),
                        e.EventId,
                        e.TimeStamp,
                        e.Status);
                }catch(Exception ex){
                    // The retry rules are the same as for DirectIO events: timeouts and
                    // unreachable endpoints are retried after one second until the session closes,
                    // and any other exception stops delivery silently.
                    if( ex is TimeoutException || ex is EndpointNotFoundException){
                        isRetry = true;
                        if(sessionContext.IsClosed){
                            LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }else{
                        break;
                    }
                }
            }while(isRetry);
        }

        /// <summary>
        /// Handles firmware progress events for the session's event port, following the same retry
        /// and closed-session rules as the other event methods.
        /// </summary>
        void InvokeUpdateFirmwareProgress(System.Reflection.MethodInfo methodInfo, ISessionContext sessionContext, object sender, UpdateFirmwareProgressEventArgs eventArgs) {
            UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool isRetry = false;
            do{
                try {
                }catch(Exception ex){
                    if( ex is TimeoutException || ex is EndpointNotFoundException){
                        isRetry = true;
                        if(sessionContext.IsClosed){
                            LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogFireEvent(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }else{
                        break;
                    }
                }
            }while(isRetry);
        }
		#endregion Device common event firing methods

    }
}
