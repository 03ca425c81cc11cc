/*
 * Exposes a biometrics device's UnifiedPOS properties to remote consumers, with one getter or
 * setter per property, each taking the consumer's ID. Every method follows the same path.
 * GetSessionContext turns the ID into a session, and a delegate is handed to that session's
 * DeviceThread.ExecuteOnWorkerThread. Inside the delegate,
 * ConcretizationDevice(sessionContext.Device) is read or written, and any result comes back
 * through a captured local. Enum-typed properties are cast to and from the device's int values. A
 * PosControlException is logged and rethrown as a FaultException<UposException>, while any other
 * exception is logged and rethrown unchanged.
 */
using System;
using System.ServiceModel;

using System.Reflection;

using Microsoft.PointOfService;

namespace TorteRo.Biometrics
{
    using UnifiedPOS.Biometrics.V1_3;

    public partial class BiometricsServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, Biometrics, IDisposable
    {
        #region Initialization/Release

        #region Fields

        #region Version Field

        /// <summary>
        /// Description of the device control, stored exactly as the public constructor receives it;
        /// the constructor does no null or format check.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Device control version from the public constructor, kept apart from the WS-POS version
        /// below so the two can hold different values.
        /// </summary>
        private UposVersion _deviceControlVersion;

        /// <summary>
        /// Filled from the wsposVersion constructor argument; like the other two fields, it is
        /// assigned once in the public constructor and not changed by any method in this class.
        /// </summary>
        private UposVersion _wsposVersion;

        #endregion Version Field

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Being private, only code inside this class can call it, so outside code must supply the
        /// description, both versions and the timeout check period. It implicitly calls the base
        /// class's parameterless constructor and leaves all three fields at their default values.
        /// </summary>
        private BiometricsServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// providerSessionTimeoutCheckPeriod goes straight to the ServiceProviderBehavior base
        /// constructor, which runs before any field below is assigned; its unit and valid range are
        /// decided by the base class, not here.
        /// </summary>
        public BiometricsServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion,
                         UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // The three assignments have no dependency on each other, so their order does not
            // matter; none of them validates its argument.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;

            _wsposVersion = wsposVersion;
        }

        #endregion Constructor




        #endregion Initialization/Release

        #region Methods

        #region Input-Output Methods

        #endregion Input-Output Methods

        #region Event Handling Methods

        #endregion  Event Handling Methods

        #region Metohod of Biometrics

        #region Common properties

        /// <summary>
        /// Returns the device's DataCount. value starts at 0 and is returned after
        /// ExecuteOnWorkerThread comes back, so the result reflects the device only if the delegate
        /// has run by then.
        /// </summary>
        public virtual int GetDataCount(string ConsumerID)
        {
            // The try also covers the session lookup, so whatever GetSessionContext throws for
            // this ConsumerID passes through the same two handlers as errors from the device
            // itself.
            try
            {
                int value = 0;

                // The session context supplies both the device object and the worker thread used
                // to reach it, so each device access in this class is routed through the thread
                // attached to the caller's session.
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The anonymous delegate captures value and sessionContext, so the assignment
                // inside it writes the very local that is returned below.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).DataCount;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // MethodInfo.GetCurrentMethod() is evaluated here in the catch block, outside the
                // delegate, so the log names GetDataCount rather than the anonymous method.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                // Turns the POS error into a typed WCF fault so the client receives a
                // UposException detail. ex.ErrorCode is looked up in Convert and cast to the
                // contract's ErrorCode, ErrorCodeExtended is copied unchanged, and ex.Message
                // becomes the fault reason.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                // Handles every other exception type. It must stay after the PosControlException
                // handler, because C# rejects a general catch placed before a more specific one.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                // A bare throw keeps the original stack trace, and the caller gets the exception
                // as it was, not wrapped in FaultException<UposException>.
                throw;
            }
        }

