/*
 * Exposes a check scanner as a web service by running each operation as the matching POS for .NET
 * CheckScanner call on the session's device, mostly through ExecuteDeviceMethodOnSTAThreadWait,
 * which supplies the session context. UnifiedPOS V1_3 enum values go through the Convert table on
 * the way in, and device events go through EventConvert on the way out to the consumer's event
 * port. Statistics operations choose a device overload from how many names arrive and whether a
 * single name is empty, "M_" or "U_". Firmware operations write the uploaded bytes to a temporary
 * file, record it in the session's deletion list, then pass its path to the device.
 * CheckScannerService is the hosted class: one instance, concurrent calls, and a session timeout
 * check period read from app settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using UnifiedPOS.Packaging;
using TorteRo.Common;
using S = TorteRo.Common.Serializer;
using U = TorteRo.Common.UploadFileManager;

namespace TorteRo.CheckScanner
{
	public partial class CheckScannerServiceProviderBehaviorCore
		: ServiceProviderBehavior, UnifiedPOS.CheckScanner.V1_3.CheckScanner, IDisposable
	{
		#region Device Method

		/// <summary>
		/// Timeout is passed to the device unchanged; the session and its device come from the
		/// context that ExecuteDeviceMethodOnSTAThreadWait hands to the delegate, as in every
		/// device method here.
		/// </summary>
		public void BeginInsertion( System.Int32 Timeout )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).BeginInsertion( Timeout ) );
		}

		public void BeginRemoval( System.Int32 Timeout )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).BeginRemoval( Timeout ) );
		}

		public void ClearImage( UnifiedPOS.CheckScanner.V1_3.CheckImageClear By )
		{
			// By is looked up in the Convert table and cast to the POS for .NET CheckImageClear
			// before the device sees it, because the service and device enum types differ.
			this.ExecuteDeviceMethodOnSTAThreadWait( 
				sessionContext => ConcretizationDevice( sessionContext.Device ).ClearImage( 
					(Microsoft.PointOfService.CheckImageClear) CheckScannerServiceProviderBehaviorCore.Convert[By] ) );
		}

		public void DefineCropArea( System.Int32 CropAreaID, System.Int32 X, System.Int32 Y, System.Int32 CX, System.Int32 CY )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).DefineCropArea( CropAreaID, X, Y, CX, CY ) );
		}

		public void EndInsertion(  )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).EndInsertion() );
		}

		public void EndRemoval(  )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).EndRemoval() );
		}

		public void RetrieveImage( System.Int32 CropAreaID )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).RetrieveImage( CropAreaID ) );
		}

		/// <summary>
		/// Same enum mapping as ClearImage, here from the service CheckImageLocate to the POS for
		/// .NET one.
		/// </summary>
		public void RetrieveMemory( UnifiedPOS.CheckScanner.V1_3.CheckImageLocate By )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( 
				sessionContext => ConcretizationDevice( sessionContext.Device ).RetrieveMemory( 
					(Microsoft.PointOfService.CheckImageLocate) CheckScannerServiceProviderBehaviorCore.Convert[By] ) );
		}

		public void StoreImage( System.Int32 CropAreaID )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).StoreImage( CropAreaID ) );
		}

		#endregion

		#region PosCommon Method

		/// <summary>
		/// Level goes through the Convert table before reaching the device's CheckHealth.
		/// </summary>
		public void CheckHealth( UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel Level )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( 
				sessionContext => ConcretizationDevice( sessionContext.Device ).CheckHealth( 
					(Microsoft.PointOfService.HealthCheckLevel) CheckScannerServiceProviderBehaviorCore.Convert[Level] ) );
		}

		public void Claim( System.Int32 Timeout )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => ConcretizationDevice( sessionContext.Device ).Claim( Timeout ) );
		}

		/// <summary>
		/// Obj is cast to string, so a non-string Obj throws inside the delegate; the string is
		/// passed through CSN using the session's legacy flag and code page before the device call,
		/// and the returned object goes back through CNS.
		/// </summary>
		public UnifiedPOS.CheckScanner.V1_3.DirectIOData DirectIO( System.Int32 Command, System.Int32 Data, System.Object Obj )
		{
			// Captured by the delegate; stays null when the device call does not assign it.
			Microsoft.PointOfService.DirectIOData value = null;
			
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext =>
				{
			        string wk = (string) Obj;

			        var isLegacySO = sessionContext.IsLegacySO;
			        var codePageConversion = sessionContext.CodePageConversion;
			        string str_Obj = CSN( isLegacySO, codePageConversion, wk );

			        value = ConcretizationDevice( sessionContext.Device ).DirectIO( Command, Data, str_Obj );       
			    } );

            // A null result from the device yields a null reply rather than an empty DirectIOData.
            if( null != value )
			{
                return new UnifiedPOS.CheckScanner.V1_3.DirectIOData {
                          Data = value.Data
                        , Obj = CNS( value.Object )
                    };
			}

		    return null;
		}

		/// <summary>
		/// Release runs with events frozen and consumer notification switched off; the finally
		/// block restores both even when Release throws, putting FreezeEvents back to its saved
		/// value after notification is enabled again.
		/// </summary>
		public void ReleaseDevice(  )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext =>
				{
					var isFreezeEvents = ConcretizationDevice( sessionContext.Device ).FreezeEvents;
					ConcretizationDevice( sessionContext.Device ).FreezeEvents = true;
					DisableEventNotification( sessionContext );
					try
					{
						ConcretizationDevice( sessionContext.Device ).Release();
					}
					finally
					{
						EnableEventNotification( sessionContext );
						ConcretizationDevice( sessionContext.Device ).FreezeEvents = isFreezeEvents;
					}
				} );
		}

		/// <summary>
		/// Only the Name of each entry is used; values in the buffer are ignored for a reset.
		/// </summary>
		public void ResetStatistics( UnifiedPOS.CheckScanner.V1_3.StatisticList StatisticsBuffer )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext =>
            {
		        var device = ConcretizationDevice(sessionContext.Device);
		        var names = new List<string>();
                foreach (var obj in StatisticsBuffer)
                {
                    names.Add(obj.Name);
                }
		        // Zero names resets everything with the parameterless overload; one name is
		        // checked against the category markers; two or more go as an array, so ["a","M_"]
		        // resets the statistics "a" and "M_" by name, while ["M_"] alone resets the
		        // Manufacturer category.
		        switch (names.Count)
		        {
                    case 0:
		                device.ResetStatistics();
		                break;
                    case 1:
                        string name = names[0];
                        switch (name)
                        {
                            // An empty single name selects StatisticCategories.All, which differs
                            // from an empty buffer only in the overload used.
                            case "":
		                        device.ResetStatistics(StatisticCategories.All);
                                break;
                            case "M_":
		                        device.ResetStatistics(StatisticCategories.Manufacturer);
                                break;
                            case "U_":
		                        device.ResetStatistics(StatisticCategories.Unified);
                                break;
                            default:
		                        device.ResetStatistic(name);
                                break;
                        }
                        break;
                    default:
		                device.ResetStatistics(names.ToArray());
                        break;
		        }
			} );
		}

		/// <summary>
		/// Uses the same dispatch as ResetStatistics, so ["U_"] returns the Unified category and
		/// ["x"] the one statistic named "x"; the device's string result is wrapped in
		/// RetrieveStatisticsResult.
		/// </summary>
		public UnifiedPOS.CheckScanner.V1_3.RetrieveStatisticsResult RetrieveStatistics( UnifiedPOS.CheckScanner.V1_3.StatisticList StatisticsBuffer )
		{
			// Captured by the delegate; if no branch assigns it, the reply carries a null string.
			string res = null;
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext =>
			    {
			        var device = ConcretizationDevice(sessionContext.Device);
			        var names = new List<string>();
			        foreach (var obj in StatisticsBuffer)
			        {
			            names.Add(obj.Name);
			        }
			        switch (names.Count)
			        {
			            case 0:
			                res = device.RetrieveStatistics();
			                break;
			            case 1:
			                string name = names[0];
			                switch (name)
			                {
			                    case "":
			                        res = device.RetrieveStatistics(StatisticCategories.All);
			                        break;
			                    case "M_":
			                        res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
			                        break;
			                    case "U_":
			                        res = device.RetrieveStatistics(StatisticCategories.Unified);
			                        break;
			                    default:
			                        res = device.RetrieveStatistic(name);
			                        break;
			                }
			                break;
			            default:
			                res = device.RetrieveStatistics(names.ToArray());
			                break;
			        }
			    } );
			// タプルが需要を満たすかどうかを確かめてからでないと、リターンタイプを変更できないので、
			// ここで具象型に再変換する。
		    return new UnifiedPOS.CheckScanner.V1_3.RetrieveStatisticsResult {
                                                       res = (string)res
                                                       };
        }

		/// <summary>
		/// Each entry becomes a Statistic of its Name and Value, and the dispatch mirrors
		/// ResetStatistics except for the empty case.
		/// </summary>
		public void UpdateStatistics( UnifiedPOS.CheckScanner.V1_3.StatisticList StatisticsBuffer )
		{
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext =>
			{
		        var device = ConcretizationDevice(sessionContext.Device);
		        var statistics = new List<Statistic>();
                foreach (var obj in StatisticsBuffer)
                {
                    statistics.Add(new Statistic(obj.Name, obj.Value));
                }
		        switch (statistics.Count)
		        {
                    // With no entries the array overload is still called, with an empty array,
                    // unlike Reset and Retrieve which use their parameterless overloads.
                    case 0:
		                device.UpdateStatistics(statistics.ToArray());
		                break;
                    case 1:
                        var stat = statistics[0];
                        string name = stat.Name;
                        switch (name)
                        {
                            // A category marker applies the single entry's Value to the whole
                            // category, e.g. {"M_", 5} updates every manufacturer statistic with
                            // 5.
                            case "":
		                        device.UpdateStatistics(StatisticCategories.All, stat.Value);
                                break;
                            case "M_":
		                        device.UpdateStatistics(StatisticCategories.Manufacturer, stat.Value);
                                break;
                            case "U_":
		                        device.UpdateStatistics(StatisticCategories.Unified, stat.Value);
                                break;
                            default:
		                        device.UpdateStatistic(stat.Name, stat.Value);
                                break;
                        }
                        break;
                    default:
		                device.UpdateStatistics(statistics.ToArray());
                        break;
		        }
			} );
		}

		#endregion

		#region UPOS CheckScanner Service Specific WSMethod
		
		/// <summary>
		/// Unlike the device methods above, the session is found from the explicit ConsumerID and
		/// the work runs through DeviceThread.ExecuteOnWorkerThread; the bytes are written to a
		/// temporary file first so the device receives a path.
		/// </summary>
		public UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult CompareFirmwareVersion( string ConsumerID, byte[] fileArray )
		{
			UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult result = null;
			// Operation for Host to Device Synchronous Method
			var tempFileName = U.WriteToFile( fileArray );
			
			// Change device context
			var sessionContext = GetSessionContext( ConsumerID );

			// The file name is added to the session's deletion list before the device call, so it
			// is registered even if CompareFirmwareVersion throws.
			sessionContext.DeviceThread.ExecuteOnWorkerThread( () => 
			    {
			        // As long as the temporary file has been accessed even once
			        // it will be deleted by CloseDevice
			        // Add at this timing to the deleted temporary file list
			        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add( tempFileName );
			        	
			        // Concretizer
			        result = (UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult) CheckScannerServiceProviderBehaviorCore.Convert[
                        ConcretizationDevice( sessionContext.Device ).CompareFirmwareVersion( tempFileName ) ];
			    } );
			// no file Job
			
			return result;
		 }
		
		
		
		/// <summary>
		/// Same file handling as CompareFirmwareVersion, but nothing is returned to the caller once
		/// the device call has been made on the worker thread.
		/// </summary>
		public void UpdateFirmware( string ConsumerID, byte[] fileArray )
		{
			// Operation for Host to Device Asynchronous Method
			var tempFileName = U.WriteToFile( fileArray );
			
			// Change device context
			var sessionContext = GetSessionContext( ConsumerID );

			sessionContext.DeviceThread.ExecuteOnWorkerThread( () => 
			    {
			        // As long as the temporary file has been accessed even once
			        // it will be deleted by CloseDevice
			        // Add at this timing to the deleted temporary file list
			        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add( tempFileName );
			        	
					ConcretizationDevice( sessionContext.Device ).UpdateFirmware( tempFileName );
			    } );
			// no file Job
			
		 }
		
		#endregion
		
		#region DeviceEvent Delegate
		/// <summary>
		/// The session is found from the device that raised the event. When the session carries
		/// EventRequestProperties, each named property is read from the device by reflection and
		/// sent with DataContainedEvent; otherwise the plain legacy DataEvent is sent.
		/// </summary>
		protected override void DataEventDeviceEventHandler( object sender, Microsoft.PointOfService.DataEventArgs e )
		{
			var sessionContext = base.GetSessionContext( base.ConcretizationDevice( sender ) );
			var retry = false;
			// Delivery is retried only on TimeoutException or EndpointNotFoundException. Each retry
			// waits a second, has no count limit, and stops only once the session reports closed.
			// Any other exception is logged and the event is dropped. The same loop is used by
			// every handler below.
			do
			{
				try
				{
					// In the case of other than legacy
					if( null != sessionContext.EventRequestProperties )
					{
						var device = base.ConcretizationDevice( sessionContext.Device );
						// The runtime type is used, so properties declared only on the concrete
						// device class can be requested too.
						var t = device.GetType();
						var pl = new UnifiedPOS.CheckScannerEvents.V1_3.ParameterList();
						foreach( var p in sessionContext.EventRequestProperties )
						{
							// A name that is not a public property makes GetProperty return null,
							// and the resulting exception takes the non-retry path: logged, event
							// dropped.
							var v = t.GetProperty( p ).GetValue( device, null );
							// As (Object) for DataContainedEvent can be received.
							pl.Add( p, v );
						}
						var dcedn = base.ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).DataContainedEvent( 
							sessionContext.ConsumerID, sessionContext.Device.ToString(),
							e.EventId, e.TimeStamp,e.Status, pl 
						);	
						// The consumer's reply decides follow-up on the device: input properties
						// are cleared first, then DataEventEnabled is turned back on if asked.
						if( dcedn.CallClearInputProperties ) device.ClearInputProperties();
						if( dcedn.SetDataEventEnabled ) device.DataEventEnabled = true;
					}
						// legacy
					else
					{
						base.ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).DataEvent( 
							sessionContext.ConsumerID, sessionContext.Device.ToString(),
							e.EventId, e.TimeStamp, e.Status 
						);	
					}
					retry = false;
				}
				catch( Exception crash )
				{
					// Only these two network failures are treated as transient; the sleep below
					// blocks the thread that raised the device event for one second per attempt.
					if( crash is System.TimeoutException || crash is EndpointNotFoundException )
					{
						retry = true;
						if( sessionContext.IsClosed )
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
							break;
						}
						else
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
							Thread.Sleep(1000);
						}
					}
					else 
					{
						Log( MethodInfo.GetCurrentMethod(), crash );
						break;
					}
				}
			} while( retry );
		}
		
		
		/// <summary>
		/// The event's Object is cast to string and converted with CSN for the consumer; the
		/// consumer's reply is written back into e so the device receives the answered Data and
		/// Object.
		/// </summary>
		protected override void DirectIOEventDeviceEventHandler( object sender, Microsoft.PointOfService.DirectIOEventArgs e )
		{
			var sessionContext = base.GetSessionContext( base.ConcretizationDevice( sender ) );
			var retry = false;
			do
			{
				try
				{ 
				    var wk = (string) e.Object;

				    var isLegacySO = sessionContext.IsLegacySO;
				    var codePageConversion = sessionContext.CodePageConversion;
				    string str_Object = CSN( isLegacySO, codePageConversion, wk );

				    var res = base.ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).DirectIOEvent( 
						sessionContext.ConsumerID, sessionContext.Device.ToString(),
						e.EventId, e.TimeStamp,e.EventNumber, e.Data, str_Object );	
					
					e.Data = res.Data;
					// CTC converts the reply string back using the same legacy flag and code page
					// captured before the call.
					e.Object = CTC( isLegacySO, codePageConversion, (string) res.Obj );
					retry = false;
				}
				catch( Exception crash )
				{
					if( crash is System.TimeoutException || crash is EndpointNotFoundException )
					{
						retry = true;
						if( sessionContext.IsClosed )
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
							break;
						}
						else
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
							Thread.Sleep(1000);
						}
					}
					else 
					{
						Log( MethodInfo.GetCurrentMethod(), crash );
						break;
					}
				}
			} while( retry );
		}
		
		/// <summary>
		/// Error code, locus and response are mapped to the event-service enums through
		/// EventConvert, and the consumer's chosen response is mapped back into e.ErrorResponse for
		/// the device.
		/// </summary>
		protected override void ErrorEventDeviceEventHandler( object sender, Microsoft.PointOfService.DeviceErrorEventArgs e )
		{			
			var sessionContext = base.GetSessionContext( base.ConcretizationDevice( sender ) );
			var retry = false;
			do
			{
				try
				{
					var res = base.ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).ErrorEvent(
						sessionContext.ConsumerID, sessionContext.Device.ToString(),
						e.EventId, e.TimeStamp, 
						(UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode) CheckScannerServiceProviderBehaviorCore.EventConvert[e.ErrorCode], e.ErrorCodeExtended,
						(UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus) CheckScannerServiceProviderBehaviorCore.EventConvert[e.ErrorLocus],
						(UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse) CheckScannerServiceProviderBehaviorCore.EventConvert[e.ErrorResponse]
						);
					e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse) CheckScannerServiceProviderBehaviorCore.EventConvert[res];
					retry = false;
				}
				catch( Exception crash )
				{
					if( crash is System.TimeoutException || crash is EndpointNotFoundException )
					{
						retry = true;
						if( sessionContext.IsClosed )
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
							// When the session has closed, the device is told to clear the error
							// since no consumer can answer; on other exceptions e.ErrorResponse
							// keeps whatever the device set.
							e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
							break;
						}
						else
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
							Thread.Sleep(1000);
						}
					}
					else 
					{
						Log( MethodInfo.GetCurrentMethod(), crash );
						break;
					}
				}
			} while( retry );
		}

		/// <summary>
		/// The try body only clears retry, so nothing is sent to the consumer and the loop always
		/// ends after one pass.
		/// </summary>
		protected override void OutputCompleteEventDeviceEventHandler( object sender, UnifiedPOS.Packaging.OutputCompleteEventArgs e )
		{
			var sessionContext = base.GetSessionContext( base.ConcretizationDevice( sender ) );
			var retry = false;
			do
			{
				try
				{
					retry = false;
				}
				catch( Exception crash )
				{
					if( crash is System.TimeoutException || crash is EndpointNotFoundException )
					{
						retry = true;
						if( sessionContext.IsClosed )
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
							break;
						}
						else
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
							Thread.Sleep(1000);
						}
					}
					else 
					{
						Log( MethodInfo.GetCurrentMethod(), crash );
						break;
					}
				}
			} while( retry );
		}

		/// <summary>
		/// Forwards the status value to the consumer; the reply carries nothing back to the device.
		/// </summary>
		protected override void StatusUpdateEventDeviceEventHandler( object sender, Microsoft.PointOfService.StatusUpdateEventArgs e )
		{
			var sessionContext = base.GetSessionContext( base.ConcretizationDevice( sender ) );
			var retry = false;
			do
			{
				try
				{
					base.ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).StatusUpdateEvent(
						sessionContext.ConsumerID, sessionContext.Device.ToString(),
						e.EventId, e.TimeStamp, e.Status
					);	
					retry = false;
				}
				catch( Exception crash )
				{
					if( crash is System.TimeoutException || crash is EndpointNotFoundException )
					{
						retry = true;
						if( sessionContext.IsClosed )
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
							break;
						}
						else
						{
							Log( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
							Thread.Sleep(1000);
						}
					}
					else 
					{
						Log( MethodInfo.GetCurrentMethod(), crash );
						break;
					}
				}
			} while( retry );
		}
		#endregion
		
		#region WS-POS Original Functions
		/// <summary>
		/// BinaryConversion exists only on legacy control objects, so any other session reports 0.
		/// </summary>
		public int GetBinaryConversion()
		{
			int value = 0;
			
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => 
			    {
			        if( sessionContext.IsLegacySO )
			        	value = (int) ((Microsoft.PointOfService.ILegacyControlObject) sessionContext.Device).BinaryConversion;
			    	else value = (int) 0;
			    } );
			return value;
		}
		
		/// <summary>
		/// The integer is cast straight to BinaryConversion without a range check; for non-legacy
		/// sessions the call does nothing.
		/// </summary>
		public void SetBinaryConversion(int binaryConversion)
		{		
			this.ExecuteDeviceMethodOnSTAThreadWait( sessionContext => 
			    {
			        if( sessionContext.IsLegacySO )
			    	((Microsoft.PointOfService.ILegacyControlObject) sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion) binaryConversion;
			    } );
		}
		#endregion
	}
	
	/// <summary>
	/// One service object serves every consumer and calls may run concurrently, so per-consumer
	/// state lives in the session contexts looked up per call.
	/// </summary>
	[System.ServiceModel.ServiceBehaviorAttribute( Namespace="http://www.nrf-arts.org/UnifiedPOS/CheckScanner/", InstanceContextMode=InstanceContextMode.Single, ConcurrencyMode=ConcurrencyMode.Multiple)]
	public class CheckScannerService : CheckScannerServiceProviderBehaviorCore
	{
		const string DeviceControlDescription = "WS-POS Implementation POS for .net CheckScanner Device";
		
		/// <summary>
		/// These two versions are reported for the device control and the WS-POS layer, here 1.13.0
		/// and 1.2.1.
		/// </summary>
		static private UnifiedPOS.CheckScanner.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.CheckScanner.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };
		static private UnifiedPOS.CheckScanner.V1_3.UposVersion _wsposVersion = new UnifiedPOS.CheckScanner.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };
		/// <summary>
		/// If the CheckScannerService_ProviderSessionTimeoutCheckPeriod setting is absent the
		/// period is 1; a present but non-numeric value makes int.Parse throw and the service fails
		/// to construct.
		/// </summary>
		public CheckScannerService():
			base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, 
			     TorteRo.Common.StringArrayContainsHelper.Contains( System.Configuration.ConfigurationManager.AppSettings.AllKeys, "CheckScannerService_ProviderSessionTimeoutCheckPeriod" ) ?
			     int.Parse(System.Configuration.ConfigurationManager.AppSettings["CheckScannerService_ProviderSessionTimeoutCheckPeriod"]) : 1
			    )
		{
		}
	}			
}
