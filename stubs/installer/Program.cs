// Stand-in for the product's own Inno Setup installer of AutoUpdater (AutoUpdaterSetup.exe), which this
// project does not have. SelfUpdate.exe runs it with /SP- /SILENT /NORESTART /SUPPRESSMSGBOXES; it installs
// nothing, appends what it was asked to do to "AutoUpdaterSetup stand-in.log" in the temp folder, and exits 0.
using System;
using System.IO;

internal static class Program
{
    private static int Main(string[] args)
    {
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "AutoUpdaterSetup stand-in.log"),
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " install silently: " + string.Join(" ", args) + Environment.NewLine);
        return 0;
    }
}
