/*
 * Writes the current time, as a UTC file time, into two Visual Studio 11.0 registry values under
 * the current user, ConfigurationChanged first and then ExtensionsChanged, and ignores any
 * failure.
 */
using System;
using Microsoft.Win32;

namespace VS11ConfigurationChanged {
    class Program {
        private static void SetValueToCurrentFileTime(string key, string name) {
            // The value is stored as a 64-bit QWord; if the key is missing, OpenSubKey returns
            // null and the resulting exception ends both updates.
            Registry.CurrentUser.OpenSubKey(key, true).SetValue(name, DateTime.Now.ToFileTimeUtc(), RegistryValueKind.QWord);
        }

        static void Main(string[] args) {
            try {
                SetValueToCurrentFileTime(@"Software\Microsoft\VisualStudio\11.0", "ConfigurationChanged");
                SetValueToCurrentFileTime(@"Software\Microsoft\VisualStudio\11.0\ExtensionManager", "ExtensionsChanged");
            }
            catch (Exception) {

            }
        }
    }
}
