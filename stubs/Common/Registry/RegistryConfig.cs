/*
 * Stand-in for the common utilities' settings store: keeps each setting as a value named after
 * its item under one current-user registry key (Mono keeps that key in a file). A missing value
 * reads as null.
 */
using Microsoft.Win32;

namespace SnagitCommonDotNet.Registry
{
    public class RegistryConfig : IRegistryConfig
    {
        private const string KeyPath = @"Software\Library";

        public string GetValue(StringItem item)
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key?.GetValue(item.ToString()) as string;
            }
        }

        public void SetValue(StringItem item, string value)
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(item.ToString(), value);
            }
        }
    }
}
