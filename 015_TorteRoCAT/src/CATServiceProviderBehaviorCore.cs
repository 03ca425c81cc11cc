/*
 * Exposes a POS for .NET CAT (credit authorization terminal) device through the CAT service
 * contract. Every operation follows the same path: it resolves the caller's session from the
 * consumer ID, reads or writes one property of the session's device inside a lambda run by the
 * session's DeviceThread, and returns the value the lambda captured. A PosControlException is
 * logged and sent to the client as a typed FaultException<UposException>, with its error code
 * mapped through Convert. Any other exception is logged and rethrown unchanged. Session contexts
 * and the Convert lookup come from the inherited ServiceProviderBehavior side, and every call
 * depends on GetSessionContext accepting the consumer ID.
 */
namespace TorteRo.CAT
{
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Xml.Serialization;
    using UnifiedPOS.CAT.V1_3;
    using Microsoft.PointOfService;
    using TorteRo.Common;

    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, CAT
    {
        #region private field

        /// <summary>
        /// Description text supplied by the host at construction; none of the CAT members here read
        /// it.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Version of the device control layer, stored as passed in and not validated.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Version of the web-service POS layer, kept next to the device control version and set
        /// only by the public constructor here.
        /// </summary>
        private UposVersion _wsposVersion;
        #endregion

        #region private method
        /// <summary>
        /// Private, so outside code cannot create an instance without the description, versions and
        /// timeout period; an instance made this way would keep default values in all three fields.
        /// </summary>
        private CATServiceProviderBehaviorCore()
        {
        }


        #endregion

        #region public method


        /// <summary>
        /// The only public way to build the behavior. providerSessionTimeoutCheckPeriod is
        /// forwarded unchanged to ServiceProviderBehavior, so base initialization completes before
        /// the fields below are assigned.
        /// </summary>
        public CATServiceProviderBehaviorCore(
            string deviceControlDescription,
            UposVersion deviceControlVersion,
            UposVersion wsposVersion,
            int providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
        {
            // Arguments are stored as given; a null description or version is not rejected here.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        #region CAT Members

        /// <summary>
        /// Returns the device's OutputId for the consumer's session. The int is produced on the
        /// device thread and copied out through the captured local value.
        /// </summary>
        public virtual int GetOutputID(
            string ConsumerID)
        {

            // The try also covers the session lookup, so an error from GetSessionContext takes the
            // same logging and translation path as an error from the device.
            try
            {
                // Starts at 0, the default int. The lambda overwrites it, and if
                // ExecuteOnWorkerThread returns without running the lambda, the caller gets 0.
                int value = default(int);

                // Resolves the session for this consumer ID; its Device and DeviceThread drive the
                // remaining steps, so a consumer needs a session before any CAT property can be
                // read.
                var sessionContext = GetSessionContext(ConsumerID);

                // Device access runs through the session's DeviceThread rather than on the WCF
                // request thread. The lambda captures value and sessionContext, and that capture
                // is how the result gets back.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Device is cast to Microsoft.PointOfService.Cat. Any other device type raises
                    // InvalidCastException, which the general catch below logs and rethrows.
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).OutputId;
                });

                // Reading value here assumes the lambda has finished; the return of
                // ExecuteOnWorkerThread is the only point in this method where that can be known.
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                // GetCurrentMethod is called in the catch block, outside the lambda, so the log
                // names this service operation and not the anonymous delegate.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Turns the device error into a typed WCF fault. The error code is looked up in
                // Convert and cast to the contract's ErrorCode, ErrorCodeExtended is passed
                // through unchanged, and the exception message becomes the fault reason, so the
                // client receives structured error data instead of a generic fault.
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Covers everything else, such as a failed cast or a failed session lookup. These
                // are logged but not converted into a contract fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // A bare throw keeps the original stack trace. The PosControlException catch must
                // stay above this one, because C# rejects a catch clause that an earlier, more
                // general clause already covers.
                throw;
            }
        }

