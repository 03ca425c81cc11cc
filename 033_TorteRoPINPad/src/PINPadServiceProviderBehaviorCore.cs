/*
 * Exposes the properties of a PIN-pad device to remote consumers, with one virtual getter or
 * setter per property. Each call looks up the caller's session from its consumer ID and then runs
 * a small delegate on that session's DeviceThread, where the device is read or written. Getters
 * pass their result out through a local variable that the delegate captures. A PosControlException
 * that reaches a method is logged and turned into a typed FaultException carrying a mapped error
 * code, while any other exception is logged and rethrown unchanged. The constructor stores a
 * description and two version values and hands the session timeout check period to the base
 * behavior.
 */
using System;
using TorteRo.Common;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.PINPad.V1_3;
using System.Reflection;

namespace TorteRo.PINPad
{
    public partial class PINPadServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PINPad.V1_3.PINPad
    {

        /// <summary>
        /// Set once by the public constructor from its first argument.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Version value for the device control, stored from the constructor's second argument.
        /// </summary>
        private UnifiedPOS.PINPad.V1_3.UposVersion _deviceControlVersion;
        /// <summary>
        /// Version value stored from the constructor's third argument; it is kept separately from
        /// the device control version.
        /// </summary>
        private UnifiedPOS.PINPad.V1_3.UposVersion _wsposVersion;

