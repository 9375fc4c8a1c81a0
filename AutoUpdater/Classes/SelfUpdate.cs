/*
 * Checks a remote JSON metadata document for a newer Auto Updater build and, if the user agrees,
 * installs it. CheckUpdates drives the whole path: it fetches and deserializes the metadata,
 * compares dotted version numbers, asks the user, downloads the installer into a per-user staging
 * folder, and checks its SHA256 hash. It then copies SelfUpdate.exe into that staging folder,
 * starts it with the current process id and paths as arguments, and exits the application.
 * Automatic checks report most problems only to the debug output, while manual checks show a
 * message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace AutoUpdater.Classes
{
    public static class SelfUpdate
    {
        /// <summary>
        /// Read once when the type is initialized and later compared, trimmed, against the remote
        /// version string.
        /// </summary>
        public static string _currentVersion = Application.ProductVersion;

        /// <summary>
        /// Read by the parameterless CheckUpdates overload; the finally block clears it after any
        /// manual check, so it applies to one run only.
        /// </summary>
        public static bool _manualcheck;

        /// <summary>
        /// JavaScriptSerializer fills these properties by name, so the lowercase names have to
        /// match the keys in the metadata JSON.
        /// </summary>
        private sealed class UpdateMetadata
        {
            public string version { get; set; }
            /// <summary>
            /// Only changes the title of the Yes/No dialog; the user can still decline a required
            /// update.
            /// </summary>
            public bool required { get; set; }
            public string installerUrl { get; set; }
            public string sha256 { get; set; }
            public string releaseNotesUrl { get; set; }
        }

        public static void CheckUpdates()
        {
            CheckUpdates(_manualcheck);
        }

        public static void CheckUpdates(bool manualCheck)
        {
            try
            {
                // A null result means the fetch or the parse failed, and GetLatestMetadata has
                // already reported it.
                UpdateMetadata metadata = GetLatestMetadata(manualCheck);
                if (metadata == null)
                {
                    return;
                }

                // A null version becomes an empty string, which cannot be parsed and so leads to
                // the "could not compare" path.
                string currentVersion = (_currentVersion ?? "").Trim();
                string remoteVersion = (metadata.version ?? "").Trim();

                int comparison;
                if (!TryCompareVersions(currentVersion, remoteVersion, out comparison))
                {
                    ShowManualOnly(manualCheck, "Auto Updater could not compare version numbers.");
                    return;
                }

                // Zero or above means the local version is equal to or newer than the remote one,
                // so nothing is installed.
                if (comparison >= 0)
                {
                    if (manualCheck)
                    {
                        MessageBox.Show(
                            "Auto Updater is already up-to-date!",
                            "Auto Updater",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    return;
                }

                if (string.IsNullOrWhiteSpace(metadata.installerUrl))
                {
                    ShowManualOnly(manualCheck, "The Auto Updater update metadata is missing an installer URL.");
                    return;
                }

                string message =
                    "A newer version of Auto Updater is available.\r\n\r\n" +
                    "Current version: " + currentVersion + "\r\n" +
                    "New version: " + remoteVersion + "\r\n\r\n" +
                    "Do you want to download and install it now?";

                DialogResult answer = MessageBox.Show(
                    message,
                    metadata.required ? "Required Auto Updater Update" : "Auto Updater Update Available",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (answer != DialogResult.Yes)
                {
                    return;
                }

                // DownloadInstaller and VerifyInstaller show their own error boxes, so an empty
                // path or a false result just ends the update.
                string installerPath = DownloadInstaller(metadata);
                if (string.IsNullOrWhiteSpace(installerPath))
                {
                    return;
                }

                if (!VerifyInstaller(installerPath, metadata.sha256))
                {
                    return;
                }

                // A missing helper throws FileNotFoundException, which the catch below reports;
                // Application.Exit runs only after the helper process has started.
                LaunchSelfUpdateHelper(installerPath, remoteVersion);

                Application.Exit();
            }
            catch (Exception ex)
            {
                ShowManualOnly(manualCheck, "Auto Updater could not check for updates.\r\n\r\n" + ex.Message);
            }
            finally
            {
                // Clears the shared flag only when this was a manual run, so an automatic check
                // never resets a pending manual request.
                if (manualCheck)
                {
                    _manualcheck = false;
                }
            }
        }

        private static UpdateMetadata GetLatestMetadata(bool manualCheck)
        {
            try
            {
                // This sets TLS 1.2 for the whole process through ServicePointManager, so it also
                // applies to later requests.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL.Server(URL.AutoUpdaterLatestMetadataURL()));
                request.Method = "GET";
                // The cache policy and the no-cache headers make sure a stale cached copy of the
                // metadata is not compared.
                request.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                request.Headers[HttpRequestHeader.CacheControl] = "no-cache";
                request.Headers[HttpRequestHeader.Pragma] = "no-cache";
                // 15 seconds gives 15000 ms; a timeout throws and is handled by the catch below.
                request.Timeout = (int)TimeSpan.FromSeconds(15).TotalMilliseconds;

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    string json = reader.ReadToEnd();
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    return serializer.Deserialize<UpdateMetadata>(json);
                }
            }
            catch (Exception ex)
            {
                // Network, HTTP and JSON errors all end up here and are shown only for manual
                // checks.
                ShowManualOnly(manualCheck, "Could not download Auto Updater update metadata.\r\n\r\n" + ex.Message);
                return null;
            }
        }

        private static string DownloadInstaller(UpdateMetadata metadata)
        {
            try
            {
                string updateFolder = GetUpdateStagingFolder();
                Directory.CreateDirectory(updateFolder);

                Uri installerUri = new Uri(metadata.installerUrl);
                // Takes the last path segment of the URL, for example "/files/Setup.exe" gives
                // "Setup.exe"; a URL ending in "/" gives an empty name and uses the fallback.
                string fileName = Path.GetFileName(installerUri.LocalPath);
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    fileName = "AutoUpdaterSetup.exe";
                }

                string installerPath = Path.Combine(updateFolder, fileName);

                using (WebClient client = new WebClient())
                {
                    // With a null proxy, no proxy is used for this download.
                    client.Proxy = null;
                    client.Headers[HttpRequestHeader.CacheControl] = "no-cache";
                    client.DownloadFile(installerUri, installerPath);
                }

                return installerPath;
            }
            catch (Exception ex)
            {
                // Unlike metadata errors, this box is always shown because the user has already
                // chosen to install.
                MessageBox.Show(
                    "Auto Updater could not download the installer.\r\n\r\n" + ex.Message,
                    "Auto Updater Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }
        }

        private static bool VerifyInstaller(string installerPath, string expectedSha256)
        {
            // With no expected hash the installer is never run, even though it has been
            // downloaded.
            if (string.IsNullOrWhiteSpace(expectedSha256))
            {
                MessageBox.Show(
                    "The Auto Updater update metadata is missing a SHA256 hash. The installer will not be run.",
                    "Auto Updater Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }

            try
            {
                string expected = NormalizeHash(expectedSha256);
                string actual;

                using (FileStream stream = File.OpenRead(installerPath))
                using (SHA256 sha = SHA256.Create())
                {
                    // BitConverter gives uppercase pairs separated by dashes, such as "AB-01-...";
                    // removing the dashes leaves 64 hex characters.
                    actual = BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
                }

                // The case-insensitive comparison accepts expected hashes given in lowercase.
                if (!string.Equals(actual, expected, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(
                        "The downloaded Auto Updater installer failed verification and will not be run.\r\n\r\n" +
                        "Expected: " + expected + "\r\n" +
                        "Actual: " + actual,
                        "Auto Updater Update",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Auto Updater could not verify the installer.\r\n\r\n" + ex.Message,
                    "Auto Updater Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Arguments look like: /pid 4321 /installer "path\Setup.exe" /app "dir\AutoUpdater.exe"
        /// /version "1.2.3".
        /// </summary>
        private static void LaunchSelfUpdateHelper(string installerPath, string remoteVersion)
        {
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            string appPath = Path.Combine(appDir, "AutoUpdater.exe");
            string helperSourcePath = Path.Combine(appDir, "SelfUpdate.exe");

            if (!File.Exists(helperSourcePath))
            {
                throw new FileNotFoundException("SelfUpdate.exe was not found beside AutoUpdater.exe.", helperSourcePath);
            }

            string helperPath = Path.Combine(GetUpdateStagingFolder(), "SelfUpdate.exe");

            // Copy the helper away from the install folder before running it.
            File.Copy(helperSourcePath, helperPath, true);

            // The process id of this Auto Updater is passed to the helper before Application.Exit
            // runs.
            int currentPid = Process.GetCurrentProcess().Id;

            string args =
                "/pid " + currentPid + " " +
                "/installer " + Quote(installerPath) + " " +
                "/app " + Quote(appPath) + " " +
                "/version " + Quote(remoteVersion);

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = helperPath;
            startInfo.Arguments = args;
            startInfo.WorkingDirectory = Path.GetDirectoryName(helperPath);
            startInfo.UseShellExecute = false;

            Process.Start(startInfo);
        }

        /// <summary>
        /// The download and the helper copy both use this folder under the user's local application
        /// data.
        /// </summary>
        private static string GetUpdateStagingFolder()
        {
            string localApp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return Path.Combine(localApp, "ZaldeVik", "Auto Updater", "Updates");
        }


        /// <summary>
        /// Sets comparison to -1, 0 or 1 for current against remote, and returns false if either
        /// string is not made only of dot-separated integers.
        /// </summary>
        private static bool TryCompareVersions(string currentVersion, string remoteVersion, out int comparison)
        {
            comparison = 0;
            int[] currentParts;
            int[] remoteParts;

            if (!TryParseComparableVersionParts(currentVersion, out currentParts) ||
                !TryParseComparableVersionParts(remoteVersion, out remoteParts))
            {
                return false;
            }

            int maxLength = Math.Max(currentParts.Length, remoteParts.Length);
            for (int i = 0; i < maxLength; i++)
            {
                int currentPart = i < currentParts.Length ? currentParts[i] : 0;
                int remotePart = i < remoteParts.Length ? remoteParts[i] : 0;

                // The first part that differs decides the result: 1.206.3.24.7 against
                // 1.206.3.25.0 stops at 24 < 25 and gives -1.
                if (currentPart < remotePart)
                {
                    comparison = -1;
                    return true;
                }

                if (currentPart > remotePart)
                {
                    comparison = 1;
                    return true;
                }
            }

            comparison = 0;
            return true;
        }


        private static bool TryParseComparableVersionParts(string value, out int[] parts)
        {
            parts = null;
            // An empty or all-space value splits into one empty part, which int.TryParse rejects.
            string[] rawParts = (value ?? "").Trim().Split('.');

            if (rawParts.Length == 0)
            {
                return false;
            }

            int[] parsedParts = new int[rawParts.Length];
            for (int i = 0; i < rawParts.Length; i++)
            {
                if (!int.TryParse(rawParts[i], out parsedParts[i]))
                {
                    return false;
                }
            }

            parts = NormalizeVersionParts(parsedParts);
            return true;
        }

        // A four-part version whose third number is larger than 99 is split into two parts,
        // e.g. 1.206.324.7 -> 1.206.3.24.7.
        private static int[] NormalizeVersionParts(int[] parts)
        {
            if (parts == null)
            {
                return new int[0];
            }

            // Already a five-part version.
            if (parts.Length == 5)
            {
                return parts;
            }

            if (parts.Length == 4 && parts[2] > 99)
            {
                return new[]
                {
                    parts[0],
                    parts[1],
                    parts[2] / 100,
                    parts[2] % 100,
                    parts[3]
                };
            }

            return parts;
        }

        /// <summary>
        /// Removes spaces and dashes so that hashes written as "AB-CD" or "AB CD" match the compact
        /// computed form.
        /// </summary>
        private static string NormalizeHash(string hash)
        {
            return (hash ?? "").Replace(" ", "").Replace("-", "").Trim();
        }

        /// <summary>
        /// Each embedded quote becomes \" so that a path or version stays a single argument on the
        /// helper's command line.
        /// </summary>
        private static string Quote(string value)
        {
            if (value == null)
            {
                return "\"\"";
            }

            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Every message goes to Debug output; only manual checks also show it in a warning box.
        /// </summary>
        private static void ShowManualOnly(bool manualCheck, string message)
        {
            Debug.WriteLine(message);

            if (!manualCheck)
            {
                return;
            }

            MessageBox.Show(
                message,
                "Auto Updater Update",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
}
