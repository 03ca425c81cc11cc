/*
 * Exposes a PointCardRW device as the UnifiedPOS V1_3 PointCardRW service contract. Each property
 * and method is forwarded to the Microsoft.PointOfService.PointCardRW that ConcretizationDevice
 * returns for a session. Most members get the caller's session from GetSessionContext, run the
 * device call inside ExecuteOnDeviceThread, and pass results out through locals that the delegate
 * captures and that are read after the call returns. Enum values are translated between the two
 * PointOfService type families through the Convert indexer, and strings sent to the device pass
 * through ConvertString2DeviceString using the session's IsLegacySO and CodePageConversion
 * settings. Statistics calls map a list of names onto category or per-name device overloads,
 * firmware calls may stage a temporary file per consumer, and device data events are fanned out to
 * the consumer sessions that asked for them.
 */
namespace TorteRo.PointCardRW
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.ServiceModel;
	using System.Threading;
	using Microsoft.PointOfService;
	using TorteRo.Common;
	using TorteRo.Common.WorkerThreadHolder;
	using UnifiedPOS.PointCardRW.V1_3;

	/// <summary>
	/// Support implement for PointCardRWServiceProviderBehavior
	/// </summary>
	public partial class PointCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW, IDisposable
	{
		#region Device Common Methods

		#endregion

		#region Device Common Properties

		public int CapPowerReporting
		{
			// Read on the calling thread rather than through ExecuteOnDeviceThread. The device's
			// CapPowerReporting is cast to the UnifiedPOS PowerReporting type before the Convert
			// lookup, and the looked-up result is returned as an int.
			get { return (int)Convert[(UnifiedPOS.PointCardRW.V1_3.PowerReporting)ConcretizationDevice(GetSessionContext().Device).CapPowerReporting]; }
		}
		public bool CapStatisticsReporting
		{
			// Also read directly on the calling thread from the current session's device.
			get { return ConcretizationDevice(GetSessionContext().Device).CapStatisticsReporting; }
		}
		public bool CapUpdateStatistics
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				// The delegate writes into the captured local; false is what the getter returns if
				// the delegate never assigns it.
				bool value = false; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics; });
				return value;
			}
		}
		public string CheckHealthText
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				// Starts as null and is replaced by the device's text once the delegate runs.
				string value = null; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).CheckHealthText; });
				return value;
			}
		}
		public bool Claimed
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				bool value = false; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).Claimed; });
				return value;
			}
		}
		public bool DeviceEnabled
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				bool value = false; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).DeviceEnabled; });
				return value;
			}
			set
			{
				// The incoming value is copied to a local named like the property, which is what
				// the delegate captures; the device property is then assigned on the device
				// thread.
				bool DeviceEnabled = value;
				ISessionContext sessionContext = GetSessionContext();
				ExecuteOnDeviceThread(sessionContext, delegate() {
					ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled; });
			}
		}
		public bool FreezeEvents
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				bool value = false; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).FreezeEvents; });
				return value;
			}
			set
			{
				// Same capture-then-assign pattern as the DeviceEnabled setter.
				bool FreezeEvents = value;
				ISessionContext sessionContext = GetSessionContext();
				ExecuteOnDeviceThread(sessionContext, delegate() {
					ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents; });
			}
		}
		public UnifiedPOS.PointCardRW.V1_3.PowerNotification PowerNotify
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				// The result starts as the default enum value and is replaced by the Convert
				// mapping of the device's PowerNotify.
				UnifiedPOS.PointCardRW.V1_3.PowerNotification value = new UnifiedPOS.PointCardRW.V1_3.PowerNotification(); ExecuteOnDeviceThread(sessionContext, delegate() {
					value = (UnifiedPOS.PointCardRW.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; });
				return value;
			}
			set
			{
				UnifiedPOS.PointCardRW.V1_3.PowerNotification PowerNotify = value;
				ISessionContext sessionContext = GetSessionContext();
				ExecuteOnDeviceThread(sessionContext, delegate() {
					// Reverse mapping: the UnifiedPOS value is looked up in Convert and cast to
					// the PointOfService PowerNotification before it is assigned to the device.
					ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify]; });
			}
		}
		public UnifiedPOS.PointCardRW.V1_3.PowerState PowerState
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				// Read-only; the device's PowerState is translated through Convert in the same way
				// as PowerNotify.
				UnifiedPOS.PointCardRW.V1_3.PowerState value = new UnifiedPOS.PointCardRW.V1_3.PowerState(); ExecuteOnDeviceThread(sessionContext, delegate() {
					value = (UnifiedPOS.PointCardRW.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; });
				return value;
			}
		}
		public UnifiedPOS.PointCardRW.V1_3.ControlState State
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				// The device's control state is translated to the UnifiedPOS ControlState through
				// Convert.
				UnifiedPOS.PointCardRW.V1_3.ControlState value = new UnifiedPOS.PointCardRW.V1_3.ControlState(); ExecuteOnDeviceThread(sessionContext, delegate() {
					value = (UnifiedPOS.PointCardRW.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; });
				return value;
			}
		}
		public bool CapCompareFirmwareVersion
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				bool value = false; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion; });
				return value;
			}
		}
		public bool CapUpdateFirmware
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				bool value = false; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware; });
				return value;
			}
		}
		public string ServiceObjectDescription
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				string value = null; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription; });
				return value;
			}
		}
		public Version ServiceObjectVersion
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				// Stays null if the delegate does not assign it.
				Version value = null; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; });
				return value;
			}
		}
		#endregion

		#region Device Specific Properties

		public string DeviceDescription
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				string value = null; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).DeviceDescription; });
				return value;
			}
		}
		public string DeviceName
		{
			get
			{
				ISessionContext sessionContext = GetSessionContext();
				string value = null; ExecuteOnDeviceThread(sessionContext, delegate() {
					value = ConcretizationDevice(sessionContext.Device).DeviceName; });
				return value;
			}
		}
		/// <summary>
		/// Write-only. Each listed name is checked with reflection against the runtime type of the
		/// session's device, and the accepted names are stored on the session as its
		/// EventRequestProperties.
		/// </summary>
		public PropertyNameList EventRequestProperties
		{
			set
			{
				PropertyNameList list = value;

				ISessionContext sessionContext = GetSessionContext();
				ExecuteOnDeviceThread(sessionContext, delegate() {
					Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
					Type type = device.GetType();

					// A fresh list replaces the previous one before validation begins, so names
					// from an earlier call are dropped even when this call fails. An empty input
					// leaves an empty list, not null, and a name given twice is added twice.
					sessionContext.EventRequestProperties = new List<string>();
					PropertyInfo propertyInfo = null;
					foreach (string propertyName in list)
					{
						propertyInfo = type.GetProperty(propertyName);
						if (propertyInfo == null)
						{
							// On the first unknown name the whole list is set to null, so names
							// accepted earlier in the loop are lost too. For example,
							// ["DeviceEnabled", "Bogus"] ends with null and an ArgumentException
							// naming Bogus.
							sessionContext.EventRequestProperties = null;
							throw new System.ArgumentException("Device does not have the specified property:" + propertyName);
						}
						sessionContext.EventRequestProperties.Add(propertyName);
					}
				});
			}
		}
		/// <summary>
		/// Queries every consumer's session, each on its own device thread, and overwrites the
		/// result on each match. If more than one device reports Claimed, the id returned is the
		/// last one in ConsumerMap key order; the result is null when none does.
		/// </summary>
		public string ClaimedConsumerID
		{
			get
			{
				string claimedConsumerID = null;
				foreach (string id in ConsumerMap.Keys)
				{
					ISessionContext sessionContext = ConsumerMap[id];
					ExecuteOnDeviceThread(sessionContext, delegate() {
						if (ConcretizationDevice(sessionContext.Device).Claimed)
						{
							claimedConsumerID = id;
						}
					});
				}
				return claimedConsumerID;
			}
		}
		#endregion

		#region Device Common Methods

		public void ClearInput()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).ClearInput(); });
		}
		public void ClearInputProperties()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).ClearInputProperties(); });
		}
		public void ClearOutput()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).ClearOutput(); });
		}
		#endregion

		#region Device Specific Methods

		public void BeginInsertion(int Timeout)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);
			});
		}
		public void BeginRemoval(int Timeout)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
			});
		}
		public void CleanCard()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).CleanCard();
			});
		}
		public void ClearPrintWrite(UnifiedPOS.PointCardRW.V1_3.PointCardAreas Kind, int HPosition, int VPosition, int Width, int Height)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).ClearPrintWrite(
					(Microsoft.PointOfService.PointCardAreas)Convert[Kind], 
					HPosition, 
					VPosition, 
					Width, 
					Height);
			});
		}
		public void PrintWrite(UnifiedPOS.PointCardRW.V1_3.PointCardAreas Kind, int HPosition, int VPosition, string Data)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				// Data is first converted to the device's string form according to the session's
				// legacy and code page settings, then passed through GetValidatedEncodedString
				// before it reaches the device.
				string s1 = ConvertString2DeviceString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
				ConcretizationDevice(sessionContext.Device).PrintWrite(
					(Microsoft.PointOfService.PointCardAreas)Convert[Kind], 
					HPosition, 
					VPosition, 
					GetValidatedEncodedString(s1));
			});
		}
		public void RotatePrint(UnifiedPOS.PointCardRW.V1_3.Rotation Rotation)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).RotatePrint(
					(Microsoft.PointOfService.Rotation)Convert[Rotation]);
			});
		}
		/// <summary>
		/// Follows the same string conversion and validation path as PrintWrite before calling the
		/// device.
		/// </summary>
		public void ValidateData(String Data)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				string s1 = ConvertString2DeviceString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
				ConcretizationDevice(sessionContext.Device).ValidateData(GetValidatedEncodedString(s1));
			});
		}
		#endregion

		#region Device Common Events

		#endregion

		#region Device Specific Events

		#endregion

		#region Device Dependent Public Custom Properties


		#endregion

		#region Device Dependent Public Custom Methods

		public void EndInsertion()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).EndInsertion();
			});
		}
		public void EndRemoval()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).EndRemoval();
			});
		}
		#endregion

		#region Device Sharing Methods

		public void CheckHealth(UnifiedPOS.PointCardRW.V1_3.HealthCheckLevel Level)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
			});
		}
		public void Claim(int Timeout)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				ConcretizationDevice(sessionContext.Device).Claim(Timeout);
			});
		}
		public UnifiedPOS.PointCardRW.V1_3.DirectIOData DirectIO(int Command, int Data, object Obj)
		{
			ISessionContext sessionContext = GetSessionContext();

			// Starts as an empty PointOfService DirectIOData. After the device call, its Data and
			// Object are copied into the UnifiedPOS result, with Object becoming Obj.
			Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
			ExecuteOnDeviceThread(sessionContext, delegate()
			{
				// Obj must be a string or null; any other type makes this cast throw
				// InvalidCastException inside the delegate.
				string objString = (string)Obj;
				string s2 = ConvertString2DeviceString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, objString);
				value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, s2);
			});
			UnifiedPOS.PointCardRW.V1_3.DirectIOData result = new UnifiedPOS.PointCardRW.V1_3.DirectIOData();
			result.Data = value.Data;
			result.Obj = value.Object;
			return result;
		}
		public void Release()
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				// FreezeEvents is forced on while the session's event handling is turned off, the
				// device released and cached values copied to consumers, so no event is delivered
				// in between. The value the session had before is put back afterwards, also when
				// Release fails.
				bool tmpFreezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
				ConcretizationDevice(sessionContext.Device).FreezeEvents = true;

				DisableEvents(sessionContext);

				try
				{
					ConcretizationDevice(sessionContext.Device).Release();

					// Runs only when Release did not throw, so a failed Release copies no cached
					// values, although DisableEvents has already been called.
					CopyCachedValuesToConsumers(sessionContext);
				}
				finally
				{
					ConcretizationDevice(sessionContext.Device).FreezeEvents = tmpFreezeEvents;
				}
			});
		}
		public void ResetStatistics(StatisticList StatisticsBuffer)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
				// Only the names of the UnifiedPOS statistics are used here; their values are
				// ignored.
				List<string> list = new List<string>();

				foreach (UnifiedPOS.PointCardRW.V1_3.Statistic statistic in StatisticsBuffer)
				{
					list.Add(statistic.Name);
				}

				// Zero names resets everything through the parameterless overload, one name
				// selects a category or a single statistic, and two or more names go to the array
				// overload. For example, ["U_"] resets the Upos category, while ["U_", "M_"]
				// passes both strings literally as statistic names.
				switch (list.Count)
				{
					case 0:
						device.ResetStatistics();
						break;
					case 1:
						switch (list[0])
						{
							// The empty name and the names M_ and U_ are treated as categories
							// only when they are the sole entry.
							case "":
								device.ResetStatistics(StatisticCategories.All);
								break;
							case "M_":
								device.ResetStatistics(StatisticCategories.Manufacturer);
								break;
							case "U_":
								device.ResetStatistics(StatisticCategories.Upos);
								break;
							default:
								device.ResetStatistic(list[0]);
								break;
						}
						break;
					default:
						device.ResetStatistics(list.ToArray());
						break;
				}
			});
		}
		public string RetrieveStatistics(StatisticList StatisticsBuffer)
		{
			ISessionContext sessionContext = GetSessionContext();
			string res = null; ExecuteOnDeviceThread(sessionContext, delegate() {
				Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
				List<string> list = new List<string>();

				foreach (UnifiedPOS.PointCardRW.V1_3.Statistic statistic in StatisticsBuffer)
				{
					list.Add(statistic.Name);
				}

				// Uses the same dispatch as ResetStatistics, and res stays null if the delegate
				// does not assign it. For example, the single name "M_" returns the Manufacturer
				// category's statistics string.
				switch (list.Count)
				{
					case 0:
						res = device.RetrieveStatistics();
						break;
					case 1:
						switch (list[0])
						{
							case "":
								res = device.RetrieveStatistics(StatisticCategories.All);
								break;
							case "M_":
								res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
								break;
							case "U_":
								res = device.RetrieveStatistics(StatisticCategories.Upos);
								break;
							default:
								res = device.RetrieveStatistic(list[0]);
								break;
						}
						break;
					default:
						res = device.RetrieveStatistics(list.ToArray());
						break;
				}
			});
			return res;
		}
		public void UpdateStatistics(StatisticList StatisticsBuffer)
		{
			ISessionContext sessionContext = GetSessionContext();
			ExecuteOnDeviceThread(sessionContext, delegate() {
				Microsoft.PointOfService.PointCardRW device = ConcretizationDevice(sessionContext.Device);
				// Unlike Reset and Retrieve, both the name and the value of each statistic are
				// carried over to the device type.
				List<Microsoft.PointOfService.Statistic> list = new List<Microsoft.PointOfService.Statistic>();

				foreach (UnifiedPOS.PointCardRW.V1_3.Statistic uniStatistic in StatisticsBuffer)
				{
					list.Add(new Microsoft.PointOfService.Statistic(uniStatistic.Name, uniStatistic.Value));
				}

				switch (list.Count)
				{
					case 0:
						// With no entries, the device receives an empty array rather than a
						// category-wide overload.
						device.UpdateStatistics(list.ToArray());
						break;
					case 1:
						// A single entry's name picks the category or statistic and its value is
						// applied to it. For example, ("", v) updates all statistics with v.
						Microsoft.PointOfService.Statistic statistic = list[0];

						switch (statistic.Name)
						{
							case "":
								device.UpdateStatistics(StatisticCategories.All, statistic.Value);
								break;
							case "M_":
								device.UpdateStatistics(StatisticCategories.Manufacturer, statistic.Value);
								break;
							case "U_":
								device.UpdateStatistics(StatisticCategories.Upos, statistic.Value);
								break;
							default:
								device.UpdateStatistic(statistic.Name, statistic.Value);
								break;
						}
						break;
					default:
						device.UpdateStatistics(list.ToArray());
						break;
				}
			});
		}
		#endregion

		#region Device Sharing Mandatory Interface

		#endregion

		#region Device Sharing Optional Interface
		public UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
		{
			UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult result = new UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult();
			// A null or empty ConsumerID uses the current session's device with the given file
			// name directly, on the calling thread and without a temp copy.
			if (ConsumerID == null || ConsumerID.Equals(""))
			{
				return (UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(GetSessionContext().Device).CompareFirmwareVersion(FirmwareFileName)];
			}
			else
			{
				// Otherwise the file is staged through MakeTempFirmwareFile, and the work runs on
				// the worker thread of the session registered for ConsumerID rather than the
				// caller's session.
				string tempFileName = MakeTempFirmwareFile(ConsumerID, FirmwareFileName);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The temp name is added to the session's
					// TempFileNamesForDeleteWhenCloseDevice list before the compare, so it stays
					// recorded even if the compare throws.
					sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
					result = (UnifiedPOS.PointCardRW.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
				});
				// result is read after ExecuteOnWorkerThread returns and replaces the empty value
				// it was initialised with.
				return result;
			}


		}
		public void UpdateFirmware(string ConsumerID, string FirmwareFileName)
		{
			// Takes the same two paths as CompareFirmwareVersion, direct on an empty ConsumerID
			// and staged temp file otherwise, but returns no result.
			if (ConsumerID == null || ConsumerID.Equals(""))
			{
				ConcretizationDevice(GetSessionContext().Device).UpdateFirmware(FirmwareFileName);
			}
			else
			{
				string tempFileName = MakeTempFirmwareFile(ConsumerID, FirmwareFileName);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
					ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
				});
			}

		}
		#endregion

		/// <summary>
		/// Handles the device's DataEvent. Cached values are copied to consumers before any event
		/// is forwarded, then the consumer list is walked on the device thread with no session
		/// passed.
		/// </summary>
		void Device_DataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
		{
			CopyCachedValuesToConsumers();
			ExecuteOnDeviceThread(null, delegate()
			{
				foreach (TorteRo.Common.ISessionContext sessionContext in ConsumerMap.Values)
				{
					// Only sessions for which IsRequestedEvent accepts the UnifiedPOS DataEvent
					// type receive the event; the others are skipped.
					if (IsRequestedEvent(typeof(UnifiedPOS.PointCardRW.V1_3.DataEvent), sessionContext))
					{
						// Each delivery runs on that consumer's own worker thread. It builds a
						// UnifiedPOS DataEvent from the device's Status, lets
						// RequestEventReplaceValues adjust it for the session, and invokes the
						// callback's DataEvent method by reflection.
						sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
						{
							UnifiedPOS.PointCardRW.V1_3.DataEvent Data = new UnifiedPOS.PointCardRW.V1_3.DataEvent(
								e.Status);
							UnifiedPOS.PointCardRW.V1_3.DataEvent eventData = RequestEventReplaceValues(sessionContext, Data);
							GetEventCallbackMethodInfo("DataEvent").Invoke(sessionContext.Callback, new object[] { eventData });
						});
					}
				}
			});
		}
	}
}
