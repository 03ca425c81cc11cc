using Microsoft.PointOfService;
using System;
using System.Reflection;
using System.ServiceModel;
using UnifiedPOS.LineDisplay.V1_3;
using TorteRo.Common;
using DisplayBlink = UnifiedPOS.LineDisplay.V1_3.DisplayBlink;
using CharacterSetCapability = UnifiedPOS.LineDisplay.V1_3.CharacterSetCapability;
using DisplayReadBack = UnifiedPOS.LineDisplay.V1_3.DisplayReadBack;
using DisplayReverse = UnifiedPOS.LineDisplay.V1_3.DisplayReverse;

namespace TorteRo.LineDisplay
{
    /// <summary>
    /// This is a sample implementation of the LineDisplayServiceProviderBehavior.
    /// In a usual implementation, this can be used without the modification.
    /// </summary>
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay.V1_3.LineDisplay
    {
        #region Private member variables

        /// <summary>
        /// Store the DeviceControlDescription.
        /// </summary>
        private string _deviceControlDescription;

        /// <summary>
        /// Store the LineDisplay device object version.
        /// </summary>
        private UnifiedPOS.LineDisplay.V1_3.UposVersion _deviceControlVersion;

        /// <summary>
        /// Store the UnifiedPOS version of the service object.
        /// </summary>
        private UnifiedPOS.LineDisplay.V1_3.UposVersion _wsposVersion;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// The parameterless constructor is private, so an instance can only be created with the
        /// description, versions and timeout check period the base class needs.
        /// </summary>
        private LineDisplayServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// Initialize the device object.
        /// </summary>
        /// <param name="deviceControlDescription">The description of the device object.</param>
        /// <param name="deviceControlVersion">The version of the device object.</param>
        /// <param name="wsposVersion">The version of the Service Object.</param>
        /// <param name="providerSessionTimeoutCheckPeriod">Period of the provider session timeout check.</param>
        public LineDisplayServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.LineDisplay.V1_3.UposVersion deviceControlVersion, UnifiedPOS.LineDisplay.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // These values are only stored by this constructor. The rest of the class can rely on
            // them being set once per instance.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        #endregion

        #region LineDisplay interface implementation

        /// <summary>
        /// Checks whether the device supports blinking.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports blinking.</returns>
        public virtual DisplayBlink GetCapBlink(string ConsumerID)
        {
            // Every getter and setter in this class follows the same pattern. Each one looks up
            // the session, runs the device work on that session's worker thread, and maps
            // failures. Keeping this pattern in each method keeps device access on one thread per
            // session.
            try
            {
                // The result is declared outside the worker-thread delegate so the delegate can
                // assign it through the closure. It is returned only after ExecuteOnWorkerThread
                // comes back, so the delegate has to finish before the return reads it.
                DisplayBlink value = (DisplayBlink)0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (DisplayBlink)Convert[ConcretizationDevice(sessionContext.Device).CapBlink];
                });

                // Any value left unchanged by the delegate goes back as the default set above,
                // here enum value 0.
                return value;
            }
            catch (PosControlException e)
            {
                // Logging happens before the fault is built, so the device-side error stays in the
                // server log even though the client only sees the converted fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A device error becomes a typed SOAP fault so the client receives the UnifiedPOS
                // error code and not a generic failure. The POS for .NET error code is passed
                // through the inherited Convert table and then cast to the service's ErrorCode
                // enum. The extended code is copied as an int, and the exception message becomes
                // the fault reason.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // This catch runs only for exceptions the PosControlException handler above did
                // not take. That handler must stay first, or device errors would lose their
                // converted error code.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw rethrows the same exception with its original stack trace. Any
                // exception that is not a PosControlException, including one raised by
                // GetSessionContext for an unknown ConsumerID, reaches the caller without the
                // UposException fault detail.
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device can display a bitmap image.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device can display a bitmap image.</returns>
        public virtual bool GetCapBitmap(string ConsumerID)
        {
            try
            {
                // The default false is what the client receives unless the delegate sets the
                // value.
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapBitmap;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The mapping is the same as in GetCapBlink, so the same device error produces the
                // same fault for every capability query.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports control of blink rate.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports control of blink rate.</returns>
        public virtual bool GetCapBlinkRate(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapBlinkRate;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The mapping is the same as in GetCapBlink, so the same device error produces the
                // same fault for every capability query.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports control of brightness.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports control of brightness.</returns>
        public virtual bool GetCapBrightness(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapBrightness;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The mapping is the same as in GetCapBlink, so the same device error produces the
                // same fault for every capability query.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports settings the character set.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports settings the character set.</returns>
        public virtual CharacterSetCapability GetCapCharacterSet(string ConsumerID)
        {
            // This method follows the same session lookup, worker-thread run and error mapping as
            // GetCapBlink. On a PosControlException it returns a fault with the converted error
            // code.
            try
            {
                // The enum is cast from 0 because no named default is assumed. A client receives
                // that raw value if the delegate does not assign one.
                CharacterSetCapability value = (CharacterSetCapability)0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (CharacterSetCapability)Convert[ConcretizationDevice(sessionContext.Device).CapCharacterSet];
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks which cursor types the device supports.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>The cursor types the device supports.</returns>
        public virtual int GetCapCursorType(string ConsumerID)
        {
            try
            {
                // The int default 0 is returned to the client unless the worker-thread delegate
                // assigns a cursor type.
                int value = 0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).CapCursorType;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device can display custom glyphs.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device can display custom glyphs.</returns>
        public virtual bool GetCapCustomGlyph(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCustomGlyph;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports descriptors.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports descriptors.</returns>
        public virtual bool GetCapDescriptors(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapDescriptors;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports horizontal scrolling.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports horizontal scrolling.</returns>
        public virtual bool GetCapHMarquee(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapHMarquee;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports the specified wait semantics in the DisplayText method when the Wait parameter is set to CHARACTER_WAIT.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports the specified wait semantics in the DisplayText method when the Wait parameter is set to CHARACTER_WAIT.</returns>
        public virtual bool GetCapICharWait(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapICharWait;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports translation from the UnifiedPOS character code to the customized character using the MapCharacterSet.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports translation from the UnifiedPOS character code to the customized character using the MapCharacterSet.</returns>
        public virtual bool GetCapMapCharacterSet(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapMapCharacterSet;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports read back.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports read back.</returns>
        public virtual DisplayReadBack GetCapReadBack(string ConsumerID)
        {
            try
            {
                // The enum is cast from 0 so the client gets value 0 unless the delegate sets the
                // read-back capability.
                DisplayReadBack value = (DisplayReadBack)0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (DisplayReadBack)Convert[ConcretizationDevice(sessionContext.Device).CapReadBack];
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports reverse blinking.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports reverse blinking.</returns>
        public virtual DisplayReverse GetCapReverse(string ConsumerID)
        {
            try
            {
                // The enum is cast from 0 so the client gets value 0 unless the delegate sets the
                // reverse capability.
                DisplayReverse value = (DisplayReverse)0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (DisplayReverse)Convert[ConcretizationDevice(sessionContext.Device).CapReverse];
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports setting the ScreenMode property or checking its value.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports setting the ScreenMode property or checking its value.</returns>
        public virtual bool GetCapScreenMode(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapScreenMode;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Checks whether the device supports vertical scrolling.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Whether the device supports vertical scrolling.</returns>
        public virtual bool GetCapVMarquee(string ConsumerID)
        {
            try
            {
                bool value = false;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapVMarquee;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The blink rate of the visible cursor or window descriptor in milliseconds.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>The blink rate of the visible cursor or window descriptor in milliseconds.</returns>
        public virtual int GetBlinkRate(string ConsumerID)
        {
            try
            {
                // The rate is in milliseconds. It stays 0 unless the delegate assigns it.
                int value = 0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).BlinkRate;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The setting of the BlinkRate property.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <param name="BlinkRate">The setting of the BlinkRate property.</param>
        public virtual void SetBlinkRate(string ConsumerID, int BlinkRate)
        {
            // A setter has no result to carry out of the delegate. The BlinkRate argument is only
            // reachable inside the delegate through the closure.
            try
            {

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).BlinkRate = BlinkRate;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The fault is built the same way as in the getters, so a client sees the same
                // fault shape whether a read or a write failed.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Any failure that is not a device error is rethrown unchanged after logging, as
                // in the getters.
                throw;
            }
        }

        /// <summary>
        /// The character set currently selected.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>The character set currently selected.</returns>
        public virtual int GetCharacterSet(string ConsumerID)
        {
            try
            {
                int value = 0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CharacterSet;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The setting of the CharacterSet property.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <param name="CharacterSet">The setting of the CharacterSet property.</param>
        public virtual void SetCharacterSet(string ConsumerID, int CharacterSet)
        {
            // This setter follows the same pattern as SetBlinkRate. The CharacterSet argument is
            // only reachable inside the worker-thread delegate.
            try
            {

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).CharacterSet = CharacterSet;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Character sets which the device supports.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>Character sets which the device supports.</returns>
        public virtual CharacterSetList GetCharacterSetList(string ConsumerID)
        {
            try
            {
                // A new, empty list is created and not left null, so the client receives an empty
                // list if the delegate adds nothing.
                CharacterSetList value =new CharacterSetList();

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value.AddRange(ConcretizationDevice(sessionContext.Device).CharacterSetList);
                });

                // The list instance created above is returned. Anything the delegate adds to it
                // before ExecuteOnWorkerThread returns is included.
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The mapping is the same as in GetCapBlink, so the same device error produces the
                // same fault for every query.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The number of text columns that can be displayed in the current display window (for devices with text displays only).
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>The number of text columns that can be displayed in the current display window (for devices with text displays only).</returns>
        public virtual int GetColumns(string ConsumerID)
        {
            try
            {
                // The column count stays 0 unless the delegate assigns it.
                int value = 0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).Columns;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The current window.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>The current window.</returns>
        public virtual int GetCurrentWindow(string ConsumerID)
        {
            try
            {
                // The window number stays 0 unless the delegate assigns it.
                int value = 0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CurrentWindow;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The setting of the CurrentWindow property.
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <param name="CurrentWindow">The setting of the CurrentWindow property.</param>
        public virtual void SetCurrentWindow(string ConsumerID, int CurrentWindow)
        {
            // This setter follows the same pattern as SetBlinkRate. The CurrentWindow argument is
            // only reachable inside the worker-thread delegate.
            try
            {

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).CurrentWindow = CurrentWindow;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The mapping is the same as in SetBlinkRate, so the same device error produces
                // the same fault for every setter.
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The current column position (for devices with text displays only).
        /// </summary>
        /// <param name="ConsumerID">ID to identify the service object instance.</param>
        /// <returns>The current column position (for devices with text displays only).</returns>
        public virtual int GetCursorColumn(string ConsumerID)
        {
            try
            {
                // The column position stays 0 unless the delegate assigns it.
                int value = 0;

                /// Get the service object instance.
                var sessionContext = GetSessionContext(ConsumerID);

                /// Execute on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CursorColumn;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.LineDisplay.V1_3.UposException>(new UnifiedPOS.LineDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = (int)e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion LineDisplay interface implementation
    }
}
