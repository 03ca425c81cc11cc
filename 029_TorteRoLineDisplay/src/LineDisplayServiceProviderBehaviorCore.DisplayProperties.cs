/*
 * Exposes line display properties to remote consumers as getters and setters of the LineDisplay
 * contract. These cover the cursor, brightness, display geometry, glyphs, the inter-character
 * wait, character set mapping and marquee settings. Each method resolves the caller's session from
 * ConsumerID, then passes a delegate that touches that session's device to the session's
 * DeviceThread through ExecuteOnWorkerThread. Getters read into a local the delegate captures and
 * return it afterward, while setters capture their argument. Enum values and error codes move
 * between the device library types and the contract types through the shared Convert table. Every
 * method logs failures, turns a PosControlException into a typed WCF fault and rethrows any other
 * exception unchanged.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using Microsoft.PointOfService;
using TorteRo.Common;

namespace TorteRo.LineDisplay {
    using CustomGlyphList = UnifiedPOS.LineDisplay.V1_3.CustomGlyphList;
    using DisplayMarqueeFormat = UnifiedPOS.LineDisplay.V1_3.DisplayMarqueeFormat;
    using LineDisplay = UnifiedPOS.LineDisplay.V1_3.LineDisplay;
    using UposException = UnifiedPOS.LineDisplay.V1_3.UposException;
    using ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode;
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, LineDisplay, IDisposable {

        /// <summary>
        /// Every setter in this file has this shape. GetSessionContext runs first, on the calling
        /// thread, so anything it throws is handled by the catches below before any delegate
        /// exists. The new value reaches the delegate by capture of the CursorColumn parameter.
        /// </summary>
        public virtual void SetCursorColumn(string ConsumerID, int CursorColumn) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                // The delegate is typed as WorkerThreadHolder.TargetMethod so it can be handed to
                // ExecuteOnWorkerThread. It does no conversion: the int goes to CursorColumn as
                // given, with no range check in this method.
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).CursorColumn
                      = CursorColumn;
                };
                // This is the only call that touches the device. Nothing follows it in the try
                // block, so the setter simply returns once the worker call returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                // GetCurrentMethod runs in the outer method's catch, not inside the delegate, so
                // the log names SetCursorColumn rather than the anonymous method.
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                // The device library's error code is mapped through Convert into the contract's
                // ErrorCode, while ErrorCodeExtended and the message pass through unchanged. A WCF
                // client therefore receives a typed UposException fault instead of a library
                // exception type.
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                // Any other exception is logged the same way and then rethrown with a bare throw,
                // which keeps its original stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// Every getter in this file has this shape. A local gets a default value, the delegate
        /// writes the device's value into it through closure capture, and the local is returned
        /// after ExecuteOnWorkerThread.
        /// </summary>
        public virtual int GetCursorRow(String ConsumerID) {
            try {
                // Zero is what the caller receives if the delegate has not assigned value by the
                // time of the return. For example, a device CursorRow of 2 is returned as 2 only
                // once the delegate has run.
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    // Because value is captured by the anonymous method, this assignment changes
                    // the same variable the return below reads, not a copy of it.
                    value = ConcretizationDevice(sessionContext.Device).CursorRow;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                // This is the same translation as in the setters: only the error code goes through
                // Convert, and the extended code and message are copied across as they are.
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// This mirrors SetCursorColumn for the row, passing the int to the device's CursorRow
        /// unchanged and without a bounds check here.
        /// </summary>
        public virtual void SetCursorRow(String ConsumerID, int CursorRow) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).CursorRow
                      = CursorRow;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The contract carries the cursor type as a plain int. The device's DisplayCursors value
        /// is therefore cast to its underlying number rather than mapped through Convert, as the
        /// marquee format is.
        /// </summary>
        public virtual int GetCursorType(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    // The int cast keeps the device library's numbering, so SetCursorType must
                    // receive numbers in that same numbering for a value read here to round-trip.
                    value = (int)ConcretizationDevice(sessionContext.Device).CursorType;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike SetMarqueeFormat, this method converts with a direct enum cast, so the int must
        /// already use the device library's DisplayCursors numbering.
        /// </summary>
        public virtual void SetCursorType(String ConsumerID, int CursorType) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    // C# allows any int to be cast to an enum, so a value outside DisplayCursors'
                    // named members is not rejected here and reaches the device property as it is.
                    ConcretizationDevice(sessionContext.Device).CursorType
                      = (DisplayCursors)CursorType;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The local starts as false, which is the value returned if the delegate has not written
        /// the device's CursorUpdate flag.
        /// </summary>
        public virtual bool GetCursorUpdate(String ConsumerID) {
            try {
                bool value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).CursorUpdate;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                // A PosControlException from the property read is reported with the same mapped
                // error code as in every other method of this file.
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The bool argument is captured and handed to the device property unchanged.
        /// </summary>
        public virtual void SetCursorUpdate(String ConsumerID, bool CursorUpdate) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).CursorUpdate
                      = CursorUpdate;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The result is a new contract-side CustomGlyphList rather than the device's own
        /// collection, so only contract types are returned to the caller.
        /// </summary>
        public virtual CustomGlyphList GetCustomGlyphList(String ConsumerID) {
            try {
                // This empty list is filled with the ranges the device property returns. It is
                // returned empty only if the delegate has not run before the read below.
                CustomGlyphList value = new CustomGlyphList();
                var sessionContext = GetSessionContext(ConsumerID);
                // The copy is built inside the delegate, so the device's list is also enumerated
                // through the worker call. For example, device ranges 1..5 and 10..12 give a
                // result of two entries with the same From and To values.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    // Each range of the device is copied into the contract's list.
                    foreach (Microsoft.PointOfService.RangeOfCharacters range in ConcretizationDevice(sessionContext.Device).CustomGlyphList)
                        value.Add(new UnifiedPOS.LineDisplay.V1_3.RangeOfCharacters { From = range.From, To = range.To });
                });
                // Because value is created before the delegate runs, a device reporting no ranges
                // yields an empty list, not null.
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The current brightness comes back as a plain int, neither checked nor scaled in this
        /// method.
        /// </summary>
        public virtual int GetDeviceBrightness(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).DeviceBrightness;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The argument goes to the device unchanged. If setting it raises a PosControlException
        /// that reaches the catch below, the client receives it as a UposException fault.
        /// </summary>
        public virtual void SetDeviceBrightness(String ConsumerID, int DeviceBrightness) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).DeviceBrightness
                      = DeviceBrightness;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The device's DeviceColumns value is passed through unchanged; for example, a device
        /// reporting 20 columns yields 20 here.
        /// </summary>
        public virtual int GetDeviceColumns(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).DeviceColumns;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The device's DeviceDescriptors count is returned as read, with 0 as the default if the
        /// delegate has not assigned it.
        /// </summary>
        public virtual int GetDeviceDescriptors(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescriptors;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// Together with GetDeviceColumns this gives the display size. For a device reporting 2
        /// rows and 20 columns, a client reads 2 here and 20 from GetDeviceColumns, in two separate
        /// calls.
        /// </summary>
        public virtual int GetDeviceRows(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).DeviceRows;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// DeviceWindows is returned as an int with no adjustment.
        /// </summary>
        public virtual int GetDeviceWindows(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).DeviceWindows;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// Glyph height and width are read by separate methods, each with its own session lookup
        /// and worker call, so a client needing both makes two calls.
        /// </summary>
        public virtual int GetGlyphHeight(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).GlyphHeight;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// As with GetGlyphHeight, the value is copied out of the delegate through the captured
        /// local and returned unchanged.
        /// </summary>
        public virtual int GetGlyphWidth(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).GlyphWidth;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The device's InterCharacterWait is returned unchanged; this method applies no unit
        /// conversion.
        /// </summary>
        public virtual int GetInterCharacterWait(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).InterCharacterWait;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The wait is stored on the device exactly as given, with no check for negative values in
        /// this method.
        /// </summary>
        public virtual void SetInterCharacterWait(String ConsumerID, int InterCharacterWait) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).InterCharacterWait
                      = InterCharacterWait;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The device's MapCharacterSet flag is read through the worker call, with false returned
        /// if the delegate has not assigned it.
        /// </summary>
        public virtual bool GetMapCharacterSet(String ConsumerID) {
            try {
                bool value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).MapCharacterSet;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The captured bool is assigned to the device's MapCharacterSet with no conversion.
        /// </summary>
        public virtual void SetMapCharacterSet(String ConsumerID, bool MapCharacterSet) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).MapCharacterSet
                      = MapCharacterSet;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The marquee format is a contract enum rather than an int. For that reason it goes
        /// through Convert in both directions instead of a numeric cast like the cursor type.
        /// </summary>
        public virtual DisplayMarqueeFormat GetMarqueeFormat(String ConsumerID) {
            try {
                // WalkIn is only the starting value. It is returned only if the delegate has not
                // replaced it with the converted device value.
                DisplayMarqueeFormat value = DisplayMarqueeFormat.WalkIn;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    // The device's MarqueeFormat value is mapped to the contract's
                    // DisplayMarqueeFormat through the Convert table.
                    value = (DisplayMarqueeFormat)Convert[ConcretizationDevice(sessionContext.Device).MarqueeFormat];
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The contract's DisplayMarqueeFormat value is mapped to the device's through the Convert
        /// table, like the error codes.
        /// </summary>
        public virtual void SetMarqueeFormat(String ConsumerID, DisplayMarqueeFormat MarqueeFormat) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    // The Convert result is cast to the device library's own DisplayMarqueeFormat,
                    // named in full because the alias at the top of the file makes the short name
                    // mean the contract type.
                    ConcretizationDevice(sessionContext.Device).MarqueeFormat
                      = (Microsoft.PointOfService.DisplayMarqueeFormat)Convert[MarqueeFormat];
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// MarqueeRepeatWait is read as a plain int and returned without conversion.
        /// </summary>
        public virtual int GetMarqueeRepeatWait(String ConsumerID) {
            try {
                int value = 0;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = ConcretizationDevice(sessionContext.Device).MarqueeRepeatWait;
                });
                return value;
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }

        /// <summary>
        /// The captured int becomes the device's MarqueeRepeatWait unchanged, with no range check
        /// in this method.
        /// </summary>
        public virtual void SetMarqueeRepeatWait(String ConsumerID, int MarqueeRepeatWait) {
            try{
                var sessionContext = GetSessionContext(ConsumerID);
                WorkerThreadHolder.TargetMethod method = delegate() {
                    ConcretizationDevice(sessionContext.Device).MarqueeRepeatWait
                      = MarqueeRepeatWait;
                };
                sessionContext.DeviceThread.ExecuteOnWorkerThread(method);
            }
            catch(PosControlException pe) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , pe);
                // As everywhere in this file, the fault carries the Convert-mapped error code
                // alongside the unchanged extended code and message.
                throw new FaultException<UposException>(new UposException {
                      ErrorCode = (ErrorCode)Convert[pe.ErrorCode]
                    , ErrorCodeExtended = pe.ErrorCodeExtended }, pe.Message);
            }
            catch(Exception ex) {
                LogWriteLineException(MethodInfo.GetCurrentMethod()
                  , ex);
                throw;
            }
        }
    }
}
