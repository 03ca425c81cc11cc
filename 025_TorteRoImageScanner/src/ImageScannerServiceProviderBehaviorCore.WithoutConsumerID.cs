/*
 * Exposes a point-of-service image scanner through the UnifiedPOS ImageScanner V1_3 interface by
 * forwarding each property and method to a device object. Every member runs its work in a callback
 * passed to lockCom, which supplies a session context; ConcretizationDevice turns that context's
 * Device into the object actually called. Enum values cross between the UnifiedPOS and
 * Microsoft.PointOfService types through the Convert indexer, in both directions. Results leave a
 * callback by assigning captured locals that the member returns after lockCom completes. Some
 * methods also update session state, such as the requested event properties or the attached event
 * handlers.
 */
namespace TorteRo.ImageScanner
{
	using Microsoft.PointOfService;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using UnifiedPOS.ImageScanner.V1_3;
	using TorteRo.Common;

	/// <summary>
	/// ImageScanner Service Provider Class
	/// </summary>
	public partial class ImageScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ImageScanner.V1_3.ImageScanner, System.IDisposable
	{
	#region  Property

		/// <summary>
		/// Read-write pass-through; the getter and setter each make their own lockCom call, so a
		/// read followed by a write is two separate round trips to the device.
		/// </summary>
		public System.Boolean AutoDisable
		{
			get
			{
				// The result starts at the type's default and is returned unchanged unless the
				// callback assigns it, so every getter here depends on lockCom running the
				// callback before it returns.
				bool value = default(System.Boolean);
				// A lambda cannot hand back a value through lockCom, so it writes the captured
				// local instead.
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).AutoDisable;});
				return value;
			}
			set
			{
				// The setter's implicit value parameter is captured and assigned to the device
				// inside the callback.
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).AutoDisable = value;});
			}
		}

		/// <summary>
		/// Capability flags such as this one are read-only and copied straight from the device with
		/// no conversion.
		/// </summary>
		public System.Boolean CapAim
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapAim;});
				return value;
			}
		}

		public System.Boolean CapDecodeData
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapDecodeData;});
				return value;
			}
		}

		public System.Boolean CapHostTriggered
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapHostTriggered;});
				return value;
			}
		}

		public System.Boolean CapIlluminate
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapIlluminate;});
				return value;
			}
		}

		public System.Boolean CapImageData
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapImageData;});
				return value;
			}
		}

		public System.Boolean CapImageQuality
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapImageQuality;});
				return value;
			}
		}

		public System.Boolean CapVideoData
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapVideoData;});
				return value;
			}
		}


		public System.Boolean AimMode
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).AimMode;});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).AimMode = value;});
			}
		}

		/// <summary>
		/// A new list is built on each read, so callers get a fresh concatenation of all frames
		/// every time.
		/// </summary>
		public System.Collections.Generic.List<System.Byte> FrameData
		{
			get
			{
				List<Byte> list = new List<Byte>();
				// Each bitmap is encoded in its own RawFormat (an in-memory bitmap, which has none,
				// as BMP) and appended to one flat byte list, with no length or separator between
				// frames. With no frames the result is an empty list, not null.
				this.lockCom(sessionContext => {var bitmaps = ConcretizationDevice(sessionContext.Device).FrameData;
						foreach (var item in bitmaps) 
						{
							using (MemoryStream stream = new MemoryStream())
							{
								// Only the in-memory bitmap format is replaced; any other
								// RawFormat, such as JPEG, is written back in that same format.
								item.Save(stream, item.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid ? System.Drawing.Imaging.ImageFormat.Bmp : item.RawFormat);
								stream.Seek(0, SeekOrigin.Begin);
								list.AddRange(stream.ToArray());
							}
						}});
				return list;
			}
		}

		public UnifiedPOS.ImageScanner.V1_3.FrameType FrameType
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.FrameType value = default(UnifiedPOS.ImageScanner.V1_3.FrameType);
				// The device's enum goes through the Convert indexer and is then cast to the
				// UnifiedPOS type, so a device value with no entry in Convert fails here instead
				// of being cast numerically.
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.FrameType)Convert[ConcretizationDevice(sessionContext.Device).FrameType];});
				return value;
			}
		}

		public System.Boolean IlluminateMode
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).IlluminateMode;});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).IlluminateMode = value;});
			}
		}

		public UnifiedPOS.ImageScanner.V1_3.ImageMode ImageMode
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.ImageMode value = default(UnifiedPOS.ImageScanner.V1_3.ImageMode);
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.ImageMode)Convert[ConcretizationDevice(sessionContext.Device).ImageMode];});
				return value;
			}
			set
			{
				// Setters convert in the opposite direction: the UnifiedPOS value is looked up in
				// Convert and cast to the Microsoft.PointOfService enum before being assigned.
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).ImageMode = 
						(Microsoft.PointOfService.ImageMode)Convert[value];});
			}
		}

		public UnifiedPOS.ImageScanner.V1_3.ImageQuality ImageQuality
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.ImageQuality value = default(UnifiedPOS.ImageScanner.V1_3.ImageQuality);
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.ImageQuality)Convert[ConcretizationDevice(sessionContext.Device).ImageQuality];});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).ImageQuality = 
						(Microsoft.PointOfService.ImageQuality)Convert[value];});
			}
		}

		public System.Int32 VideoCount
		{
			get
			{
				int value = default(System.Int32);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).VideoCount;});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).VideoCount = value;});
			}
		}

		public System.Int32 VideoRate
		{
			get
			{
				int value = default(System.Int32);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).VideoRate;});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).VideoRate = value;});
			}
		}

		/// <summary>
		/// Read-only; converted like FrameType, with no setter.
		/// </summary>
		public UnifiedPOS.ImageScanner.V1_3.PowerReporting CapPowerReporting
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.PowerReporting value = default(UnifiedPOS.ImageScanner.V1_3.PowerReporting);
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];});
				return value;
			}
		}

		public System.Boolean CapStatisticsReporting
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;});
				return value;
			}
		}

		public System.Boolean CapUpdateStatistics
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;});
				return value;
			}
		}

		public System.String CheckHealthText
		{
			get
			{
				string value = default(System.String);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CheckHealthText;});
				return value;
			}
		}

		public System.Boolean Claimed
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).Claimed;});
				return value;
			}
		}

		public System.Boolean DeviceEnabled
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).DeviceEnabled = value;});
			}
		}

		public System.Boolean FreezeEvents
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).FreezeEvents;});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).FreezeEvents = value;});
			}
		}

		public UnifiedPOS.ImageScanner.V1_3.PowerNotification PowerNotify
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.PowerNotification value = default(UnifiedPOS.ImageScanner.V1_3.PowerNotification);
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];});
				return value;
			}
			set
			{
				this.lockCom(sessionContext => {ConcretizationDevice(sessionContext.Device).PowerNotify = 
						(Microsoft.PointOfService.PowerNotification)Convert[value];});
			}
		}

		public UnifiedPOS.ImageScanner.V1_3.PowerState PowerState
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.PowerState value = default(UnifiedPOS.ImageScanner.V1_3.PowerState);
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];});
				return value;
			}
		}

		public UnifiedPOS.ImageScanner.V1_3.ControlState State
		{
			get
			{
				UnifiedPOS.ImageScanner.V1_3.ControlState value = default(UnifiedPOS.ImageScanner.V1_3.ControlState);
				this.lockCom(sessionContext => {value = 
					(UnifiedPOS.ImageScanner.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];});
				return value;
			}
		}

		public System.Boolean CapCompareFirmwareVersion
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;});
				return value;
			}
		}

		public System.Boolean CapUpdateFirmware
		{
			get
			{
				bool value = default(System.Boolean);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;});
				return value;
			}
		}

		public System.String ServiceObjectDescription
		{
			get
			{
				string value = default(System.String);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;});
				return value;
			}
		}

		/// <summary>
		/// The Version reference reported by the device is returned as-is.
		/// </summary>
		public System.Version ServiceObjectVersion
		{
			get
			{
				Version value = default(System.Version);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;});
				return value;
			}
		}

		public System.String DeviceDescription
		{
			get
			{
				string value = default(System.String);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).DeviceDescription;});
				return value;
			}
		}

		public System.String DeviceName
		{
			get
			{
				string value = default(System.String);
				this.lockCom(sessionContext => {value = ConcretizationDevice(sessionContext.Device).DeviceName;});
				return value;
			}
		}

	#endregion

	#region  Method

	/// <summary>
	/// Each requested name is checked by reflection against the public properties of the device's
	/// runtime type, and the accepted names are stored on the session context. For example, with
	/// DeviceEnabled followed by Foo, DeviceEnabled is added first; Foo is then not found, so the
	/// whole list becomes null and an ArgumentException is thrown.
	/// </summary>
	public void SetPropertyNumber(PropertyNameList list)
		{
			this.lockCom(sessionContext => 
			{
				var device = ConcretizationDevice(sessionContext.Device);
				Type type = device.GetType();
				// Replacing the list up front means a call never merges with names accepted by an
				// earlier call.
				sessionContext.EventRequestProperties = new List<string>();
				foreach (string str in list) 
				{
					PropertyInfo property = type.GetProperty(str);
					if (null == property)
					{
						// Nulling the list before throwing keeps a half-validated set of names
						// from staying on the session.
						sessionContext.EventRequestProperties = null;
						throw new ArgumentException("Device does not have the specified property:" + str);
					}
					sessionContext.EventRequestProperties.Add(str);
				}
			});
		}
	/// <summary>
	/// Timeout is passed to Claim unchanged; its units and meaning of special values are the
	/// device's.
	/// </summary>
	public void ClaimDevice(System.Int32 Timeout)
		{
			this.lockCom(sessionContext => 
			{
				ConcretizationDevice(sessionContext.Device).Claim(Timeout);
			
			});
		}
	/// <summary>
	/// The ref arguments are copied into locals because C# does not allow ref parameters to be used
	/// inside a lambda; the results are written back only after lockCom returns.
	/// </summary>
	public void DirectIO(System.Int32 Command, ref System.Int32 Data, ref System.Object Obj)
		{
			int data = Data;
			object obj = Obj;
			Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
			this.lockCom(sessionContext => 
			{
				// The incoming object is cast to string, so a non-string Obj throws
				// InvalidCastException here, while a null Obj passes through as null.
				string str = (string)obj;
				// The text is re-encoded according to the session's legacy flag and code-page
				// setting before it reaches the device.
				string s = this.ConvertEncode(sessionContext.IsLegacySO, sessionContext.CodePageConversion, str);
				value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, data, s);
			});
			// Only a string result survives; any other object the device returns becomes null in
			// Obj.
			Obj = value.Object as String;
			Data = value.Data;
		}
	public void DisposeDevice()
		{
			this.lockCom(sessionContext => 
			{
				// Delegates to the overload that takes the session context, running it inside
				// lockCom.
				DisposeDevice(sessionContext);
			
			});
		}
	/// <summary>
	/// Events are frozen and the session's handlers detached before Release, so the release runs
	/// with no session handler attached.
	/// </summary>
	public void ReleaseDevice()
		{
			this.lockCom(sessionContext => 
			{
				// The current FreezeEvents value is saved so it can be restored once the release
				// finishes.
				var freeze = ConcretizationDevice(sessionContext.Device).FreezeEvents;
				ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
				ClearEventHandler(sessionContext);
				try
				{
					ConcretizationDevice(sessionContext.Device).Release();
				}
				finally
				{
					AddSessionEventHandler(sessionContext);
					ConcretizationDevice(sessionContext.Device).FreezeEvents = freeze;
				}
			
			});
		}
	public void ClearInput()
		{
			this.lockCom(sessionContext => 
			{
				ConcretizationDevice(sessionContext.Device).ClearInput();
			});
		}
	public void ClearInputProperties()
		{
			this.lockCom(sessionContext => 
			{
				ConcretizationDevice(sessionContext.Device).ClearInputProperties();
			});
		}
	public void AddStartSession()
		{
			this.lockCom(sessionContext => 
			{
				ConcretizationDevice(sessionContext.Device).StartSession();
			});
		}
	public void AddStopSession()
		{
			this.lockCom(sessionContext => 
			{
				ConcretizationDevice(sessionContext.Device).StopSession();
			});
		}
	/// <summary>
	/// The requested names decide which overload is used. With no names, the parameterless reset
	/// runs. With one name, an empty name selects all categories, M_ the manufacturer category, U_
	/// the UPOS category, and any other name one statistic. With two or more names, the array
	/// overload runs, so ["M_", "x"] resets the two names literally and does not reset a category.
	/// </summary>
	public void ResetStatistics(UnifiedPOS.ImageScanner.V1_3.StatisticList StatisticsBuffer)
		{
			this.lockCom(sessionContext => 
			{
				var dev = ConcretizationDevice(sessionContext.Device);
				List<string> sts = new List<string>();
				// Only each entry's Name is used; any other data in the buffer is ignored.
				foreach (var item in StatisticsBuffer) 
				{
					sts.Add(item.Name);
				}
				switch (sts.Count)
				{
					case 0:
						dev.ResetStatistics();
						break;
					case 1:
						var st = sts[0];
						switch (st)
						{
							case "":
								dev.ResetStatistics(StatisticCategories.All);
								break;
							case "M_":
								dev.ResetStatistics(StatisticCategories.Manufacturer);
								break;
							case "U_":
								dev.ResetStatistics(StatisticCategories.Upos);
								break;
							default:
								dev.ResetStatistic(st);
								break;
						}
						break;
					default:
						dev.ResetStatistics(sts.ToArray());
						break;
				}
			});
		}
	/// <summary>
	/// Uses the same name-to-overload choice as ResetStatistics. For example, a single U_ returns
	/// the UPOS category, while no names calls the parameterless overload. The string returned is
	/// whatever the chosen device call produces.
	/// </summary>
	public System.String RetrieveStatistics(UnifiedPOS.ImageScanner.V1_3.StatisticList StatisticsBuffer)
		{
			// This stays null if the callback never assigns it.
			string rsStr = default(System.String);
			this.lockCom(sessionContext => 
			{
				var dev = ConcretizationDevice(sessionContext.Device);
				List<string> sts = new List<string>();
				foreach (var item in StatisticsBuffer) 
				{
					sts.Add(item.Name);
				}
				switch (sts.Count)
				{
					case 0:
						rsStr = dev.RetrieveStatistics();
						break;
					case 1:
						var st = sts[0];
						switch (st)
						{
							case "":
								rsStr = dev.RetrieveStatistics(StatisticCategories.All);
								break;
							case "M_":
								rsStr = dev.RetrieveStatistics(StatisticCategories.Manufacturer);
								break;
							case "U_":
								rsStr = dev.RetrieveStatistics(StatisticCategories.Upos);
								break;
							default:
								rsStr = dev.RetrieveStatistic(st);
								break;
						}
						break;
					default:
						rsStr = dev.RetrieveStatistics(sts.ToArray());
						break;
				}
			});
			return rsStr;
		}
	/// <summary>
	/// The level is mapped through Convert and cast to the Microsoft.PointOfService
	/// HealthCheckLevel before CheckHealth runs; the outcome is exposed afterwards through
	/// CheckHealthText.
	/// </summary>
	public void HealthCheck(UnifiedPOS.ImageScanner.V1_3.HealthCheckLevel Level)
		{
			this.lockCom(sessionContext => 
			{
				ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
			});
		}

	#endregion

	}
}
