// Stand-in for the control unit: the console entry point that starts it on the address given,
// e.g. `mono DeviceStandIn.exe --listen 198.51.100.10 [--config DeviceConfig.xml]`.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace SoltaRio.Stubs
{
    /// <summary>
    /// Parses the arguments, starts the stand-in and runs until Ctrl+C.
    /// </summary>
    internal static class ClsProgram
    {
        private static int Main(string[] args)
        {
            IPAddress address = null;
            string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ClsDeviceConfigFile.C_FILE_NAME);

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--listen")
                {
                    IPAddress.TryParse(args[i + 1], out address);
                }
                else if (args[i] == "--config")
                {
                    configPath = args[i + 1];
                }
            }
            if (address == null || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("usage: DeviceStandIn.exe --listen <ip> [--config <file>]");
                return 2;
            }

            StandInDevice device = new StandInDevice(new ClsDeviceConfigFile().Read(configPath));
            device.Log = Console.Out;
            device.Start(address);
            Console.WriteLine("Device stand-in listening on {0}, ports {1} (Modbus/TCP) and {2} (unit protocol); config {3}",
                address, StandInDevice.C_MODBUS_PORT, StandInDevice.C_UNIT_PORT, configPath);

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            device.Stop();
            return 0;
        }
    }
}
