using System;
using System.Linq;
using System.ServiceModel;
using Microsoft.PointOfService;
using TorteRo.Common;

namespace TorteRo.ImageScanner
{
    /// <summary>
    /// Image Scanner service provider impletation. For detail information about each methods, see WSPOS Device Control Reference Guide.
    /// </summary>
    public partial class ImageScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ImageScanner.V1_3.ImageScanner
    {
        /// <summary>
        /// Set the number of the video capture buffers.Allocated number of buffers. Minimum value is 1. Maximum value depends on the device.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <param name="VideoCount">Allocated number of buffers. Minimum value is 1. Maximum value depends on the device.</param>
        public virtual void SetVideoCount(string ConsumerID, int VideoCount)
        {
            // Every method in this class has the same two-level handler. A PosControlException
            // becomes a typed FaultException whose ErrorCode comes from the Convert table and
            // whose ErrorCodeExtended is passed through unchanged. Anything else is logged and
            // rethrown as is. If the Convert lookup itself fails for an unmapped code, that
            // failure is thrown from inside the catch block and is not logged here.
            try
            {
                // Check to see if it has already been sent to the device control instance for that session.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The write to VideoCount runs on the session's device thread, because all access
                // to the device control instance for a session goes through that thread. Neither
                // the service nor this method checks the range; values below 1 or above what the
                // device allows are rejected by the device control, and its PosControlException is
                // then turned into a fault below.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // Set the value to device control instance.
                    ConcretizationDevice(sessionContext.Device).VideoCount = VideoCount;

                });
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Get the frame rate of the currently active capture buffers.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>Frame rate of the capture buffer.</returns>
        public virtual int GetVideoRate(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                int value = 0;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The local value is captured by the delegate and set on the worker thread. It is
                // read back only after ExecuteOnWorkerThread returns, so the initial 0 is returned
                // only when the device itself reports 0.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).VideoRate;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
            
        }

        /// <summary>
        /// Set the frame rate of the currently active capture buffers.Specify the capture rate for the video data (frames per second).
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <param name="VideoRate">Specify the capture rate for the video data (frames per second).</param>
        public virtual void SetVideoRate(string ConsumerID, int VideoRate)
        {
            try
            {
                // Check to see if it has already been sent to the device control instance for that session.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The frame rate is handed to the device control on its worker thread without any
                // check here, so zero, negative or unsupported rates reach the device, and the
                // device decides whether to accept them.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // Set the value to device control instance.
                    ConcretizationDevice(sessionContext.Device).VideoRate = VideoRate;

                });
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Gets whether the device can provide power reports.One of the following values is returned:PowerReporting.Standard 1 Device can report state of its external power source.PowerReporting.Advanced 2 Device can report the reason for error.If the device can check the state of its external power source, it can notify the application of changes in the state of the external power source. Using this capability, you can check the state of an external power source while the device is in an error state.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>One of the following values is returned:PowerReporting.Standard 1 Device can report state of its external power source.PowerReporting.Advanced 2 Device can report the reason for error.If the device can check the state of its external power source, it can notify the application of changes in the state of the external power source. Using this capability, you can check the state of an external power source while the device is in an error state.</returns>
        public virtual UnifiedPOS.ImageScanner.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                UnifiedPOS.ImageScanner.V1_3.PowerReporting value = default(UnifiedPOS.ImageScanner.V1_3.PowerReporting);

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The enum is cast from the POS for .NET value to the contract value. This assumes
                // both enums use the same numbers, and the cast has no range check, so a value
                // with no matching member still passes through unchanged.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = (UnifiedPOS.ImageScanner.V1_3.PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
            
        }

