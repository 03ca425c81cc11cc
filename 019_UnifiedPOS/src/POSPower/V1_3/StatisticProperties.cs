/*
 * Twelve string constants whose values spell out their own identifiers, so each constant's name
 * and text are the same. Comparing them with ordinary string equality is case-sensitive, so a
 * value that differs only in letter case will not match.
 */
using System.ServiceModel;

namespace UnifiedPOS.POSPower.V1_3
{
    public class StatisticProperties
    {
        public const string CommunicationErrorCount = "CommunicationErrorCount";
        public const string DeviceCategory = "DeviceCategory";
        public const string FirmwareRevision = "FirmwareRevision";
        public const string HoursPoweredCount = "HoursPoweredCount";
        public const string InstallationDate = "InstallationDate";
        public const string Interface = "Interface";
        public const string ManufactureDate = "ManufactureDate";
        public const string ManufacturerName = "ManufacturerName";
        public const string MechanicalRevision = "MechanicalRevision";
        public const string ModelName = "ModelName";
        public const string SerialNumber = "SerialNumber";
        public const string UnifiedPOSVersion = "UnifiedPOSVersion";
    }
}
