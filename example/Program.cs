// Stands in for an ASCOM client program (and, for register/unregister, for COM registration at
// install): it creates the driver and calls it as such a host does, and does nothing more.
using System;
using ASCOM.DeviceInterface;
using ASCOM.SeeingMonitor.ObservingConditions;

namespace SeeingMonitorClient
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With no argument, the program reads.
            string command = args.Length > 0 ? args[0] : "read";
            try
            {
                // Register and unregister return before any driver is created. Setup and read fall
                // through to build one. An unknown word prints usage and exits with 2.
                switch (command)
                {
                    case "register":
                        ObservingConditions.RegisterASCOM(typeof(ObservingConditions));
                        Console.WriteLine("Registered.");
                        return 0;
                    case "unregister":
                        ObservingConditions.UnregisterASCOM(typeof(ObservingConditions));
                        Console.WriteLine("Unregistered.");
                        return 0;
                    case "setup":
                    case "read":
                        break;
                    default:
                        Console.Error.WriteLine("usage: SeeingMonitorClient.exe [register|unregister|setup|read]");
                        return 2;
                }

                // Every exception from here on, including one from Dispose, reaches the outer
                // catch. That catch prints the message and exits with 1.
                IObservingConditions driver = new ObservingConditions();
                try
                {
                    if (command == "setup")
                    {
                        driver.SetupDialog();
                        return 0;
                    }
                    // The driver must be connected before StarFWHM is read, because reading it
                    // while disconnected throws InvalidOperationException.
                    driver.Connected = true;
                    Console.WriteLine("Name: " + driver.Name);
                    Console.WriteLine("Description: " + driver.Description);
                    Console.WriteLine("DriverInfo: " + driver.DriverInfo);
                    Console.WriteLine("DriverVersion: " + driver.DriverVersion);
                    Console.WriteLine("StarFWHM: " + driver.SensorDescription("StarFWHM"));
                    Console.WriteLine("StarFWHM = " + driver.StarFWHM);
                    // The age is in seconds since the cached reading was taken. Refresh then
                    // rereads the seeing data.
                    Console.WriteLine("TimeSinceLastUpdate(StarFWHM) = " + driver.TimeSinceLastUpdate("StarFWHM") + " s");
                    driver.Refresh();
                    driver.Connected = false;
                }
                finally
                {
                    // The finally block disposes the driver on every path: after setup returns,
                    // after a normal read, and when a read throws.
                    driver.Dispose();
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
