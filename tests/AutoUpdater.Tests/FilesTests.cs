/*
 * Drives the main form's Files page end to end against a StandIn server. Prepare publishes four
 * scripts and builds a local folder that matches, differs from or lacks them. SignedIn opens a
 * form as a level-2 member. Each test then clicks buttons, grid rows or context-menu items and
 * reads the form's private _filesAll list and its labels. Every action that starts file work is
 * followed by WaitIdle, which returns once the form's _filesBusy field reads false, so the
 * assertions see finished results. The settings that Prepare writes are assigned before any form
 * starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace AutoUpdater.Tests
{
    // J3-J8: a level-2 member on EverQuest 2 / Private Test, with an Inner Space folder made by the test.
    public class FilesTests
    {
        /// <summary>
        /// Both values go to Publish and URL.BuildRoot, and Prepare stores them as the last-used
        /// game and build, so every test works on this one pair.
        /// </summary>
        private const string Game = "EverQuest 2", Build = "Private Test";

        // Publishes a.iss (same locally), b.iss (changed locally), c.iss (missing locally) and staff.iss (level 1 only).
        private static string Prepare(StandIn standIn)
        {
            // With levels 5, 5, 2 and 1, the Refresh test expects exactly a, b and c for a level-2
            // member, so an entry is listed when its level is at least the member's.
            standIn.Publish(Game, Build, ("Scripts/a.iss", "alpha", 5), ("Scripts/b.iss", "bravo", 5), ("Scripts/c.iss", "charlie", 2), ("Scripts/staff.iss", "staff", 1));
            var innerSpace = Ui.Temp();
            // An empty InnerSpace.exe is enough for the folder to be accepted; the Settings test
            // shows that a folder without it is refused.
            File.WriteAllText(Path.Combine(innerSpace, "InnerSpace.exe"), "");
            Directory.CreateDirectory(Path.Combine(innerSpace, "Scripts"));
            // a.iss matches its published text and should read Up To Date. b.iss differs ("bravo,
            // edited" against "bravo") and should read Outdated. c.iss is never written, so it
            // should read Missing.
            File.WriteAllText(Path.Combine(innerSpace, "Scripts", "a.iss"), "alpha");
            File.WriteAllText(Path.Combine(innerSpace, "Scripts", "b.iss"), "bravo, edited");
            // These settings are assigned before any form starts, and the returned folder lets the
            // tests read what got installed.
            Properties.Settings.Default.InnerSpaceFolder = innerSpace;
            Properties.Settings.Default.FilesLastGame = Game;
            Properties.Settings.Default.FilesLastBuild = Build;
            return innerSpace;
        }

        private static Form_Main SignedIn()
        {
            var form = Ui.StartForm();
            // Signs in with a level-2 sample token, then waits so that later grid and button
            // actions find _filesAll already filled.
            Ui.SignIn(form, "member@example.org", "sample-level-2-token");
            WaitIdle(form);
            return form;
        }

        /// <summary>
        /// Waits for the form's file work to end, judged only by the _filesBusy flag.
        /// </summary>
        private static void WaitIdle(Form_Main form)
        {
            Ui.Pump(100);
            Ui.PumpUntil(() => !Ui.Field<bool>(form, "_filesBusy"));
        }

        /// <summary>
        /// Keys each _filesAll entry by its RelativePath and maps it to its Status text;
        /// ToDictionary throws if two entries share a path.
        /// </summary>
        private static Dictionary<string, string> Statuses(Form_Main form) =>
            Ui.Field<IList>(form, "_filesAll").Cast<object>().ToDictionary(x => (string)Ui.Prop(x, "RelativePath"), x => (string)Ui.Prop(x, "Status"));

        /// <summary>
        /// Clicks a button by its control name and waits for the file work that it starts.
        /// </summary>
        private static void Click(Form_Main form, string button)
        {
            Ui.Find<Button>(form, button).PerformClick();
            WaitIdle(form);
        }

        private static void SelectRow(Form_Main form, string relativePath)
        {
            var grid = Ui.Find<DataGridView>(form, "dgvFiles");
            // The selection is cleared first so that exactly one row is selected. Single throws if
            // the path is not shown under the current filter or appears twice.
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)Ui.Prop(r.DataBoundItem, "RelativePath") == relativePath).Selected = true;
        }

        private static void Rule(Form_Main form, string relativePath, string menuItem)
        {
            SelectRow(form, relativePath);
            ((ToolStripMenuItem)Ui.Find<DataGridView>(form, "dgvFiles").ContextMenuStrip.Items[menuItem]).PerformClick();
            WaitIdle(form);
        }

        [Fact]
        public void Refresh_ComparesEveryFileTheMemberMayHave_CountsThem_AndFilters()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    Prepare(standIn);
                    using (var form = SignedIn())
                    {
                        Click(form, "button_Files_RefreshManifest");

                        // staff.iss does not appear because its level of 1 is below the member's
                        // level of 2.
                        Assert.Equal(new Dictionary<string, string> { ["Scripts/a.iss"] = "Up To Date", ["Scripts/b.iss"] = "Outdated", ["Scripts/c.iss"] = "Missing" }, Statuses(form));
                        // The four counters follow the same three entries: 1 + 1 + 1 = 3.
                        Assert.Equal("Total: 3", Ui.Find<Label>(form, "lblTotalFiles").Text);
                        Assert.Equal("Up To Date: 1", Ui.Find<Label>(form, "lblUpToDate").Text);
                        Assert.Equal("Outdated: 1", Ui.Find<Label>(form, "lblOutdated").Text);
                        Assert.Equal("Missing: 1", Ui.Find<Label>(form, "lblMissing").Text);

                        // Setting SelectedItem alone must re-filter the grid. "Needs Update" keeps
                        // the Outdated and Missing rows, here b and c, in _filesAll order.
                        Ui.Find<ComboBox>(form, "comboFilter").SelectedItem = "Needs Update";
                        var shown = Ui.Find<DataGridView>(form, "dgvFiles").Rows.Cast<DataGridViewRow>().Select(r => (string)Ui.Prop(r.DataBoundItem, "RelativePath"));
                        Assert.Equal(new[] { "Scripts/b.iss", "Scripts/c.iss" }, shown);
                    }
                }
            });
        }

        [Fact]
        public void DownloadAll_InstallsEveryFile_AndTheNextRefreshShowsThemUpToDate()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    var innerSpace = Prepare(standIn);
                    using (var form = SignedIn())
                    {
                        // Download All is clicked straight after sign-in, without a refresh click.
                        Click(form, "buttonDownloadAll");

                        // Both the changed file and the missing one now hold the published text.
                        // The statuses read afterwards are all Up To Date, so the list is
                        // re-evaluated after downloading.
                        Assert.Equal("bravo", File.ReadAllText(Path.Combine(innerSpace, "Scripts", "b.iss")));
                        Assert.Equal("charlie", File.ReadAllText(Path.Combine(innerSpace, "Scripts", "c.iss")));
                        Assert.All(Statuses(form).Values, s => Assert.Equal("Up To Date", s));
                        // A clean run opens no dialog.
                        Assert.Empty(Ui.Dialogs);
                    }
                }
            });
        }

        [Fact]
        public void AFileFailingItsSha256_IsNotInstalledAndReported_TheRestGoOn_AndDetailedLoggingWritesALog()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    var innerSpace = Prepare(standIn);
                    // Overwrites the served b.iss while the manifest still carries the SHA-256 of
                    // "bravo", so the downloaded bytes no longer match their hash.
                    standIn.Write(URL.BuildRoot(Game, Build) + "/Scripts/b.iss", "tampered");
                    using (var form = SignedIn())
                    {
                        var logs = (string)Ui.Call(form, "GetDetailedLogsFolder");
                        // The files already in the detailed-log folder are recorded so that the
                        // one new log can be picked out afterwards; a folder that does not exist
                        // yet counts as empty.
                        var logsBefore = Directory.Exists(logs) ? Directory.GetFiles(logs) : new string[0];
                        // With popups suppressed, the hash failure must not open a dialog, which
                        // Assert.Empty checks further down.
                        Ui.Find<CheckBox>(form, "toggleSuppressDownloadErrorPopups").Checked = true;
                        Ui.Find<CheckBox>(form, "toggleDetailedLogging").Checked = true;

                        Click(form, "buttonDownloadAll");

                        // The local b.iss keeps its edited text, so a file that fails its hash is
                        // not written over, while c.iss still installs.
                        Assert.Equal("bravo, edited", File.ReadAllText(Path.Combine(innerSpace, "Scripts", "b.iss")));
                        Assert.Equal("charlie", File.ReadAllText(Path.Combine(innerSpace, "Scripts", "c.iss")));
                        // b.iss is still Outdated after the run.
                        Assert.Equal("Outdated", Statuses(form)["Scripts/b.iss"]);
                        Assert.Empty(Ui.Dialogs);

                        // Except followed by Single requires exactly one new file in the log
                        // folder. It is deleted so that the next run's comparison starts from the
                        // same files.
                        var log = Directory.GetFiles(logs).Except(logsBefore).Single();
                        Assert.Contains("Failed: Scripts/b.iss", File.ReadAllText(log));
                        File.Delete(log);

                        // The older download helper reports a file the server does not have, too.
                        var missing = Task.Run(() => global::AutoUpdater.AutoUpdater.HTTPDownload(new Uri(standIn.Url + "/Scripts/none.iss"), Path.Combine(innerSpace, "none.iss")));
                        // none.iss is never written to the site. Wait wraps the task's exception
                        // in an AggregateException, whose InnerException must be a WebException,
                        // so HTTPDownload lets the server's error escape.
                        Assert.IsType<WebException>(Assert.Throws<AggregateException>(() => missing.Wait()).InnerException);
                    }
                }
            });
        }

        [Fact]
        public void DeveloperMode_OnlySimulatesTheDownloads()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    var innerSpace = Prepare(standIn);
                    using (var form = SignedIn())
                    {
                        // Developer mode is switched on after sign-in and before the click.
                        Ui.Find<CheckBox>(form, "toggleDeveloperMode").Checked = true;

                        Click(form, "buttonDownloadAll");

                        // Neither file changes: b.iss keeps its edit and c.iss is not created,
                        // even though the same button and wait are used as in the real download
                        // test.
                        Assert.Equal("bravo, edited", File.ReadAllText(Path.Combine(innerSpace, "Scripts", "b.iss")));
                        Assert.False(File.Exists(Path.Combine(innerSpace, "Scripts", "c.iss")));
                    }
                }
            });
        }

        [Fact]
        public void FileRules_ChangeTheNextRefresh_AndAreKeptForANewStart()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    Prepare(standIn);
                    using (var form = SignedIn())
                    {
                        // a.iss is Up To Date, yet miIgnoreAlways makes it Ignored.
                        // miOnlyIfMissing gives Ignored for b.iss, which exists locally, but
                        // leaves c.iss Missing because it has no local copy.
                        Rule(form, "Scripts/a.iss", "miIgnoreAlways");
                        Rule(form, "Scripts/b.iss", "miOnlyIfMissing");
                        Rule(form, "Scripts/c.iss", "miOnlyIfMissing");
                        // The statuses are read right after the rules, with no refresh click, so
                        // applying a rule re-evaluates the list.
                        Assert.Equal(new Dictionary<string, string> { ["Scripts/a.iss"] = "Ignored", ["Scripts/b.iss"] = "Ignored", ["Scripts/c.iss"] = "Missing" }, Statuses(form));
                    }

                    // The first form is disposed before this one starts, and a.iss is still
                    // Ignored, so the rules outlive the form instance.
                    using (var form = SignedIn())
                    {
                        Assert.Equal("Ignored", Statuses(form)["Scripts/a.iss"]);
                        // Removing the rule on b.iss returns it to the status its content earns,
                        // Outdated.
                        Rule(form, "Scripts/b.iss", "miRemoveRule");
                        Assert.Equal("Outdated", Statuses(form)["Scripts/b.iss"]);
                    }
                }
            });
        }

        [Fact]
        public void OpenLocalFolder_HandsTheSelectedFilesFolderToExplorer()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    var innerSpace = Prepare(standIn);
                    var bin = Ui.Temp();
                    var opened = Path.Combine(bin, "opened.txt");
                    // Writes a shell script named explorer.exe that echoes its first argument into
                    // opened.txt. chmod makes it executable, and putting its folder first on PATH
                    // makes it the explorer.exe that gets found. The ':' separator and the chmod
                    // call need a Unix-like host with a shell.
                    File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
                    System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "explorer.exe") + "\"").WaitForExit();
                    var path = Environment.GetEnvironmentVariable("PATH");
                    Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                    try
                    {
                        using (var form = SignedIn())
                        {
                            SelectRow(form, "Scripts/b.iss");
                            Ui.Find<Button>(form, "button_Files_OpenLocalFolder").PerformClick();
                            // The script runs as a separate process, so the test waits until it
                            // has written something.
                            Ui.PumpUntil(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0);
                            // The argument must be the folder that holds the selected file
                            // (Scripts under the InnerSpace folder), not the file itself. Trim
                            // drops the newline that echo adds.
                            Assert.Equal(Path.Combine(innerSpace, "Scripts"), File.ReadAllText(opened).Trim());
                        }
                    }
                    finally
                    {
                        // PATH is restored even if the test fails, so later tests in the process
                        // do not pick up the script.
                        Environment.SetEnvironmentVariable("PATH", path);
                    }
                }
            });
        }

        [Fact]
        public void RecentActivity_FilterShowsOnlyItsLevel_AndClearEmptiesTheView()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    Prepare(standIn);
                    using (var form = SignedIn())
                    {
                        Ui.Find<Button>(form, "button_RecentActivity").PerformClick();
                        var view = Ui.Find<RichTextBox>(form, "richTextBoxRecentActivity");
                        // The wait ends once the view shows the ready line, so there is logged
                        // text to filter.
                        Ui.PumpUntil(() => view.Text.Contains("Ready to download updates."));

                        Ui.Find<ComboBox>(form, "comboRecentActivityFilter").SelectedItem = "Warnings";
                        var lines = view.Lines.Where(l => l.Length > 0).Select(l => l.Substring(10)).ToList();
                        Assert.NotEmpty(lines);
                        // Under "Warnings", each non-empty line, read from its eleventh character
                        // on, must be an Outdated or Missing count between 1 and 9. NotEmpty keeps
                        // an empty view from passing; here both counts are 1.
                        Assert.All(lines, line => Assert.Matches("^(Outdated|Missing): [1-9]$", line));

                        Ui.Find<Button>(form, "buttonRecentActivityClear").PerformClick();
                        // Clear empties the view's text entirely.
                        Assert.Equal("", view.Text);

                        // Another thread logging while a filter change rebuilds the view.
                        var writer = new Thread(() => { for (int i = 0; i < 1000; i++) { form.UpdateStatusConsole("Background line " + i); if (i % 10 == 0) Thread.Sleep(1); } });
                        // The writer adds 1000 lines from its own thread and sleeps 1 ms on every
                        // tenth line (100 sleeps). Meanwhile this thread flips the filter between
                        // All and Info for as long as the writer runs. The test passes if nothing
                        // throws and Join returns.
                        writer.Start();
                        var filter = Ui.Find<ComboBox>(form, "comboRecentActivityFilter");
                        while (writer.IsAlive) filter.SelectedItem = (string)filter.SelectedItem == "All" ? "Info" : "All";
                        writer.Join();
                    }
                }
            });
        }

        [Fact]
        public void Settings_KeepEveryToggleAcrossRestarts_AndRefuseAFolderWithoutInnerSpaceExe()
        {
            Ui.Run(() =>
            {
                // The expected array further down lists the flipped values in this same order.
                var toggles = new[] { "toggleDeveloperMode", "toggleDetailedLogging", "toggleCheckUpdatesStartup", "toggleSuppressDownloadErrorPopups" };
                // The first form flips each toggle and is disposed before Reload. Reload discards
                // in-memory settings values, so what the second form shows must have been saved to
                // the settings store.
                using (var form = Ui.StartForm())
                    foreach (var toggle in toggles)
                        Ui.Find<CheckBox>(form, toggle).Checked = !Ui.Find<CheckBox>(form, toggle).Checked;

                Properties.Settings.Default.Reload();
                // A fresh temp folder without InnerSpace.exe is assigned after Reload, so the
                // second form checks that folder.
                Properties.Settings.Default.InnerSpaceFolder = Ui.Temp();
                using (var form = Ui.StartForm())
                {
                    // Expected values of true, true, false, true mean the starting values were
                    // false, false, true, false, and each flip survived the restart.
                    Assert.Equal(new[] { true, true, false, true }, toggles.Select(t => Ui.Find<CheckBox>(form, t).Checked));
                    Assert.Equal("⚠ InnerSpace.exe not found in the selected folder.", Ui.Find<Label>(form, "label_InnerSpaceStatus").Text);
                    // The open-folder button is disabled when the folder check fails.
                    Assert.False(Ui.Find<Button>(form, "button_OpenInnerSpaceFolder").Enabled);
                }
            });
        }
    }
}
