using System;
using Microsoft.Win32;

namespace DevExpress.EasyTest.Framework {
    /// <summary>
    /// Opens a registry key from its full path, hive first ("HKEY_LOCAL_MACHINE\Software\Key" or
    /// "HKLM\Software\Key"); null when the hive is unknown or the key is absent.
    /// </summary>
    public static class RegistryKeyHelper {
        public static RegistryKey GetRegistryKey(string keyPath) {
            int slash = keyPath.IndexOf('\\');
            string hiveName = (slash < 0 ? keyPath : keyPath.Substring(0, slash)).ToUpperInvariant();
            string subKey = slash < 0 ? "" : keyPath.Substring(slash + 1);
            RegistryKey hive;
            switch(hiveName) {
                case "HKEY_LOCAL_MACHINE": case "HKLM": hive = Registry.LocalMachine; break;
                case "HKEY_CURRENT_USER": case "HKCU": hive = Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": case "HKCR": hive = Registry.ClassesRoot; break;
                case "HKEY_USERS": case "HKU": hive = Registry.Users; break;
                default: return null;
            }
            return subKey.Length == 0 ? hive : hive.OpenSubKey(subKey);
        }
    }
}
