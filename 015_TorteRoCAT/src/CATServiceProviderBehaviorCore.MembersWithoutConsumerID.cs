/*
 * Exposes the CAT and common point-of-sale members of a WCF service by forwarding each one to the
 * device held in the session context. Every member hands a delegate to Invoke, and that delegate
 * resolves the concrete device with ConcretizationDevice(sessionContext.Device) and reads, writes
 * or calls the matching member on it. Enum values cross between the contract types and the
 * Microsoft.PointOfService types through the Convert lookup and an explicit cast, in both
 * directions. Two string properties also pass through code-page conversion helpers driven by the
 * session's IsLegacySO and CodePageConversion settings. ClaimDevice is the only member that writes
 * session state, storing the caller's id after a claim succeeds. The class attribute makes WCF
 * create one instance per client session, let calls on it run concurrently, and accept messages
 * whatever their To address.
 */
using System;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Description;
using TorteRo.Common;

using UnifiedPOS;
using UnifiedPOS.CAT.V1_3;
using Microsoft.PointOfService;

namespace TorteRo.CAT
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple, AddressFilterMode = AddressFilterMode.Any)]
    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, CAT, IDisposable
    {
        #region CAT member
        /// <summary>
        /// Every getter below follows one pattern: a local gets a default value, the delegate
        /// passed to Invoke overwrites it from the device, and the local is returned. The
        /// initializer is required because C# does not treat an assignment inside an anonymous
        /// method as definitely assigning the outer local, so the return would not compile without
        /// it. Whatever the local holds when Invoke returns is what the caller gets, so the default
        /// comes back if the delegate did not assign it.
        /// </summary>
        public int OutputId
        {
            get
            {
                int value = 0;
                // The anonymous method captures the local variable itself, not a copy, so the
                // assignment made inside it is visible here after Invoke returns.
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).OutputId;
                });
                return value;
            }
        }
        public bool CapAdditionalSecurityInformation
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapAdditionalSecurityInformation;
                });
                return value;
            }
        }
        public bool CapAuthorizeCompletion
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapAuthorizeCompletion;
                });
                return value;
            }
        }
        public bool CapAuthorizePreSales
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapAuthorizePreSales;
                });
                return value;
            }
        }
        public bool CapAuthorizeRefund
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapAuthorizeRefund;
                });
                return value;
            }
        }
        public bool CapAuthorizeVoid
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapAuthorizeVoid;
                });
                return value;
            }
        }
        public bool CapAuthorizeVoidPreSales
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapAuthorizeVoidPreSales;
                });
                return value;
            }
        }
        public bool CapCenterResultCode
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapCenterResultCode;
                });
                return value;
            }
        }
        public bool CapCheckCard
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapCheckCard;
                });
                return value;
            }
        }
        /// <summary>
        /// The device's log value goes through the Convert lookup and is cast to the contract's
        /// CATLogs type, so callers never see the library enum. default(CATLogs) is the enum's zero
        /// value and is only returned if the delegate does not assign.
        /// </summary>
        public CATLogs CapDailyLog
        {
            get
            {
                CATLogs value = default(CATLogs);
                Invoke(delegate {
                    // The device value is the lookup key, and the cast is needed because the
                    // lookup's result is not typed as CATLogs.
                    value = (CATLogs) Convert[ConcretizationDevice(sessionContext.Device).CapDailyLog];
                });
                return value;
            }
        }
        public bool CapInstallments
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapInstallments;
                });
                return value;
            }
        }
        public bool CapPaymentDetail
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapPaymentDetail;
                });
                return value;
            }
        }
        public bool CapTaxOthers
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapTaxOthers;
                });
                return value;
            }
        }
        public bool CapTransactionNumber
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapTransactionNumber;
                });
                return value;
            }
        }
        public bool CapTrainingMode
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapTrainingMode;
                });
                return value;
            }
        }
        /// <summary>
        /// Returned exactly as the device gives it, with no code-page conversion, unlike
        /// AdditionalSecurityInformation and DailyLog.
        /// </summary>
        public string AccountNumber
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).AccountNumber;
                });
                return value;

            }
        }
        /// <summary>
        /// The only property here that converts text in both directions. The getter reads the raw
        /// device string and passes it through ConvertOutputParameter, and the setter passes the
        /// caller's string through ConvertInputParameter before storing it. Both use the same
        /// session flags, so a value written and read back goes through a matching pair of
        /// conversions.
        /// </summary>
        public string AdditionalSecurityInformation
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation;
                    // The conversion runs inside the delegate, after the device read, and
                    // overwrites the same local. The caller therefore only ever receives the
                    // converted form.
                    value = ConvertOutputParameter(sessionContext.IsLegacySO, sessionContext.CodePageConversion, value);
               });
                return value;
            }
            set
            {
                Invoke(delegate {
                    // The converted copy, not the caller's original string, is what reaches the
                    // device.
                    string _value = ConvertInputParameter(sessionContext.IsLegacySO, sessionContext.CodePageConversion, value);
                    ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation = _value;
                });
            }
        }
        public string ApprovalCode
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).ApprovalCode;
                });

                return value;
            }
        }
        /// <summary>
        /// Plain two-way pass-through of a bool with no conversion. The setter's delegate captures
        /// the implicit value parameter and assigns it to the device.
        /// </summary>
        public bool AsyncMode
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).AsyncMode;
                });

                return value;
            }
            set
            {
                Invoke(delegate {
                    ConcretizationDevice(sessionContext.Device).AsyncMode = value;
                });
            }
        }
        public string CardCompanyId
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CardCompanyId;
                });

                return value;

            }
        }
        public string CenterResultCode
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CenterResultCode;
                });

                return value;

            }
        }
        /// <summary>
        /// Read-only, but converted on the way out with the same helper and session flags as
        /// AdditionalSecurityInformation. Other string properties such as ApprovalCode or
        /// SlipNumber are returned unconverted.
        /// </summary>
        public string DailyLog
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).DailyLog;
                    value = ConvertOutputParameter(sessionContext.IsLegacySO, sessionContext.CodePageConversion, value);
                });

                return value;


            }
        }
        /// <summary>
        /// Mapped from the device's enum to the contract's PaymentCondition through Convert and a
        /// cast. The zero value of the enum is returned only if the delegate does not assign.
        /// </summary>
        public PaymentCondition PaymentCondition
        {
            get
            {
                PaymentCondition value = default(PaymentCondition);
                Invoke(delegate {
                    value = (PaymentCondition) Convert[ConcretizationDevice(sessionContext.Device).PaymentCondition];
                });
                return value;
            }
        } 
        public string PaymentDetail
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).PaymentDetail;
                });

                return value;


            }
        }
        /// <summary>
        /// Converted in both directions. The getter maps the device enum to the contract enum, and
        /// the setter maps the contract enum back through Convert.
        /// </summary>
        public PaymentMedia PaymentMedia
        {
            get
            {
                PaymentMedia value = default(PaymentMedia);
                Invoke(delegate {
                    value = (PaymentMedia) Convert[ConcretizationDevice(sessionContext.Device).PaymentMedia];
                });
                return value;

            }
            set
            {
                Invoke(delegate {
                    PaymentMedia PaymentMedia = value;
                    // The fully qualified cast names the library enum as the target, which is a
                    // different type from the contract's PaymentMedia used by the property.
                    ConcretizationDevice(sessionContext.Device).PaymentMedia = (Microsoft.PointOfService.PaymentMedia) Convert[PaymentMedia];
                });
            }
        }
        /// <summary>
        /// Reflects the device's current value. This is not the SequenceNumber parameter that the
        /// authorize and log methods below take from the caller.
        /// </summary>
        public int SequenceNumber
        {
            get
            {
                int value = 0;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).SequenceNumber;
                });

                return value;


            }
        }
        public string SlipNumber
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).SlipNumber;
                });

                return value;


            }
        }
        /// <summary>
        /// Two-way bool pass-through. The setter copies value into a local before assigning it,
        /// which does not change the result.
        /// </summary>
        public bool TrainingMode
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).TrainingMode;
                });

                return value;
            }
            set
            {
                Invoke(delegate {
                    bool TrainingMode = value;
                    ConcretizationDevice(sessionContext.Device).TrainingMode = TrainingMode;
                });
            }
        }
        public string TransactionNumber
        {
            get
            {
                string value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).TransactionNumber;
                });

                return value;


            }
        }
        /// <summary>
        /// The device's transaction type is mapped through Convert to the contract's
        /// CreditTransactionType. A new mapped enum property needs a matching entry in that lookup
        /// for the cast to succeed.
        /// </summary>
        public CreditTransactionType TransactionType
        {
            get
            {
                CreditTransactionType value = default(CreditTransactionType);
                Invoke(delegate {
                    value = (CreditTransactionType) Convert[ConcretizationDevice(sessionContext.Device).TransactionType];
                });
                return value;
            }
        }
        /// <summary>
        /// A decimal pass-through, so monetary precision is kept from the device to the caller. It
        /// returns 0 only if the delegate does not assign.
        /// </summary>
        public decimal Balance
        {
            get
            {
                decimal value = 0;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).Balance;
                });

                return value;


            }
        }
        public bool CapCashDeposit
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapCashDeposit;
                });

                return value;

            }
        }
        public bool CapLockTerminal
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapLockTerminal;
                });

                return value;

            }
        }
        public bool CapLogStatus
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapLogStatus;
                });

                return value;

            }
        }
        public bool CapUnlockTerminal
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapUnlockTerminal;
                });

                return value;

            }
        }
        /// <summary>
        /// Mapped through Convert to the contract's DealingLogStatus, like the other enum-valued
        /// properties.
        /// </summary>
        public DealingLogStatus LogStatus
        {
            get
            {
                DealingLogStatus value = default(DealingLogStatus);
                Invoke(delegate {
                    value = (DealingLogStatus) Convert[ConcretizationDevice(sessionContext.Device).LogStatus];
                });
                return value;

            }
        }

        /// <summary>
        /// A decimal pass-through, read-only, with no conversion.
        /// </summary>
        public decimal SettledAmount
        {
            get
            {
                decimal value = 0;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).SettledAmount;
                });

                return value;

            }
        }
        #endregion CAT member

        #region PosCommon member
        /// <summary>
        /// The common-control members below use the same forwarding pattern. Enum-typed ones such
        /// as this go through Convert, and the rest are returned as the device gives them.
        /// </summary>
        public PowerReporting CapPowerReporting
        {
            get
            {
                PowerReporting value = default(PowerReporting);
                Invoke(delegate {
                    value = (PowerReporting) Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });

                return value;

            }
        }

        public bool CapStatisticsReporting
         {
             get
             {
                    bool value = false;
                    Invoke(delegate {
                        value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                    });

                    return value;
             }
         }
        public bool CapUpdateStatistics
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });

                return value;
            }
        }
        /// <summary>
        /// Returned without code-page conversion, unlike DailyLog.
        /// </summary>
        public string CheckHealthText
        {
            get
            {
                String value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
           }
        }
        /// <summary>
        /// Reports the device's own claim state. It does not look at the ClaimedConsumerID that
        /// ClaimDevice stores in the session context.
        /// </summary>
        public bool Claimed
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });

                return value;
            }
        }
        /// <summary>
        /// Two-way pass-through. Whatever preconditions the device puts on enabling, such as an
        /// earlier claim, apply unchanged because nothing is checked here.
        /// </summary>
        public bool DeviceEnabled
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });

                return value;
            }
            set
            {
                Invoke(delegate {
                    bool DeviceEnabled = value;
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
        }
        /// <summary>
        /// Two-way bool pass-through, written to the device as given.
        /// </summary>
        public bool FreezeEvents
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });


                return value;
            }
            set
            {
                Invoke(delegate {
                    bool FreezeEvents = value;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
        }
        /// <summary>
        /// Converted in both directions. The getter maps the library enum to the contract's
        /// PowerNotification, and the setter maps it back to
        /// Microsoft.PointOfService.PowerNotification before assigning.
        /// </summary>
        public PowerNotification PowerNotify
        {
            get
            {
                PowerNotification value = default(PowerNotification);
                Invoke(delegate {
                    value = (PowerNotification) Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            set
            {
                Invoke(delegate {
                    PowerNotification PowerNotify = value;
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification) Convert[PowerNotify];
                });
            }
        }
        /// <summary>
        /// Read-only, mapped through Convert to the contract's PowerState.
        /// </summary>
        public PowerState PowerState
        {
            get
            {
                PowerState value = default(PowerState);
                Invoke(delegate {
                    value = (PowerState) Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
        }
        /// <summary>
        /// Read-only. The device's state is mapped through Convert to the contract's ControlState.
        /// </summary>
        public ControlState State
        {
            get
            {
                ControlState value = default(ControlState);
                Invoke(delegate {
                    value = (ControlState) Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
        }
        public Boolean CapCompareFirmwareVersion
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });


                return value;
            }
        }
        public Boolean CapUpdateFirmware
        {
            get
            {
                bool value = false;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });


                return value;
            }
        }
        public String ServiceObjectDescription
        {
            get
            {
                String value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });


                return value;
            }
        }
        /// <summary>
        /// Returns the Version object the device reports, and null if the delegate does not assign.
        /// </summary>
        public Version ServiceObjectVersion
        {
            get
            {
                Version value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });


                return value;
            }
        }
        public String DeviceDescription
        {
            get
            {
                String value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });


                return value;
            }
        }
        public String DeviceName
        {
            get
            {
                String value = null;
                Invoke(delegate {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });


                return value;
            }
        }

        /// <summary>
        /// Claims the device with the caller's timeout and then records who claimed it. The id is
        /// stored only when the device reports Claimed as true afterwards. If the claim does not
        /// take, ClaimedConsumerID keeps its earlier value, and if Claim throws, the check and the
        /// assignment are never reached. For example, ClaimDevice(1000, "A") after a successful
        /// claim leaves ClaimedConsumerID equal to "A".
        /// </summary>
        public void ClaimDevice(int timeout, string id)
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).Claim(timeout);
                // The check is made after Claim returns, so a claim that returns normally without
                // taking effect does not overwrite the stored id.
                if (ConcretizationDevice(sessionContext.Device).Claimed)
                {
                    // The id lives in the per-session context, so it persists for this client's
                    // session, and a later successful claim replaces it.
                    sessionContext.ClaimedConsumerID = id;
                }
            });
        }
        /// <summary>
        /// Hands the whole session context to the DisposeDevice overload, so the disposal steps for
        /// this session's device are decided there. Like every other member, it runs through
        /// Invoke.
        /// </summary>
        public void DisposeDevice()
        {
            Invoke(delegate {
                DisposeDevice(sessionContext);
            });
        }
        /// <summary>
        /// Forwards directly to the device with no arguments and no conversion.
        /// </summary>
        public void ClearOutput()
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).ClearOutput();
            });
        }
        #endregion PosCommon member

        #region CAT オブジェクト メソッド

        /// <summary>
        /// Type is mapped to the library's CatLogs through Convert. SequenceNumber and Timeout are
        /// passed through unchanged. Inside this method, the SequenceNumber parameter hides the
        /// SequenceNumber property, so the caller's value is sent rather than the device's current
        /// one.
        /// </summary>
        public void AccessDailyLog(int SequenceNumber, CATLogs Type, int Timeout)
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).AccessDailyLog(SequenceNumber, (Microsoft.PointOfService.CatLogs) Convert[Type], Timeout);
            });
        }
        /// <summary>
        /// This and the three authorize methods below forward the caller's sequence number, amount,
        /// tax-and-others value and timeout unchanged. No range or sign checks are made here, so
        /// any validation or failure comes from the device call inside Invoke.
        /// </summary>
        public void AuthorizeCompletion(int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).AuthorizeCompletion(SequenceNumber, Amount, TaxOthers, Timeout);
            });
        }
        /// <summary>
        /// The same forwarding as AuthorizeCompletion, to the device's pre-sales authorization.
        /// </summary>
        public void AuthorizePreSales(int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).AuthorizePreSales(SequenceNumber, Amount, TaxOthers, Timeout);
            });
        }
        /// <summary>
        /// The same forwarding for refunds. The amount is passed as given, with no sign change made
        /// here.
        /// </summary>
        public void AuthorizeRefund(int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).AuthorizeRefund(SequenceNumber, Amount, TaxOthers, Timeout);
            });
        }
        /// <summary>
        /// The same forwarding for sales authorization. The decimal amounts reach the device with
        /// their full precision.
        /// </summary>
        public void AuthorizeSales(int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            Invoke(delegate {
                ConcretizationDevice(sessionContext.Device).AuthorizeSales(SequenceNumber, Amount, TaxOthers, Timeout);
            });
        }
        #endregion CAT オブジェクト メソッド
    }
}
