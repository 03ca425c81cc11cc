/*
 * Exposes the electronic value reader/writer operations as thin service wrappers around a device
 * object that belongs to each consumer's session. Each wrapper except GetWSPOSVersion looks up the
 * caller's session from ConsumerID, runs the device call through that session's
 * DeviceThread.ExecuteOnWorkerThread, and copies any result out through a captured local. Enum
 * results leave as plain ints, and EVRWResult values are repacked into per-operation data
 * contracts that hold Data and Obj. A PosControlException raised inside a wrapper is logged and
 * turned into a FaultException<UposException>, with its error code mapped through Convert. Any
 * other exception is logged and rethrown unchanged. UpdateFirmware alone first passes its file
 * name through UriToTempFileHelper before anything reaches the device.
 */
using System;
using UnifiedPOS.ElectronicValueRW;
using System.Reflection;
using Microsoft.PointOfService;
using System.ServiceModel;

using TorteRo.Common;
using UnifiedPOS.ElectronicValueRW.V1_3;
using V1_3 = UnifiedPOS.ElectronicValueRW.V1_3;
using EVRWResult = Microsoft.PointOfService.EVRWResult;

namespace TorteRo.ElectronicValueRW
{
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, V1_3.ElectronicValueRW
    {
        #region Operations

        /// <summary>
        /// Hands FirmwareFileName to UriToTempFileHelper, and inside the callback runs the device's
        /// UpdateFirmware on the session's worker thread. The session lookup sits inside the
        /// callback, so ConsumerID is resolved only when the helper invokes it, not before the
        /// helper starts.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID,
                                   string FirmwareFileName)
        {
            try
            {
                // The false argument is the flag the inline comment labels as blocking. The device
                // receives the callback's parameter, FirmwareFileNameLocal, not the caller's
                // FirmwareFileName string.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName,
                                                                    false, //ブロッキング
                                                                    (string FirmwareFileNameLocal) =>
                                                                    {
                                                                        ISessionContext sessionContext =
                                                                                    GetSessionContext(ConsumerID);
                                                                        // As in every other device-touching wrapper here,
                                                                        // the call is queued through the session's
                                                                        // DeviceThread instead of running directly on the
                                                                        // service's calling thread.
                                                                        sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                                                                        {
                                                                            ConcretizationDevice(sessionContext.Device).UpdateFirmware(FirmwareFileNameLocal);
                                                                        });
                                                                    }
                    );
            }
            catch (PosControlException ex)
            {
                // MethodInfo.GetCurrentMethod() gives the logger the reflection info of the
                // running method, so the entry is tagged with the wrapper's own name without a
                // hand-written string.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Rewraps the library exception as a typed WCF fault. The library ErrorCode is
                // looked up in Convert and cast to V1_3.ErrorCode, ErrorCodeExtended is copied as
                // is, and the original message becomes the fault reason. The client therefore sees
                // the same extended code the device reported, next to the mapped main code.
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[ex.ErrorCode],
                                                        ErrorCodeExtended = ex.ErrorCodeExtended,
                                                    },
                                                    ex.Message);
            }
            catch (Exception ex)
            {
                // Exceptions that are not PosControlException are logged the same way but not
                // converted, so the client gets no UposException detail for them.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A bare throw keeps the original stack trace, which throw ex would reset to this
                // line.
                throw;
            }
        }

        /// <summary>
        /// Returns the stored _wsposVersion directly. It does no session lookup, uses no worker
        /// thread and maps no exceptions, so it needs no open session and never touches the device.
        /// </summary>
        public virtual UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }

        #endregion 共通メソッド


        /// <summary>
        /// Reads CapPINDevice on the worker thread and returns it. The capability and state getters
        /// below use the same read-into-a-local pattern.
        /// </summary>
        public bool GetCapPINDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The false initialiser is required because C# cannot prove that the lambda runs
                // before value is read on the return line. Without it, the code does not compile
                // under definite-assignment rules.
                bool value = false;
                // The closure captures value by reference, so the assignment made inside the
                // delegate is the one read after ExecuteOnWorkerThread returns. The getter relies
                // on that call having run the delegate before it comes back.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapPINDevice;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Same mapping as in UpdateFirmware: Convert turns the library ErrorCode into the
                // V1_3 code carried by the fault, and the extended code and message pass through
                // untouched.
                throw new FaultException<UposException>(
                                                    new UposException(){ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                // The PosControlException catch must stay above catch (Exception). C# rejects a
                // catch clause that an earlier clause already covers, so swapping the two would
                // not compile.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same capture pattern as GetCapPINDevice, reading the device's CapTrainingMode.
        /// </summary>
        public bool GetCapTrainingMode(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapTrainingMode;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PINEntry as its underlying integer, because the service contract
        /// carries the PIN entry type as int rather than as the library enum.
        /// </summary>
        public int GetPINEntry(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // None is only a definite-assignment starting value; the device's reading
                // overwrites it inside the delegate.
                Microsoft.PointOfService.PinEntryType value = Microsoft.PointOfService.PinEntryType.None;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).PINEntry;
                });
                // The cast yields the enum's numeric value with no name mapping. The client must
                // interpret the number with the same numbering that PinEntryType uses.
                return (int)value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Casts the incoming int straight to PinEntryType and assigns it on the worker thread. An
        /// enum cast in C# does not check membership, so SetPINEntry(id, 99) reaches the device
        /// setter as (PinEntryType)99. Any rejection there surfaces through the catch blocks below.
        /// </summary>
        public void SetPINEntry(string ConsumerID, int PINEntry)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).PINEntry = (Microsoft.PointOfService.PinEntryType)PINEntry;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException thrown by the device setter inside the delegate arrives
                // here and leaves as a fault, just as it does for the getters.
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Mirror of GetPINEntry for TrainingModeState. It starts from Unknown only to satisfy
        /// definite assignment and returns the device's value as an int.
        /// </summary>
        public int GetTrainingModeState(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                Microsoft.PointOfService.TrainingModeState value = Microsoft.PointOfService.TrainingModeState.Unknown;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).TrainingModeState;
                });
                // The cast is unchecked, so whatever numeric value the device holds is returned as
                // is.
                return (int)value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Like SetPINEntry, the int is cast to TrainingModeState without a range check and set on
        /// the worker thread. For example, 7 is passed on as (TrainingModeState)7.
        /// </summary>
        public void SetTrainingModeState(string ConsumerID, int TrainingModeState)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).TrainingModeState = (Microsoft.PointOfService.TrainingModeState)TrainingModeState;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Runs the device's ClearParameterInformation on the worker thread. It returns nothing, so
        /// the caller can tell success only by the absence of a fault.
        /// </summary>
        public void ClearParameterInformation(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).ClearParameterInformation();
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Triggers the device's QueryLastSuccessfulTransactionResult on the worker thread. No
        /// result comes back from this call; errors reach the caller only as faults or rethrown
        /// exceptions.
        /// </summary>
        public void QueryLastSuccessfulTransactionResult(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).QueryLastSuccessfulTransactionResult();
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Passes Name and Value to the device's RetrieveResultInformation. It returns only the
        /// Value string of the EVRWResultInformation that comes back.
        /// </summary>
        public string RetrieveResultInformation(string ConsumerID, string Name, string Value)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The fresh instance is only the definite-assignment starting value. If the device
                // call throws, control moves to the catch blocks and this instance is never read.
                EVRWResultInformation value = new EVRWResultInformation();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).RetrieveResultInformation(Name, Value);
                });
                // Only the Value member crosses the service boundary; nothing else in the device's
                // result reaches the client.
                return value.Value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards the Name and Value pair unchanged to the device's SetParameterInformation on
        /// the worker thread. Neither string is checked here, so null or empty values go straight
        /// to the device.
        /// </summary>
        public void SetParameterInformation(string ConsumerID, string Name, string Value)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).SetParameterInformation(Name, Value);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A PosControlException from the device, for instance when it refuses the
                // parameter, is converted with the same Convert lookup as everywhere else.
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same capture pattern as GetCapPINDevice, reading CapMembershipCertificate.
        /// </summary>
        public bool GetCapMembershipCertificate(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapMembershipCertificate;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards DataType, Data and Obj to the device's AccessData, then repacks the EVRWResult
        /// it returns into an AccessDataData.
        /// </summary>
        public AccessDataData AccessData(string ConsumerID, int DataType, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                EVRWResult value = new EVRWResult();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).AccessData(DataType, Data, Obj);
                });
                // The contract's field is named Obj while EVRWResult's is Object. The two are
                // paired by hand here and again in the four EV service wrappers below.
                return new AccessDataData() { Data = value.Data, Obj = value.Object };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns ServiceType as its numeric value. The local starts at default(ServiceType), the
        /// enum's zero value, only to satisfy definite assignment.
        /// </summary>
        public int GetServiceType(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                Microsoft.PointOfService.ServiceType value = default(Microsoft.PointOfService.ServiceType);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceType;
                });
                return (int)value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Passes SequenceNumber and Timeout unchanged to the device's
        /// CheckServiceRegistrationToMedium. Neither is range-checked in this wrapper, so a
        /// negative or zero value reaches the device as given.
        /// </summary>
        public void CheckServiceRegistrationToMedium(string ConsumerID, int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).CheckServiceRegistrationToMedium(SequenceNumber, Timeout);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same shape as AccessData without DataType: Data and Obj go in, and EVRWResult's Data and
        /// Object come back wrapped in ActivateEVServiceData.
        /// </summary>
        public ActivateEVServiceData ActivateEVService(string ConsumerID, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                EVRWResult value = new EVRWResult();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).ActivateEVService(Data, Obj);
                });
                // Copies Data and Object into the contract type; the EVRWResult itself is not
                // returned.
                return new ActivateEVServiceData() { Data = value.Data, Obj = value.Object };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of ActivateEVService for the device's CloseDailyEVService, with the result
        /// repacked into CloseDailyEVServiceData.
        /// </summary>
        public CloseDailyEVServiceData CloseDailyEVService(string ConsumerID, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                EVRWResult value = new EVRWResult();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CloseDailyEVService(Data, Obj);
                });
                // Same field pairing as in AccessData: value.Data becomes Data and value.Object
                // becomes Obj.
                return new CloseDailyEVServiceData() { Data = value.Data, Obj = value.Object };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of ActivateEVService for the device's DeactivateEVService, with the result
        /// repacked into DeactivateEVServiceData.
        /// </summary>
        public DeactivateEVServiceData DeactivateEVService(string ConsumerID, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                EVRWResult value = new EVRWResult();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).DeactivateEVService(Data, Obj);
                });
                return new DeactivateEVServiceData() { Data = value.Data, Obj = value.Object };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Counterpart of ActivateEVService for the device's OpenDailyEVService, with the result
        /// repacked into OpenDailyEVServiceData.
        /// </summary>
        public OpenDailyEVServiceData OpenDailyEVService(string ConsumerID, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                EVRWResult value = new EVRWResult();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).OpenDailyEVService(Data, Obj);
                });
                // As in the other EV service wrappers, only Data and Object from the device's
                // EVRWResult are carried back.
                return new OpenDailyEVServiceData() { Data = value.Data, Obj = value.Object };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same pass-through as CheckServiceRegistrationToMedium: SequenceNumber and Timeout go
        /// unchanged to the device's RegisterServiceToMedium on the worker thread.
        /// </summary>
        public void RegisterServiceToMedium(string ConsumerID, int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).RegisterServiceToMedium(SequenceNumber, Timeout);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same pass-through for the device's UnregisterServiceToMedium. As in every wrapper here,
        /// a PosControlException leaves as a typed fault, and any other exception is logged and
        /// rethrown.
        /// </summary>
        public void UnregisterServiceToMedium(string ConsumerID, int SequenceNumber, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).UnregisterServiceToMedium(SequenceNumber, Timeout);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(
                                                    new UposException()
                                                    {
                                                        ErrorCode = (V1_3.ErrorCode)Convert[e.ErrorCode],
                                                        ErrorCodeExtended = e.ErrorCodeExtended,
                                                    },
                                                    e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