        /// <summary>
        /// Reports whether the device supports additional security information; same lookup,
        /// worker-thread read and fault mapping as GetOutputID, returning bool.
        /// </summary>
        public virtual
        bool
        GetCapAdditionalSecurityInformation(
            string ConsumerID)
        {

            try
            {
                // Stays false unless the lambda assigns it, so a false result alone does not show
                // that the device was actually read.
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Read fresh from the device on every call; nothing is cached in this class.
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapAdditionalSecurityInformation;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                // Logged before translation, so the server log keeps the full exception while the
                // client sees only the mapped fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for authorization completion. Like every Cap getter here it reads the
        /// device each time, which means a trip to the device thread on every call.
        /// </summary>
        public virtual
        bool
        GetCapAuthorizeCompletion(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                // The session is looked up on every call and held only in a local, so no
                // per-consumer state is kept on this instance between calls.
                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapAuthorizeCompletion;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                // Same translation as the other operations; ErrorCodeExtended is copied as a raw
                // int without mapping, unlike ErrorCode.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for pre-sales authorization, returned as the bool the device reports.
        /// </summary>
        public virtual
        bool
        GetCapAuthorizePreSales(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Only the flag crosses back to the caller; the Cat object itself never leaves
                    // the device thread's lambda.
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapAuthorizePreSales;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for refund authorization; the error handling is identical to the other
        /// getters.
        /// </summary>
        public virtual
        bool
        GetCapAuthorizeRefund(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // An exception thrown by the property getter reaches the catches below only if
                    // ExecuteOnWorkerThread propagates it to this thread.
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapAuthorizeRefund;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for void authorization; virtual like every operation here, so a subclass
        /// can override a single member.
        /// </summary>
        public virtual
        bool
        GetCapAuthorizeVoid(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapAuthorizeVoid;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for voiding a pre-sales authorization.
        /// </summary>
        public virtual
        bool
        GetCapAuthorizeVoidPreSales(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The cast happens inside the lambda, so even a failed cast occurs on the
                    // device thread.
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapAuthorizeVoidPreSales;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag matching GetCenterResultCode below; a client can check it before reading
        /// that string.
        /// </summary>
        public virtual
        bool
        GetCapCenterResultCode(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapCenterResultCode;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for card checking, read from the device on its worker thread.
        /// </summary>
        public virtual
        bool
        GetCapCheckCard(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapCheckCard;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the daily-log capability as the contract's CATLogs enum instead of a bool.
        /// </summary>
        public virtual
        CATLogs
        GetCapDailyLog(
            string ConsumerID)
        {

            try
            {
                // The default CATLogs is the member whose value is 0, or the plain value 0 if no
                // member has that value.
                var value = default(CATLogs);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Converts by numeric value, not by name: the device enum is cast to int and
                    // then to CATLogs. A value with no matching CATLogs member still converts and
                    // is returned as an undefined enum value, with no error.
                    value = (CATLogs)(int)((Microsoft.PointOfService.Cat)sessionContext.Device).CapDailyLog;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for installment payments.
        /// </summary>
        public virtual
        bool
        GetCapInstallments(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapInstallments;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for payment detail reporting.
        /// </summary>
        public virtual
        bool
        GetCapPaymentDetail(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapPaymentDetail;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for other taxes; handled like every other bool capability.
        /// </summary>
        public virtual
        bool
        GetCapTaxOthers(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapTaxOthers;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for transaction number support.
        /// </summary>
        public virtual
        bool
        GetCapTransactionNumber(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapTransactionNumber;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Capability flag for training mode; reading it does not change the device's mode.
        /// </summary>
        public virtual
        bool
        GetCapTrainingMode(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CapTrainingMode;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the account number property as a string.
        /// </summary>
        public virtual
        string
        GetAccountNumber(
            string ConsumerID)
        {

            try
            {
                // The default string is null, so null is returned if the lambda never assigns a
                // value.
                var value = default(string);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).AccountNumber;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Getter half of a read/write pair; SetAdditionalSecurityInformation below writes the same
        /// device property.
        /// </summary>
        public virtual
        string
        GetAdditionalSecurityInformation(
            string ConsumerID)
        {

            try
            {
                var value = default(string);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).AdditionalSecurityInformation;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Writes additional security information to the device; void, so success is shown only by
        /// the absence of a fault.
        /// </summary>
        public virtual
        void
        SetAdditionalSecurityInformation(
            string ConsumerID,
            string AdditionalSecurityInformation)
        {

            try
            {
                // The setter resolves the session the same way as the getters, so an unknown
                // consumer ID fails before anything is written.
                var sessionContext = GetSessionContext(ConsumerID);

                // The parameter is captured by the lambda and assigned on the device thread. No
                // value is read back, so the caller does not confirm what the device stored.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((Microsoft.PointOfService.Cat)sessionContext.Device).AdditionalSecurityInformation = AdditionalSecurityInformation;
                });


            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                // Setter errors use the same mapping as reads, so a device that rejects the value
                // reaches the client as a UposException fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the approval code as a string, null by default.
        /// </summary>
        public virtual
        string
        GetApprovalCode(
            string ConsumerID)
        {

            try
            {
                var value = default(string);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).ApprovalCode;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's AsyncMode flag, which SetAsyncMode below writes.
        /// </summary>
        public virtual
        bool
        GetAsyncMode(
            string ConsumerID)
        {

            try
            {
                var value = default(bool);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).AsyncMode;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Sets AsyncMode on the device thread. The bool is passed straight through, and nothing
        /// here checks the device state first.
        /// </summary>
        public virtual
        void
        SetAsyncMode(
            string ConsumerID,
            bool AsyncMode)
        {

            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // The assignment runs inside the lambda so the write uses the same thread as every
                // read of the device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ((Microsoft.PointOfService.Cat)sessionContext.Device).AsyncMode = AsyncMode;
                });


            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                // A rejected mode change is logged under SetAsyncMode, because GetCurrentMethod
                // runs in this method's catch.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// The contract member is spelled CardCompanyID, while the device property is
        /// CardCompanyId; the value passes through unchanged.
        /// </summary>
        public virtual
        string
        GetCardCompanyID(
            string ConsumerID)
        {

            try
            {
                var value = default(string);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CardCompanyId;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the center result code string; whether the device supports it is reported by
        /// GetCapCenterResultCode.
        /// </summary>
        public virtual
        string
        GetCenterResultCode(
            string ConsumerID)
        {

            try
            {
                var value = default(string);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).CenterResultCode;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the daily log text as the device reports it, with no parsing or trimming here.
        /// </summary>
        public virtual
        string
        GetDailyLog(
            string ConsumerID)
        {

            try
            {
                var value = default(string);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ((Microsoft.PointOfService.Cat)sessionContext.Device).DailyLog;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the payment condition converted to the contract's PaymentCondition enum.
        /// </summary>
        public virtual
        UnifiedPOS.CAT.V1_3.PaymentCondition
        GetPaymentCondition(
            string ConsumerID)
        {

            try
            {
                // Default of the contract enum, returned if the lambda never assigns a value.
                var value = default(UnifiedPOS.CAT.V1_3.PaymentCondition);

                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // As with CapDailyLog, the cast goes through int, so the two enums are matched
                    // by numeric value, and an unmatched device value becomes an undefined
                    // PaymentCondition with no error.
                    value = (UnifiedPOS.CAT.V1_3.PaymentCondition)(int)((Microsoft.PointOfService.Cat)sessionContext.Device).PaymentCondition;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException exception)
            {
                // Last operation in the set; its fault handling is the same as every member above.
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(
                    new UnifiedPOS.CAT.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[exception.ErrorCode],
                        ErrorCodeExtended = exception.ErrorCodeExtended,
                    },
                    exception.Message);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        #endregion
        #endregion
    }
}
