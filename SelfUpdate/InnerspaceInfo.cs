/*
 * Reads the install folder of InnerSpace.exe from the 32-bit App Paths registry key under HKLM and
 * returns its Path value.
 */
using Microsoft.Win32;

namespace SelfUpdate
{
    public static class InnerspaceInfo
    {
        public static string Directory()
        {
            using (RegistryKey RegValue = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\App Paths\\InnerSpace.exe"))
            {
                var Path = RegValue.GetValue("Path");
                return Path.ToString();
            }
        }
    }
}
