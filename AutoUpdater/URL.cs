/*
 * Maps a program name and build name, as listed in SupportedGames, to remote addresses and local
 * file paths using exact string comparisons. An unmatched pair gets a fallback instead of an
 * exception: an empty string from UpdateNotes and SlideshowURL, or an ErrorCodes phrase from the
 * other lookups. Callers therefore receive that text in place of an address. Server can redirect
 * any absolute URL to a configured base, and local paths sit beneath InnerspaceInfo.Directory().
 */
using AutoUpdater.Classes;
using System;
using System.Diagnostics;

namespace AutoUpdater
{
    public static class URL
    {
        // With the ServerUrl setting set, a request goes to that server instead, with the same path and query.
        public static string Server(string _url)
        {
            // A null setting becomes empty and surrounding whitespace is trimmed, so a blank
            // setting turns the rewrite off; a relative or malformed _url fails TryCreate and is
            // returned unchanged.
            string serverUrl = (Properties.Settings.Default.ServerUrl ?? "").Trim();

            if (serverUrl.Length == 0 || !Uri.TryCreate(_url, UriKind.Absolute, out Uri uri))
                return _url;

            // Trailing slashes are trimmed so exactly one separator remains. A base ending in '/'
            // plus a path of /a/b?c gives base/a/b?c. The URL's scheme and host are dropped, while
            // any path already on the base is kept in front.
            return serverUrl.TrimEnd('/') + uri.PathAndQuery;
        }

        /// <summary>
        /// Notes pages exist for four builds of the first program and only for Live of the second;
        /// any other pair yields an empty string, not an error phrase.
        /// </summary>
        public static string UpdateNotes(string _gamename, string _gameversion)
        {
            if (_gamename == "EverQuest 2")
            {
                if (_gameversion == "Live")
                {
                    return "https://zaldevik.example/update-notes/everquest-2/live/";
                }
                else if (_gameversion == "Public Test")
                {
                    return "https://zaldevik.example/update-notes/everquest-2/public-test/";
                }
                else if (_gameversion == "Private Test")
                {
                    return "https://zaldevik.example/update-notes/everquest-2/private-test/";
                }
                else if (_gameversion == "Internal")
                {
                    return "https://zaldevik.example/update-notes/everquest-2/internal/current/";
                }
            }
            else if (_gamename == "EVE Online")
            {
                if (_gameversion == "Live")
                {
                    return "https://zaldevik.example/update-notes/eve-online/live/";
                }
            }

            return "";
        }

        public static string BuildRoot(string _gamename, string _gameversion)
        {
            // Each lookup writes its inputs to the console, which shows which pair reached the
            // fallback.
            Console.WriteLine("BuildRootURL: Game: " + _gamename + " Version: " + _gameversion);

            if (_gamename == "EverQuest 2")
            {
                if (_gameversion == "Live")
                {
                    return "https://zaldevik.example/Updates/EverQuest2/EQ2BJAutoUpdaterLive";
                }
                else if (_gameversion == "Public Test")
                {
                    return "https://zaldevik.example/Updates/EverQuest2/svn.eq2.publictest";
                }
                else if (_gameversion == "Private Test")
                {
                    // Some paths already carry the space as %20, so these strings can be used as
                    // URLs without further escaping.
                    return "https://zaldevik.example/Updates/EverQuest%202/svn.eq2.privatetest";
                }
                else if (_gameversion == "Internal")
                {
                    return "https://zaldevik.example/Updates/EverQuest%202/svn.eq2.internal";
                }
            }
            else if (_gamename == "EVE Online")
            {
                if (_gameversion == "Live")
                {
                    return "https://zaldevik.example/Updates/EVEOnline/EVEBJAutoUpdaterLive";
                }
            }

            // Error101 comes back as ordinary text, so a caller that uses the result directly as a
            // URL gets the phrase instead of an address.
            return ErrorCodes.Phrase(ErrorCodes.Code.Error101);
        }

