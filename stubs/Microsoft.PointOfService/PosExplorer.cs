// Stand-in for Microsoft POS for .NET (Microsoft.PointOfService): finds the simulated devices of
// this assembly instead of the service objects registered on a Windows machine. Every concrete
// PosCommon class here is one simulated device; its type name is the class name (compared without
// regard to case, so "POSPrinter" finds PosPrinter) and its name is "<Device>Simulator".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class DeviceInfo
    {
        internal DeviceInfo(Type deviceClass, string serviceObjectName)
        {
            DeviceClass = deviceClass;
            ServiceObjectName = serviceObjectName;
        }

        internal Type DeviceClass { get; private set; }

        public string Type { get { return DeviceClass.Name; } }

        public string ServiceObjectName { get; private set; }

        public string Description { get { return "Simulated " + DeviceClass.Name; } }
    }

    public class DeviceCollection : ReadOnlyCollectionBase
    {
        internal DeviceCollection(IEnumerable<DeviceInfo> devices)
        {
            InnerList.AddRange(devices.ToArray());
        }

        public DeviceInfo this[int index] { get { return (DeviceInfo)InnerList[index]; } }
    }

    public class PosExplorer
    {
        private static readonly List<DeviceInfo> Devices = typeof(PosCommon).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(PosCommon)) && !t.IsAbstract)
            .Select(t => new DeviceInfo(t, ((PosCommon)Activator.CreateInstance(t)).DeviceName))
            .ToList();

        public DeviceInfo GetDevice(string type, string logicalName)
        {
            return GetDevices(type).Cast<DeviceInfo>().FirstOrDefault(d => d.ServiceObjectName == logicalName);
        }

        public DeviceCollection GetDevices(string type)
        {
            return new DeviceCollection(Devices.Where(d => string.Equals(d.Type, type, StringComparison.OrdinalIgnoreCase)));
        }

        public PosDevice CreateInstance(DeviceInfo device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            return (PosDevice)Activator.CreateInstance(device.DeviceClass);
        }
    }
}
