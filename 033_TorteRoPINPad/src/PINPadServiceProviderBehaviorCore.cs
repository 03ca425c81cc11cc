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
        /// Kept exactly as passed to the constructor, with no null or range check.
        /// </summary>
        private string _deviceControlDescription;
        private UnifiedPOS.PINPad.V1_3.UposVersion _deviceControlVersion;
        private UnifiedPOS.PINPad.V1_3.UposVersion _wsposVersion;

        /// <summary>
        /// Hidden so that an instance can only be built with a description, both versions and the
        /// timeout check period.
        /// </summary>
        private PINPadServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// The check period goes straight to the base class, which owns the session timeout checks.
        /// The other arguments are only stored here.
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
        /// Every member below follows one pattern. It looks up the caller's session, runs the
        /// device call on that session's device thread, and turns a PosControlException into a
        /// typed fault.
        /// </summary>
        public virtual int GetDataCount(String ConsumerID)
        {
            try
            {
                // Declared outside the delegate so the lambda can write to it. The return that
                // follows relies on ExecuteOnWorkerThread having run the delegate to completion
                // before it returns. Otherwise this default of 0 would be returned.
                int retValue = 0;

                // The ConsumerID picks the session. Any failure to find it is not a
                // PosControlException, so it reaches the general catch and is logged and rethrown
                // unchanged.
                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This is an unboxing cast. If the device returns null or a value that is not
                    // an int, the cast throws an InvalidCastException or a NullReferenceException.
                    // That exception goes to the general catch, not the fault path.
                    retValue = (int)sessionContext.DeviceControlInstance._GetDataCount();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                // Log before converting, so the original exception and its stack are recorded even
                // though the caller only sees the fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Convert maps the library's error code to the contract's ErrorCode enum.
                // ErrorCodeExtended is copied as an int, and the message becomes the fault reason.
                // A fault thrown here is not caught by the sibling catch below.
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                // This catch must stay after the PosControlException catch. If it came first,
                // device errors would never become typed faults.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace. Non-device errors reach the WCF
                // layer as they are, not as UposException faults.
                throw;
            }
        }

        public virtual bool GetDataEventEnabled(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (bool)sessionContext.DeviceControlInstance._GetDataEventEnabled();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetDataEventEnabled(String ConsumerID, bool DataEventEnabled)
        {
            // Null here on purpose. The delegate below captures the variable itself, not its
            // current value, so it sees the session assigned inside the try.
            ServiceProviderSessionContext sessionContext = null;
            // Built before the session lookup. It must not be invoked until the lookup has run, or
            // it would dereference a null session.
            WorkerThreadHolder.TargetMethod setDataEventEnabled = delegate()
            {
                // The bool is boxed because the device control's setter takes an object.
                sessionContext.DeviceControlInstance._SetDataEventEnabled((object)DataEventEnabled);
            };

            try
            {
                // Assigning this is what makes the captured variable non-null for the delegate
                // passed on the next line.
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setDataEventEnabled);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        public virtual PINPadDisplay GetCapDisplay(String ConsumerID)
        {
            try
            {
                // The literal 0 converts implicitly to any enum. It is only the fallback and is
                // overwritten by the device value.
                PINPadDisplay retValue = 0;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The boxed device value is cast straight to the contract enum. No check is
                    // made that the number is a defined member.
                    retValue = (PINPadDisplay)sessionContext.DeviceControlInstance._GetCapDisplay();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapKeyboard(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (bool)sessionContext.DeviceControlInstance._GetCapKeyboard();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual PINPadLanguage GetCapLanguage(String ConsumerID)
        {
            try
            {
                PINPadLanguage retValue = 0;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (PINPadLanguage)sessionContext.DeviceControlInstance._GetCapLanguage();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapMACCalculation(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (bool)sessionContext.DeviceControlInstance._GetCapMACCalculation();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapTone(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (bool)sessionContext.DeviceControlInstance._GetCapTone();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual String GetAccountNumber(String ConsumerID)
        {
            try
            {
                // Null is the fallback. Casting a null object to String also gives null, so a
                // device that reports no account number returns null without an error.
                String retValue = null;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A device value that is not a string throws an InvalidCastException. That
                    // exception is logged and rethrown by the general catch, not sent as a fault.
                    retValue = (String)sessionContext.DeviceControlInstance._GetAccountNumber();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetAccountNumber(String ConsumerID, String AccountNumber)
        {
            ServiceProviderSessionContext sessionContext = null;
            // Same capture rule as the other setters. This delegate reads sessionContext only when
            // the device thread runs it, which happens after the lookup below.
            WorkerThreadHolder.TargetMethod setAccountNumber = delegate()
            {
                // The account number is passed on as given, including null or empty, and any
                // validation is left to the device control. The value is not logged here.
                sessionContext.DeviceControlInstance._SetAccountNumber((object)AccountNumber);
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
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual String GetAdditionalSecurityInformation(String ConsumerID)
        {
            try
            {
                String retValue = null;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (String)sessionContext.DeviceControlInstance._GetAdditionalSecurityInformation();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual decimal GetAmount(String ConsumerID)
        {
            try
            {
                // A zero fallback, replaced by the device value once the delegate has run.
                decimal retValue = new decimal(0);

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // An unboxing cast to decimal. A device that stores the amount as another
                    // numeric type would make this throw, not convert.
                    retValue = (decimal)sessionContext.DeviceControlInstance._GetAmount();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetAmount(String ConsumerID, decimal Amount)
        {
            ServiceProviderSessionContext sessionContext = null;
            // Amount is a parameter captured by the delegate, so the device thread sees the value
            // the caller sent.
            WorkerThreadHolder.TargetMethod setAmount = delegate()
            {
                // The decimal is boxed and passed unchanged. Precision and range checks belong to
                // the device control.
                sessionContext.DeviceControlInstance._SetAmount((object)Amount);
            };

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(setAmount);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual LanguageList GetAvailableLanguagesList(String ConsumerID)
        {
            try
            {
                // This empty list is only returned if the delegate never assigns. The device's
                // list otherwise replaces it, and may itself be null.
                LanguageList retValue = new LanguageList();

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A reference cast, so a null from the device is returned as null, not as this
                    // empty list.
                    retValue = (LanguageList)sessionContext.DeviceControlInstance._GetAvailableLanguagesList();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual PINPadMessageList GetAvailablePromptsList(String ConsumerID)
        {
            try
            {
                // The same rule as the languages list: a null from the device replaces this empty
                // list.
                PINPadMessageList retValue = new PINPadMessageList();

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (PINPadMessageList)sessionContext.DeviceControlInstance._GetAvailablePromptsList();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual String GetEncryptedPIN(String ConsumerID)
        {
            try
            {
                // The encrypted PIN string is returned as the device gives it, with no
                // transformation or logging in this method.
                String retValue = null;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (String)sessionContext.DeviceControlInstance._GetEncryptedPIN();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetMaximumPINLength(String ConsumerID)
        {
            try
            {
                int retValue = 0;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The same unboxing rule as the other int getters: null or a non-int value
                    // fails with a cast error on the general path.
                    retValue = (int)sessionContext.DeviceControlInstance._GetMaximumPINLength();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetMaximumPINLength(String ConsumerID, int MaximumPINLength)
        {
            ServiceProviderSessionContext sessionContext = null;
            // The minimum and maximum lengths are set by separate calls. Any check that the
            // minimum does not exceed the maximum happens inside the device control, if at all.
            WorkerThreadHolder.TargetMethod setMaximumPINLength = delegate()
            {
                // The int is boxed for the object-typed setter. A range error from the device
                // arrives as a PosControlException and becomes a fault.
                sessionContext.DeviceControlInstance._SetMaximumPINLength((object)MaximumPINLength);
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
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual String GetMerchantID(String ConsumerID)
        {
            try
            {
                String retValue = null;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (String)sessionContext.DeviceControlInstance._GetMerchantID();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetMerchantID(String ConsumerID, String MerchantID)
        {
            ServiceProviderSessionContext sessionContext = null;
            // The merchant ID is forwarded as given, null included.
            WorkerThreadHolder.TargetMethod setMerchantID = delegate()
            {
                sessionContext.DeviceControlInstance._SetMerchantID((object)MerchantID);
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
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetMinimumPINLength(String ConsumerID)
        {
            try
            {
                int retValue = 0;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    retValue = (int)sessionContext.DeviceControlInstance._GetMinimumPINLength();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetMinimumPINLength(String ConsumerID, int MinimumPINLength)
        {
            ServiceProviderSessionContext sessionContext = null;
            WorkerThreadHolder.TargetMethod setMinimumPINLength = delegate()
            {
                // Like the maximum setter, this captures its parameter and boxes it for the device
                // control.
                sessionContext.DeviceControlInstance._SetMinimumPINLength((object)MinimumPINLength);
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
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetPINEntryEnabled(String ConsumerID)
        {
            try
            {
                bool retValue = false;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // When PIN entry is enabled depends on the device control's state. This method
                    // only reads it on the device thread.
                    retValue = (bool)sessionContext.DeviceControlInstance._GetPINEntryEnabled();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
                },
                pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetPrompt(String ConsumerID)
        {
            try
            {
                int retValue = 0;

                ServiceProviderSessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The prompt comes back as a plain int, not an enum. Callers get the device's
                    // number without any mapping.
                    retValue = (int)sessionContext.DeviceControlInstance._GetPrompt();
                });

                return retValue;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.PINPad.V1_3.UposException>(new UnifiedPOS.PINPad.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = (int)pce.ErrorCodeExtended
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