        public static string Manifest(string _gamename, string _gameversion)
        {
            Console.WriteLine("ManifestURL: Game: " + _gamename + " Version: " + _gameversion);

            // The manifest format depends on the build: the Live and Public Test entries point to
            // .xml files, while Private Test and Internal point to .json.
            if (_gamename == "EverQuest 2")
            {
                if (_gameversion == "Live")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEQ2/EQ2BJAutoUpdaterLive/Manifest/EQ2Manifest.xml";
                }
                else if (_gameversion == "Public Test")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEQ2/svn.eq2.publictest/Manifest/EQ2Manifest.xml";
                }
                else if (_gameversion == "Private Test")
                {
                    return "https://www.zaldevik.example/Updates/EverQuest%202/svn.eq2.privatetest/Manifest/manifest_EverQuest%202_Private%20Test.json";
                }
                else if (_gameversion == "Internal")
                {
                    return "https://www.zaldevik.example/Updates/EverQuest%202/svn.eq2.internal/Manifest/manifest_EverQuest%202_Internal.json";
                }
            }
            else if (_gamename == "EVE Online")
            {
                if (_gameversion == "Live")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEVE/EVEBJAutoUpdaterLive/Manifest/EVEManifest.xml";
                }
            }

            return ErrorCodes.Phrase(ErrorCodes.Code.Error101);
        }

        /// <summary>
        /// Returns a folder base ending in '/', to which a file's relative path can be appended.
        /// There is no Internal entry, so that build falls back to Error102 rather than the
        /// Error101 used by the other lookups.
        /// </summary>
        public static string GetFile(string _gamename, string _gameversion)
        {
            Console.WriteLine("GetFILEURL: Game: " + _gamename + " Version: " + _gameversion);

            if (_gamename == "EverQuest 2")
            {
                if (_gameversion == "Live")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEQ2/EQ2BJAutoUpdaterLive/";
                }
                else if (_gameversion == "Public Test")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEQ2/svn.eq2.publictest/";
                }
                else if (_gameversion == "Private Test")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEQ2/svn.eq2.privatetest/";
                }
            }
            else if (_gamename == "EVE Online")
            {
                if (_gameversion == "Live")
                {
                    return "https://www.zaldevik.example/ZaldeVik/ISXBJEVE/EVEBJAutoUpdaterLive/";
                }
            }

            return ErrorCodes.Phrase(ErrorCodes.Code.Error102);
        }

        /// <summary>
        /// Base folder only; PictureSlideShow appends imageN.png to it.
        /// </summary>
        public static string SlideshowImage()
        {
            return "https://www.zaldevik.example/ZaldeVik/AutoUpdater/Slideshow/";
        }

        /// <summary>
        /// Gives the link for slide numbers 1 to 3, the same number PictureSlideShow uses for its
        /// image; any other number gives an empty string.
        /// </summary>
        public static string SlideshowURL(int _slidenumber)
        {
            if (_slidenumber == 1)
            {
                return "https://www.zaldevik.example/home/index.php/services/everquest-ii/inventory";
            }
            else if (_slidenumber == 2)
            {
                return "https://www.zaldevik.example/home/index.php/services/everquest-ii/movement";
            }
            else if (_slidenumber == 3)
            {
                return "https://www.zaldevik.example/home/index.php/services/everquest-ii/quest-bot";
            }

            return "";
        }

        /// <summary>
        /// Local paths use backslash separators, and the file name's prefix follows the program.
        /// There is no Internal entry, so that build returns the Error101 phrase.
        /// </summary>
        public static string IgnoreManifest(string _gamename, string _gameversion)
        {
            if (_gamename == "EverQuest 2")
            {
                if (_gameversion == "Live")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Ignore Manifests\\EverQuest 2\\Live\\EQ2IgnoreManifest.xml";
                }
                else if (_gameversion == "Public Test")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Ignore Manifests\\EverQuest 2\\Public Test\\EQ2IgnoreManifest.xml";
                }
                else if (_gameversion == "Private Test")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Ignore Manifests\\EverQuest 2\\Private Test\\EQ2IgnoreManifest.xml";
                }
            }
            else if (_gamename == "EVE Online")
            {
                if (_gameversion == "Live")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Ignore Manifests\\EVE Online\\Live\\EVEIgnoreManifest.xml";
                }
            }

            return ErrorCodes.Phrase(ErrorCodes.Code.Error101);
        }

        /// <summary>
        /// Follows the same layout as IgnoreManifest but under the Access Level Manifests folder;
        /// nothing here creates the folders or checks that the file exists.
        /// </summary>
        public static string CreateManifest(string _gamename, string _gameversion)
        {
            if (_gamename == "EverQuest 2")
            {
                if (_gameversion == "Live")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Access Level Manifests\\EverQuest 2\\Live\\EQ2MinimumRequiredAccessLevelManifest.xml";
                }
                else if (_gameversion == "Public Test")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Access Level Manifests\\EverQuest 2\\Public Test\\EQ2MinimumRequiredAccessLevelManifest.xml";
                }
                else if (_gameversion == "Private Test")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Access Level Manifests\\EverQuest 2\\Private Test\\EQ2MinimumRequiredAccessLevelManifest.xml";
                }
            }
            else if (_gamename == "EVE Online")
            {
                if (_gameversion == "Live")
                {
                    return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Access Level Manifests\\EVE Online\\Live\\EVEMinimumRequiredAccessLevelManifest.xml";
                }
            }

            return ErrorCodes.Phrase(ErrorCodes.Code.Error101);
        }

        public static string LoggingPath()
        {
            // The yyyyMMddHHmmss stamp has one-second resolution, so two calls within the same
            // second return the same path. The Logs folder isn't created here.
            var tmpName = "Log_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";

            Debug.WriteLine("Log File: " + tmpName);

            return InnerspaceInfo.Directory() + "\\Scripts\\ZaldeVik\\Auto Updater\\Logs\\" + tmpName;
        }

        /// <summary>
        /// Fixed address; it does not pass through Server.
        /// </summary>
        public static string AutoUpdaterLatestExecutableURL()
        {
            return "https://zaldevik.example/Updates/AutoUpdater/installers/AutoUpdater.exe";
        }

        public static string AutoUpdaterLatestMetadataURL()
        {
            return "https://zaldevik.example/Updates/AutoUpdater/latest.json";
        }

        /// <summary>
        /// The folder holding the running executable, taken from the application domain's base
        /// directory.
        /// </summary>
        public static string AutoUpdaterLatestExecutableDownloadPath()
        {
            return System.AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
