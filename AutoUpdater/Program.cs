/*
 * Starts the WinForms application. Visual styles are set before any form exists, saved user
 * settings are upgraded once, then Form_Main runs the message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace AutoUpdater
{
    static class Program
    {
        public static string myprogram;
        public static string mybuild;
        public static string ignorefile_myprogram;
        public static string ignorefile_mybuild;
        public static string createmanifest_myprogram;
        public static string createmanifest_mybuild;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UpgradeUserSettingsIfNeeded();
            Application.Run(new Form_Main());
        }

        private static void UpgradeUserSettingsIfNeeded()
        {
            try
            {
                // SettingsUpgraded works as a once-only flag: Upgrade() copies values from an
                // earlier application version's settings, and saving the flag stops that copy on
                // later launches.
                if (Properties.Settings.Default.SettingsUpgraded)
                    return;

                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.SettingsUpgraded = true;
                Properties.Settings.Default.Save();
            }
            catch
            {
                // Keep startup safe even if the settings upgrade fails.
            }
        }
    }
}