        /// <summary>
        /// Get whether if the device supports the reporting of statistics.True: Statistics can be reported. False: Statistics cannot be reported.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>True: Statistics can be reported. False: Statistics cannot be reported.</returns>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The capability flag is read from the device control on the worker thread. The
                // default of false is returned only if the device itself reports false, because
                // any failure throws instead of returning.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Gets whether if the device supports the updating of statistics.True: The UpdateStatistics method can be used. False: The UpdateStatistics method cannot be used.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>True: The UpdateStatistics method can be used. False: The UpdateStatistics method cannot be used.</returns>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // This read follows the same pattern as the other capability flags: it runs on the
                // session's device thread, and any failure becomes a fault rather than a false
                // result.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Get the interactive test results of the POS Peripheral.The string output from this method varies with the type of device. However, keep the string to less than 80 characters with CrLf.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>The result of check.</returns>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                string value = null;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The text returned is whatever the device control holds from its last health
                // check. The null initial value reaches the client only if the device control
                // reports null.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// This property indicates whether your application is claimed to the use of the device. Your application must claim a device and set the DeviceEnabled property to true (you normally do both in one statement) before you can use it. If another application has already claimed the device, an error will be indicated.True when your application has claimed the device. It will remain true until you release the device by setting this property to false.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>True when your application has claimed the device. It will remain true until you release the device by setting this property to false.</returns>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Claimed is reported for the device control instance that belongs to this
                // session.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).Claimed;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// This property indicates whether your application is using a claimed device. This property is forced false whenever the device is not claimed by your application.True: Your application is enabled to use the device (for example: able to receive device events). False: The device is not enabled to receive device events.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>True: Your application is enabled to use the device (for example: able to receive device events). False: The device is not enabled to receive device events.</returns>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Reading DeviceEnabled is sent through the worker thread so that it is ordered
                // after any pending enable or disable call for the same session.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Set this property to enable/disable the operation of the device. Set to true to enable, set to false to disable. When disabled, the device will not receive events or be accessible. Disable a device if you want to prevent any input from it. Enabling a device will also clear the DataCount and / or ErrorReportType properties if their events are enabled and will cause that the StatusUpdate event to be enqueued.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <param name="DeviceEnabled">Set to true to enable, set to false to disable. When disabled, the device will not receive events or be accessible. Disable a device if you want to prevent any input from it. Enabling a device will also clear the DataCount and / or ErrorReportType properties if their events are enabled and will cause that the StatusUpdate event to be enqueued.</param>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                // Check to see if it has already been sent to the device control instance for that session.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Enabling or disabling runs on the device thread, like every other device access
                // for the session. If the device is not claimed, the device control rejects the
                // change, and its exception reaches the client as a fault with the converted error
                // code.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // Set the value to device control instance.
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;

                });
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// This property indicates whether an application freezes the event queue.True: The application freezes the event queue. False: Each time the ECR uses the Event received from the device, it will attempt to receive another event.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>True: The application freezes the event queue. False: Each time the ECR uses the Event received from the device, it will attempt to receive another event.</returns>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The flag is read on the device thread, so it reflects any SetFreezeEvents call
                // that has already completed for this session.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// This property specifies whether or not the application freezes the event queue.
        /// The default value for FreezeEvents when the device is initially opened is false, the event queueing enabled.When set to true,events are put in the queue and are not delivered to the application.When set to false, enqueuing events and normal event delivery are enabled. The events that were enqueued while FreezeEvents was true will be delivered to application when FreezeEvents is restored to false.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <param name="FreezeEvents">True: Events are put in the queue and are not delivered to the application. False: enqueuing events and normal event delivery are enabled.</param>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                // Check to see if it has already been sent to the device control instance for that session.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Only the flag is changed here. While events are frozen they are held by the
                // device control rather than delivered, and setting the flag back to false lets
                // the queued events flow again.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // Set the value to device control instance.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;

                });
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Gets the type of power notification selection made by the application.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>The power notification setting of the device.</returns>
        public virtual UnifiedPOS.ImageScanner.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                UnifiedPOS.ImageScanner.V1_3.PowerNotification value = default(UnifiedPOS.ImageScanner.V1_3.PowerNotification);

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // This is a numeric cast between the two PowerNotification enums, so it depends on
                // their members having the same values. It is the reverse of the cast in
                // SetPowerNotify.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = (UnifiedPOS.ImageScanner.V1_3.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// An application sends this command to set the device power state.When powerNotify = Suspend: Changes to the device state as shown in the chart at each power notification cycle.When powerNotify = Notify: Use powerState as a return code.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <param name="PowerNotify">When powerNotify = Suspend: Changes to the device state as shown in the chart at each power notification cycle. When powerNotify = Notify: Use powerState as a return code.</param>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.ImageScanner.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                // Check to see if it has already been sent to the device control instance for that session.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The contract value is cast to the POS for .NET enum without validation. Whether
                // the setting is allowed in the current device state is decided by the device
                // control, and a refusal comes back as a fault.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // Set the value to device control instance.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)PowerNotify;

                });
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Image Scanner power state it indicates wether or not Image Scanner is online.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>Image Scanner power state.</returns>
        public virtual UnifiedPOS.ImageScanner.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                UnifiedPOS.ImageScanner.V1_3.PowerState value = default(UnifiedPOS.ImageScanner.V1_3.PowerState);

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The power state is cast numerically from the POS for .NET enum to the contract
                // enum, so both must keep matching values. If no member matches, the value still
                // crosses the wire as a raw number.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = (UnifiedPOS.ImageScanner.V1_3.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// Image Scanner control state.
        /// </summary>
        /// <param name="ConsumerID">Unique string to specify a connection session.</param>
        /// <returns>Image Scanner control state.</returns>
        public virtual UnifiedPOS.ImageScanner.V1_3.ControlState GetState(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                UnifiedPOS.ImageScanner.V1_3.ControlState value = default(UnifiedPOS.ImageScanner.V1_3.ControlState);

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The control state uses the same numeric cast between matching enums. Reading it
                // still goes through the worker thread, so it is queued behind any device call
                // already running for this session.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = (UnifiedPOS.ImageScanner.V1_3.ControlState)ConcretizationDevice(sessionContext.Device).State;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        ///Specifies whether the method <c>IImageScanner.CompareFirmVersion</c> is supported by this device.
        ///The device supports <c>IImageScanner.CompareFirmVersion</c>
        ///<c>true</c>
        ///The device does not support <c>IImageScanner.CompareFirmVersion</c>
        ///<c>false</c>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The firmware comparison capability is read live from the device control rather
                // than from a fixed value.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        ///The device supports <c>IImageScanner.UPdateFirmware</c>
        ///<c>true</c>
        ///The device does not support <c>IImageScanner.UPdateFirmware</c>
        ///<c>false</c>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                bool value = false;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The firmware update capability is read the same way, live from the device
                // control on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        ///Points to a string that contains the Device Control description. This description uses the syntax of xsd:token. The Device Control description provides a description of the device and vendor, and includes information such as model, version, etc.
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // This information comes from this source code and will not change based on the device.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // The session is looked up only so that an unknown ConsumerID fails the same way it
            // does for every other call; its result is not used. No worker thread is involved and
            // there is no try/catch, so any exception from GetSessionContext reaches the client
            // without being logged here or mapped to an error code.
            return _deviceControlDescription;
        }

        ///Points to a UnifiedPOS.Common.V1.UposVersion structure that contains the POS Device Control release version information.
        public virtual UnifiedPOS.ImageScanner.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // This information comes from this source code and will not change based on the device.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // As with the control description, the session lookup only validates ConsumerID. The
            // version is a fixed value of this class, never read from the device, so it stays the
            // same whether or not the device is open, claimed or enabled.
            return _deviceControlVersion;
        }

        ///Points to a string that contains the Device Service description. This description uses the syntax of xsd:token. The Device Service description provides a description of the device and vendor, and includes information such as model, version, etc. or pointer to a string that contains the Device Service description.
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                string value = null;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Unlike the control description, the service description comes from the device
                // control instance and therefore varies with the device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        ///Points to a UnifiedPOS.Common.V1.UposVersion structure that contains the POS Device Service release version information.
        public virtual UnifiedPOS.ImageScanner.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            // The placeholder Version(0,0,0) is replaced inside the delegate, so the client only
            // sees zeros if the device control itself reports them. If the device control returns
            // null, reading value.Build below throws a NullReferenceException, which the general
            // handler logs and rethrows rather than turning into a UposException.
            try {

                // Create a variable for the return value
                Version value = new Version(0,0,0);

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;

                });
                // The service version is copied field by field into the contract type, and only
                // Major, Minor and Build cross the wire; any Revision part of the device's Version
                // is dropped. If the device control returns a Version built with only two parts,
                // Build reads as -1 and that is what the client receives.
                return new UnifiedPOS.ImageScanner.V1_3.UposVersion
                {
                    Build = value.Build,
                    Major = value.Major,
                    Minor = value.Minor
                };
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        ///Points to a string space delimited Pnp Id list representing hardware devices this physical device service is compatible with. NULL is returned when this physical device is not compatible and/or software/virtual only. This string list has the same syntax and semantics as the PnpIds specified in a windows inf file except no qualifiers are allowed and multiple ids are space delimited instead of newline terminated. 
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                string value = null;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // A null return is passed to the client unchanged; the initial null does not mean
                // the call failed.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        ///Points to a String containing the name of a single hardware device this physical device service is compatible with. NULL is returned when this physical device is not compatible and/or software/virtual only. This string has the same syntax and semantics as the DeviceName specified in a windows inf file." The only format possible is a single quoted string; no localized or unquoted versions can be returned.
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try {

                // Create a variable for the return value
                string value = null;

                // Check to see if it has already been sent to another session context.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The device name is read live from the device control, and null is returned
                // unchanged.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {

                    // get the value to device control instance.
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;

                });

                return value;
            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }
        /// <summary>
        /// GetBitsPerPixel is part of the ImageScanner contract, but this provider always answers
        /// it with a fault and never returns a value.
        /// </summary>
        public int GetBitsPerPixel(string ConsumerID)
        {
            try {

                // This throw sits inside the try, but FaultException is not a PosControlException,
                // so it skips the conversion handler and reaches the general catch, which logs it
                // and rethrows it unchanged. The client therefore always receives this exact fault
                // with ErrorCode Illegal, no extended code, and fault code "Server"; the session
                // is never looked up, so an unknown ConsumerID gets the same answer.
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException { ErrorCode = UnifiedPOS.ImageScanner.V1_3.ErrorCode.Illegal }, "The imagescanner does not support GetBitsPerPixel.", new FaultCode("Server"));

            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }

        /// <summary>
        /// GetImageHeight is part of the ImageScanner contract, but this provider always answers it
        /// with a fault and never returns a value.
        /// </summary>
        public int GetImageHeight(string ConsumerID)
        {
            try {

                // As with GetBitsPerPixel, this fault is caught only by the general handler, which
                // logs and rethrows it as is. The method never touches the session or the device,
                // so every caller, known or unknown, always gets ErrorCode Illegal with fault code
                // "Server".
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException { ErrorCode = UnifiedPOS.ImageScanner.V1_3.ErrorCode.Illegal }, "The imagescanner does not support GetImageHeight.", new FaultCode("Server"));

            }
            catch (PosControlException poException)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), poException);
              
                // convert the POS for .NET exception to a FaultException and throw it back to the client
                throw new FaultException<UnifiedPOS.ImageScanner.V1_3.UposException>(new UnifiedPOS.ImageScanner.V1_3.UposException
                                                        {
                                                            ErrorCode = (UnifiedPOS.ImageScanner.V1_3.ErrorCode)ImageScannerServiceProviderBehaviorCore.Convert[poException.ErrorCode],
                                                            ErrorCodeExtended = poException.ErrorCodeExtended
                                                        }, poException.Message);
                
            }
            catch (Exception ex)
            {
                // Log the exception
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // Rethrow the exception
                throw;
            }
        }
    }
}
