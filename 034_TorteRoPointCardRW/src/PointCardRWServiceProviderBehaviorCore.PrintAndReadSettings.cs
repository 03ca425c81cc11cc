/*
 * Exposes a point card reader/writer's print and read settings as per-consumer operations: line
 * layout, character sets, map mode, track selection, read states and receive lengths. Each
 * operation resolves the caller's session with GetSessionContext. It then performs one property
 * read or write on ConcretizationDevice(sessionContext.Device) inside a delegate handed to that
 * session's DeviceThread.ExecuteOnWorkerThread. Getters pass their result out through a local
 * captured by the delegate and return that local after the worker call. Map mode, track read
 * states and error codes cross between Microsoft.PointOfService and UnifiedPOS.PointCardRW.V1_3
 * types through the Convert indexer, while track selections are cast numerically.
 */
using System;
using System.ServiceModel;

using UnifiedPOS.PointCardRW.V1_3;

using Microsoft.PointOfService;

using System.Reflection;


using TorteRo.Common;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace TorteRo.PointCardRW
{
	public partial class PointCardRWServiceProviderBehaviorCore: ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW, System.IDisposable
	{
		#region Device common properties

		#region CharacterSetList
		#endregion CharacterSetList

		#region FontTypefaceList
		#endregion FontTypefaceList

		#region LineCharsList
		#endregion LineCharsList

		#region LineChars
		#endregion LineChars

		#region LineHeight
		#endregion LineHeight

		#region LineSpacing
		#endregion LineSpacing

		#region LineWidth
		#endregion LineWidth

		#region MapCharacterSet
		#endregion MapCharacterSet

		#region MapMode
		#endregion MapMode

		#region MaxLine
		#endregion MaxLine

		#region PrintHeight
		#endregion PrintHeight

		#region ReadState
		#endregion ReadState

		#region RecvLength
		#endregion RecvLength

		#region SidewaysMaxChars
		#endregion SidewaysMaxChars

		#region SidewaysMaxLines
		#endregion SidewaysMaxLines

		#region Tracks to read
		#endregion Tracks to read

		#region Tracks to write
		#endregion Tracks to write

		#endregion Device common properties

		#region Device common methods
        /// <summary>
        /// Returns the device's character sets as a new contract list. The list is created on the
        /// calling side and filled inside the worker delegate, then returned. A device that reports
        /// no character sets yields an empty list rather than null.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.CharacterSetList GetCharacterSetList(System.String ConsumerID)
        {
            // The try covers GetSessionContext as well as the worker call, so a failure while
            // resolving ConsumerID goes through the same two catch blocks as a failure reading the
            // device.
            try
            {
                #region public virtual UnifiedPOS.PointCardRW.V1_3.CharacterSetList GetCharacterSetList(System.String ConsumerID)

                // Allocated outside the delegate so the delegate can fill it through the closure
                // and the method can still return it once ExecuteOnWorkerThread has returned.
                UnifiedPOS.PointCardRW.V1_3.CharacterSetList value = new UnifiedPOS.PointCardRW.V1_3.CharacterSetList();
                // Selects the session for this ConsumerID; the same context object supplies both
                // the DeviceThread that runs the delegate and the Device that the delegate reads.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device property is touched only inside this delegate. The return below reads
                // value straight after this call, so the caller gets whatever the delegate had
                // appended by then.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation

    #region preprocessing

    #endregion preprocessing

    // Copies the device's entries into the fresh list in their order, duplicates included, so the
    // caller holds a separate list object rather than the device's own collection.
    value.AddRange(ConcretizationDevice(sessionContext.Device).CharacterSetList);

    #region postprocessing

    #endregion postprocessing


					#endregion Implementation
                });

                // The list is handed back even when the device contributed no entries; only an
                // exception stops it being returned.
                return value;

                #endregion public virtual UnifiedPOS.PointCardRW.V1_3.CharacterSetList GetCharacterSetList(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // MethodInfo.GetCurrentMethod() makes the log entry name this method, and logging
                // happens before the exception is replaced, so the original error is recorded even
                // though only a fault leaves the service.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Turns the POS error into a typed WCF fault. ErrorCode is translated through the
                // Convert lookup into the contract ErrorCode enum, ErrorCodeExtended is copied
                // unchanged, and e.Message becomes the fault reason. The original exception object
                // is not part of the fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Any exception that is not a PosControlException is logged the same way but is
                // not wrapped in a UposException fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw rethrows the caught exception with its original stack trace, so it
                // leaves the method as it arrived rather than as a typed fault.
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetCharacterSetList, for the device's font typefaces: a new contract list
        /// is created, filled inside the worker delegate and returned.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.FontTypefaceList GetFontTypefaceList(System.String ConsumerID)
        {
            // Session lookup and the worker call share this try, so both reach the fault
            // translation below.
            try
            {
                #region public virtual UnifiedPOS.PointCardRW.V1_3.FontTypefaceList GetFontTypefaceList(System.String ConsumerID)

                // Empty until the delegate appends to it; if the device list is empty the caller
                // receives this empty list.
                UnifiedPOS.PointCardRW.V1_3.FontTypefaceList value = new UnifiedPOS.PointCardRW.V1_3.FontTypefaceList();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device is only read inside this delegate, which is passed to the session's
                // worker-thread runner.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation


                    // Entries are appended in the device's order; this variant has no
                    // preprocessing or postprocessing regions around the copy.
                    value.AddRange(ConcretizationDevice(sessionContext.Device).FontTypefaceList);
					#endregion Implementation
                });

                // Returned after the worker call, carrying whatever the delegate appended.
                return value;

                #endregion public virtual UnifiedPOS.PointCardRW.V1_3.FontTypefaceList GetFontTypefaceList(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before converting, so the log keeps the POS error and the caller sees the
                // fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Same translation as the other getters: ErrorCode goes through Convert,
                // ErrorCodeExtended and the message are passed through.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Non-POS exceptions are logged and rethrown untouched, without conversion to a
                // UposException fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's current characters-per-line value for the consumer's session.
        /// </summary>
        public virtual int GetLineChars(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetLineChars(System.String ConsumerID)

                // Starts at 0; if the delegate does not assign it before the worker call returns,
                // 0 is what the caller receives.
                int value = 0;
                // The session decides which device instance answers this read.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read runs inside the delegate so the device property is touched only through
                // the session's DeviceThread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // The int is copied into the captured local, which the method returns after
                    // the worker call.
                    value = ConcretizationDevice(sessionContext.Device).LineChars;
					#endregion Implementation
                });

                // Returns the value captured by the delegate, for example 42 if the device reports
                // 42 characters per line.
                return value;

                #endregion public virtual int GetLineChars(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // The log entry names GetLineChars via reflection before the exception is
                // replaced.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException from the session lookup or the device read leaves as a
                // UposException fault with the code mapped through Convert.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions keep their type and stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Applies a new characters-per-line value to the device. Nothing here checks the range, so
        /// whether 0, a negative or an unsupported width is accepted is up to the device property;
        /// if the device rejects it with a PosControlException, the catch below turns that into a
        /// fault.
        /// </summary>
        public virtual void SetLineChars(System.String ConsumerID, int LineChars)
        {
            // The try spans the lookup and the worker call, so the setter reports failures exactly
            // as the getters do.
            try
            {
                #region public virtual void SetLineChars(System.String ConsumerID, int LineChars)

                // Resolves the session whose device will receive the new value.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The write runs inside the delegate; the setter has no result to pass back.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // The cast is to the parameter's own type, so the device receives LineChars
                    // unchanged: 42 in gives 42 on the device.
                    System.Int32 TempLineChars = (System.Int32)LineChars;

					#region Implementation
                    // The actual device write; any validation or rejection happens in the device's
                    // LineChars property.
                    ConcretizationDevice(sessionContext.Device).LineChars = TempLineChars;
					#endregion Implementation

                    TempLineChars = (System.Int32)LineChars;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetLineChars(System.String ConsumerID, int LineChars)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the failed write before translating it.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A rejected write reaches the caller as a UposException fault carrying the
                // converted ErrorCode and the unchanged ErrorCodeExtended.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Non-POS failures during the write are rethrown as they are.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the character-per-line widths the device offers, copied into a new contract
        /// list.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.LineCharsList GetLineCharsList(System.String ConsumerID)
        {
            // Covers both the session lookup and the device read.
            try
            {
                #region public virtual UnifiedPOS.PointCardRW.V1_3.LineCharsList GetLineCharsList(System.String ConsumerID)

                // Created before the worker call so the closure can fill it and the method can
                // return it.
                UnifiedPOS.PointCardRW.V1_3.LineCharsList value = new UnifiedPOS.PointCardRW.V1_3.LineCharsList();
                // Picks the session, and through it the device, for this consumer.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The delegate is the only place the device's LineCharsList is read.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation

    #region preprocessing

    #endregion preprocessing

    // Appends the device's widths in order; duplicates are kept and an empty device list gives an
    // empty result.
    value.AddRange(ConcretizationDevice(sessionContext.Device).LineCharsList);

    #region postprocessing

    #endregion postprocessing


					#endregion Implementation
                });

                // Returned after the worker call with whatever entries were appended.
                return value;

                #endregion public virtual UnifiedPOS.PointCardRW.V1_3.LineCharsList GetLineCharsList(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs under GetLineCharsList before the exception is converted.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Same PosControlException-to-fault translation as the other operations.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions propagate unchanged after logging.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's current line height.
        /// </summary>
        public virtual int GetLineHeight(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetLineHeight(System.String ConsumerID)

                // Defaults to 0, which is also the result if the delegate never assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device read is confined to the delegate handed to the worker-thread runner.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies the device's LineHeight into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).LineHeight;
					#endregion Implementation
                });

                // Returns the captured height.
                return value;

                #endregion public virtual int GetLineHeight(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the POS error before converting it.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The POS error becomes a UposException fault as in the other methods.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Non-POS exceptions are rethrown with their original stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes a new line height to the device; no range check is made here, so the device
        /// property decides what values are valid.
        /// </summary>
        public virtual void SetLineHeight(System.String ConsumerID, int LineHeight)
        {
            try
            {
                #region public virtual void SetLineHeight(System.String ConsumerID, int LineHeight)

                // Selects the target session and device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The write happens inside the delegate, in step with the other device accesses in
                // this file.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // Same-type cast, so LineHeight reaches the device unchanged.
                    System.Int32 TempLineHeight = (System.Int32)LineHeight;

					#region Implementation
                    // The device write; a PosControlException raised here is handled by the catch
                    // below.
                    ConcretizationDevice(sessionContext.Device).LineHeight = TempLineHeight;
					#endregion Implementation

                    TempLineHeight = (System.Int32)LineHeight;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetLineHeight(System.String ConsumerID, int LineHeight)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the rejected or failed write.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Translates the POS error into the contract fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other failures are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's current line spacing.
        /// </summary>
        public virtual int GetLineSpacing(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetLineSpacing(System.String ConsumerID)

                // Remains 0 if the delegate does not assign a value.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device is read only inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Stores the device's LineSpacing in the captured local.
                    value = ConcretizationDevice(sessionContext.Device).LineSpacing;
					#endregion Implementation
                });

                // Returns the captured spacing.
                return value;

                #endregion public virtual int GetLineSpacing(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown untouched.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes a new line spacing to the device; any range rule lives in the device property,
        /// not here.
        /// </summary>
        public virtual void SetLineSpacing(System.String ConsumerID, int LineSpacing)
        {
            try
            {
                #region public virtual void SetLineSpacing(System.String ConsumerID, int LineSpacing)

                // Resolves the session whose device receives the spacing.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The write is performed inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // The value passes through unchanged; the cast does not alter an int.
                    System.Int32 TempLineSpacing = (System.Int32)LineSpacing;

					#region Implementation
                    // The device write; a device rejection surfaces in the catch below.
                    ConcretizationDevice(sessionContext.Device).LineSpacing = TempLineSpacing;
					#endregion Implementation

                    TempLineSpacing = (System.Int32)LineSpacing;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetLineSpacing(System.String ConsumerID, int LineSpacing)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the failed write.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Converted to the contract fault as elsewhere.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Non-POS exceptions propagate as they are.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's line width; this file offers no matching setter.
        /// </summary>
        public virtual int GetLineWidth(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetLineWidth(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies the device's LineWidth into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).LineWidth;
					#endregion Implementation
                });

                // Returns the captured width.
                return value;

                #endregion public virtual int GetLineWidth(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns whether the device currently has character set mapping switched on.
        /// </summary>
        public virtual bool GetMapCharacterSet(System.String ConsumerID)
        {
            try
            {
                #region public virtual bool GetMapCharacterSet(System.String ConsumerID)

                // Starts false, so a delegate that never assigns it makes the method report false.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies the device's MapCharacterSet flag into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).MapCharacterSet;
					#endregion Implementation
                });

                // Returns the captured flag.
                return value;

                #endregion public virtual bool GetMapCharacterSet(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Same fault translation as the other getters.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown as they are.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Switches the device's character set mapping on or off.
        /// </summary>
        public virtual void SetMapCharacterSet(System.String ConsumerID, bool MapCharacterSet)
        {
            try
            {
                #region public virtual void SetMapCharacterSet(System.String ConsumerID, bool MapCharacterSet)

                // Selects the session whose device receives the flag.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The write is done inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // A bool cast to bool, so the flag passes through unchanged.
                    System.Boolean TempMapCharacterSet = (System.Boolean)MapCharacterSet;

					#region Implementation
                    // The device write; a rejection appears as a PosControlException handled
                    // below.
                    ConcretizationDevice(sessionContext.Device).MapCharacterSet = TempMapCharacterSet;
					#endregion Implementation

                    TempMapCharacterSet = (System.Boolean)MapCharacterSet;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetMapCharacterSet(System.String ConsumerID, bool MapCharacterSet)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the failed write.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Converted to the contract fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Non-POS exceptions propagate untouched.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's mapping mode as the contract enum. Unlike the int settings, the
        /// value is translated through Convert rather than cast numerically.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.MapMode GetMapMode(System.String ConsumerID)
        {
            try
            {
                #region public virtual UnifiedPOS.PointCardRW.V1_3.MapMode GetMapMode(System.String ConsumerID)

                // default of the contract enum, meaning its zero value, which is returned if the
                // delegate never assigns value.
                UnifiedPOS.PointCardRW.V1_3.MapMode value = default(UnifiedPOS.PointCardRW.V1_3.MapMode);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Both the device read and the translation run inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // The Microsoft.PointOfService.MapMode is looked up in Convert and the result
                    // cast to the contract enum, so the two enums' underlying numbers need not
                    // match.
                    value = (UnifiedPOS.PointCardRW.V1_3.MapMode)Convert[ConcretizationDevice(sessionContext.Device).MapMode];
					#endregion Implementation
                });

                // Returns the translated mode.
                return value;

                #endregion public virtual UnifiedPOS.PointCardRW.V1_3.MapMode GetMapMode(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions, including any raised by the Convert lookup, are rethrown
                // unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets the device's mapping mode from the contract enum, translating through Convert in
        /// the opposite direction from GetMapMode.
        /// </summary>
        public virtual void SetMapMode(System.String ConsumerID, UnifiedPOS.PointCardRW.V1_3.MapMode MapMode)
        {
            try
            {
                #region public virtual void SetMapMode(System.String ConsumerID, UnifiedPOS.PointCardRW.V1_3.MapMode MapMode)

                // Resolves the target session and device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The translation and the write both happen inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // Same-type cast; the contract value is unchanged until the Convert lookup.
                    UnifiedPOS.PointCardRW.V1_3.MapMode TempMapMode = (UnifiedPOS.PointCardRW.V1_3.MapMode)MapMode;

					#region Implementation
                    // Convert maps the contract mode to a Microsoft.PointOfService value, which is
                    // then cast to MapMode and written to the device.
                    ConcretizationDevice(sessionContext.Device).MapMode = (Microsoft.PointOfService.MapMode)Convert[TempMapMode];
					#endregion Implementation

                    TempMapMode = (UnifiedPOS.PointCardRW.V1_3.MapMode)MapMode;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetMapMode(System.String ConsumerID, UnifiedPOS.PointCardRW.V1_3.MapMode MapMode)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the failed write.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Converted to the contract fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other failures are rethrown as they are.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's MaxLine value.
        /// </summary>
        public virtual int GetMaxLine(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetMaxLine(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies MaxLine into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).MaxLine;
					#endregion Implementation
                });

                // Returns the captured value.
                return value;

                #endregion public virtual int GetMaxLine(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PrintHeight value.
        /// </summary>
        public virtual int GetPrintHeight(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetPrintHeight(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies PrintHeight into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).PrintHeight;
					#endregion Implementation
                });

                // Returns the captured height.
                return value;

                #endregion public virtual int GetPrintHeight(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the per-track read state for all six tracks, each translated from the POS state
        /// enum to the contract state enum.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates GetReadState(System.String ConsumerID)
        {
            // Session lookup, the device read and all six translations share this try.
            try
            {
                #region public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates GetReadState(System.String ConsumerID)

                // Created before the worker call; the delegate fills in the six track states.
                UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates result = new UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates();
                // Selects the session whose device state is reported.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device read and the translations run together in one delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation

    #region preprocessing

    #endregion preprocessing

    // ReadState is read from the device once and kept in a local, so all six tracks come from the
    // same read rather than from six separate reads.
    Microsoft.PointOfService.PointCardReadWriteStates t = ConcretizationDevice(sessionContext.Device).ReadState;
    // Each track is translated on its own through Convert and cast to the contract state enum; an
    // exception from any of the six lookups stops the remaining tracks from being filled.
    result.Track1 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[t.Track1];
    result.Track2 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[t.Track2];
    result.Track3 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[t.Track3];
    result.Track4 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[t.Track4];
    result.Track5 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[t.Track5];
    result.Track6 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[t.Track6];

    #region postprocessing

    #endregion postprocessing


					#endregion Implementation
                });

                // Returns the states set by the delegate; if the delegate did not run, the tracks
                // keep the defaults of a new PointCardReadWriteStates.
                return result;

                #endregion public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates GetReadState(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions, including any from the Convert lookups, are rethrown
                // unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the receive length of each of the six tracks, copied number for number.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReceiveLengths GetRecvLength(System.String ConsumerID)
        {
            // Session lookup and the device read share this try.
            try
            {
                #region public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReceiveLengths GetRecvLength(System.String ConsumerID)

                // Starts as null, unlike GetReadState which starts with an instance; the delegate
                // creates it from the device's lengths.
                UnifiedPOS.PointCardRW.V1_3.PointCardReceiveLengths result = null;
                // Selects the session whose device is queried.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device read and the building of the result happen inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation

    #region preprocessing

    #endregion preprocessing

    // RecvLength is read from the device once, so all six lengths come from the same read.
    Microsoft.PointOfService.PointCardReceiveLengths t = ConcretizationDevice(sessionContext.Device).RecvLength;
    // The result object is created only after the device read succeeds, so a failed read leaves
    // result null.
    result = new UnifiedPOS.PointCardRW.V1_3.PointCardReceiveLengths();
    // Lengths are assigned directly without a Convert lookup, unlike the states in GetReadState; a
    // track length of 0 is passed on as 0.
    result.Track1 = t.Track1;
    result.Track2 = t.Track2;
    result.Track3 = t.Track3;
    result.Track4 = t.Track4;
    result.Track5 = t.Track5;
    result.Track6 = t.Track6;

    #region postprocessing

    #endregion postprocessing


					#endregion Implementation
                });

                // The caller receives null if the delegate did not get as far as creating the new
                // instance.
                return result;

                #endregion public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReceiveLengths GetRecvLength(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's SidewaysMaxChars value.
        /// </summary>
        public virtual int GetSidewaysMaxChars(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetSidewaysMaxChars(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies SidewaysMaxChars into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).SidewaysMaxChars;
					#endregion Implementation
                });

                // Returns the captured value.
                return value;

                #endregion public virtual int GetSidewaysMaxChars(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's SidewaysMaxLines value.
        /// </summary>
        public virtual int GetSidewaysMaxLines(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetSidewaysMaxLines(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Copies SidewaysMaxLines into the captured local.
                    value = ConcretizationDevice(sessionContext.Device).SidewaysMaxLines;
					#endregion Implementation
                });

                // Returns the captured value.
                return value;

                #endregion public virtual int GetSidewaysMaxLines(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's read-track selection as a plain int rather than as an enum.
        /// </summary>
        public virtual int GetTracksToRead(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetTracksToRead(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Casting the PointCardRWTracks value to Int32 yields its underlying number
                    // with no Convert lookup; a selection whose underlying value is 3 is returned
                    // as 3.
                    value = (System.Int32)ConcretizationDevice(sessionContext.Device).TracksToRead;
					#endregion Implementation
                });

                // Returns the number captured by the delegate.
                return value;

                #endregion public virtual int GetTracksToRead(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets the device's read-track selection from a plain int, the inverse of
        /// GetTracksToRead's numeric cast.
        /// </summary>
        public virtual void SetTracksToRead(System.String ConsumerID, int TracksToRead)
        {
            try
            {
                #region public virtual void SetTracksToRead(System.String ConsumerID, int TracksToRead)

                // Resolves the target session and device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The cast and the write both run inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // Copies the int argument unchanged.
                    System.Int32 TempTracksToRead = (System.Int32)TracksToRead;

					#region Implementation
                    // An enum cast in C# accepts any int, so a number naming no defined track
                    // still becomes a PointCardRWTracks value; whether it is refused depends on
                    // the device property, whose PosControlException is handled below.
                    ConcretizationDevice(sessionContext.Device).TracksToRead = (Microsoft.PointOfService.PointCardRWTracks)TempTracksToRead;
					#endregion Implementation

                    TempTracksToRead = (System.Int32)TracksToRead;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetTracksToRead(System.String ConsumerID, int TracksToRead)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the failed write.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Converted to the contract fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other failures are rethrown as they are.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's write-track selection as a plain int, in the same way as
        /// GetTracksToRead.
        /// </summary>
        public virtual int GetTracksToWrite(System.String ConsumerID)
        {
            try
            {
                #region public virtual int GetTracksToWrite(System.String ConsumerID)

                // Stays 0 unless the delegate assigns it.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The read happens inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
					#region Implementation
                    // Numeric cast of the PointCardRWTracks value to its underlying number, with
                    // no Convert lookup.
                    value = (System.Int32)ConcretizationDevice(sessionContext.Device).TracksToWrite;
					#endregion Implementation
                });

                // Returns the number captured by the delegate.
                return value;

                #endregion public virtual int GetTracksToWrite(System.String ConsumerID)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs before conversion.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException becomes a UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets the device's write-track selection from a plain int, mirroring SetTracksToRead.
        /// </summary>
        public virtual void SetTracksToWrite(System.String ConsumerID, int TracksToWrite)
        {
            try
            {
                #region public virtual void SetTracksToWrite(System.String ConsumerID, int TracksToWrite)

                // Resolves the target session and device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The cast and the write run inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    #region preprocessing

                    #endregion preprocessing

                    // Copies the int argument unchanged.
                    System.Int32 TempTracksToWrite = (System.Int32)TracksToWrite;

					#region Implementation
                    // Any int becomes a PointCardRWTracks value through the cast; accepting or
                    // rejecting it is left to the device's TracksToWrite property.
                    ConcretizationDevice(sessionContext.Device).TracksToWrite = (Microsoft.PointOfService.PointCardRWTracks)TempTracksToWrite;
					#endregion Implementation

                    TempTracksToWrite = (System.Int32)TracksToWrite;

                    #region postprocessing

                    #endregion postprocessing
                });

                #endregion public virtual void SetTracksToWrite(System.String ConsumerID, int TracksToWrite)
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs the failed write.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Converted to the contract fault with the mapped ErrorCode and unchanged
                // ErrorCodeExtended.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(
                             new UnifiedPOS.PointCardRW.V1_3.UposException()
                             {
                                 ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)Convert[e.ErrorCode],
                                 ErrorCodeExtended = e.ErrorCodeExtended
                             },
                             e.Message);
            }
            catch (Exception e)
            {
                // Other failures are rethrown with their original stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
		#endregion Device common methods
	}
}
