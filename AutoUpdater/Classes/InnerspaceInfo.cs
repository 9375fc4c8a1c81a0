using System.IO;
using Microsoft.Win32;

namespace AutoUpdater.Classes
{
    /// <summary>
    /// Describes InnerSpace
    /// </summary>
     public static class InnerspaceInfo
    {
        /// <summary>
        /// Retrieves the directory of InnerSpace
        /// </summary>
        /// <returns>Directory which InnerSpace is located in</returns>
        public static string Directory()
        {
            // Reads the 32-bit registry view under WOW6432Node. If the key or its Path value is
            // missing, the InnerSpaceFolder setting is used.
            using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\App Paths\\InnerSpace.exe"))
            {
                object value = regkey?.GetValue("Path");
                return value?.ToString() ?? Properties.Settings.Default.InnerSpaceFolder;
            }
        }
    }
}
