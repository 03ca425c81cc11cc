/*
 * Exposes a fiscal printer through the UnifiedPOS.FiscalPrinter.V1_3 contract by forwarding every
 * property and method to a device object. Each member passes a delegate to AccessDevice, which
 * supplies a session context. Inside the delegate, ConcretizationDevice turns
 * sessionContext.Device into the object whose member of the same name is read, written or called.
 * Enum values cross between the contract's types and the Microsoft.PointOfService types through
 * the Convert indexer, in both directions. Results come back through locals that the delegate
 * assigns and the member returns afterwards. No fields are declared here, so any order the fiscal
 * calls need, such as Begin before End, is left to the device.
 */
using System;
using System.Collections.Generic;
using UnifiedPOS.FiscalPrinter.V1_3;
using System.ServiceModel;
using TorteRo.Common;

namespace TorteRo.FiscalPrinter {
	public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, IDisposable {
		#region Constructor
		/// <summary>
		/// Adds no setup of its own beyond the base constructor; the members below reach the device
		/// only when they are called, each through its own AccessDevice call.
		/// </summary>
		public FiscalPrinterServiceProviderBehaviorCore( ) : base( ) { }
		#endregion

		#region Public properties

		#region Device common properties

		#region CapPowerReporting implementation

		/// <summary>
		/// Read-only. The device's power-reporting value is mapped through Convert and cast to the
		/// contract enum. The local starts at default(PowerReporting), the enum's zero value, so
		/// that zero is returned if the delegate never runs.
		/// </summary>
		public PowerReporting CapPowerReporting {
			get {
                PowerReporting value = default( PowerReporting );

                // The delegate writes into the captured local, and the getter reads it after
                // AccessDevice returns. The device value is seen only if AccessDevice runs the
                // delegate before it returns; a deferred call would leave the default in place.
                AccessDevice( sessionContext => {
                    // Convert maps the device-side enum value to its contract counterpart, and the
                    // explicit cast gives it the contract's PowerReporting type. The same
                    // lookup-then-cast shape is used by every enum getter below.
                    value = ( PowerReporting )Convert[
                        ConcretizationDevice( sessionContext.Device ).CapPowerReporting
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region CapStatisticsReporting implementation

		/// <summary>
		/// Plain bool passthrough with no conversion. It yields false when the delegate is not run,
		/// which a caller cannot tell apart from a device that really reports false.
		/// </summary>
		public bool CapStatisticsReporting {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).CapStatisticsReporting;
                } );

                return value;
			}
		}

		#endregion

		#region CapUpdateStatistics implementation

		/// <summary>
		/// Same passthrough shape as CapStatisticsReporting, reading the device's
		/// CapUpdateStatistics flag unchanged.
		/// </summary>
		public bool CapUpdateStatistics {
			get { 
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).CapUpdateStatistics;
                } );

                return value;
            }
		}

		#endregion

		#region CheckHealthText implementation

		/// <summary>
		/// Returns the device's text as is. The local starts at null, so null comes back if the
		/// delegate is not run.
		/// </summary>
		public string CheckHealthText {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).CheckHealthText;
                } );

                return value;
			}
		}

		#endregion

		#region Claimed implementation

		/// <summary>
		/// Read fresh from the device on every access. Release checks this same device property
		/// itself, so it does not depend on an earlier read of this getter.
		/// </summary>
		public bool Claimed {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).Claimed;
                } );

                return value;
			}
		}

		#endregion

		#region DeviceEnabled implementation

		/// <summary>
		/// The getter and setter each make a separate AccessDevice call. Setting a value and then
		/// reading it back is therefore two device accesses, and the read reflects whatever the
		/// device reports at that moment.
		/// </summary>
		public bool DeviceEnabled {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).DeviceEnabled;
                } );

                return value;
			}
			// The setter's implicit value is captured by the delegate and assigned to the device
			// unchanged. Any check on whether the device may be enabled now happens on the device
			// side, not here.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).DeviceEnabled = value;
                } );
			}
		}

		#endregion

		#region FreezeEvents implementation

		/// <summary>
		/// Forwards FreezeEvents in both directions without conversion; whether events are held
		/// back is decided entirely by the device.
		/// </summary>
		public bool FreezeEvents {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).FreezeEvents;
                } );

                return value;
			}
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).FreezeEvents = value;
                } );
			}
		}

		#endregion

		#region PowerNotify implementation

		/// <summary>
		/// PowerNotify needs conversion in both directions: device to contract in the getter, and
		/// contract to device in the setter.
		/// </summary>
		public PowerNotification PowerNotify {
			get {
                PowerNotification value = default( PowerNotification );

                AccessDevice( sessionContext => {
                    // The device value is mapped through Convert and cast to the contract's
                    // PowerNotification.
                    value = ( PowerNotification )Convert[
                        ConcretizationDevice( sessionContext.Device ).PowerNotify
                    ];
                } );

                return value;
			}
			// The reverse of the getter: the contract value is looked up in Convert and cast to
			// Microsoft.PointOfService.PowerNotification before it is assigned. Convert must
			// therefore hold mappings for both directions for a round trip to keep its value.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).PowerNotify = ( Microsoft.PointOfService.PowerNotification )Convert[ value ];
                } );
			}
		}

		#endregion

		#region PowerState implementation

		/// <summary>
		/// Read-only. The device's current power state is mapped to the contract enum.
		/// </summary>
		public PowerState PowerState {
			get {
                PowerState value = default( PowerState );

                AccessDevice( sessionContext => {
                    value = ( PowerState )Convert[
                        ConcretizationDevice( sessionContext.Device ).PowerState
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region State implementation

		/// <summary>
		/// Read-only. The device's control state is mapped to ControlState; its zero value is
		/// returned if the delegate does not run.
		/// </summary>
		public ControlState State {
			get {
                ControlState value = default( ControlState );

                AccessDevice( sessionContext => {
                    value = ( ControlState )Convert[
                        ConcretizationDevice( sessionContext.Device ).State
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region CapCompareFirmwareVersion implementation
		
		/// <summary>
		/// Forwards the device's capability flag unchanged.
		/// </summary>
		public bool CapCompareFirmwareVersion {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).CapCompareFirmwareVersion;
                } );

                return value;
            }
		}

		#endregion

		#region CapUpdateFirmware implementation

		/// <summary>
		/// Forwards the device's firmware-update capability flag unchanged.
		/// </summary>
		public bool CapUpdateFirmware {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).CapUpdateFirmware;
                } );

                return value;
			}
		}

		#endregion

		#region ServiceObjectDescription implementation

		/// <summary>
		/// Passes the device's description string through; null if the delegate is not run.
		/// </summary>
		public string ServiceObjectDescription {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).ServiceObjectDescription;
                } );

                return value;
			}
		}

		#endregion

		#region ServiceObjectVersion implementation

		/// <summary>
		/// Version is a reference type, so default(Version) is null and a caller must expect null
		/// when the delegate is not run. When it does run, the reference comes straight from the
		/// device.
		/// </summary>
		public Version ServiceObjectVersion {
			get {
                Version value = default( Version );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).ServiceObjectVersion;
                } );

                return value;
			}
		}

		#endregion

		#region DeviceDescription implementation

		/// <summary>
		/// Passes the device description through unchanged.
		/// </summary>
		public string DeviceDescription {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).DeviceDescription;
                } );

                return value;
			}
		}

		#endregion

		#region DeviceName implementation

		/// <summary>
		/// Passes the device name through unchanged.
		/// </summary>
		public string DeviceName {
			get {
				string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).DeviceName;
                } );

                return value;
			}
		}

		#endregion

		#endregion

		#region Device specific properties

		#region DuplicateReceipt implementation

		/// <summary>
		/// Read and written straight through with no conversion. The device alone decides what the
		/// flag affects.
		/// </summary>
		public bool DuplicateReceipt {
			get {
				bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).DuplicateReceipt;
                } );

                return value;
			}
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).DuplicateReceipt = value;
                } );
			}
		}

		#endregion

		#region ErrorLevel implementation

		/// <summary>
		/// Read-only. The device's error level is mapped through Convert to FiscalErrorLevel.
		/// </summary>
		public FiscalErrorLevel ErrorLevel {
			get {
                FiscalErrorLevel value = default( FiscalErrorLevel );

                AccessDevice( sessionContext => {
                    value = ( FiscalErrorLevel )Convert[
                        ConcretizationDevice( sessionContext.Device ).ErrorLevel
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region ErrorOutId implementation

		/// <summary>
		/// Read-only int passthrough; 0 is returned if the delegate does not run.
		/// </summary>
		public int ErrorOutId {
			get {
                int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).ErrorOutId;
                } );

                return value;
			}
		}

		#endregion

		#region ErrorState implementation

		/// <summary>
		/// Uses FiscalPrinterState, the same contract enum as PrinterState, and maps the device's
		/// ErrorState through the same Convert lookup.
		/// </summary>
		public FiscalPrinterState ErrorState {
			get {
                FiscalPrinterState value = default( FiscalPrinterState );

                AccessDevice( sessionContext => {
                    value = ( FiscalPrinterState )Convert[
                        ConcretizationDevice( sessionContext.Device ).ErrorState
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region ErrorStation implementation

		/// <summary>
		/// Read-only. The device's error station is mapped to FiscalPrinterStations. The same
		/// contract type is converted back to the device type in PrintNormal, BeginFixedOutput and
		/// ValidateData.
		/// </summary>
		public FiscalPrinterStations ErrorStation {
			get {
                FiscalPrinterStations value = default( FiscalPrinterStations );

                AccessDevice( sessionContext => {
                    value = ( FiscalPrinterStations )Convert[
                        ConcretizationDevice( sessionContext.Device ).ErrorStation
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region ErrorString implementation

		/// <summary>
		/// Passes the device's error string through; null if the delegate does not run.
		/// </summary>
		public string ErrorString {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).ErrorString;
                } );

                return value;
			}
		}

		#endregion

		#region FiscalReceiptStation implementation

		/// <summary>
		/// Both accessors convert: device to contract on read, and contract to
		/// Microsoft.PointOfService.FiscalReceiptStation on write.
		/// </summary>
		public FiscalReceiptStation FiscalReceiptStation {
			get {
                FiscalReceiptStation value = default( FiscalReceiptStation );

                AccessDevice( sessionContext => {
                    value = ( FiscalReceiptStation )Convert[
                        ConcretizationDevice( sessionContext.Device ).FiscalReceiptStation
                    ];
                } );

                return value;
			}
			// The contract value is translated through Convert before it reaches the device, so a
			// value Convert cannot map is handled by Convert, not by the device.
			set {
                AccessDevice( sessionContext => {
				    ConcretizationDevice( sessionContext.Device ).FiscalReceiptStation = ( Microsoft.PointOfService.FiscalReceiptStation )Convert[ value ];
                } );
			}
		}

		#endregion

		#region FiscalReceiptType implementation

		/// <summary>
		/// Converted in both directions like FiscalReceiptStation, using the FiscalReceiptType pair
		/// of enums.
		/// </summary>
		public FiscalReceiptType FiscalReceiptType {
			get {
                FiscalReceiptType value = default( FiscalReceiptType );

                AccessDevice( sessionContext => {
                    value = ( FiscalReceiptType )Convert[
                        ConcretizationDevice( sessionContext.Device ).FiscalReceiptType
                    ];
                } );

                return value;
			}
			// The contract value is mapped to Microsoft.PointOfService.FiscalReceiptType and then
			// assigned on the device.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).FiscalReceiptType = ( Microsoft.PointOfService.FiscalReceiptType )Convert[ value ];
                } );
			}
		}

		#endregion

		#region FlagWhenIdle implementation

		/// <summary>
		/// bool forwarded both ways without conversion.
		/// </summary>
		public bool FlagWhenIdle {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).FlagWhenIdle;
                } );

                return value;
			}
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).FlagWhenIdle = value;
                } );
			}
		}

		#endregion

		#region JrnEmpty implementation

		/// <summary>
		/// Read-only journal status flag taken from the device.
		/// </summary>
		public bool JrnEmpty {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).JrnEmpty;
                } );

                return value;
			}
		}

		#endregion

		#region JrnNearEnd implementation

		/// <summary>
		/// Read-only journal near-end flag taken from the device.
		/// </summary>
		public bool JrnNearEnd {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).JrnNearEnd;
                } );

                return value;
			}
		}

		#endregion

		#region MessageLength implementation

		/// <summary>
		/// Read-only int taken from the device; 0 if the delegate does not run.
		/// </summary>
		public int MessageLength {
			get {
                int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).MessageLength;
                } );

                return value;
			}
		}

		#endregion

		#region MessageType implementation

		/// <summary>
		/// Converted in both directions between the contract's FiscalMessageType and the device's
		/// enum.
		/// </summary>
		public FiscalMessageType MessageType {
			get {
                FiscalMessageType value = default( FiscalMessageType );

                AccessDevice( sessionContext => {
                    value = ( FiscalMessageType )Convert[
                        ConcretizationDevice( sessionContext.Device ).MessageType
                    ];
                } );

                return value;
			}
			// The contract value is mapped to Microsoft.PointOfService.FiscalMessageType before it
			// is assigned.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).MessageType = ( Microsoft.PointOfService.FiscalMessageType )Convert[ value ];
                } );
			}
		}

		#endregion

		#region NumHeaderLines implementation

		/// <summary>
		/// Read-only count taken from the device unchanged; 0 if the delegate does not run.
		/// </summary>
		public int NumHeaderLines {
			get {
                int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).NumHeaderLines;
                } );

                return value;
			}
		}

		#endregion

		#region NumTrailerLines implementation

		/// <summary>
		/// Read-only count taken from the device unchanged.
		/// </summary>
		public int NumTrailerLines {
			get {
				int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).NumTrailerLines;
                } );

                return value;
			}
		}

		#endregion

		#region NumVatRates implementation

		/// <summary>
		/// Read-only count taken from the device unchanged; it is not checked against the VAT calls
		/// below.
		/// </summary>
		public int NumVatRates {
			get {
				int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).NumVatRates;
                } );

                return value;
			}
		}

		#endregion

		#region PostLine implementation

		/// <summary>
		/// String forwarded both ways without change; a null set here reaches the device as null.
		/// </summary>
		public string PostLine {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).PostLine;
                } );

                return value;
			}
			// Assigns the caller's string to the device as given.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).PostLine = value;
                } );
			}
		}

		#endregion

		#region PredefinedPaymentLines implementation

		/// <summary>
		/// Returns a new PaymentLinesList filled from the device, not the device's own collection.
		/// Changes a caller makes to the result do not reach the device, and each read builds a
		/// fresh copy.
		/// </summary>
		public PaymentLinesList PredefinedPaymentLines {
			get {
				// The list is created before AccessDevice, so an empty list, not null, is returned
				// if the delegate does not run.
				var res = new PaymentLinesList( );

                AccessDevice( sessionContext => {
                    // AddRange copies the device's entries in their existing order into the new
                    // list.
                    res.AddRange( ConcretizationDevice( sessionContext.Device ).PredefinedPaymentLines );
                } );

                return res;
			}
		}

		#endregion

		#region PreLine implementation

		/// <summary>
		/// String forwarded both ways without change, like PostLine.
		/// </summary>
		public string PreLine {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).PreLine;
                } );

                return value;
			}
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).PreLine = value;
                } );
			}
		}

		#endregion

		#region PrinterState implementation

		/// <summary>
		/// Read-only. The device's printer state is mapped to FiscalPrinterState, the same enum
		/// ErrorState uses.
		/// </summary>
		public FiscalPrinterState PrinterState {
			get {
                FiscalPrinterState value = default( FiscalPrinterState );
                
                AccessDevice( sessionContext => {
                    value = ( FiscalPrinterState )Convert[
                        ConcretizationDevice( sessionContext.Device ).PrinterState
                    ];
                } );

                return value;
			}
		}

		#endregion

		#region QuantityDecimalPlaces implementation

		/// <summary>
		/// Read-only int taken from the device unchanged.
		/// </summary>
		public int QuantityDecimalPlaces {
			get {
                int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).QuantityDecimalPlaces;
                } );

                return value;
			}
		}

		#endregion

		#region QuantityLength implementation

		/// <summary>
		/// Read-only int taken from the device unchanged.
		/// </summary>
		public int QuantityLength {
			get {
                int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).QuantityLength;
                } );

                return value;
			}
		}

		#endregion

		#region RecEmpty implementation

		/// <summary>
		/// Read-only receipt-paper flag taken from the device.
		/// </summary>
		public bool RecEmpty {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).RecEmpty;
                } );

                return value;
			}
		}

		#endregion

		#region RecNearEnd implementation

		/// <summary>
		/// Read-only receipt near-end flag taken from the device.
		/// </summary>
		public bool RecNearEnd {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).RecNearEnd;
                } );

                return value;
			}
		}

		#endregion

		#region RemainingFiscalMemory implementation

		/// <summary>
		/// Read-only int taken from the device; 0 if the delegate does not run.
		/// </summary>
		public int RemainingFiscalMemory {
			get {
                int value = default( int );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).RemainingFiscalMemory;
                } );

                return value;
			}
		}

		#endregion

		#region ReservedWord implementation

		/// <summary>
		/// Passes the device's string through; null if the delegate does not run.
		/// </summary>
		public string ReservedWord {
			get {
                string value = default( string );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).ReservedWord;
                } );

                return value;
			}
		}

		#endregion

		#region SlpEmpty implementation

		/// <summary>
		/// Read-only slip flag taken from the device.
		/// </summary>
		public bool SlpEmpty {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).SlpEmpty;
                } );

                return value;
			}
		}

		#endregion

		#region SlpNearEnd implementation

		/// <summary>
		/// Read-only slip near-end flag taken from the device.
		/// </summary>
		public bool SlpNearEnd {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).SlpNearEnd;
                } );

                return value;
			}
		}

		#endregion

		#region SlipSelection implementation

		/// <summary>
		/// Converted in both directions between the contract's FiscalSlipSelection and the device's
		/// enum.
		/// </summary>
		public FiscalSlipSelection SlipSelection {
			get {
                FiscalSlipSelection value = default( FiscalSlipSelection );

                AccessDevice( sessionContext => {
                    value = ( FiscalSlipSelection )Convert[
                        ConcretizationDevice( sessionContext.Device ).SlipSelection
                    ];
                } );

                return value;
			}
			// The contract value is mapped to Microsoft.PointOfService.FiscalSlipSelection before
			// it is assigned.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).SlipSelection = ( Microsoft.PointOfService.FiscalSlipSelection )Convert[ value ];
                } );
			}
		}

		#endregion

		#region TotalizerType implementation

		/// <summary>
		/// Converted in both directions between the contract's FiscalTotalizerType and the device's
		/// enum.
		/// </summary>
		public FiscalTotalizerType TotalizerType {
			get {
                FiscalTotalizerType value = default( FiscalTotalizerType );

                AccessDevice( sessionContext => {
                    value = ( FiscalTotalizerType )Convert[
                        ConcretizationDevice( sessionContext.Device ).TotalizerType
                    ];
                } );

                return value;
			}
			// The contract value is mapped to Microsoft.PointOfService.FiscalTotalizerType before
			// it is assigned.
			set {
                AccessDevice( sessionContext => {
                    ConcretizationDevice( sessionContext.Device ).TotalizerType = ( Microsoft.PointOfService.FiscalTotalizerType )Convert[ value ];
                } );
			}
		}

		#endregion

		#region TrainingModeActive implementation

		/// <summary>
		/// Read-only flag taken from the device. It is not changed here; BeginTraining and
		/// EndTraining only forward to the device.
		/// </summary>
		public bool TrainingModeActive {
			get {
                bool value = default( bool );

                AccessDevice( sessionContext => {
                    value = ConcretizationDevice( sessionContext.Device ).TrainingModeActive;
                } );

                return value;
			}
		}

		#endregion

		#endregion

		#endregion

		#region Public methods

		#region Device common methods

		#region ClearOutput implementation

		/// <summary>
		/// Forwards to the device. Nothing is returned and no local state is reset here.
		/// </summary>
		public void ClearOutput( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).ClearOutput( );
            } );

            return;
		}

		#endregion

		#region Release implementation

		/// <summary>
		/// Releases only when the device reports itself claimed; otherwise it raises an
		/// OposException.
		/// </summary>
		public void Release( ) {
            AccessDevice( sessionContext => {
                // Claimed and Release are called on separate ConcretizationDevice results; both
                // come from the same sessionContext.Device within this one delegate.
                if( ConcretizationDevice( sessionContext.Device ).Claimed ) {
                    ConcretizationDevice( sessionContext.Device ).Release( );

                    // This return leaves the delegate only, not Release; without it, control would
                    // fall through to the throw after a successful release.
                    return;
                }

                // Reached only when the device is not claimed. The exception is raised inside the
                // delegate, so whether it reaches the caller as is depends on how AccessDevice
                // handles exceptions from the delegate.
                throw new OposException( ErrorCodeExtended.NotClaimed );
            } );

            return;
		}

		#endregion

		#region SetPowerNotify implementation

		/// <summary>
		/// The contract value is converted to Microsoft.PointOfService.PowerNotification and passed
		/// to the device's SetPowerNotify method, not to the PowerNotify property its setter uses.
		/// </summary>
		public void SetPowerNotify( PowerNotification PowerNotify ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetPowerNotify( ( Microsoft.PointOfService.PowerNotification )Convert[ PowerNotify ] );
            } );

            return;
		}

		#endregion

		#endregion

		#region Device specific methods

		#region BeginFiscalDocument implementation

		/// <summary>
		/// The int argument is passed to the device unchanged; its meaning and range are checked,
		/// if at all, by the device.
		/// </summary>
		public void BeginFiscalDocument( int DocumentAmount ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginFiscalDocument( DocumentAmount );
            } );

            return;
		}

		#endregion

		#region BeginFiscalReceipt implementation

		/// <summary>
		/// The bool is forwarded unchanged. No record is kept here that a receipt was begun, so
		/// calling EndFiscalReceipt without it is caught only by the device.
		/// </summary>
		public void BeginFiscalReceipt( bool PrintHeader ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginFiscalReceipt( PrintHeader );
            } );

            return;
		}

		#endregion

		#region BeginFixedOutput implementation

		/// <summary>
		/// Station is converted to the device's FiscalPrinterStations type, while DocumentType is
		/// passed as a raw int without conversion.
		/// </summary>
		public void BeginFixedOutput( FiscalPrinterStations Station, int DocumentType ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginFixedOutput( ( Microsoft.PointOfService.FiscalPrinterStations )Convert[ Station ], DocumentType );
            } );

            return;
		}

		#endregion

		#region BeginInsertion implementation

		/// <summary>
		/// The timeout is passed to the device unchanged; any waiting happens inside the device
		/// call while the delegate runs.
		/// </summary>
		public void BeginInsertion( int Timeout ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginInsertion( Timeout );
            } );

            return;
		}

		#endregion

		#region BeginItemList implementation

		/// <summary>
		/// The VAT id is forwarded without any range check here.
		/// </summary>
		public void BeginItemList( int VatID ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginItemList( VatID );
            } );

            return;
		}

		#endregion

		#region BeginNonFiscal implementation

		/// <summary>
		/// Forwarded with no arguments; any rule that a fiscal receipt must not already be open is
		/// left to the device.
		/// </summary>
		public void BeginNonFiscal( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginNonFiscal( );
            } );

            return;
		}

		#endregion

		#region BeginRemoval implementation

		/// <summary>
		/// The timeout is passed unchanged, as in BeginInsertion.
		/// </summary>
		public void BeginRemoval( int Timeout ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginRemoval( Timeout );
            } );

            return;
		}

		#endregion

		#region BeginTraining implementation

		/// <summary>
		/// Forwarded to the device; TrainingModeActive reflects the outcome only through the
		/// device's own property.
		/// </summary>
		public void BeginTraining( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).BeginTraining( );
            } );

            return;
		}

		#endregion

		#region ClearError implementation

		/// <summary>
		/// Forwarded to the device; ErrorLevel, ErrorState and the other error properties are
		/// re-read from the device afterwards, not cleared here.
		/// </summary>
		public void ClearError( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).ClearError( );
            } );

            return;
		}

		#endregion

		#region EndFiscalDocument implementation

		/// <summary>
		/// Forwarded unchanged; pairing with BeginFiscalDocument is not tracked here.
		/// </summary>
		public void EndFiscalDocument( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndFiscalDocument( );
            } );

            return;
		}

		#endregion

		#region EndFiscalReceipt implementation

		/// <summary>
		/// The bool argument, named PrintHeader, is forwarded to the device's EndFiscalReceipt
		/// unchanged.
		/// </summary>
		public void EndFiscalReceipt( bool PrintHeader ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndFiscalReceipt( PrintHeader );
            } );

            return;
		}

		#endregion

		#region EndFixedOutput implementation

		/// <summary>
		/// Forwarded unchanged; pairing with BeginFixedOutput is left to the device.
		/// </summary>
		public void EndFixedOutput( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndFixedOutput( );
            } );

            return;
		}

		#endregion

		#region EndInsertion implementation

		/// <summary>
		/// Forwarded to the device with no local bookkeeping.
		/// </summary>
		public void EndInsertion( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndInsertion( );
            } );

            return;
		}

		#endregion

		#region EndItemList implementation

		/// <summary>
		/// Forwarded to the device with no local bookkeeping.
		/// </summary>
		public void EndItemList( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndItemList( );
            } );

            return;
		}

		#endregion

		#region EndNonFiscal implementation

		/// <summary>
		/// Forwarded to the device with no local bookkeeping.
		/// </summary>
		public void EndNonFiscal( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndNonFiscal( );
            } );

            return;
		}

		#endregion

		#region EndRemoval implementation

		/// <summary>
		/// Forwarded to the device with no local bookkeeping.
		/// </summary>
		public void EndRemoval( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndRemoval( );
            } );

            return;
		}

		#endregion

		#region EndTraining implementation

		/// <summary>
		/// Forwarded to the device with no local bookkeeping.
		/// </summary>
		public void EndTraining( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).EndTraining( );
            } );

            return;
		}

		#endregion

		#region GetData implementation

		/// <summary>
		/// C# does not let a lambda capture out parameters, so the device results go into locals
		/// first and are copied to OptArgs and Data after AccessDevice returns.
		/// </summary>
		public void GetData( FiscalPrinterData DataItem, out int OptArgs, out string Data ) {
            // Both locals start at default, so 0 and null are what the caller gets if the delegate
            // does not run.
            int optArgs = default( int );
            string data = default( string );

            AccessDevice( sessionContext => {
                // DataItem is converted to the device's FiscalPrinterData before the call; the two
                // outputs come back unconverted.
                ConcretizationDevice( sessionContext.Device ).GetData( ( Microsoft.PointOfService.FiscalPrinterData )Convert[ DataItem ], out optArgs, out data );
            } );

            // The out parameters are assigned only here, after AccessDevice has returned normally.
            // If it throws, the method throws too, so no half-filled out values reach the caller.
            OptArgs = optArgs;
            Data = data;

            return;
		}

		#endregion

		#region GetDate implementation

		/// <summary>
		/// Uses the same out-through-local pattern as GetData, because an out parameter cannot be
		/// used inside the delegate.
		/// </summary>
		public void GetDate( out string Date ) {
            string date = default( string );

            AccessDevice( sessionContext => {
                // The device fills the captured local; the date string is returned exactly as the
                // device formats it.
                ConcretizationDevice( sessionContext.Device ).GetDate( out date );
            } );

            Date = date;

            return;
		}

		#endregion

		#region GetPOSID implementation

		/// <summary>
		/// Two outputs go through captured locals and are copied back in the same order after
		/// AccessDevice returns.
		/// </summary>
		public void GetPOSID( out string POSID, out string CashierID ) {
            string posID = default( string );
            string cashierID = default( string );

            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).GetPOSID( out posID, out cashierID );
            } );

            POSID = posID;
            CashierID = cashierID;

            return;
		}

		#endregion

		#region PrintDuplicateReceipt implementation

		/// <summary>
		/// Forwarded to the device; the DuplicateReceipt flag is not consulted here.
		/// </summary>
		public void PrintDuplicateReceipt( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintDuplicateReceipt( );
            } );

            return;
		}

		#endregion

		#region PrintFiscalDocumentLine implementation

		/// <summary>
		/// The line text is forwarded unchanged.
		/// </summary>
		public void PrintFiscalDocumentLine( string DocumentLine ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintFiscalDocumentLine( DocumentLine );
            } );

            return;
		}

		#endregion

		#region PrintFixedOutput implementation

		/// <summary>
		/// All three arguments are forwarded unchanged; no length or line-number checks happen
		/// here.
		/// </summary>
		public void PrintFixedOutput( int DocumentType, int LineNumber, string Data ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintFixedOutput( DocumentType, LineNumber, Data );
            } );

            return;
		}

		#endregion

		#region PrintNormal implementation

		/// <summary>
		/// Only Station is converted; Data is passed to the device as the same string instance.
		/// </summary>
		public void PrintNormal( FiscalPrinterStations Station, string Data ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintNormal( ( Microsoft.PointOfService.FiscalPrinterStations )Convert[ Station ], Data );
            } );

            return;
		}

		#endregion

		#region PrintPeriodicTotalsReport implementation

		/// <summary>
		/// The two date strings are passed through without parsing or ordering checks.
		/// </summary>
		public void PrintPeriodicTotalsReport( string date1, string date2 ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintPeriodicTotalsReport( date1, date2 );
            } );

            return;
		}

		#endregion

		#region PrintPowerLossReport implementation

		/// <summary>
		/// Forwarded with no arguments.
		/// </summary>
		public void PrintPowerLossReport( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintPowerLossReport( );
            } );

            return;
		}

		#endregion

		#region PrintRecCash implementation

		/// <summary>
		/// The long amount is passed without scaling or rounding; any currency or decimal handling
		/// is the device's.
		/// </summary>
		public void PrintRecCash( long Amount ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecCash( Amount );
            } );

            return;
		}

		#endregion

		#region PrintRecItemAdjustment implementation

		/// <summary>
		/// AdjustmentType is converted to Microsoft.PointOfService.FiscalAdjustment, while the
		/// description, amount and VAT info pass through unchanged.
		/// </summary>
		public void PrintRecItemAdjustment( UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, string Description, long Amount, int VatInfo ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecItemAdjustment( ( Microsoft.PointOfService.FiscalAdjustment )Convert[ AdjustmentType ], Description, Amount, VatInfo );
            } );

            return;
		}

		#endregion

		#region PrintRecItemFuelVoid implementation

		/// <summary>
		/// All arguments are forwarded unchanged.
		/// </summary>
		public void PrintRecItemFuelVoid( string Description, long Price, int VatInfo ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecItemFuelVoid( Description, Price, VatInfo );
            } );

            return;
		}

		#endregion

		#region PrintRecItemRefundVoid implementation

		/// <summary>
		/// All six arguments are forwarded unchanged in the same order; Price and UnitPrice are not
		/// cross-checked against Quantity here.
		/// </summary>
		public void PrintRecItemRefundVoid( string Description, long Price, int Quantity, int VatInfo, long UnitPrice, string UnitName ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecItemRefundVoid( Description, Price, Quantity, VatInfo, UnitPrice, UnitName );
            } );

            return;
		}

		#endregion

		#region PrintRecItemVoid implementation

		/// <summary>
		/// Same argument list and order as PrintRecItemRefundVoid, forwarded unchanged.
		/// </summary>
		public void PrintRecItemVoid( string Description, long Price, int Quantity, int VatInfo, long UnitPrice, string UnitName ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecItemVoid( Description, Price, Quantity, VatInfo, UnitPrice, UnitName );
            } );

            return;
		}

		#endregion

		#region PrintRecMessage implementation

		/// <summary>
		/// The message string is forwarded unchanged.
		/// </summary>
		public void PrintRecMessage( string Message ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecMessage( Message );
            } );

            return;
		}

		#endregion

		#region PrintRecNotPaid implementation

		/// <summary>
		/// Description and amount are forwarded unchanged.
		/// </summary>
		public void PrintRecNotPaid( string Description, long Amount ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecNotPaid( Description, Amount );
            } );

            return;
		}

		#endregion

		#region PrintRecRefund implementation

		/// <summary>
		/// Forwarded unchanged; the amount's sign and scale are the device's concern.
		/// </summary>
		public void PrintRecRefund( string Description, long Amount, int VatInfo ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecRefund( Description, Amount, VatInfo );
            } );

            return;
		}

		#endregion

		#region PrintRecRefundVoid implementation

		/// <summary>
		/// Forwarded unchanged, with the same arguments as PrintRecRefund.
		/// </summary>
		public void PrintRecRefundVoid( string Description, long Amount, int VatInfo ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecRefundVoid( Description, Amount, VatInfo );
            } );

            return;
		}

		#endregion

		#region PrintRecSubtotal implementation

		/// <summary>
		/// The amount is passed through; no comparison with a running total is made here.
		/// </summary>
		public void PrintRecSubtotal( long Amount ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecSubtotal( Amount );
            } );

            return;
		}

		#endregion

		#region PrintRecSubtotalAdjustment implementation

		/// <summary>
		/// AdjustmentType is converted the same way as in PrintRecItemAdjustment; the description
		/// and amount are unchanged.
		/// </summary>
		public void PrintRecSubtotalAdjustment( UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, string Description, long Amount ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecSubtotalAdjustment( ( Microsoft.PointOfService.FiscalAdjustment )Convert[ AdjustmentType ], Description, Amount );
            } );

            return;
		}

		#endregion

		#region PrintRecSubtotalAdjustVoid implementation

		/// <summary>
		/// Converts AdjustmentType and forwards the amount, with no description argument.
		/// </summary>
		public void PrintRecSubtotalAdjustVoid( UnifiedPOS.FiscalPrinter.V1_3.FiscalAdjustment AdjustmentType, long Amount ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecSubtotalAdjustVoid( ( Microsoft.PointOfService.FiscalAdjustment )Convert[ AdjustmentType ], Amount );
            } );

            return;
		}

		#endregion

		#region PrintRecTaxID implementation

		/// <summary>
		/// The tax id string is forwarded unchanged.
		/// </summary>
		public void PrintRecTaxID( string TaxID ) {
			AccessDevice( sessionContext => {
				ConcretizationDevice( sessionContext.Device ).PrintRecTaxID( TaxID );
			} );

			return;
		}

		#endregion

		#region PrintRecTotal implementation

		/// <summary>
		/// Total and Payment are forwarded as given; whether Payment covers Total is not checked
		/// here.
		/// </summary>
		public void PrintRecTotal( long Total, long Payment, string Description ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecTotal( Total, Payment, Description );
            } );

            return;
		}

		#endregion

		#region PrintRecVoid implementation

		/// <summary>
		/// The description is forwarded unchanged.
		/// </summary>
		public void PrintRecVoid( string Description ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintRecVoid( Description );
            } );

            return;
		}

		#endregion

		#region PrintXReport implementation

		/// <summary>
		/// Forwarded with no arguments.
		/// </summary>
		public void PrintXReport( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintXReport( );
            } );

            return;
		}

		#endregion

		#region PrintZReport implementation

		/// <summary>
		/// Forwarded with no arguments; no local confirmation or state change accompanies it.
		/// </summary>
		public void PrintZReport( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).PrintZReport( );
            } );

            return;
		}

		#endregion

		#region ResetPrinter implementation

		/// <summary>
		/// Forwarded with no arguments.
		/// </summary>
		public void ResetPrinter( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).ResetPrinter( );
            } );

            return;
		}

		#endregion

		#region SetCurrency implementation

		/// <summary>
		/// The currency code is passed as a raw int, with no Convert mapping.
		/// </summary>
		public void SetCurrency( int NewCurrency ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetCurrency( NewCurrency );
            } );

            return;
		}

		#endregion

		#region SetDate implementation

		/// <summary>
		/// The date string is forwarded without parsing.
		/// </summary>
		public void SetDate( string Date ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetDate( Date );
            } );

            return;
		}

		#endregion

		#region SetHeaderLine implementation

		/// <summary>
		/// Line number, text and width flag are forwarded unchanged; the line number is not checked
		/// against NumHeaderLines here.
		/// </summary>
		public void SetHeaderLine( int LineNumber, string Text, bool DoubleWidth ) {
			AccessDevice( sessionContext => {
				ConcretizationDevice( sessionContext.Device ).SetHeaderLine( LineNumber, Text, DoubleWidth );
			} );

			return;
		}

		#endregion

		#region SetPOSID implementation

		/// <summary>
		/// Both ids are forwarded unchanged; GetPOSID reads them back from the device, not from any
		/// copy kept here.
		/// </summary>
		public void SetPOSID( string POSID, string CashierID ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetPOSID( POSID, CashierID );
            } );

            return;
		}

		#endregion

		#region SetStoreFiscalID implementation

		/// <summary>
		/// The id string is forwarded unchanged.
		/// </summary>
		public void SetStoreFiscalID( string ID ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetStoreFiscalID( ID );
            } );

            return;
		}

		#endregion

		#region SetTrailerLine implementation

		/// <summary>
		/// Forwarded like SetHeaderLine; the line number is not checked against NumTrailerLines.
		/// </summary>
		public void SetTrailerLine( int LineNumber, string Text, bool DoubleWidth ) {
			AccessDevice( sessionContext => {
				ConcretizationDevice( sessionContext.Device ).SetTrailerLine( LineNumber, Text, DoubleWidth );
			} );

			return;
		}

		#endregion

		#region SetVatTable implementation

		/// <summary>
		/// Forwarded with no arguments; whatever values SetVatValue has sent are held by the
		/// device, not here.
		/// </summary>
		public void SetVatTable( ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetVatTable( );
            } );

            return;
		}

		#endregion

		#region SetVatValue implementation

		/// <summary>
		/// The VAT id and its value string are forwarded unchanged; the string is not parsed as a
		/// number here.
		/// </summary>
		public void SetVatValue( int VatID, string VatValue ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).SetVatValue( VatID, VatValue );
            } );

            return;
		}

		#endregion

		#region ValidateData implementation

		/// <summary>
		/// Station is converted to the device's FiscalPrinterStations type, and Data is forwarded
		/// unchanged.
		/// </summary>
		public void ValidateData( FiscalPrinterStations Station, string Data ) {
            AccessDevice( sessionContext => {
                ConcretizationDevice( sessionContext.Device ).ValidateData( ( Microsoft.PointOfService.FiscalPrinterStations )Convert[ Station ], Data );
            } );

            return;
		}

		#endregion

		#endregion

		#endregion
	}
}
