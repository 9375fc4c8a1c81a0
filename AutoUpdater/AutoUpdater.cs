/*
 * Fetches a remote XML manifest for a program and build, then fills one of two grids with the
 * files it lists, adding per-file settings from a second manifest. GetManifest checks the manifest
 * URL with a HEAD request, downloads and parses it with a GET, and stores it in the shared static
 * manifestXML while setting RemoteManifestFound and UpdateErrors. The Process_ methods call
 * GetManifest and call ParseManifest only when the flag is set, so ParseManifest relies on
 * GetManifest having run first. Grid and button changes go through PerformSafely so they can be
 * issued from a worker thread. Other helpers compute a file's SHA-1 hash and download files by
 * HttpWebRequest streaming or by WebClient into the temp folder, and ErrorCodes turns two codes
 * into messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Xml.Linq;

using System.Diagnostics;

using System.Security;
using AutoUpdater.Classes;

using System.Threading.Tasks;
using System.Threading;

using System.Net.Http;
using System.Net.Http.Headers;

using System.Net;


namespace AutoUpdater
{
    public static class AutoUpdater
    {
        /// <summary>
        /// Holds the last manifest that loaded successfully; it is null until then. GetManifest
        /// never clears it on failure, so the Process_ methods rely on RemoteManifestFound rather
        /// than on this field to skip parsing.
        /// </summary>
        static XDocument manifestXML;

        /// <summary>
        /// Wraps the public field _ManifestFileFound, so reading either one gives the same flag.
        /// </summary>
        private static bool RemoteManifestFound { get { return _ManifestFileFound; } set { _ManifestFileFound = value; } }

        /// <summary>
        /// Checked again on every read, using the ignore-file program and build from Program rather
        /// than the values passed to GetManifest.
        /// </summary>
        private static bool LocalIgnoreManifestExists
        {
            get
            {
                if (File.Exists(URL.IgnoreManifest(Program.ignorefile_myprogram, Program.ignorefile_mybuild))) return true;
                else return false;
            }
        }

        public static bool _ManifestFileFound = false;
        public static bool _IgnoreManifestFileFound = false;

        /// <summary>
        /// ParseManifest(Form_CreateManifest) reads this to decide whether to load the access level
        /// manifest; nothing in this class sets it.
        /// </summary>
        public static bool _CreateManifestFileFound = false;

        /// <summary>
        /// Resets the found flag first so a true value from an earlier call cannot carry over when
        /// this call fails. Failures set UpdateErrors and return without throwing.
        /// </summary>
        public static void GetManifest(String _program, String _build)
        {
            RemoteManifestFound = false;

            String url = URL.Manifest(_program, _build);

            HttpWebRequest request = WebRequest.Create(url) as System.Net.HttpWebRequest;
            // HEAD asks whether the manifest exists without transferring its body.
            request.Method = "HEAD";

            try
            {
                using (HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    // Comparing the enum's name to "OK" matches HttpStatusCode.OK (200).
                    if (response.StatusCode.ToString() == "OK")
                    {
                        RemoteManifestFound = true;
                        // A new request object is built because the first one was set up as HEAD
                        // and has already been sent; this one uses the default GET.
                        request = WebRequest.Create(url) as System.Net.HttpWebRequest;
                        using (HttpWebResponse myHttpWebResponse = request.GetResponse() as System.Net.HttpWebResponse)
                        {
                            // Malformed XML throws XmlException, caught below, which resets the
                            // flag that was just set to true.
                            manifestXML = XDocument.Load(myHttpWebResponse.GetResponseStream());
                        }
                    }
                }
            }
            catch (System.Xml.XmlException)
            {
                RemoteManifestFound = false;
                UpdateErrors = true;
            }
            catch (WebException e)
            {
                // e.Response is null when no HTTP reply arrived, for example on a DNS failure or a
                // timeout, so no status code is available.
                HttpWebResponse errorResponse = e.Response as System.Net.HttpWebResponse;
                if (errorResponse == null)
                {
                    RemoteManifestFound = false;
                    UpdateErrors = true;
                    return;
                }

                System.Net.HttpStatusCode httpStatus = errorResponse.StatusCode;
                errorResponse.Close();

                // GetResponse throws only for error statuses, so this is true in practice, e.g. a
                // 404 sets the flag false and records an error.
                if (httpStatus.ToString() != "OK")
                {
                    RemoteManifestFound = false;

                    Debug.WriteLine(httpStatus);

                    UpdateErrors = true;
                }
            }
        }

        /// <summary>
        /// DownloadFile(string) sets this to false; nothing in this class sets it to true.
        /// </summary>
        public static bool _downloadComplete = false;

        /// <summary>
        /// Requires manifestXML to be loaded. If the root is not named "Manifest", no rows are
        /// added. Each FileInfo whose file also exists on the server adds one row of ignore flag,
        /// do-not-overwrite flag and filename, with the flags as the strings "true" or "false".
        /// </summary>
        public static void ParseManifest(Form_IgnoreFile _formIgnoreFile)
        {
            if (manifestXML.Root.Name == "Manifest")
            {
                IEnumerable<XElement> _manifestFileInfoElements = manifestXML.Root.Elements("FileInfo");

                if (!LocalIgnoreManifestExists)
                {
                    Debug.WriteLine("Manifest File doesn't exist!");

                    #region Add Files to DataGridView

                    foreach (XElement item in _manifestFileInfoElements)
                    {
                        // A FileInfo without a filename child throws NullReferenceException here,
                        // which ends the whole parse.
                        if(RemoteFile.Exists(Path.Combine(URL.GetFile(Program.ignorefile_myprogram, Program.ignorefile_mybuild), item.Element("filename").Value)))
                        {
                            Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                            // Invoke in PerformSafely runs synchronously, so the captured item is
                            // read before the loop moves on.
                            _formIgnoreFile.PerformSafely(() =>
                                _formIgnoreFile.dataGridViewIgnoreFile.Rows.Add("false", "false", item.Element("filename").Value));
                        }
                    }
                    #endregion
                }
                else
                {
                    // Load Ignore Manifest

                    XDocument _ignoreManifestXML = XDocument.Load(URL.IgnoreManifest(Program.ignorefile_myprogram, Program.ignorefile_mybuild));

                    if (_ignoreManifestXML.Root.Name == "Manifest")
                    {
                        IEnumerable<XElement> _ignoreManifestFileInfoElements = _ignoreManifestXML.Root.Elements("FileInfo");

                        // Declared outside the loop and reset for each item below, so one file's
                        // flags never leak into the next.
                        Boolean _ignoreFile = false;
                        Boolean _doNotOverwrite = false;

                        #region Sort Through Manifest

                        foreach (XElement item in _manifestFileInfoElements)
                        {
                            if (RemoteFile.Exists(Path.Combine(URL.GetFile(Program.ignorefile_myprogram, Program.ignorefile_mybuild), item.Element("filename").Value)))
                            {
                                _ignoreFile = false;
                                _doNotOverwrite = false;

                                // Linear scan of the ignore manifest for every remote file, so the
                                // cost grows as files times ignore entries.
                                foreach (XElement ignoreManifestFile in _ignoreManifestFileInfoElements)
                                {
                                    if (ignoreManifestFile.Element("filename").Value == item.Element("filename").Value)
                                    {
                                        // An entry with an ignore element is never checked for
                                        // donotoverwrite, even if ignore is "0". For example,
                                        // ignore 0 plus donotoverwrite 1 sets neither flag unless
                                        // a later entry with the same filename does.
                                        if (ignoreManifestFile.Descendants("ignore").Any())
                                        {
                                            if (ignoreManifestFile.Element("ignore").Value == "1")
                                            {
                                                _ignoreFile = true;
                                                // Only a flag that is set ends the scan; a matching
                                                // entry that sets nothing lets later duplicates be
                                                // checked.
                                                break;
                                            }
                                        }
                                        else if (ignoreManifestFile.Descendants("donotoverwrite").Any())
                                        {
                                            if (ignoreManifestFile.Element("donotoverwrite").Value == "1")
                                            {
                                                _doNotOverwrite = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // The break after setting either flag means at most one is true,
                                // so ignore and do-not-overwrite never appear together in a row.
                                if (_ignoreFile)
                                {
                                    Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                                    _formIgnoreFile.PerformSafely(() =>
                                        _formIgnoreFile.dataGridViewIgnoreFile.Rows.Add("true", "false", item.Element("filename").Value));
                                }
                                else if (_doNotOverwrite)
                                {
                                    Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                                    _formIgnoreFile.PerformSafely(() =>
                                        _formIgnoreFile.dataGridViewIgnoreFile.Rows.Add("false", "true", item.Element("filename").Value));
                                }
                                else
                                {
                                    Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                                    _formIgnoreFile.PerformSafely(() =>
                                        _formIgnoreFile.dataGridViewIgnoreFile.Rows.Add("false", "false", item.Element("filename").Value));
                                }
                            }
                        }

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Fills the create-manifest grid with a row of minimum access level and filename for each
        /// FileInfo whose file exists on the server. Levels come from the access level manifest,
        /// and "5" is used when a file has no entry or that manifest is not loaded.
        /// </summary>
        public static void ParseManifest(Form_CreateManifest _formCreateManifest)
        {
            if (manifestXML.Root.Name == "Manifest")
            {
                IEnumerable<XElement> _manifestFileInfoElements = manifestXML.Root.Elements("FileInfo");

                // Choosing the branch depends only on _CreateManifestFileFound, not on whether the
                // access level manifest file actually exists.
                if (!_CreateManifestFileFound)
                {
                    Debug.WriteLine("Manifest File doesn't exist!");

                    #region Add Files to DataGridView

                    foreach (XElement item in _manifestFileInfoElements)
                    {
                        if (RemoteFile.Exists(Path.Combine(URL.GetFile(Program.createmanifest_myprogram, Program.createmanifest_mybuild), item.Element("filename").Value)))
                        {
                            Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                            _formCreateManifest.PerformSafely(() =>
                                _formCreateManifest.dataGridViewCreateManifest.Rows.Add("5", item.Element("filename").Value));
                        }
                    }
                    #endregion
                }
                else
                {
                    // Load Access Level Manifest

                    XDocument _accessLevelManifestXML = XDocument.Load(URL.CreateManifest(Program.createmanifest_myprogram, Program.createmanifest_mybuild));

                    if (_accessLevelManifestXML.Root.Name == "Manifest")
                    {
                        IEnumerable<XElement> _accessLevelManifestFileInfoElements = _accessLevelManifestXML.Root.Elements("FileInfo");

                        Boolean _accessLevelFound = false;
                        // Kept as text because it is copied straight into the grid cell; it is
                        // reset to "5" for each item below.
                        String _minimumRequiredAccessLevel = "5";

                        #region Sort Through Manifest

                        foreach (XElement item in _manifestFileInfoElements)
                        {
                            if (RemoteFile.Exists(Path.Combine(URL.GetFile(Program.createmanifest_myprogram, Program.createmanifest_mybuild), item.Element("filename").Value)))
                            {
                                _accessLevelFound = false;
                                _minimumRequiredAccessLevel = "5";

                                foreach (XElement accessLevelManifestFile in _accessLevelManifestFileInfoElements)
                                {
                                    if (accessLevelManifestFile.Element("filename").Value == item.Element("filename").Value)
                                    {
                                        // The first matching entry that has the element wins, and
                                        // its text is taken as is without checking that it is a
                                        // number.
                                        if (accessLevelManifestFile.Descendants("minimum_required_access_level").Any())
                                        {
                                            _minimumRequiredAccessLevel = accessLevelManifestFile.Element("minimum_required_access_level").Value;
                                            _accessLevelFound = true;
                                            break;
                                        }
                                    }
                                }

                                if (_accessLevelFound)
                                {
                                    Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                                    // The lambda captures _minimumRequiredAccessLevel, which is
                                    // declared outside the loop. Invoke runs it before the next
                                    // iteration changes the value, so each row shows its own
                                    // level.
                                    _formCreateManifest.PerformSafely(() =>
                                        _formCreateManifest.dataGridViewCreateManifest.Rows.Add(_minimumRequiredAccessLevel, item.Element("filename").Value));
                                }
                                else
                                {
                                    Debug.WriteLine("Adding Item to DataGrid: " + item.Element("filename").Value);

                                    _formCreateManifest.PerformSafely(() =>
                                        _formCreateManifest.dataGridViewCreateManifest.Rows.Add("5", item.Element("filename").Value));
                                }
                            }
                        }

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// FileShare.ReadWrite lets the file be hashed even while another process has it open for
        /// writing. SHA-1 gives 20 bytes, which become 40 uppercase hex characters. On any failure
        /// it shows the error and returns the string "ERROR", so callers must compare against that
        /// instead of catching.
        /// </summary>
        public static string CalculateSHA1Hash(string filename)
        {
            try
            {
                using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var bs = new BufferedStream(fs))
                    {
                        using (var sha1 = new System.Security.Cryptography.SHA1Managed())
                        {
                            var hash = sha1.ComputeHash(bs);
                            // Capacity is two characters per byte, 40 for a SHA-1 hash.
                            var sb = new StringBuilder(2 * hash.Length);
                            foreach (var b in hash)
                                sb.AppendFormat("{0:X2}", b);

                            return sb.ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Show the exception.
                Console.WriteLine(e);
                MessageBox.Show(e.ToString(), "error", MessageBoxButtons.OK);
                return "ERROR";
            }
        }

        /// <summary>
        /// Does nothing in developer mode. The same relative path is used for both the server URL
        /// and the local file under InnerspaceInfo.Directory(). Because the method is async void,
        /// callers cannot await it and exceptions from HTTPDownload do not reach them.
        /// </summary>
        private static async void DownloadFile(string _filepath, string _program, string _build, Form_Main _formMain)
        {
            if (Form_Main.DeveloperMode)
                return;

            string fileurl = Path.Combine(URL.GetFile(_program, _build), _filepath);

            string filepath = Path.Combine(InnerspaceInfo.Directory(), _filepath);

            await HTTPDownload(new System.Uri(fileurl),filepath);
        }
        /// <summary>
        /// Shared by every HTTPDownload call, so cookies set by one response are sent with later
        /// requests.
        /// </summary>
        private static CookieContainer httpCookieJar = new CookieContainer();

        /// <summary>
        /// Streams one HTTP resource to filePath. Errors are rethrown unchanged to the awaiting
        /// caller.
        /// </summary>
        public static async Task HTTPDownload(System.Uri resourceURI,string filePath)
        {
            // These ServicePointManager settings are process-wide. Each call sets TLS 1.2 as the
            // only protocol and 50 connections per host for every later request in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.DefaultConnectionLimit = 50;

            HttpWebRequest httpRequest = WebRequest.CreateHttp(resourceURI);


            try
            {
                
                    httpRequest.CookieContainer = httpCookieJar;
                    // 15 seconds converted to 15000 milliseconds, the unit Timeout expects.
                    httpRequest.Timeout = (int)TimeSpan.FromSeconds(15).TotalMilliseconds;
                    httpRequest.AllowAutoRedirect = true;
                    // With automatic decompression the response stream read below already gives
                    // decompressed bytes.
                    httpRequest.AutomaticDecompression = DecompressionMethods.GZip
                                                        | DecompressionMethods.Deflate;
                    httpRequest.ServicePoint.Expect100Continue = false;

                    httpRequest.UserAgent = "Mozilla / 5.0(Windows NT 6.1; WOW32; Trident / 7.0; rv: 11.0) like Gecko";
                    httpRequest.Accept = "ext/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                    httpRequest.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate;q=0.8");
                    httpRequest.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                using (HttpWebResponse httpResponse = (HttpWebResponse)await httpRequest.GetResponseAsync())
                {
                    using (Stream responseStream = httpResponse.GetResponseStream())
                    {
                        // Error statuses throw from GetResponseAsync. Other non-200 successes,
                        // such as 206, write no file and raise no error.
                        if (httpResponse.StatusCode == HttpStatusCode.OK)
                        {
                            try
                            {
                                // One size serves as both the FileStream buffer and the copy
                                // buffer.
                                int buffersize = 132072;
                                // File.Create overwrites an existing file. A missing folder raises
                                // DirectoryNotFoundException, which is rethrown.
                                using (var fileStream = File.Create(filePath, buffersize,
                                    FileOptions.Asynchronous))
                                {
                                    var buffer = new byte[buffersize];

                                    while (true)
                                    {
                                        // ReadAsync returns 0 only at the end of the stream, which
                                        // ends the copy loop.
                                        var read = await responseStream.ReadAsync(buffer, 0, buffer.Length);
                                        if (read <= 0)
                                            break;
                                        await fileStream.WriteAsync(buffer, 0, read);
                                    }
                                }
                            }
                            catch (DirectoryNotFoundException)
                            {
                                // Each catch only rethrows, so the exception reaches the caller
                                // unchanged with its stack trace intact.
                                throw;
                            }
                            catch (PathTooLongException)
                            {
                                throw;
                            }
                            catch (System.IO.IOException)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch (WebException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Function to download file according to file url passed
        /// </summary>
        /// <param name="_fileurl"></param>
        public static void DownloadFile(string _fileurl)
        {
            // Cleared before the blocking download; nothing here sets it to true afterwards.
            _downloadComplete = false;

            try
            {
                using (WebClient _webClient = new WebClient())
                {
                    string filename = "AutoUpdater.exe";
                    // The saved name is always AutoUpdater.exe in the temp folder, whatever the
                    // URL, so each download replaces the previous one. GetTempPath ends with a
                    // separator, so plain concatenation forms a valid path.
                    String path = Path.GetTempPath() + filename;

                    // Proxy is set to "null" to override the inheriting from 
                    // internet explorer. This greatly increases download speed.
                    _webClient.Proxy = null;

                    Debug.WriteLine("Download File 2");

                    Debug.WriteLine("File URL: " + _fileurl);
                    Debug.WriteLine("File Path: " + path);

                    // Runs synchronously and blocks the calling thread until the whole file is
                    // written.
                    _webClient.DownloadFile(new Uri(_fileurl), path);

                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // The error is shown, not rethrown, so the caller cannot tell a failed download
                // from a successful one.
                MessageBox.Show(e.ToString(), "error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Set to true by GetManifest failures and never reset in this class, so it records any
        /// failure since the process started.
        /// </summary>
        public static bool UpdateErrors = false;

        /// <summary>
        /// GetManifest blocks, so calling this from a worker thread keeps the form responsive while
        /// PerformSafely marshals the UI changes. The grid is cleared only when the manifest is
        /// found, so after a failure the previous rows stay. With no finally block, an exception
        /// from parsing leaves the button reading "Checking..." and the save button hidden.
        /// </summary>
        public static void Process_IgnoreFile(Form_IgnoreFile _formIgnoreFile)
        {
            _formIgnoreFile.PerformSafely(() => _formIgnoreFile.buttonIgnore_GetManifest.Text = "Checking...");
            _formIgnoreFile.PerformSafely(() => _formIgnoreFile.buttonIgnoreFile_SaveChanges.Visible = false);

            Debug.WriteLine("Get Manifest");

            AutoUpdater.GetManifest(Program.ignorefile_myprogram, Program.ignorefile_mybuild);

            if (RemoteManifestFound)
            {
                _formIgnoreFile.PerformSafely(() => _formIgnoreFile.dataGridViewIgnoreFile.Rows.Clear());

                Debug.WriteLine("Parse manifest");

                AutoUpdater.ParseManifest(_formIgnoreFile);
            }

            _formIgnoreFile.PerformSafely(() => _formIgnoreFile.buttonIgnore_GetManifest.Text = "Get Manifest");
            _formIgnoreFile.PerformSafely(() => _formIgnoreFile.buttonIgnoreFile_SaveChanges.Visible = true);
        }

        /// <summary>
        /// Follows the same steps as Process_IgnoreFile but has no save button to hide. A failed
        /// fetch likewise leaves the old grid rows in place.
        /// </summary>
        public static void Process_CreateManifest(Form_CreateManifest _formCreateManifest)
        {
            _formCreateManifest.PerformSafely(() => _formCreateManifest.buttonCreateManifest_GetManifest.Text = "Checking...");

            Debug.WriteLine("Get Manifest");

            AutoUpdater.GetManifest(Program.createmanifest_myprogram, Program.createmanifest_mybuild);

            if (RemoteManifestFound)
            {
                _formCreateManifest.PerformSafely(() => _formCreateManifest.dataGridViewCreateManifest.Rows.Clear());

                Debug.WriteLine("Parse manifest");

                AutoUpdater.ParseManifest(_formCreateManifest);
            }

            _formCreateManifest.PerformSafely(() => _formCreateManifest.buttonCreateManifest_GetManifest.Text = "Get Manifest");
        }
    }

    /// <summary>
    /// Maps an error code to a message for display.
    /// </summary>
    public static class ErrorCodes
    {
        public enum Code
        {
            Error101,   // Unable to locate manifest.
            Error102    // Unable to locate file on server.
        }

        public static string Phrase(Code _codenumber)
        {
            switch (_codenumber)
            {
                case Code.Error101:
                    return "Error 101: Unable to locate manifest.";

                case Code.Error102:
                    return "Error 102: Unable to locate file on server.";

                default:
                    // Reached only for values outside the enum, e.g. (Code)5 cast from an int.
                    return "Error 100: Unable to determine error code.";
            }
        }
    }
}
