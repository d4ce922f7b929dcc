// Stand-in for the printer driver's installer: not the real driver. It only records the
// driver version where the driver does, HKLM\SOFTWARE\RaltaRex-888 (value Version), here
// through Mono's registry.
//   mono DriverStandIn.exe [version]
using System;
using Microsoft.Win32;

static class DriverStandIn
{
    static void Main(string[] args)
    {
        string version = args.Length > 0 ? args[0] : "1.0.0";
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RaltaRex-888"))
        {
            key.SetValue("Version", version);
        }
        Console.WriteLine("Driver version " + version + " recorded.");
    }
}
