/*
 * Exposes the properties of a session's cash changer through the UnifiedPOS CashChanger V1_3
 * service contract, as one getter or setter per property, each keyed by a ConsumerID. Every member
 * first looks up the caller's session context. It then runs a delegate on that session's
 * DeviceThread through ExecuteOnWorkerThread, where ConcretizationDevice turns the session's
 * Device into the object whose property is read or written. Results come back through a local
 * variable that the delegate captures, and are converted where the contract types differ: enums by
 * integer cast, lists by copying element by element, and error codes and count types through the
 * Convert indexer. A PosControlException that reaches a method is logged and turned into a
 * FaultException carrying a UposException. Any other exception is logged and rethrown unchanged.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using TorteRo.Common;

namespace TorteRo.CashChanger
{
    public partial class CashChangerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.CashChanger.V1_3.CashChanger, IDisposable
	{
		/// <summary>
		/// Reads CurrentService from the session's device on its worker thread. The lambda captures
		/// the local variable value itself, not a copy, so its assignment is what the return
		/// statement hands back. If the delegate never assigns it, 0 is returned.
		/// </summary>
		public virtual int GetCurrentService(string ConsumerID)
		{
			try
			{
				int value = 0;
				// The session lookup runs on the calling thread inside the try block, so an
				// exception raised by GetSessionContext goes through the same two handlers as one
				// raised by the device.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CurrentService;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				// The exception is logged with the current method's reflection info. It is then
				// replaced by a FaultException, so the error reaches the service caller as a typed
				// UposException fault. ErrorCode is looked up in Convert and cast to the contract
				// enum, ErrorCodeExtended is copied as is, and the exception message becomes the
				// fault reason. The other methods below handle this case the same way.
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				// Any other exception is logged and rethrown with a bare throw. This keeps its
				// original stack trace and type, so it is not wrapped in a UposException fault.
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Writes CurrentService on the session's worker thread. The delegate captures the
		/// CurrentService parameter, so the value written is the one passed in. Nothing comes back
		/// to the caller unless an exception reaches the handlers below.
		/// </summary>
		public virtual void SetCurrentService(string ConsumerID, int CurrentService)
		{
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The write goes through the same ConcretizationDevice view of
                    // sessionContext.Device that the getter reads, so GetCurrentService for the
                    // same ConsumerID reads back from the object written here.
                    ConcretizationDevice(sessionContext.Device).CurrentService = CurrentService;
                });
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns DepositAmount as the device reports it. The int is passed through without
		/// scaling or conversion, and 0 remains if the delegate does not assign it.
		/// </summary>
		public virtual int GetDepositAmount(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).DepositAmount;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns the deposit cash list as CashUnits. Bills and Coins are created up front, so a
		/// device list without bills or coins gives empty lists rather than nulls.
		/// </summary>
		public virtual UnifiedPOS.CashChanger.V1_3.CashUnits GetDepositCashList(string ConsumerID)
		{
			try
			{
				// value is created here with both lists already set. The delegate then changes its
				// Bills and Coins properties and does not replace value itself.
				UnifiedPOS.CashChanger.V1_3.CashUnits value = new UnifiedPOS.CashChanger.V1_3.CashUnits
				{
					Bills = new UnifiedPOS.CashChanger.V1_3.BillList(),
					Coins = new UnifiedPOS.CashChanger.V1_3.CoinList()
				};
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The device gives its DepositCashList as CashUnits, bills and coins apart. It is
                    // read on this thread, inside the worker delegate.
                    Microsoft.PointOfService.CashUnits units = ConcretizationDevice(sessionContext.Device).DepositCashList;
                    {
                        // ConcretizationDevice(...).DepositCashList is read only once into units,
                        // so Bills and Coins both come from that single reading. Bills is taken
                        // into iarray here, and Coins is read straight from units in the second
                        // loop.
                        int [] iarray = units.Bills;
                        // Fresh lists are put on value here, so the result holds only entries from
                        // this device reading and never from the lists made before the worker ran.
                        value.Bills = new UnifiedPOS.CashChanger.V1_3.BillList();
                        value.Coins = new UnifiedPOS.CashChanger.V1_3.CoinList();                           
                        // The bills go to Bills and the coins to Coins. For example, bills {1000} and
                        // coins {1, 5, 10} yield Bills = [1000] and Coins = [1, 5, 10].
                        foreach(int S in iarray)
                        {
                            value.Bills.Add(S);
                        }
                        foreach(int S in units.Coins)
                        {
                            value.Coins.Add(S);
                        }
                    }
                });

				// value is the same object the delegate filled, so the returned lists are the ones
				// built on the worker thread.
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns the deposit code list. A device without codes gives an empty list, never
		/// null.
		/// </summary>
		public virtual UnifiedPOS.CashChanger.V1_3.DepositCodeList GetDepositCodeList(string ConsumerID)
		{
			try
			{
				// This empty list is what the caller gets only if the delegate does not assign a
				// new one. Otherwise the delegate's list replaces it.
				UnifiedPOS.CashChanger.V1_3.DepositCodeList value = new UnifiedPOS.CashChanger.V1_3.DepositCodeList();
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    {
                        // The device's codes are copied in order, one entry per code. An empty
                        // array gives an empty list.
                        string[] iarray = ConcretizationDevice(sessionContext.Device).DepositCodeList;
                        // Reassigning value inside the lambda reaches the return statement below,
                        // because a C# lambda captures the variable and not its current value.
                        value = new UnifiedPOS.CashChanger.V1_3.DepositCodeList();
                        foreach (string S in iarray)
                        {
                            value.Add(S);
                        }
                    }
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns the device's deposit counts, one CashCount per denomination in order. A deposit
		/// with no counts gives an empty list.
		/// </summary>
		public virtual UnifiedPOS.CashChanger.V1_3.CashCountList GetDepositCounts(string ConsumerID)
		{
			try
			{
				// The same pattern as GetDepositCodeList applies here: the delegate assigns a new
				// list to the captured variable, and this empty list is returned only if that
				// never happens.
				UnifiedPOS.CashChanger.V1_3.CashCountList value = new UnifiedPOS.CashChanger.V1_3.CashCountList();
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    {
                        // If the device read throws a PosControlException, the mapped fault below
                        // applies. Any other exception is logged and rethrown.
                        Microsoft.PointOfService.CashCount[] iarray = ConcretizationDevice(sessionContext.Device).DepositCounts;
                        value = new UnifiedPOS.CashChanger.V1_3.CashCountList();
                        foreach (Microsoft.PointOfService.CashCount S in iarray)
                        {
                            // Each device CashCount becomes a contract CashCount. Count and
                            // NominalValue are copied as they are, and Type goes through the
                            // Convert indexer and is then cast to CashCountType. For example, a
                            // device entry with NominalValue 100 and Count 3 yields a contract
                            // entry with NominalValue 100, Count 3 and its Type mapped through
                            // Convert. The entries keep the device array's order.
                            value.Add(new UnifiedPOS.CashChanger.V1_3.CashCount { Count = S.Count, NominalValue = S.NominalValue, Type = (UnifiedPOS.CashChanger.V1_3.CashCountType)Convert[S.Type] });
                        }
                    }
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		public virtual UnifiedPOS.CashChanger.V1_3.CashDepositStatus GetDepositStatus(string ConsumerID)
		{
			try
			{
				// value starts as the contract enum cast from the integer 2, not from 0 as in
				// GetDeviceStatus. The device reading replaces it once the delegate runs.
				UnifiedPOS.CashChanger.V1_3.CashDepositStatus value = (UnifiedPOS.CashChanger.V1_3.CashDepositStatus)((int)2);
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The device's DepositStatus is cast to int and then to the contract enum, so
                    // the mapping goes by number and not by name. A device value with no matching
                    // contract member still comes through as an unnamed numeric enum value.
                    value = (UnifiedPOS.CashChanger.V1_3.CashDepositStatus)((int)ConcretizationDevice(sessionContext.Device).DepositStatus);
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns DeviceExits exactly as the device reports it. 0 is returned if the delegate does
		/// not assign value.
		/// </summary>
		public virtual int GetDeviceExits(string ConsumerID)
		{
			try
			{
				int value = 0;            
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceExits;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns the device status.
		/// </summary>
		public  virtual UnifiedPOS.CashChanger.V1_3.CashChangerStatus GetDeviceStatus(string ConsumerID)
		{
			try
			{
				// The starting value is the contract enum's 0, and it is replaced by the device
				// status read on the worker thread.
				UnifiedPOS.CashChanger.V1_3.CashChangerStatus value = (UnifiedPOS.CashChanger.V1_3.CashChangerStatus)0;           
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // As in GetDepositStatus, the status is mapped by numeric value through an int
                    // cast. Both enums must share numbers for a status to keep its meaning.
                    value = (UnifiedPOS.CashChanger.V1_3.CashChangerStatus)((int)ConcretizationDevice(sessionContext.Device).DeviceStatus);
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Mirrors GetDepositCashList for ExitCashList: the bills go to Bills and the coins to Coins,
		/// and a device list without bills or coins gives empty lists.
		/// </summary>
		public virtual UnifiedPOS.CashChanger.V1_3.CashUnits GetExitCashList(string ConsumerID)
		{
			try
			{
				// As in GetDepositCashList, the delegate swaps in fresh Bills and Coins lists on
				// this same object and leaves value itself in place.
				UnifiedPOS.CashChanger.V1_3.CashUnits value = new UnifiedPOS.CashChanger.V1_3.CashUnits		
				{
					Bills = new UnifiedPOS.CashChanger.V1_3.BillList(),
					Coins = new UnifiedPOS.CashChanger.V1_3.CoinList()
				};
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The device list is read and copied on the worker thread together, so one
                    // failure faults the whole call.
                    Microsoft.PointOfService.CashUnits units = ConcretizationDevice(sessionContext.Device).ExitCashList;
                    {
                        // ExitCashList is read once into units, and both loops copy from that one
                        // reading in the device's order.
                        int[] iarray = units.Bills;
                        value.Bills = new UnifiedPOS.CashChanger.V1_3.BillList();
                        value.Coins = new UnifiedPOS.CashChanger.V1_3.CoinList();
                        // The bills are copied first and then the coins. For example, bills {1000,
                        // 5000} and coins {10} give Bills = [1000, 5000] and Coins = [10].
                        foreach (int S in iarray)
                        {
                            value.Bills.Add(S);
                        }
                        foreach (int S in units.Coins)
                        {
                            value.Coins.Add(S);
                        }
                    }
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns FullStatus.
		/// </summary>
		public virtual UnifiedPOS.CashChanger.V1_3.CashChangerFullStatus GetFullStatus(string ConsumerID)
		{
			try
			{
                // The starting value is the contract enum's 0, and the delegate replaces it with
                // the device's FullStatus.
                UnifiedPOS.CashChanger.V1_3.CashChangerFullStatus value = (UnifiedPOS.CashChanger.V1_3.CashChangerFullStatus)0;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // FullStatus is converted by an int cast, so the device enum and
                    // CashChangerFullStatus are matched by number.
                    value = (UnifiedPOS.CashChanger.V1_3.CashChangerFullStatus)((int)ConcretizationDevice(sessionContext.Device).FullStatus);
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns RealTimeDataEnabled as read on the session's worker thread. false remains if the
		/// delegate does not assign value.
		/// </summary>
		public virtual bool GetRealTimeDataEnabled(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Sets RealTimeDataEnabled on the session's device. The delegate captures the bool
		/// parameter, and the write runs on the session's worker thread like every other access in
		/// this class.
		/// </summary>
		public virtual void SetRealTimeDataEnabled(string ConsumerID, bool RealTimeDataEnabled)
		{
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).RealTimeDataEnabled = RealTimeDataEnabled;
                });
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Reads ServiceCount the same way as the other getters. 0 remains if the delegate does not
		/// assign value.
		/// </summary>
		public virtual int GetServiceCount(string ConsumerID)
		{
            try
            {
                int value = 0;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceCount;
                });
				return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
                {
                    ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                },
                    ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
		}
		
		public virtual UnifiedPOS.CashChanger.V1_3.ServiceIndex GetServiceIndex(string ConsumerID)
		{
            try
            {
                // The device's own ServiceIndex type is held here, and its conversion to the
                // contract type waits until after the worker call.
                Microsoft.PointOfService.ServiceIndex value = default(Microsoft.PointOfService.ServiceIndex);
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Only the device read runs on the worker thread. The four IndexOf fields are
                    // copied into the contract type afterwards, on the calling thread.
                    value = ConcretizationDevice(sessionContext.Device).ServiceIndex;
                });
                // Each device field maps to the contract field of the same role:
                // IndexOfBillAcceptor to BillAcceptor, IndexOfBillDispenser to BillDispenser,
                // IndexOfCoinAcceptor to CoinAcceptor and IndexOfCoinDispenser to CoinDispenser.
                // The values are not converted.
                return new UnifiedPOS.CashChanger.V1_3.ServiceIndex
                {
                    BillAcceptor = value.IndexOfBillAcceptor,
                    BillDispenser = value.IndexOfBillDispenser,
                    CoinAcceptor = value.IndexOfCoinAcceptor,
                    CoinDispenser = value.IndexOfCoinDispenser
                };
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // The same fault mapping as in GetCurrentService applies here. The Convert lookup
                // and the cast also happen for exceptions thrown by the field copy above, as long
                // as they are PosControlException.
                throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
                {
                    ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                },
                    ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
		}
		
		public virtual UnifiedPOS.CashChanger.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
		{
			try
			{
				// The starting value is the contract enum's 0, and the delegate replaces it with
				// the device's capability.
				UnifiedPOS.CashChanger.V1_3.PowerReporting value = (UnifiedPOS.CashChanger.V1_3.PowerReporting)0;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // CapPowerReporting is cast through int into the contract PowerReporting, so
                    // the two enums are matched by number.
                    value = (UnifiedPOS.CashChanger.V1_3.PowerReporting)((int)ConcretizationDevice(sessionContext.Device).CapPowerReporting);
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns CapStatisticsReporting as the device reports it. false remains if the delegate
		/// does not assign value.
		/// </summary>
		public virtual bool GetCapStatisticsReporting(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns CapUpdateStatistics as the device reports it. false remains if the delegate does
		/// not assign value.
		/// </summary>
		public virtual bool GetCapUpdateStatistics(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		public virtual string GetCheckHealthText(string ConsumerID)
		{
			try
			{
				// value starts as null, so a null reaches the caller if the delegate does not
				// assign it or the device itself returns null.
				string value = null;      
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns Claimed for this session's device as read on its worker thread. false remains if
		/// the delegate does not assign value.
		/// </summary>
		public virtual bool GetClaimed(string ConsumerID)
		{
			try
			{
                bool value = false;          
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns DeviceEnabled as read on the session's worker thread. false remains if the
		/// delegate does not assign value.
		/// </summary>
		public virtual bool GetDeviceEnabled(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
				return value;
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Sets DeviceEnabled on the session's device. The delegate captures the bool parameter,
		/// and a PosControlException raised by the device on this write reaches the caller as a
		/// UposException fault.
		/// </summary>
		public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
		{
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The setter runs on the same worker thread as GetDeviceEnabled, so the getter
                    // reads from the same object this setter writes.
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Returns FreezeEvents for this session only, since each session has its own device.
		/// </summary>
		public virtual bool GetFreezeEvents(string ConsumerID)
		{
			try
			{
				// false remains if the delegate does not assign value.
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
				return value;				
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
		
		/// <summary>
		/// Sets FreezeEvents on this session's device only. The delegate captures the FreezeEvents
		/// parameter and writes it on the session's worker thread.
		/// </summary>
		public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
		{
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                //Execute Acquisition for each Session
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Because the session context comes from ConsumerID, this write reaches only
                    // the device of that consumer's session, the same one GetFreezeEvents reads.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
			}
			catch(Microsoft.PointOfService.PosControlException ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.CashChanger.V1_3.UposException>(new UnifiedPOS.CashChanger.V1_3.UposException
				{
					ErrorCode = (UnifiedPOS.CashChanger.V1_3.ErrorCode)Convert[ex.ErrorCode],
					ErrorCodeExtended = ex.ErrorCodeExtended
			    },
                    ex.Message);
			}
			catch (Exception ex)
			{
				base.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
			    throw;
			}
		}
	}
}
