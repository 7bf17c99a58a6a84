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
    /// Starts the control-unit stand-in (stubs/DeviceStandIn) in-process with its DeviceConfig.xml on
    /// a loopback address, and stops it on Dispose. Test classes that set ClsProgram's statics run in
    /// the ClsConfig collection and derive a stand-in of their own on another loopback network.
    /// </summary>
    public abstract class StandInFixture : IDisposable
    {
        private readonly StandInDevice mDevice;

        protected StandInFixture(string ipAddress)
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(StandInFixture).Assembly.CodeBase).LocalPath);
            mDevice = new StandInDevice(new ClsDeviceConfigFile().Read(Path.Combine(dir, ClsDeviceConfigFile.C_FILE_NAME)));
            mDevice.Start(System.Net.IPAddress.Parse(ipAddress));
        }

        /// <summary>An address on 127.0.network.0/24, one per test process so that parallel runs don't collide.</summary>
        public static string LoopbackAddress(int network)
        {
            return "127.0." + network + "." + (System.Diagnostics.Process.GetCurrentProcess().Id % 250 + 2);
        }

        public void Dispose()
        {
            mDevice.Stop();
        }
    }

    /// <summary>
    /// The stand-in shared by the device collection.
    /// </summary>
    public class DeviceFixture : StandInFixture
    {
        public static readonly string IPAddress = LoopbackAddress(1);

        /// <summary>Password kind 0 of DeviceConfig.xml.</summary>
        public const string SettingPassword = "0000";

        /// <summary>Password kind 1 of DeviceConfig.xml.</summary>
        public const string OperationPassword = "1111";

        public DeviceFixture() : base(IPAddress)
        {
        }
    }
}
