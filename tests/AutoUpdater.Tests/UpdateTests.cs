/*
 * Exercises the start-up update check and the SelfUpdate.exe helper end to end. StartWithLatest
 * hands standIn a latest.json and the installer, then shows Form_Main with the prompt answered
 * Yes; the tests then find SelfUpdate.exe by reading command lines from /proc and check its
 * arguments and the dialogs Ui recorded. RunSelfUpdate runs the helper directly under mono and
 * returns its exit code with only the log text it appended. Tests that can start processes kill
 * them by file name in finally, so the next test starts with none running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoUpdater.Classes;
using Xunit;

namespace AutoUpdater.Tests
{
    // J10: the check for a new version at start; J11: SelfUpdate.exe.
    public class UpdateTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Installer = Path.Combine(Bin, "AutoUpdaterSetup.exe");
        private static readonly string App = Path.Combine(Bin, "AutoUpdater.exe");
        /// <summary>
        /// SelfUpdate.exe appends to this one file across runs, so RunSelfUpdate reads only what
        /// lies past the length it had before the run.
        /// </summary>
        private static readonly string SelfUpdateLog = Path.Combine(Path.GetTempPath(), "NORDEREN Scripts Auto Updater SelfUpdate.log");

        // The command lines (arguments split) of the running processes that name this file.
        private static List<(int Pid, string[] Args)> Running(string file) =>
            Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(p => p.All(char.IsDigit))
                .Select(p => { try { return (int.Parse(p), File.ReadAllText("/proc/" + p + "/cmdline").TrimEnd('\0').Split('\0')); } catch { return (0, new string[0]); } })
                .Where(p => p.Item2.Any(a => a.EndsWith(file))).ToList();

        /// <summary>
        /// Errors are ignored, since a process can exit between the /proc scan and Kill.
        /// </summary>
        private static void KillAll(string file)
        {
            foreach (var p in Running(file))
                try { Process.GetProcessById(p.Pid).Kill(); } catch { }
        }

        // Starts the program as at a start with Check for Updates on, against latest.json of this version and hash.
        private static void StartWithLatest(StandIn standIn, string version, string sha256)
        {
            // installerUrl is built from standIn.Url plus the same relative path the installer is
            // copied to below; version and sha256 are inserted without JSON escaping.
            standIn.Write(URL.AutoUpdaterLatestMetadataURL(), "{\"version\":\"" + version + "\",\"required\":false,\"installerUrl\":\"" + standIn.Url +
                "/Updates/AutoUpdater/installers/AutoUpdaterSetup.exe\",\"sha256\":\"" + sha256 + "\"}");
            Directory.CreateDirectory(Path.Combine(standIn.Site, "Updates/AutoUpdater/installers"));
            File.Copy(Installer, Path.Combine(standIn.Site, "Updates/AutoUpdater/installers/AutoUpdaterSetup.exe"), true);
            SelfUpdate._currentVersion = typeof(Form_Main).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Ui.DialogAnswer = DialogResult.Yes;
            try
            {
                // The update check runs while the form is shown; the tests look only at dialogs
                // and started processes afterwards, so the form is disposed at once.
                using (var form = new Form_Main())
                    form.Show();
            }
            catch (ObjectDisposedException)
            {
                // Under Mono, Application.Exit during Load disposes the form that is being shown.
            }
        }

        private static string Sha256(string path) =>
            BitConverter.ToString(System.Security.Cryptography.SHA256.Create().ComputeHash(File.ReadAllBytes(path))).Replace("-", "");

        [Fact]
        public void ANewerVersion_IsDownloadedVerifiedAndHandedToSelfUpdate()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    try
                    {
                        StartWithLatest(standIn, "1.0.0.1", Sha256(Installer));

                        // Single fails on zero or several helpers, so a helper left over from
                        // another run would break this test.
                        var helper = Running("SelfUpdate.exe").Single().Args;
                        // Under mono the command line starts with the runtime, so everything up to
                        // the SelfUpdate.exe entry is skipped; the rest must be /pid, this
                        // process's id, /installer, a path, /app, App, /version and 1.0.0.1.
                        var args = helper.SkipWhile(a => !a.EndsWith("SelfUpdate.exe")).Skip(1).ToArray();
                        Assert.Equal(new[] { "/pid", Process.GetCurrentProcess().Id.ToString(), "/installer" }, args.Take(3));
                        // The path of the downloaded copy is not known in advance, so it is
                        // checked by content hash.
                        Assert.Equal(Sha256(Installer), Sha256(args[3]));
                        Assert.Equal(new[] { "/app", App, "/version", "1.0.0.1" }, args.Skip(4));
                        Assert.Contains("A newer version of Auto Updater is available.", Ui.Dialogs.Single());
                    }
                    finally
                    {
                        KillAll("SelfUpdate.exe");
                    }
                }
            });
        }

        [Fact]
        public void AWrongSha256_OrNoNewerVersion_StartsNothing()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    try
                    {
                        StartWithLatest(standIn, "1.0.0.1", new string('0', 64));
                        Assert.Contains("failed verification and will not be run", Ui.Dialogs.Last());
                        Assert.Empty(Running("SelfUpdate.exe"));

                        Ui.Dialogs.Clear();
                        // An equal version and a lower one must both pass silently, with no prompt
                        // and no helper.
                        foreach (var version in new[] { "1.0.0.0", "0.9" })
                            StartWithLatest(standIn, version, Sha256(Installer));
                        Assert.Empty(Ui.Dialogs);
                        Assert.Empty(Running("SelfUpdate.exe"));
                    }
                    finally
                    {
                        KillAll("SelfUpdate.exe");
                    }
                }
            });
        }

        [Fact]
        public void VersionRules()
        {
            var compare = typeof(SelfUpdate).GetMethod("TryCompareVersions", BindingFlags.NonPublic | BindingFlags.Static);
            int? Compare(string current, string remote)
            {
                // The third slot is the out parameter; Invoke writes its value back into args, and
                // it is read only when the method returns true.
                var args = new object[] { current, remote, 0 };
                return (bool)compare.Invoke(null, args) ? (int)args[2] : (int?)null;
            }

            Assert.Equal(0, Compare("1.206.324.7", "1.206.3.24.7"));
            Assert.Equal(-1, Compare("1.206.324.7", "1.206.3.25"));
            Assert.Equal(0, Compare("1.2", "1.2.0.0"));
            Assert.Equal(1, Compare("1.10", "1.9.9"));
            Assert.Null(Compare("1.2.x", "1.3"));
        }

        private static (int ExitCode, string Log) RunSelfUpdate(string arguments)
        {
            long before = File.Exists(SelfUpdateLog) ? new FileInfo(SelfUpdateLog).Length : 0;
            using (var process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "SelfUpdate.exe") + "\" " + arguments) { UseShellExecute = false }))
            {
                // A helper still running after 60 s fails the test.
                Assert.True(process.WaitForExit(60000));
                var log = File.ReadAllText(SelfUpdateLog).Substring((int)before);
                return (process.ExitCode, log);
            }
        }

        [Fact]
        public void SelfUpdate_RunsTheInstaller_AndStartsTheAppAgain()
        {
            var installerLog = Path.Combine(Path.GetTempPath(), "AutoUpdaterSetup stand-in.log");
            long before = File.Exists(installerLog) ? new FileInfo(installerLog).Length : 0;
            try
            {
                var result = RunSelfUpdate("/installer \"" + Installer + "\" /app \"" + App + "\"");

                Assert.Equal(0, result.ExitCode);
                Assert.Contains("Installer exit code: 0", result.Log);
                // The installer's log is shared across runs too, so only the text after its
                // earlier length is checked, and its last line must name the silent-install flags.
                Assert.EndsWith("install silently: /SP- /SILENT /NORESTART /SUPPRESSMSGBOXES", File.ReadAllText(installerLog).Substring((int)before).Trim());
                // Exactly one process may name App, the relaunched program.
                Assert.Single(Running(App));
            }
            finally
            {
                KillAll(App);
            }
        }

        [Fact]
        public void SelfUpdate_AFailingOrMissingInstaller_StartsNothing()
        {
            try
            {
                // SelfUpdate.exe itself, given the installer's flags, is an installer that exits 1.
                var failing = RunSelfUpdate("/installer \"" + Path.Combine(Bin, "SelfUpdate.exe") + "\" /app \"" + App + "\"");
                Assert.Equal(1, failing.ExitCode);
                Assert.Contains("Installer exit code: 1", failing.Log);

                // Temp returns a new empty directory, so this installer path cannot exist.
                var missing = RunSelfUpdate("/installer \"" + Path.Combine(Ui.Temp(), "AutoUpdaterSetup.exe") + "\" /app \"" + App + "\"");
                Assert.Equal(1, missing.ExitCode);
                Assert.Contains("Installer was not found.", missing.Log);

                Assert.Empty(Running(App));
            }
            finally
            {
                KillAll(App);
            }
        }
    }
}
