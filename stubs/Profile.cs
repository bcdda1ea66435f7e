// Stand-in for the ASCOM Platform's Profile, which no package registry serves. Driver settings
// live in the registry under HKEY_CURRENT_USER\Software\ASCOM\<DeviceType> Drivers\<driverId>
// (Mono keeps that registry in files under ~/.mono/registry), so they persist across processes.
using System;
using Microsoft.Win32;

namespace ASCOM.Utilities
{
    public class Profile : IDisposable
    {
        public string DeviceType { get; set; }

        private string DriverKey(string driverId)
        {
            return @"Software\ASCOM\" + DeviceType + @" Drivers\" + driverId;
        }

        /// <summary>Enters the driver, with its description as the key's default value.</summary>
        public void Register(string driverId, string descriptiveName)
        {
            WriteValue(driverId, "", descriptiveName);
        }

        public void Unregister(string driverId)
        {
            Registry.CurrentUser.DeleteSubKeyTree(DriverKey(driverId), false);
        }

        /// <summary>Returns the stored value, or defaultValue where nothing is stored.</summary>
        public string GetValue(string driverId, string name, string subKey, string defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey((DriverKey(driverId) + @"\" + subKey).TrimEnd('\\')))
            {
                return key?.GetValue(name) as string ?? defaultValue;
            }
        }

        public void WriteValue(string driverId, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DriverKey(driverId)))
            {
                key.SetValue(name, value);
            }
        }

        public void Dispose()
        {
        }
    }
}