        /// <summary>
        /// Same pattern as GetDataCount, applied to the DataEventEnabled flag; false is returned if
        /// the delegate has not assigned value.
        /// </summary>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                // Identical mapping to the one in GetDataCount, so the client sees the same fault
                // shape whichever property failed.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Writes DataEventEnabled on the session's worker thread and returns nothing. Nothing is
        /// read back, so a device that ignores the write goes unreported here.
        /// </summary>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        // The parameter has the same name as the property. The left side is
                        // reached through the device object, so the right side is always the
                        // method's parameter.
                        ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Reads the AutoDisable flag with the same session lookup and worker-thread call; false is
        /// the fallback if the delegate has not run.
        /// </summary>
        public virtual bool GetAutoDisable(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).AutoDisable;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Sets AutoDisable on the device. A PosControlException raised by the write reaches the
        /// client as a fault, and anything else is rethrown as is.
        /// </summary>
        public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }


        /// <summary>
        /// Returns the selected algorithm as a plain int; 0 comes back if the delegate has not
        /// assigned value.
        /// </summary>
        public virtual int GetAlgorithm(string ConsumerID)
        {
            try
            {
                int value = 0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).Algorithm;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// The int goes to the device without a range check in this method. If the device rejects
        /// it with a PosControlException, the client receives that as a
        /// FaultException&lt;UposException&gt;.
        /// </summary>
        public virtual void SetAlgorithm(string ConsumerID, int Algorithm)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        ConcretizationDevice(sessionContext.Device).Algorithm = Algorithm;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Each call builds a new AlgorithmList, so a caller never receives the same list object
        /// that an earlier call handed out.
        /// </summary>
        public virtual AlgorithmList GetAlgorithmList(string ConsumerID)
        {
            try
            {
                // The device's algorithm names are copied into this list.
                AlgorithmList value = new AlgorithmList();

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        // The list made above stays empty only if the delegate never runs.
                        value.AddRange(ConcretizationDevice(sessionContext.Device).AlgorithmList);
                    });

                // Returned after ExecuteOnWorkerThread, so the list contains the device's entries
                // only once the delegate has completed.
                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Reads the CapPrematchData capability flag; like the other Cap getters in this class, it
        /// has no matching setter.
        /// </summary>
        public virtual bool GetCapPrematchData(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapPrematchData;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Reads the CapRawSensorData capability through the same session and worker-thread path.
        /// </summary>
        public virtual bool GetCapRawSensorData(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapRawSensorData;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Reads the CapRealTimeData capability; false is returned if the delegate has not set
        /// value.
        /// </summary>
        public virtual bool GetCapRealTimeData(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapRealTimeData;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Returns CapSensorColor as a raw int, unlike GetSensorColor, which casts to the
        /// SensorColor enum.
        /// </summary>
        public virtual int GetCapSensorColor(string ConsumerID)
        {
            try
            {
                int value = 0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapSensorColor;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Returns CapSensorOrientation as a raw int, with no cast to SensorOrientation.
        /// </summary>
        public virtual int GetCapSensorOrientation(string ConsumerID)
        {
            try
            {
                int value = 0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapSensorOrientation;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Returns CapSensorType as a raw int, following the same pattern as the other Cap getters.
        /// </summary>
        public virtual int GetCapSensorType(string ConsumerID)
        {
            try
            {
                int value = 0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapSensorType;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Reads the CapTemplateAdaptation flag; false is the fallback value.
        /// </summary>
        public virtual bool GetCapTemplateAdaptation(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).CapTemplateAdaptation;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }



        /// <summary>
        /// Returns the device's raw sensor data. The cast throws InvalidCastException if the device
        /// value is not a byte array, and the general handler logs and rethrows it; a null value
        /// passes the cast and is returned as null.
        /// </summary>
        public virtual byte[] GetRawSensorData(string ConsumerID)
        {
            try
            {
                // Starts as null, so null is what the caller gets if the delegate never assigns
                // value or the device holds null.
                byte[] value = null;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = (byte[])ConcretizationDevice(sessionContext.Device).RawSensorData;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Reads RealTimeDataEnabled through the session's worker thread.
        /// </summary>
        public virtual bool GetRealTimeDataEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Writes RealTimeDataEnabled with no check against GetCapRealTimeData in this method;
        /// whether enabling is allowed is left to the device.
        /// </summary>
        public virtual void SetRealTimeDataEnabled(string ConsumerID, bool RealTimeDataEnabled)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled = RealTimeDataEnabled;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Converts the device's int into the SensorColor enum. For example, a device value of 2
        /// becomes the SensorColor member whose underlying value is 2.
        /// </summary>
        public virtual SensorColor GetSensorColor(string ConsumerID)
        {
            try
            {
                // (SensorColor)0 is the enum's zero value whether or not a member is declared for
                // 0, so this fallback is always a valid cast.
                SensorColor value = (SensorColor)0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        // An int with no matching SensorColor member still casts without error, so
                        // the client can receive an unnamed enum value.
                        value = (SensorColor)ConcretizationDevice(sessionContext.Device).SensorColor;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Sends the enum to the device as its underlying int. For example, a member with
        /// underlying value 2 is stored on the device as 2, and GetSensorColor casts it back to the
        /// same member.
        /// </summary>
        public virtual void SetSensorColor(string ConsumerID, SensorColor SensorColor)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        // Inside the method, the name SensorColor refers to the parameter, not the
                        // type, so the cast converts the caller's value.
                        ConcretizationDevice(sessionContext.Device).SensorColor = (int)SensorColor;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Converts the device's int orientation into SensorOrientation, starting from the enum's
        /// zero value.
        /// </summary>
        public virtual SensorOrientation GetSensorOrientation(string ConsumerID)
        {
            try
            {
                SensorOrientation value = (SensorOrientation)0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        // Values with no declared SensorOrientation member pass through unchanged
                        // as unnamed enum values.
                        value = (SensorOrientation)ConcretizationDevice(sessionContext.Device).SensorOrientation;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Writes the orientation as its underlying int; the parameter name shadows the type, so
        /// the cast converts the argument.
        /// </summary>
        public virtual void SetSensorOrientation(string ConsumerID, SensorOrientation SensorOrientation)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        ConcretizationDevice(sessionContext.Device).SensorOrientation = (int)SensorOrientation;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Converts the device's int sensor type into the SensorType enum; (SensorType)0 is
        /// returned if the delegate has not run.
        /// </summary>
        public virtual SensorType GetSensorType(string ConsumerID)
        {
            try
            {
                SensorType value = (SensorType)0;

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        value = (SensorType)ConcretizationDevice(sessionContext.Device).SensorType;
                    });

                return value;
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }

        /// <summary>
        /// Stores the chosen SensorType on the device as its underlying int. Any
        /// PosControlException from the device reaches the client as a fault, and anything else is
        /// rethrown unchanged.
        /// </summary>
        public virtual void SetSensorType(string ConsumerID, SensorType SensorType)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {

                        ConcretizationDevice(sessionContext.Device).SensorType = (int)SensorType;
                    });
            }

            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                    }, ex.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);

                throw;
            }
        }
        #endregion Common properties

        #region Biometrics properties

        #endregion Biometrics properties

        #region Common methods

        #endregion Common methods

        #region Biometrics methods

        #endregion Biometrics methods

        #endregion Metohod of Biometrics

        #region Log Write Methods

        #endregion Log Write Methods

        #endregion Methods

        #region Properties

        #endregion Properties

        #region Events

        #endregion Events

        #region Thread proc

        #endregion Thread proc

        #region IDispose members

        #endregion

    }
}
