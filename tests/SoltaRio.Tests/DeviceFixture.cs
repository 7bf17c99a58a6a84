using System;
using System.IO;
using SoltaRio.Stubs;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// Tests that talk to a control unit join this collection and share one stand-in.
    /// </summary>
    [CollectionDefinition(DeviceCollection.Name)]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
        public const string Name = "Device stand-in";
    }

    /// <summary>
    /// Starts the control-unit stand-in (stubs/DeviceStandIn) in-process on a loopback address with its
    /// DeviceConfig.xml, and stops it after the collection.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>Loopback address the stand-in listens on, one per test process so that parallel runs don't collide.</summary>
        public static readonly string IPAddress = "127.0.1." + (System.Diagnostics.Process.GetCurrentProcess().Id % 250 + 2);

        /// <summary>Password kind 0 of DeviceConfig.xml.</summary>
        public const string SettingPassword = "0000";

        /// <summary>Password kind 1 of DeviceConfig.xml.</summary>
        public const string OperationPassword = "1111";

        public StandInDevice Device { get; private set; }

        public DeviceFixture()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(DeviceFixture).Assembly.CodeBase).LocalPath);
            ClsDeviceConfig config = new ClsDeviceConfigFile().Read(Path.Combine(dir, ClsDeviceConfigFile.C_FILE_NAME));
            Device = new StandInDevice(config);
            Device.Start(System.Net.IPAddress.Parse(IPAddress));
        }

        public void Dispose()
        {
            Device.Stop();
        }
    }
}