        /// <summary>
        /// Being private, this constructor is unreachable from outside code, so any instance built
        /// elsewhere goes through the public constructor and its timeout check period.
        /// </summary>
        private PINPadServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// Passes the timeout check period to the base ServiceProviderBehavior and keeps the other
        /// three arguments in fields. No argument is checked, so a null description or version is
        /// stored as given.
        /// </summary>
        public PINPadServiceProviderBehaviorCore(String deviceControlDescription, UnifiedPOS.PINPad.V1_3.UposVersion deviceControlVersion, UnifiedPOS.PINPad.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

#region PINPad Members

        /// <summary>
        /// Reads DataCount from the device behind this consumer's session. The same shape recurs in
        /// every getter: look up the session, run a delegate on the worker thread, return the
        /// captured local.
        /// </summary>
        public virtual int GetDataCount(String ConsumerID)
        {
            try
            {
                // The starting 0 is returned if the delegate never assigns. C# closures share the
                // variable itself, so an assignment made on the worker thread is what the return
                // below sees.
                int retValue = 0;

                // If the lookup throws, the device is never touched and control goes straight to
                // the catch clauses.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Device access goes through the session's DeviceThread instead of the service
                // call thread. The returned value is the device's only if ExecuteOnWorkerThread
                // has finished the delegate before it returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A device that is not open throws PosControlException, which becomes a
                    // fault.
                    retValue = ConcretizationDevice(sessionContext.Device).DataCount;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                // GetCurrentMethod runs in the catch of the public method, not inside the
                // anonymous delegate, so the log names this getter.
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Builds the typed fault. The device's ErrorCode indexes the Convert table, and
                // that entry is cast to the contract's ErrorCode. ErrorCodeExtended is copied
                // unchanged, and the exception message becomes the fault reason.
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                // Every exception that is not a PosControlException is logged here, including one
                // raised by GetSessionContext.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The bare throw rethrows the same exception object with its stack trace intact,
                // so the client does not receive a typed UposException fault for these errors.
                throw;
            }
        }

        /// <summary>
        /// Same read pattern as GetDataCount, applied to the DataEventEnabled flag.
        /// </summary>
        public virtual bool GetDataEventEnabled(String ConsumerID)
        {
            try
            {
                // False is what comes back if the delegate leaves the local unassigned.
                bool retValue = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes DataEventEnabled on the device. Setters build their delegate before the try and
        /// fill in the session afterwards.
        /// </summary>
        public virtual void SetDataEventEnabled(String ConsumerID, bool DataEventEnabled)
        {
            // Starts null and is captured by the delegate below. Because the closure captures the
            // variable, the delegate sees the session assigned inside the try, not this null.
            ISessionContext sessionContext = null;
            // Only defines the work here. It does not run until it is handed to
            // ExecuteOnWorkerThread, and by then sessionContext has been set.
            WorkerThreadHolder.TargetMethod setDataEventEnabled = delegate()
            {
                ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
            };

            try
            {
                // If the lookup throws, setDataEventEnabled never runs and the device keeps its
                // previous flag.
                sessionContext = GetSessionContext(ConsumerID);
                // The new flag is applied on the session's worker thread, so device writes stay on
                // the same thread as device reads.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setDataEventEnabled);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // A failed write reaches the client as the same typed fault the getters produce.
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// Reports the display capability of the device, expressed as the contract's PINPadDisplay.
        /// </summary>
        public virtual PINPadDisplay GetCapDisplay(String ConsumerID)
        {
            try
            {
                // Numeric 0 of PINPadDisplay is returned if the delegate leaves the local
                // unassigned.
                PINPadDisplay retValue = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device value is cast straight to the contract enum by number. No check is
                    // made that the number is a defined member.
                    retValue = (PINPadDisplay)ConcretizationDevice(sessionContext.Device).CapDisplay;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the CapKeyboard capability flag through the session's worker thread.
        /// </summary>
        public virtual bool GetCapKeyboard(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).CapKeyboard;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Maps the language capability by number onto PINPadLanguage, in the same way as
        /// GetCapDisplay.
        /// </summary>
        public virtual PINPadLanguage GetCapLanguage(String ConsumerID)
        {
            try
            {
                PINPadLanguage retValue = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The number carries over directly. For example, a device value of 2 becomes
                    // PINPadLanguage 2, whether or not the contract defines a member for 2.
                    retValue = (PINPadLanguage)ConcretizationDevice(sessionContext.Device).CapLanguage;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The contract spells MAC in capitals, while the device property read inside is
        /// CapMacCalculation.
        /// </summary>
        public virtual bool GetCapMACCalculation(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).CapMacCalculation;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the CapTone flag. False is the result if the delegate does not assign.
        /// </summary>
        public virtual bool GetCapTone(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).CapTone;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's AccountNumber string as it is. Null is the result if the delegate
        /// never assigns.
        /// </summary>
        public virtual String GetAccountNumber(String ConsumerID)
        {
            try
            {
                String retValue = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).AccountNumber;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets AccountNumber on the device. The string, null included, is handed over without any
        /// check in this method.
        /// </summary>
        public virtual void SetAccountNumber(String ConsumerID, String AccountNumber)
        {
            ISessionContext sessionContext = null;
            WorkerThreadHolder.TargetMethod setAccountNumber = delegate()
            {
                // AccountNumber on the right is this method's captured parameter, not a member of
                // this class.
                ConcretizationDevice(sessionContext.Device).AccountNumber = AccountNumber;
            };

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setAccountNumber);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads AdditionalSecurityInformation from the device and returns the string untouched.
        /// </summary>
        public virtual String GetAdditionalSecurityInformation(String ConsumerID)
        {
            try
            {
                String retValue = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the transaction amount from the device. The value is cast to decimal inside the
        /// delegate before it is stored in the local.
        /// </summary>
        public virtual decimal GetAmount(String ConsumerID)
        {
            try
            {
                // new decimal(0) equals 0m. It is the result only when the delegate does not
                // assign.
                decimal retValue = new decimal(0);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (decimal)ConcretizationDevice(sessionContext.Device).Amount;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes Amount to the device on the worker thread, using the same setter pattern as
        /// SetDataEventEnabled.
        /// </summary>
        public virtual void SetAmount(String ConsumerID, decimal Amount)
        {
            ISessionContext sessionContext = null;
            WorkerThreadHolder.TargetMethod setAmount = delegate()
            {
                // The decimal is passed unchanged. Precision and range checks belong to the
                // device.
                ConcretizationDevice(sessionContext.Device).Amount = Amount;
            };

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setAmount);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // If the device refuses the amount with a PosControlException, the client receives
                // this fault with the mapped code.
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Builds a new LanguageList on every call and fills it from the device inside the
        /// delegate.
        /// </summary>
        public virtual LanguageList GetAvailableLanguagesList(String ConsumerID)
        {
            try
            {
                // The delegate fills this list with the device's languages.
                LanguageList retValue = new LanguageList();

                // The list is created before this lookup, so a lookup failure simply drops the
                // still-empty list.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device's language names are copied into the list.
                    retValue.AddRange(ConcretizationDevice(sessionContext.Device).AvailableLanguagesList);
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the prompts the device offers as their numeric values, in a new
        /// PINPadMessageList.
        /// </summary>
        public virtual PINPadMessageList GetAvailablePromptsList(String ConsumerID)
        {
            try
            {
                // As with the languages list, the device's prompts are copied into this list, as
                // numbers.
                PINPadMessageList retValue = new PINPadMessageList();

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Array.ConvertAll keeps length and order. For example, an array of three
                    // prompts becomes three numbers in the same positions, appended to the empty
                    // list.
                    retValue.AddRange(Array.ConvertAll(ConcretizationDevice(sessionContext.Device).AvailablePromptsList, message => (int)message));
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's EncryptedPin string as given. This layer neither decodes nor
        /// reformats it.
        /// </summary>
        public virtual String GetEncryptedPIN(String ConsumerID)
        {
            try
            {
                String retValue = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).EncryptedPin;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's MaximumPinLength. The contract name spells PIN in capitals.
        /// </summary>
        public virtual int GetMaximumPINLength(String ConsumerID)
        {
            try
            {
                int retValue = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).MaximumPinLength;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes the maximum PIN length. This method does not compare it with the minimum, so the
        /// device alone decides whether a pair such as minimum 6 with maximum 4 is accepted.
        /// </summary>
        public virtual void SetMaximumPINLength(String ConsumerID, int MaximumPINLength)
        {
            ISessionContext sessionContext = null;
            WorkerThreadHolder.TargetMethod setMaximumPINLength = delegate()
            {
                // A range error from the device arrives as a PosControlException and becomes a
                // fault.
                ConcretizationDevice(sessionContext.Device).MaximumPinLength = MaximumPINLength;
            };

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setMaximumPINLength);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's MerchantId into the contract's MerchantID result.
        /// </summary>
        public virtual String GetMerchantID(String ConsumerID)
        {
            try
            {
                String retValue = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).MerchantId;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets MerchantId on the device from the captured parameter. No validation happens in this
        /// method.
        /// </summary>
        public virtual void SetMerchantID(String ConsumerID, String MerchantID)
        {
            ISessionContext sessionContext = null;
            WorkerThreadHolder.TargetMethod setMerchantID = delegate()
            {
                ConcretizationDevice(sessionContext.Device).MerchantId = MerchantID;
            };

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setMerchantID);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads MinimumPinLength from the device. As with the maximum, 0 is the starting value of
        /// the local.
        /// </summary>
        public virtual int GetMinimumPINLength(String ConsumerID)
        {
            try
            {
                int retValue = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).MinimumPinLength;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes the minimum PIN length on the worker thread. Because neither length setter reads
        /// the other value, the order in which a caller sets minimum and maximum only matters to
        /// the device.
        /// </summary>
        public virtual void SetMinimumPINLength(String ConsumerID, int MinimumPINLength)
        {
            ISessionContext sessionContext = null;
            WorkerThreadHolder.TargetMethod setMinimumPINLength = delegate()
            {
                // Like the maximum setter, this captures its parameter for the device.
                ConcretizationDevice(sessionContext.Device).MinimumPinLength = MinimumPINLength;
            };

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setMinimumPINLength);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's PinEntryEnabled flag for this consumer's session.
        /// </summary>
        public virtual bool GetPINEntryEnabled(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = ConcretizationDevice(sessionContext.Device).PinEntryEnabled;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the current prompt as its underlying number rather than as an enum.
        /// </summary>
        public virtual int GetPrompt(String ConsumerID)
        {
            try
            {
                int retValue = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The cast to int gives the same kind of numbers that GetAvailablePromptsList
                    // returns, so a caller can compare the two directly.
                    retValue = (int)ConcretizationDevice(sessionContext.Device).Prompt;
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

#endregion
    }
}
