/*
 * Exposes the UnifiedPOS point card reader/writer properties by forwarding each getter and setter
 * to the object that ConcretizationDevice returns for sessionContext.Device. Nothing is cached
 * here: every access resolves the device again, so a get followed by a set makes two separate
 * lookups. Where the interface type and the Microsoft.PointOfService type differ, values go
 * through the Convert indexer with a cast, are cast between int and PointCardRWTracks, or are
 * rebuilt track by track. List properties are copied into new list objects. Plain bool, int and
 * byte[] values pass through unchanged.
 */
namespace TorteRo.PointCardRW {
	using System;
	using System.Collections.Generic;
	using UnifiedPOS.PointCardRW.V1_3;
	public partial class PointCardRWServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, PointCardRW, IDisposable {
		public bool CapBold {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapBold;
			}
		}

		public bool CapCardEntranceSensor {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapCardEntranceSensor;
			}
		}

		/// <summary>
		/// The device value is explicitly cast to Int32, so callers receive its numeric form rather
		/// than the device's own type.
		/// </summary>
		public int CapCharacterSet {
			get {
				return (Int32)this.ConcretizationDevice(sessionContext.Device).CapCharacterSet;
			}
		}

		public bool CapCleanCard {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapCleanCard;
			}
		}

		public bool CapClearPrint {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapClearPrint;
			}
		}

		public bool CapDHigh {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapDHigh;
			}
		}

		public bool CapDWide {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapDWide;
			}
		}

		public bool CapDWideDHigh {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapDWideDHigh;
			}
		}

		public bool CapItalic {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapItalic;
			}
		}

		public bool CapLeft90 {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapLeft90;
			}
		}

		public bool CapMapCharacterSet {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapMapCharacterSet;
			}
		}

		public bool CapPrint {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapPrint;
			}
		}

		public bool CapPrintMode {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapPrintMode;
			}
		}

		public bool CapRight90 {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapRight90;
			}
		}

		public bool CapRotate180 {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapRotate180;
			}
		}

		/// <summary>
		/// Like CapTracksToWrite below, the device's track capability is cast to Int32, giving
		/// callers the combined numeric value of the tracks it reports.
		/// </summary>
		public int CapTracksToRead {
			get {
				return (Int32)this.ConcretizationDevice(sessionContext.Device).CapTracksToRead;
			}
		}

		public int CapTracksToWrite {
			get {
				return (Int32)this.ConcretizationDevice(sessionContext.Device).CapTracksToWrite;
			}
		}

		/// <summary>
		/// The device's card state is looked up in Convert, and the result is cast to the
		/// UnifiedPOS PointCardState, so no value of the device's enum type reaches the caller.
		/// </summary>
		public PointCardState CardState {
			get {
				return (PointCardState)Convert[this.ConcretizationDevice(sessionContext.Device).CardState];
			}
		}

		/// <summary>
		/// Unlike CapCharacterSet, this value is passed as an int in both directions, with no cast
		/// or lookup.
		/// </summary>
		public int CharacterSet {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CharacterSet;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).CharacterSet = value;
			}
		}

		/// <summary>
		/// Each read builds a fresh CharacterSetList and copies the device's entries into it, so a
		/// caller that adds or removes items changes only its own copy, and every call allocates a
		/// new list.
		/// </summary>
		public CharacterSetList CharacterSetList {
			get {
				CharacterSetList value = new CharacterSetList();
				value.AddRange(this.ConcretizationDevice(sessionContext.Device).CharacterSetList);
				return value;
			}
		}

		/// <summary>
		/// Built the same way as CharacterSetList: a new list is filled from the device on every
		/// read.
		/// </summary>
		public FontTypefaceList FontTypefaceList {
			get {
				FontTypefaceList value = new FontTypefaceList();
				value.AddRange(this.ConcretizationDevice(sessionContext.Device).FontTypefaceList);
				return value;
			}
		}

		/// <summary>
		/// The setter forwards the value with no range check here, so validation is left to the
		/// device object.
		/// </summary>
		public int LineChars {
			get {
				return this.ConcretizationDevice(sessionContext.Device).LineChars;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).LineChars = value;
			}
		}

		/// <summary>
		/// Again a per-call copy of the device's list, not a live view.
		/// </summary>
		public LineCharsList LineCharsList {
			get {
				LineCharsList value = new LineCharsList();
				value.AddRange(this.ConcretizationDevice(sessionContext.Device).LineCharsList);
				return value;
			}
		}

		public int LineHeight {
			get {
				return this.ConcretizationDevice(sessionContext.Device).LineHeight;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).LineHeight = value;
			}
		}

		public int LineSpacing {
			get {
				return this.ConcretizationDevice(sessionContext.Device).LineSpacing;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).LineSpacing = value;
			}
		}

		public int LineWidth {
			get {
				return this.ConcretizationDevice(sessionContext.Device).LineWidth;
			}
		}

		public bool MapCharacterSet {
			get {
				return this.ConcretizationDevice(sessionContext.Device).MapCharacterSet;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).MapCharacterSet = value;
			}
		}

		/// <summary>
		/// Both directions pass through Convert. The getter casts the result to the UnifiedPOS
		/// MapMode, and the setter casts the lookup result back to Microsoft.PointOfService.MapMode
		/// before assigning it.
		/// </summary>
		public MapMode MapMode {
			get {
				return (MapMode)Convert[this.ConcretizationDevice(sessionContext.Device).MapMode];
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).MapMode = (Microsoft.PointOfService.MapMode)Convert[value];
			}
		}

		public int MaxLine {
			get {
				return this.ConcretizationDevice(sessionContext.Device).MaxLine;
			}
		}

		public int PrintHeight {
			get {
				return this.ConcretizationDevice(sessionContext.Device).PrintHeight;
			}
		}

		/// <summary>
		/// The device's ReadState is read once into t, so all six tracks come from the same
		/// snapshot. Each track state is then mapped through Convert and cast to the UnifiedPOS
		/// PointCardReadWriteState.
		/// </summary>
		public PointCardReadWriteStates ReadState {
			get {
				Microsoft.PointOfService.PointCardReadWriteStates t = this.ConcretizationDevice(sessionContext.Device).ReadState;
				PointCardReadWriteStates result = new PointCardReadWriteStates();
				result.Track1 = (PointCardReadWriteState)Convert[t.Track1];
				result.Track2 = (PointCardReadWriteState)Convert[t.Track2];
				result.Track3 = (PointCardReadWriteState)Convert[t.Track3];
				result.Track4 = (PointCardReadWriteState)Convert[t.Track4];
				result.Track5 = (PointCardReadWriteState)Convert[t.Track5];
				result.Track6 = (PointCardReadWriteState)Convert[t.Track6];
				return result;
			}
		}

		/// <summary>
		/// The receive lengths are copied track by track into the UnifiedPOS structure without any
		/// conversion, because each field is assigned directly.
		/// </summary>
		public PointCardReceiveLengths RecvLength {
			get {
				Microsoft.PointOfService.PointCardReceiveLengths t = this.ConcretizationDevice(sessionContext.Device).RecvLength;
				PointCardReceiveLengths result = new PointCardReceiveLengths();
				result.Track1 = t.Track1;
				result.Track2 = t.Track2;
				result.Track3 = t.Track3;
				result.Track4 = t.Track4;
				result.Track5 = t.Track5;
				result.Track6 = t.Track6;
				return result;
			}
		}

		public int SidewaysMaxChars {
			get {
				return this.ConcretizationDevice(sessionContext.Device).SidewaysMaxChars;
			}
		}

		public int SidewaysMaxLines {
			get {
				return this.ConcretizationDevice(sessionContext.Device).SidewaysMaxLines;
			}
		}

		/// <summary>
		/// The getter casts the device's PointCardRWTracks to int. The setter casts the caller's
		/// int back to PointCardRWTracks, and because a C# enum cast does not check range, an int
		/// with no named member is still passed on unchanged.
		/// </summary>
		public int TracksToRead {
			get {
				return (Int32)this.ConcretizationDevice(sessionContext.Device).TracksToRead;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).TracksToRead = (Microsoft.PointOfService.PointCardRWTracks)value;
			}
		}

		/// <summary>
		/// Works the same way as TracksToRead, using int casts in both directions for the write
		/// track selection.
		/// </summary>
		public int TracksToWrite {
			get {
				return (Int32)this.ConcretizationDevice(sessionContext.Device).TracksToWrite;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).TracksToWrite = (Microsoft.PointOfService.PointCardRWTracks)value;
			}
		}

		/// <summary>
		/// The device's array is returned as is, with no copy made here, and the same holds for
		/// Track2Data through Track6Data below.
		/// </summary>
		public byte[] Track1Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Track1Data;
			}
		}

		public byte[] Track2Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Track2Data;
			}
		}

		public byte[] Track3Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Track3Data;
			}
		}

		public byte[] Track4Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Track4Data;
			}
		}

		public byte[] Track5Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Track5Data;
			}
		}

		public byte[] Track6Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Track6Data;
			}
		}

		/// <summary>
		/// Mirrors ReadState: a single WriteState read, followed by a per-track Convert lookup and
		/// cast for all six tracks.
		/// </summary>
		public PointCardReadWriteStates WriteState {
			get {
				Microsoft.PointOfService.PointCardReadWriteStates t = this.ConcretizationDevice(sessionContext.Device).WriteState;
				PointCardReadWriteStates result = new PointCardReadWriteStates();
				result.Track1 = (PointCardReadWriteState)Convert[t.Track1];
				result.Track2 = (PointCardReadWriteState)Convert[t.Track2];
				result.Track3 = (PointCardReadWriteState)Convert[t.Track3];
				result.Track4 = (PointCardReadWriteState)Convert[t.Track4];
				result.Track5 = (PointCardReadWriteState)Convert[t.Track5];
				result.Track6 = (PointCardReadWriteState)Convert[t.Track6];
				return result;
			}
		}

		/// <summary>
		/// The setter hands the caller's array to the device without copying it here, so the same
		/// array object is shared. Write2Data through Write6Data behave identically.
		/// </summary>
		public byte[] Write1Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Write1Data;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).Write1Data = value;
			}
		}

		public byte[] Write2Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Write2Data;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).Write2Data = value;
			}
		}

		public byte[] Write3Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Write3Data;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).Write3Data = value;
			}
		}

		public byte[] Write4Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Write4Data;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).Write4Data = value;
			}
		}

		public byte[] Write5Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Write5Data;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).Write5Data = value;
			}
		}

		public byte[] Write6Data {
			get {
				return this.ConcretizationDevice(sessionContext.Device).Write6Data;
			}
			set {
				this.ConcretizationDevice(sessionContext.Device).Write6Data = value;
			}
		}

		/// <summary>
		/// The power reporting capability is mapped through Convert and cast to the UnifiedPOS
		/// PowerReporting, in the same way as CardState.
		/// </summary>
		public PowerReporting CapPowerReporting {
			get {
				return (PowerReporting)Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
			}
		}

		public bool CapStatisticsReporting {
			get {
				return this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
			}
		}

		/// <summary>
		/// The category count is passed through unchanged from the device.
		/// </summary>
		public int StatisticsCategories {
			get {
				return this.ConcretizationDevice(sessionContext.Device).StatisticsCategories;
			}
		}

	}
}
