/*
 * Exposes the properties of a Microsoft.PointOfService ElectronicValueRW device through the
 * UnifiedPOS ElectronicValueRW V1_3 service contract. Each accessor takes a ConsumerID, looks up
 * that caller's session context, and reads or writes one device property inside a delegate run on
 * the session's DeviceThread. A read's result leaves the delegate through a captured local, which
 * the method returns once ExecuteOnWorkerThread comes back. All accessors share one error path. A
 * PosControlException is logged and turned into a typed FaultException<UposException> carrying
 * contract error codes, while any other exception is logged and rethrown unchanged. Some accessors
 * test the device with an is check and raise NoExist when it fails; the rest touch the property
 * directly.
 */
namespace TorteRo.ElectronicValueRW
{
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Microsoft.PointOfService;
    using TorteRo.Common;
    using UnifiedPOS.ElectronicValueRW.V1_3;
    using ErrorCode = UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode;
    
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW
    {
        /// <summary>
        /// Device control description handed in by the public constructor and stored exactly as
        /// given, with no null or empty check.
        /// </summary>
        string _deviceControlDescription;
        /// <summary>
        /// Device control version from the constructor. It is held as the contract's UposVersion
        /// type, not as a library type, so no conversion is needed to send it to a client.
        /// </summary>
        UposVersion _deviceControlVersion;
        /// <summary>
        /// Version of the web-service interface, stored separately from the device control version.
        /// The constructor accepts any pair of version values, so the two fields need not match.
        /// </summary>
        UposVersion _wsposVersion;


        /// <summary>
        /// Being private, this parameterless constructor stops outside code from creating an
        /// instance without the description, the two versions and the timeout period. Declaring it
        /// also means C# supplies no implicit public default constructor.
        /// </summary>
        private ElectronicValueRWServiceProviderBehaviorCore() { }

        /// <summary>
        /// Stores the three descriptive values and passes providerSessionTimeoutCheckPeriod
        /// straight to the ServiceProviderBehavior base. Nothing is validated here, so null
        /// versions or a zero or negative period reach the fields and the base unchanged.
        /// </summary>
        public ElectronicValueRWServiceProviderBehaviorCore(
              string deviceControlDescription
            , UnifiedPOS.ElectronicValueRW.V1_3.UposVersion deviceControlVersion
            , UnifiedPOS.ElectronicValueRW.V1_3.UposVersion wsposVersion
            , int providerSessionTimeoutCheckPeriod
            )
            : base(providerSessionTimeoutCheckPeriod)
        {
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }

        #region ElectronicValueRW methods

        /// <summary>
        /// Returns the device's DataCount for the caller's session. Every accessor below follows
        /// the same steps: find the session, touch the property on the session's device thread,
        /// carry any result out through a captured local, and map failures in two catch blocks.
        /// </summary>
        public virtual Int32 GetDataCount(String ConsumerID)
        {
            // The session lookup sits inside the try. As a result, a PosControlException raised
            // while finding the session gets the same fault mapping as one raised by the device
            // property.
            try
            {
                // Starts at 0 and is overwritten inside the delegate. The method reads it right
                // after ExecuteOnWorkerThread returns, so the result is correct only if the
                // delegate has finished by then.
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The device property is accessed only inside this delegate, on the session's
                // device thread, not on the thread serving the WCF call. An exception thrown
                // inside the delegate reaches the catch blocks below only if ExecuteOnWorkerThread
                // passes it back to this thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // DataCount is read straight from the library ElectronicValueRW class. Unlike
                    // the capability getters, there is no type guard first, so a mismatched device
                    // object throws NullReferenceException, which the generic catch rethrows.
                    value = ConcretizationDevice(sessionContext.Device).DataCount;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                // GetCurrentMethod is called in this catch, outside the anonymous delegate. The
                // log entry is therefore filed under GetDataCount itself, not under the delegate.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                // Wraps the failure as a WCF typed fault. The detail holds the library error code
                // translated through the Convert lookup and cast to the contract's ErrorCode, plus
                // ErrorCodeExtended copied unchanged. The fault reason is the exception's message.
                // Convert must be a member in scope here, since System.Convert has no indexer. For
                // example, a library NoExist reaches the client as whatever contract code Convert
                // maps NoExist to.
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                // This catch must come after the PosControlException one, because C# rejects a
                // catch for a base type placed ahead of a catch for a type derived from it. Any
                // other exception is logged under the same method name.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // A bare throw keeps the original exception type and stack trace. These errors
                // therefore leave the method as they are and are not turned into UposException
                // faults.
                throw;
            }
        }

        /// <summary>
        /// Reads DataEventEnabled with no device type check first, unlike the guarded accessors
        /// further down. The local starts at false.
        /// </summary>
        public virtual Boolean GetDataEventEnabled(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // No is test comes before this access. If ConcretizationDevice returned null,
                    // the property access would throw a NullReferenceException, which goes through
                    // the generic catch instead of becoming a NoExist fault.
                    value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes DataEventEnabled on the device thread. The parameter shares the property's name
        /// and is captured by the delegate, so the device receives the caller's argument. This
        /// layer does no checking of the value itself.
        /// </summary>
        public virtual void SetDataEventEnabled(String ConsumerID, Boolean DataEventEnabled)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                });
                
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the library's OutputId under the contract's OutputID name, with no device type
        /// check, just like DataCount.
        /// </summary>
        public virtual Int32 GetOutputID(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).OutputId;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// First of the guarded accessors: the delegate tests the device before it reads
        /// AutoDisable. A failed test raises a PosControlException, which follows the same fault
        /// mapping as any library error.
        /// </summary>
        public virtual Boolean GetAutoDisable(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The is test binds more tightly than == false, so the condition means "not an
                    // ElectronicValueRW". Because is yields false for null, a null device result
                    // also ends here. For example, a session with no device gives a NoExist
                    // PosControlException, not a NullReferenceException. The property access below
                    // calls ConcretizationDevice again rather than reusing the tested result.
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).AutoDisable;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Setter counterpart of GetAutoDisable with the same guard. The assignment comes after the
        /// check, so when the check fails the device property is left untouched.
        /// </summary>
        public virtual void SetAutoDisable(String ConsumerID, Boolean AutoDisable)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
                });
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Unguarded read of AccountNumber. The local starts at null, and a null from the device
        /// property is returned to the client as null.
        /// </summary>
        public virtual System.String GetAccountNumber(String ConsumerID)
        {
            try
            {
                System.String value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).AccountNumber;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Unguarded read of AdditionalSecurityInformation. The string passes through with no
        /// trimming or length check in this layer.
        /// </summary>
        public virtual System.String GetAdditionalSecurityInformation(String ConsumerID)
        {
            try
            {
                System.String value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Unguarded write of AdditionalSecurityInformation. Null or empty strings are handed to
        /// the device property unchanged.
        /// </summary>
        public virtual void SetAdditionalSecurityInformation(String ConsumerID, System.String AdditionalSecurityInformation)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation = AdditionalSecurityInformation;
                });
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded read of Amount into a decimal local that starts at 0. No explicit cast or
        /// rounding is applied here.
        /// </summary>
        public virtual System.Decimal GetAmount(String ConsumerID)
        {
            try
            {
                System.Decimal value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).Amount;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded write of Amount. This layer does no sign or range check, so 0 or a negative
        /// decimal goes to the device property as given.
        /// </summary>
        public virtual void SetAmount(String ConsumerID, System.Decimal Amount)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    ConcretizationDevice(sessionContext.Device).Amount = Amount;
                });
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded read of ApprovalCode. The local starts at null and is replaced only by the value
        /// read inside the delegate.
        /// </summary>
        public virtual System.String GetApprovalCode(String ConsumerID)
        {
            try
            {
                System.String value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).ApprovalCode;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded write of ApprovalCode. The string, null included, is passed to the device
        /// property unchanged once the check passes.
        /// </summary>
        public virtual void SetApprovalCode(String ConsumerID, System.String ApprovalCode)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    ConcretizationDevice(sessionContext.Device).ApprovalCode = ApprovalCode;
                });
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Unguarded read of AsyncMode. The local starts at false and takes the device's current
        /// setting.
        /// </summary>
        public virtual Boolean GetAsyncMode(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).AsyncMode;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Unguarded write of AsyncMode. The Boolean is assigned on the device thread with no check
        /// in this layer.
        /// </summary>
        public virtual void SetAsyncMode(String ConsumerID, Boolean AsyncMode)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
                });
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded read of Balance into a decimal local that starts at 0. A device failing the is
        /// test ends in a NoExist fault, not a zero balance.
        /// </summary>
        public virtual System.Decimal GetBalance(String ConsumerID)
        {
            try
            {
                System.Decimal value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).Balance;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same guarded read pattern as GetBalance, applied to the point balance instead of
        /// the money balance.
        /// </summary>
        public virtual System.Decimal GetBalanceOfPoint(String ConsumerID)
        {
            try
            {
                System.Decimal value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    // The point balance goes through the same decimal local and the same NoExist
                    // guard as Balance does.
                    value = ConcretizationDevice(sessionContext.Device).BalanceOfPoint;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded read of the CapActivateService capability flag. A device failing the is test
        /// produces a NoExist fault, never a false value.
        /// </summary>
        public virtual Boolean GetCapActivateService(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).CapActivateService;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded read of the CapAddValue capability flag, with the same NoExist path when the
        /// device test fails.
        /// </summary>
        public virtual Boolean GetCapAddValue(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).CapAddValue;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Guarded read of the CapCancelValue capability flag, with the same NoExist path when the
        /// device test fails.
        /// </summary>
        public virtual Boolean GetCapCancelValue(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    value = ConcretizationDevice(sessionContext.Device).CapCancelValue;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The first capability here returned as an Int32 rather than a Boolean. The local starts
        /// at 0 and is set only after the device test passes.
        /// </summary>
        public virtual Int32 GetCapCardSensor(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    // The explicit cast turns the library property's value into the contract's
                    // Int32. If that property is an enum, the client receives its underlying
                    // number rather than a named constant.
                    value = (Int32)ConcretizationDevice(sessionContext.Device).CapCardSensor;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual Int32 GetCapDetectionControl(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    // Same cast as CapCardSensor. The contract carries only the numeric value, so
                    // the client must interpret it itself.
                    value = (Int32)ConcretizationDevice(sessionContext.Device).CapDetectionControl;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Last accessor in the region: a guarded read of the CapElectronicMoney capability flag.
        /// </summary>
        public virtual Boolean GetCapElectronicMoney(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sessionContext.Device) is Microsoft.PointOfService.ElectronicValueRW == false)
                    {
                        // Exported UD_NOT_SUPPORTED
                        throw new PosControlException("Device does not support this operation.", Microsoft.PointOfService.ErrorCode.NoExist);
                    }
                    // Runs only after the is test, so a null device result has already become a
                    // NoExist PosControlException before this access is reached.
                    value = ConcretizationDevice(sessionContext.Device).CapElectronicMoney;
                });
                return value;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UposException>(new UposException
                {
                    ErrorCode = (ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion
    }
}
