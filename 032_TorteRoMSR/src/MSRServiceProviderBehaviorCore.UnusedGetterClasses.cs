/*
 * Nested helper classes here each perform one read or one write of a property on the device object
 * that ConcretizationDevice returns for a session's Device. A getter is given a session context
 * and the core instance, Invoke is called, and the caller then reads the result from its value
 * field. A setter instead receives a separate state object that carries both the core and the
 * value to write. Byte-array properties are passed through es with the session's IsLegacySO and
 * CodePageConversion flags, and enum properties are mapped through the static Convert table in
 * both directions, while strings, bools and ints are copied as they are. Every Invoke looks the
 * device up again, so no helper caches a device between calls.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using UnifiedPOS.MSR.V1_3;
using TorteRo.Common;

namespace TorteRo.MSR
{
    ///<summary>
    /// Service Provider Behavior Core 클래스
    ///</summary>
    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
    {
        private sealed partial class m
        {
            /// <summary>
            /// Reads the AdditionalSecurityInformation bytes from the session's device and stores
            /// what es returns for them in value. The device is reached through fs rather than
            /// through a core field, so fs and sessionContext must both be assigned before the
            /// call.
            /// </summary>
            public void Invoke()
            {
                // The device is resolved from sessionContext.Device on every call, so the bytes
                // always come from whatever device the session names at the time of the call.
                byte[] data = fs.ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation;
                // The raw array is not stored. It goes to es together with the session's two
                // flags, and value holds whatever es returns.
                value = fs.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads Track1EncryptedData. Callers set sessionContext and core, call Invoke, and then
        /// read value. Every getter below follows the same three-field pattern and differs only in
        /// the property it reads and in how that value is carried over.
        /// </summary>
        private sealed class Track1EncryptedDataGetter
        {
            /// <summary>
            /// Set only once Invoke has run. Before that it keeps the field's default, which is
            /// null for an array.
            /// </summary>
            public byte[] value;
            /// <summary>
            /// Supplies the Device to look up and the IsLegacySO and CodePageConversion flags for
            /// es. Invoke reads it without a null check, so it must be set first.
            /// </summary>
            public ISessionContext sessionContext;
            /// <summary>
            /// The outer instance whose ConcretizationDevice and es methods do the device lookup
            /// and the byte handling.
            /// </summary>
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // Fetched fresh on each Invoke, so calling it again after a new read returns the
                // device's current bytes.
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track1EncryptedData;
                // Like every byte-array getter here, the value passes through es with the
                // session's flags rather than being handed back as the device's own array.
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads the encrypted-data length for track 1 as a plain int, copied from the device with
        /// no es step.
        /// </summary>
        private sealed class Track1EncryptedDataLengthGetter
        {
            public int value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // Only the device value is returned here. Any change es makes to the matching byte
                // array is not reflected in this number.
                value = core.ConcretizationDevice(sessionContext.Device).Track1EncryptedDataLength;
            }
        }

        /// <summary>
        /// Same as the track 1 encrypted getter, but reads track 2.
        /// </summary>
        private sealed class Track2EncryptedDataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track2EncryptedData;
                // Track 2 bytes go through es with the same session flags as the other tracks.
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Int length for track 2 encrypted data, taken straight from the device.
        /// </summary>
        private sealed class Track2EncryptedDataLengthGetter
        {
            public int value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Track2EncryptedDataLength;
            }
        }

        /// <summary>
        /// Same as the other encrypted getters, but reads track 3.
        /// </summary>
        private sealed class Track3EncryptedDataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track3EncryptedData;
                // Uses the same es call and flags, so all tracks reach the caller in the same
                // form.
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Int length for track 3 encrypted data, copied without conversion.
        /// </summary>
        private sealed class Track3EncryptedDataLengthGetter
        {
            public int value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Track3EncryptedDataLength;
            }
        }

        /// <summary>
        /// Same as the other encrypted getters, but reads track 4.
        /// </summary>
        private sealed class Track4EncryptedDataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track4EncryptedData;
                // The es step is applied here as for tracks 1 to 3.
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Int length for track 4 encrypted data, copied without conversion.
        /// </summary>
        private sealed class Track4EncryptedDataLengthGetter
        {
            public int value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Track4EncryptedDataLength;
            }
        }

        /// <summary>
        /// Copies the device's masking capability flag as a bool, with no mapping.
        /// </summary>
        private sealed class CapTrackDataMaskingGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapTrackDataMasking;
            }
        }

        /// <summary>
        /// CapCardAuthentication is a string on both sides, so it is passed through unchanged.
        /// </summary>
        private sealed class CapCardAuthenticationGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapCardAuthentication;
            }
        }

        /// <summary>
        /// Reads the card authentication bytes and sends them through es like the track data.
        /// </summary>
        private sealed class CardAuthenticationDataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).CardAuthenticationData;
                // The session flags decide how es treats these bytes, exactly as for the track
                // getters.
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Int length for the card authentication data, read directly from the device.
        /// </summary>
        private sealed class CardAuthenticationDataLengthGetter
        {
            public int value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CardAuthenticationDataLength;
            }
        }

        /// <summary>
        /// Reads the device authentication capability and maps it onto the UnifiedPOS
        /// DeviceAuthenticationLevel type.
        /// </summary>
        private sealed class CapDeviceAuthenticationGetter
        {
            public DeviceAuthenticationLevel value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // The device's value is used as a key into the static Convert table, and the entry
                // found is cast to DeviceAuthenticationLevel. Because Convert is reached through
                // the type name, one table serves every core instance and session.
                value = (DeviceAuthenticationLevel)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).CapDeviceAuthentication];
            }
        }

        /// <summary>
        /// Reads the device authentication protocol through the same Convert lookup used for the
        /// other enums.
        /// </summary>
        private sealed class DeviceAuthenticationProtocolGetter
        {
            public DeviceAuthenticationProtocol value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // Lookup and cast follow the same pattern as CapDeviceAuthentication, ending in
                // the DeviceAuthenticationProtocol type.
                value = (DeviceAuthenticationProtocol)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).DeviceAuthenticationProtocol];
            }
        }

        /// <summary>
        /// Copies the device's authenticated flag as a bool.
        /// </summary>
        private sealed class DeviceAuthenticatedGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).DeviceAuthenticated;
            }
        }

        /// <summary>
        /// This getter fills a list instead of assigning one.
        /// </summary>
        private sealed class CardPropertyListGetter
        {
            /// <summary>
            /// Must already hold a list when Invoke runs, because Invoke calls AddRange on it and
            /// never assigns it.
            /// </summary>
            public CardPropertyList value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // AddRange appends the device's entries to the list already in value. Entries
                // present before the call stay, and calling Invoke twice on the same list adds the
                // device's entries twice.
                value.AddRange(core.ConcretizationDevice(sessionContext.Device).CardPropertyList);
            }
        }

        /// <summary>
        /// Reads the device's current card type string unchanged.
        /// </summary>
        private sealed class CardTypeGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CardType;
            }
        }

        /// <summary>
        /// Works the same way as CardPropertyListGetter, so value must already hold a list.
        /// </summary>
        private sealed class CardTypeListGetter
        {
            public CardTypeList value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // Appends rather than replaces. A fresh empty list in value yields exactly the
                // device's card types.
                value.AddRange(core.ConcretizationDevice(sessionContext.Device).CardTypeList);
            }
        }

        /// <summary>
        /// Reads the card type used for writing, as a string with no mapping.
        /// </summary>
        private sealed class WriteCardTypeGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).WriteCardType;
            }
        }

        /// <summary>
        /// Holds the data for the WriteCardType write: the core instance to use and the string to
        /// store.
        /// </summary>
        private sealed class WriteCardTypeSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public string WriteCardType;
        }

        /// <summary>
        /// Writes WriteCardType. The setter has no core field of its own and reaches the outer
        /// instance only through state.core, so state and both of its fields must be set before
        /// Invoke.
        /// </summary>
        private sealed class WriteCardTypeSetter
        {
            public WriteCardTypeSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // The string is assigned unchanged. Only enum values pass through Convert on the
                // write path.
                state.core.ConcretizationDevice(sessionContext.Device).WriteCardType = state.WriteCardType;
            }
        }

        /// <summary>
        /// ISO capability flag, copied as a bool.
        /// </summary>
        private sealed class CapIsoGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapIso;
            }
        }

        /// <summary>
        /// JIS-I capability flag, copied as a bool.
        /// </summary>
        private sealed class CapJisOneGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapJisOne;
            }
        }

        /// <summary>
        /// JIS-II capability flag, copied as a bool.
        /// </summary>
        private sealed class CapJisTwoGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapJisTwo;
            }
        }

        /// <summary>
        /// Reports whether the device can transmit sentinels, as a bool.
        /// </summary>
        private sealed class CapTransmitSentinelsGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapTransmitSentinels;
            }
        }

        /// <summary>
        /// Account number string, returned exactly as the device holds it, with no es step.
        /// </summary>
        private sealed class AccountNumberGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).AccountNumber;
            }
        }

        /// <summary>
        /// Reads the DecodeData flag. DecodeDataSetter below writes the same property.
        /// </summary>
        private sealed class DecodeDataGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).DecodeData;
            }
        }

        /// <summary>
        /// Holds the core and the bool that DecodeDataSetter assigns.
        /// </summary>
        private sealed class DecodeDataSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public bool DecodeData;
        }

        private sealed class DecodeDataSetter
        {
            public DecodeDataSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Assigns the bool straight to the device, since bool needs no Convert mapping.
                state.core.ConcretizationDevice(sessionContext.Device).DecodeData = state.DecodeData;
            }
        }

        /// <summary>
        /// Reads the error reporting mode and maps it onto the UnifiedPOS MSRErrorReporting type.
        /// </summary>
        private sealed class ErrorReportingTypeGetter
        {
            public MSRErrorReporting value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // The device's value is used as the Convert key, and the result is cast to
                // MSRErrorReporting.
                value = (MSRErrorReporting)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).ErrorReportingType];
            }
        }

        /// <summary>
        /// Holds a value of the UnifiedPOS MSRErrorReporting type that must be mapped before it can
        /// be written to the device.
        /// </summary>
        private sealed class ErrorReportingTypeSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public MSRErrorReporting ErrorReportingType;
        }

        private sealed class ErrorReportingTypeSetter
        {
            public ErrorReportingTypeSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Convert is indexed here by the UnifiedPOS value, and the entry is cast to
                // Microsoft.PointOfService.MsrErrorReporting. This is the opposite direction to
                // the getter above.
                state.core.ConcretizationDevice(sessionContext.Device).ErrorReportingType = (Microsoft.PointOfService.MsrErrorReporting)MSRServiceProviderBehaviorCore.Convert[state.ErrorReportingType];
            }
        }

        /// <summary>
        /// Expiration date string, copied from the device with no conversion.
        /// </summary>
        private sealed class ExpirationDateGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).ExpirationDate;
            }
        }

        /// <summary>
        /// First name string, copied from the device.
        /// </summary>
        private sealed class FirstNameGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).FirstName;
            }
        }

        /// <summary>
        /// Middle initial string, copied from the device.
        /// </summary>
        private sealed class MiddleInitialGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).MiddleInitial;
            }
        }

        /// <summary>
        /// Reads the ParseDecodeData flag. ParseDecodeDataSetter writes the same property.
        /// </summary>
        private sealed class ParseDecodeDataGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).ParseDecodeData;
            }
        }

        /// <summary>
        /// Holds the core and the ParseDecodeData bool to write.
        /// </summary>
        private sealed class ParseDecodeDataSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public bool ParseDecodeData;
        }

        private sealed class ParseDecodeDataSetter
        {
            public ParseDecodeDataSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Assigns the bool directly, with no mapping step.
                state.core.ConcretizationDevice(sessionContext.Device).ParseDecodeData = state.ParseDecodeData;
            }
        }

        /// <summary>
        /// Service code string, copied from the device.
        /// </summary>
        private sealed class ServiceCodeGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).ServiceCode;
            }
        }

        /// <summary>
        /// Name suffix string, copied from the device.
        /// </summary>
        private sealed class SuffixGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Suffix;
            }
        }

        /// <summary>
        /// Surname string, copied from the device.
        /// </summary>
        private sealed class SurnameGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Surname;
            }
        }

        /// <summary>
        /// Title string, copied from the device.
        /// </summary>
        private sealed class TitleGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Title;
            }
        }

        /// <summary>
        /// Reads the track 1 bytes and passes them through es with the session flags before they
        /// are stored.
        /// </summary>
        private sealed class Track1DataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track1Data;
                // The same es call as the encrypted getters, so plain and encrypted track bytes
                // are handled alike.
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads track 1 discretionary data, handled through es like the full track bytes.
        /// </summary>
        private sealed class Track1DiscretionaryDataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track1DiscretionaryData;
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads the track 2 bytes through the same es path.
        /// </summary>
        private sealed class Track2DataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track2Data;
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads track 2 discretionary data through es.
        /// </summary>
        private sealed class Track2DiscretionaryDataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track2DiscretionaryData;
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads the track 3 bytes through es.
        /// </summary>
        private sealed class Track3DataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track3Data;
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads the track 4 bytes through es.
        /// </summary>
        private sealed class Track4DataGetter
        {
            public byte[] value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                byte[] data = core.ConcretizationDevice(sessionContext.Device).Track4Data;
                value = core.es(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);
            }
        }

        /// <summary>
        /// Reads which tracks the device reads and maps them onto the UnifiedPOS MSRTracks type.
        /// </summary>
        private sealed class TracksToReadGetter
        {
            public MSRTracks value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // The device's TracksToRead value is used as a Convert key, and the entry is cast
                // to MSRTracks.
                value = (MSRTracks)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).TracksToRead];
            }
        }

        /// <summary>
        /// Holds an MSRTracks value in UnifiedPOS form that is waiting to be mapped and written.
        /// </summary>
        private sealed class TracksToReadSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public MSRTracks TracksToRead;
        }

        private sealed class TracksToReadSetter
        {
            public TracksToReadSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Maps the UnifiedPOS MSRTracks value through Convert and casts it to
                // Microsoft.PointOfService.MsrTracks before assigning it to the device.
                state.core.ConcretizationDevice(sessionContext.Device).TracksToRead = (Microsoft.PointOfService.MsrTracks)MSRServiceProviderBehaviorCore.Convert[state.TracksToRead];
            }
        }

        /// <summary>
        /// Reads the current sentinel transmission setting as a bool.
        /// </summary>
        private sealed class TransmitSentinelsGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).TransmitSentinels;
            }
        }

        /// <summary>
        /// Holds the core and the TransmitSentinels bool to write.
        /// </summary>
        private sealed class TransmitSentinelsSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public bool TransmitSentinels;
        }

        private sealed class TransmitSentinelsSetter
        {
            public TransmitSentinelsSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Assigns the bool straight to the device.
                state.core.ConcretizationDevice(sessionContext.Device).TransmitSentinels = state.TransmitSentinels;
            }
        }

        /// <summary>
        /// Maximum encoding length as an int, copied from the device.
        /// </summary>
        private sealed class EncodingMaxLengthGetter
        {
            public int value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).EncodingMaxLength;
            }
        }

        /// <summary>
        /// Reads the writable-track capability through the Convert mapping into MSRTracks.
        /// </summary>
        private sealed class CapWritableTracksGetter
        {
            public MSRTracks value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // Uses the same Convert lookup and cast as TracksToReadGetter, applied to
                // CapWritableTracks.
                value = (MSRTracks)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).CapWritableTracks];
            }
        }

        /// <summary>
        /// Reads which tracks will be written, mapped into MSRTracks.
        /// </summary>
        private sealed class TracksToWriteGetter
        {
            public MSRTracks value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = (MSRTracks)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).TracksToWrite];
            }
        }

        /// <summary>
        /// Holds the core and the MSRTracks selection for writing.
        /// </summary>
        private sealed class TracksToWriteSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public MSRTracks TracksToWrite;
        }

        private sealed class TracksToWriteSetter
        {
            public TracksToWriteSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Maps the selection back through Convert to Microsoft.PointOfService.MsrTracks
                // before it is assigned to the device.
                state.core.ConcretizationDevice(sessionContext.Device).TracksToWrite = (Microsoft.PointOfService.MsrTracks)MSRServiceProviderBehaviorCore.Convert[state.TracksToWrite];
            }
        }

        /// <summary>
        /// Reads power reporting capability and maps it onto the UnifiedPOS PowerReporting type.
        /// </summary>
        private sealed class CapPowerReportingGetter
        {
            public PowerReporting value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // The device's value is used as the Convert key, and the result is cast to
                // PowerReporting.
                value = (PowerReporting)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
            }
        }

        /// <summary>
        /// Statistics reporting capability, copied as a bool.
        /// </summary>
        private sealed class CapStatisticsReportingGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
            }
        }

        /// <summary>
        /// Statistics update capability, copied as a bool.
        /// </summary>
        private sealed class CapUpdateStatisticsGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
            }
        }

        /// <summary>
        /// Returns the health check text string exactly as the device holds it.
        /// </summary>
        private sealed class CheckHealthTextGetter
        {
            public string value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CheckHealthText;
            }
        }

        /// <summary>
        /// Copies the device's claimed flag.
        /// </summary>
        private sealed class ClaimedGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).Claimed;
            }
        }

        /// <summary>
        /// Reads the enabled flag. DeviceEnabledSetter writes the same property.
        /// </summary>
        private sealed class DeviceEnabledGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).DeviceEnabled;
            }
        }

        /// <summary>
        /// Holds the core and the enabled flag to write.
        /// </summary>
        private sealed class DeviceEnabledSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public bool DeviceEnabled;
        }

        private sealed class DeviceEnabledSetter
        {
            public DeviceEnabledSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // The bool is assigned directly. Whatever the device does when its DeviceEnabled
                // property is set happens inside this call.
                state.core.ConcretizationDevice(sessionContext.Device).DeviceEnabled = state.DeviceEnabled;
            }
        }

        /// <summary>
        /// Reads the FreezeEvents flag.
        /// </summary>
        private sealed class FreezeEventsGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).FreezeEvents;
            }
        }

        /// <summary>
        /// Holds the core and the FreezeEvents bool to write.
        /// </summary>
        private sealed class FreezeEventsSetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public bool FreezeEvents;
        }

        private sealed class FreezeEventsSetter
        {
            public FreezeEventsSetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // Assigns the flag to the device with no mapping.
                state.core.ConcretizationDevice(sessionContext.Device).FreezeEvents = state.FreezeEvents;
            }
        }

        /// <summary>
        /// Reads power notification and maps it onto the UnifiedPOS PowerNotification type.
        /// </summary>
        private sealed class PowerNotifyGetter
        {
            public PowerNotification value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // The device's value is used as a Convert key, and the result is cast to the
                // UnifiedPOS PowerNotification.
                value = (PowerNotification)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).PowerNotify];
            }
        }

        /// <summary>
        /// Holds a value of the UnifiedPOS PowerNotification type that must be mapped before it is
        /// written.
        /// </summary>
        private sealed class PowerNotifySetterState
        {
            public MSRServiceProviderBehaviorCore core;
            public PowerNotification PowerNotify;
        }

        private sealed class PowerNotifySetter
        {
            public PowerNotifySetterState state;
            public ISessionContext sessionContext;

            public void Invoke()
            {
                // The two enums share a name, so the target is written out in full as
                // Microsoft.PointOfService.PowerNotification to pick the device-side type for the
                // cast.
                state.core.ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)MSRServiceProviderBehaviorCore.Convert[state.PowerNotify];
            }
        }

        /// <summary>
        /// Reads the power state and maps it to PowerState through Convert. No matching setter
        /// exists here.
        /// </summary>
        private sealed class PowerStateGetter
        {
            public PowerState value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // Same lookup and cast as the other power getters.
                value = (PowerState)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).PowerState];
            }
        }

        /// <summary>
        /// Reads the control state and maps it onto the UnifiedPOS ControlState type.
        /// </summary>
        private sealed class StateGetter
        {
            public ControlState value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                // The device's State is used as the Convert key, and the entry is cast to
                // ControlState.
                value = (ControlState)MSRServiceProviderBehaviorCore.Convert[core.ConcretizationDevice(sessionContext.Device).State];
            }
        }

        /// <summary>
        /// Firmware comparison capability, copied as a bool.
        /// </summary>
        private sealed class CapCompareFirmwareVersionGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
            }
        }

        /// <summary>
        /// Firmware update capability, copied as a bool.
        /// </summary>
        private sealed class CapUpdateFirmwareGetter
        {
            public bool value;
            public ISessionContext sessionContext;
            public MSRServiceProviderBehaviorCore core;

            public void Invoke()
            {
                value = core.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
            }
        }

        #region IDisposable 멤버

        /// <summary>
        /// 관리되는 리소스와 관리되지 않는 리소스를 정리합니다.
        /// </summary>
        /// <filterpriority>1</filterpriority>
        public void Dispose()
          {
            // Runs the Dispose(bool) cleanup with true to signal an explicit call rather than
            // finalization.
            this.Dispose(true);
            // Tells the GC not to run a finalizer for this object, because the cleanup above has
            // already run.
            GC.SuppressFinalize(this);
          }
        #endregion
    }
}
