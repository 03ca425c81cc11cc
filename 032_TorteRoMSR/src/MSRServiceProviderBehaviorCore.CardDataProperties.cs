/*
 * Serves the magnetic stripe reader's card-data and capability properties as per-consumer service
 * operations. Each operation first resolves the caller's session from ConsumerID. It then reads or
 * writes one property of that session's device inside a lambda handed to the session's
 * DeviceThread.ExecuteOnWorkerThread, so device access goes through that worker rather than the
 * calling thread. Results travel back through a local that the lambda assigns and the method
 * returns afterward, and enums are mapped between the UnifiedPOS contract types and the device
 * types. A PosControlException is logged and turned into a FaultException carrying a
 * UposException; any other exception is logged and rethrown unchanged.
 */
namespace TorteRo.MSR
{
    using System;
    using System.ServiceModel;
    using System.Reflection;
    using UnifiedPOS.MSR.V1_3;
    using TorteRo.Common;

    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
    {
        #region MSR Methods

        /// <summary>
        /// Reports the device's CardType as the decimal string of its underlying integer, not the
        /// enum name. For example, a member whose value is 2 comes back as "2", which is the same
        /// form SetWriteCardType parses.
        /// </summary>
        public virtual string GetCardType(string ConsumerID)
        {
            try
            {
                // Session lookup sits inside the try, so a ConsumerID that cannot be resolved is
                // logged and reported by the same catch clauses before any device property is
                // touched.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Starts as null, so if the lambda does not assign it the caller receives null
                // instead of a number string.
                string value = null;

                // The device property is read only inside the lambda, so access runs through the
                // session's worker. The closure captures value, and that is how the result gets
                // back to this method.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // The int cast comes before ToString because ToString on the enum itself
                        // would give the member name instead of its number.
                        value = ((int)ConcretizationDevice(sessionContext.Device).CardType).ToString();
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // GetCurrentMethod resolves to GetCardType here and not to the lambda, because the
                // catch block belongs to the method body; the log therefore names the public
                // operation.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // The device error code is looked up through Convert and cast to the contract
                // ErrorCode, while ErrorCodeExtended passes through as is. Wrapping it in
                // FaultException<UposException> lets a WCF client catch a typed fault that keeps
                // the original message.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Every non-POS exception is logged and then rethrown with a bare throw, which
                // keeps the original stack trace. This clause must stay after the
                // PosControlException one, because C# rejects a general catch placed before a more
                // specific one.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a new CardTypeList on every call, filled with the device's CardTypes entries.
        /// Adding or removing entries in the returned list leaves the device's own collection
        /// untouched.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.CardTypeList GetCardTypeList(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // This empty list is filled inside the lambda, so it is returned empty only if the
                // lambda never runs.
                CardTypeList value = new CardTypeList();

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // AddRange appends rather than replaces. This gives exactly the device's
                        // entries only because value is created empty on each call.
                        value.AddRange(ConcretizationDevice(sessionContext.Device).CardTypes);
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Works like GetCardType, but for the card type used when writing, with the same
        /// integer-string encoding.
        /// </summary>
        public virtual string GetWriteCardType(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // Because the encoding matches GetCardType, a string read here can be
                        // passed straight back to SetWriteCardType and yields the same enum value.
                        value = ((int)ConcretizationDevice(sessionContext.Device).WriteCardType).ToString();
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Takes the card type as a decimal integer string, the form the getters produce. For
        /// example, "2" becomes the device CardType whose underlying value is 2.
        /// </summary>
        public virtual void SetWriteCardType(string ConsumerID, string WriteCardType)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // Parsing happens inside the lambda. A null string throws
                        // ArgumentNullException, "abc" throws FormatException and "99999999999"
                        // throws OverflowException. If these propagate out of
                        // ExecuteOnWorkerThread, the general catch logs and rethrows them. The
                        // enum cast accepts any int without checking that a matching member
                        // exists.
                        ConcretizationDevice(sessionContext.Device).WriteCardType = (Microsoft.PointOfService.DeviceInterfaces.MSR.CardType)Int32.Parse(WriteCardType);
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// A capability flag reads as false when the lambda leaves value unassigned, so false does
        /// not by itself distinguish a missing capability from an unperformed read.
        /// </summary>
        public virtual bool GetCapISO(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // The flag is copied straight from the device with no mapping, unlike the
                        // enum-valued properties in this class.
                        value = ConcretizationDevice(sessionContext.Device).CapISO;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same read-through-worker pattern as GetCapISO, applied to the CapJISOne
        /// flag.
        /// </summary>
        public virtual bool GetCapJISOne(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).CapJISOne;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Same pattern again for the CapJISTwo flag; the default of false applies here too.
        /// </summary>
        public virtual bool GetCapJISTwo(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).CapJISTwo;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reports whether the device can transmit sentinels; the value is passed through
        /// unchanged, like the other Cap flags.
        /// </summary>
        public virtual bool GetCapTransmitSentinels(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).CapTransmitSentinels;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's AccountNumber string exactly as the device property holds it, or
        /// null if value is never assigned.
        /// </summary>
        public virtual string GetAccountNumber(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // No masking, trimming or validation is applied here, so whatever the
                        // device exposes reaches the caller.
                        value = ConcretizationDevice(sessionContext.Device).AccountNumber;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's current DecodeData setting. SetDecodeData below writes the same
        /// property, and a read after a successful write returns the new value if the device keeps
        /// it.
        /// </summary>
        public virtual bool GetDecodeData(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).DecodeData;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The bool argument is captured by the lambda and assigned on the worker path.
        /// </summary>
        public virtual void SetDecodeData(string ConsumerID, bool DecodeData)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // Nothing is returned, so the caller can tell that the write succeeded
                        // only because no exception was raised.
                        ConcretizationDevice(sessionContext.Device).DecodeData = DecodeData;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// default(MSRErrorReporting) is the enum's zero value, and it is returned when the lambda
        /// does not assign value.
        /// </summary>
        public virtual UnifiedPOS.MSR.V1_3.MSRErrorReporting GetErrorReportingType(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                UnifiedPOS.MSR.V1_3.MSRErrorReporting value = default(UnifiedPOS.MSR.V1_3.MSRErrorReporting);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // The device's MsrErrorReporting value is used as the key into Convert and
                        // the result is cast to the contract enum. SetErrorReportingType does the
                        // reverse lookup, so both mappings must agree for a value to survive a
                        // write followed by a read.
                        value = (UnifiedPOS.MSR.V1_3.MSRErrorReporting)Convert[ConcretizationDevice(sessionContext.Device).ErrorReportingType];
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Takes the contract enum from the client and converts it to the device's type before
        /// writing it.
        /// </summary>
        public virtual void SetErrorReportingType(string ConsumerID, UnifiedPOS.MSR.V1_3.MSRErrorReporting ErrorReportingType)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // This is the reverse of the getter's mapping: the contract value is
                        // looked up in Convert and cast to
                        // Microsoft.PointOfService.MsrErrorReporting before being assigned.
                        ConcretizationDevice(sessionContext.Device).ErrorReportingType = (Microsoft.PointOfService.MsrErrorReporting)Convert[ErrorReportingType];
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the device's ExpirationDate string through without parsing or reformatting, so
        /// its layout is whatever the device supplies.
        /// </summary>
        public virtual string GetExpirationDate(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).ExpirationDate;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the FirstName string as the device holds it; null is returned if the lambda does
        /// not assign value.
        /// </summary>
        public virtual string GetFirstName(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // Like the other name fields in this class, the value is read on the
                        // worker path and returned as is.
                        value = ConcretizationDevice(sessionContext.Device).FirstName;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Passes MiddleInitial through unchanged, with the same null default as the other string
        /// getters.
        /// </summary>
        public virtual string GetMiddleInitial(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).MiddleInitial;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the ParseDecodeData flag, and SetParseDecodeData below writes it; both go through
        /// the same worker call.
        /// </summary>
        public virtual bool GetParseDecodeData(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).ParseDecodeData;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the ParseDecodeData flag captured from the argument. Like SetDecodeData, it
        /// reports success only by not throwing.
        /// </summary>
        public virtual void SetParseDecodeData(string ConsumerID, bool ParseDecodeData)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        ConcretizationDevice(sessionContext.Device).ParseDecodeData = ParseDecodeData;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's ServiceCode string without interpretation.
        /// </summary>
        public virtual string GetServiceCode(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).ServiceCode;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Suffix string from the device, or null when value stays unassigned.
        /// </summary>
        public virtual string GetSuffix(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).Suffix;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Surname string exactly as the device property holds it.
        /// </summary>
        public virtual string GetSurname(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).Surname;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Title string from the device; the same error mapping applies as in every
        /// other operation here.
        /// </summary>
        public virtual string GetTitle(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).Title;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the byte array reference that the device's Track1Data property yields, or null
        /// when value is not assigned. No length or content checks are made here.
        /// </summary>
        public virtual byte[] GetTrack1Data(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                byte[] value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).Track1Data;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Track1DiscretionaryData bytes from the device with the same null default and
        /// no inspection of the contents.
        /// </summary>
        public virtual byte[] GetTrack1DiscretionaryData(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                byte[] value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).Track1DiscretionaryData;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Track2Data bytes through the same worker-thread read. It is the last
        /// accessor in this file and follows the same PosControlException-to-fault mapping.
        /// </summary>
        public virtual byte[] GetTrack2Data(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                byte[] value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        value = ConcretizationDevice(sessionContext.Device).Track2Data;
                    });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion MSR methods
    }
}
