/*
 * Builds the Auto Updater folder path under the InnerSpace directory, ending with a backslash.
 */
namespace SelfUpdate
{
    public static class URL
    {
        public static string AutoUpdaterLatestExecutableDownloadPath()
        {
            return InnerspaceInfo.Directory() + "\\Scripts\\BJScripts\\Auto Updater\\";
        }
    }
}
