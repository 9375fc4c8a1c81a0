/*
 * Handles the main form's events: choosing and opening the executable's folder, page navigation,
 * the developer-mode toggle, and the Recent Activity page's filter, auto-scroll, clear and copy
 * buttons. A chosen folder is written to the persisted settings only after it passes validation.
 * The Recent Activity handlers share the entry list, the pending UI queue and the auto-scroll flag
 * with the code that rebuilds and scrolls the view. Log sessions must be opened with
 * BeginLogSession before EndLogSessionAndWriteFile, which writes the collected entries to a file
 * under Logs and then resets the session.
 */
using AutoUpdater.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

namespace AutoUpdater
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// The dialog starts at the saved folder when it still exists; the text box always shows
        /// the new choice, but the setting changes only when validation succeeds.
        /// </summary>
        private void button_BrowseInnerSpace_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = "Select the folder that contains InnerSpace.exe";
                dlg.ShowNewFolderButton = false;

                // The null-coalesce lets a setting that was never saved be trimmed without
                // throwing.
                string currentPath = (Properties.Settings.Default.InnerSpaceFolder ?? "").Trim();
                if (!string.IsNullOrWhiteSpace(currentPath) && Directory.Exists(currentPath))
                    dlg.SelectedPath = currentPath;

                // Cancelling leaves the text box, the setting and the status untouched.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;

                string selected = (dlg.SelectedPath ?? "").Trim();
                textBox_InnerSpacePath.Text = selected;

                // On failure the previous saved folder is kept, so the text box and the setting
                // differ until a valid folder is chosen.
                if (!TryValidateInnerSpaceFolder(selected, out var exePath, out var error))
                {
                    SetInnerSpaceStatus(PathStatus.Warn, "⚠ " + error);
                    button_OpenInnerSpaceFolder.Enabled = false;
                    return;
                }

                Properties.Settings.Default.InnerSpaceFolder = selected;
                Properties.Settings.Default.Save();

                SetInnerSpaceStatus(PathStatus.Ok, "✓ InnerSpace.exe detected");
                button_OpenInnerSpaceFolder.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the saved setting, not the text box, so a rejected path is never opened; a missing
        /// folder is silently ignored.
        /// </summary>
        private void button_OpenInnerSpaceFolder_Click(object sender, EventArgs e)
        {
            string folder = Properties.Settings.Default.InnerSpaceFolder?.Trim();
            if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder)) return;

            Process.Start("explorer.exe", folder);
        }

        private void button_ManageManifests_Click(object sender, EventArgs e)
        {
            SetSelectedNav(button_ManageManifests);
            tabControl1.SelectedTab = tabPage_ManageManifests;
        }

        private void lblManifestBuild_Click(object sender, EventArgs e)
        {

        }

        private void btnManifestSave_Click(object sender, EventArgs e)
        {

        }
        private void button_RecentActivity_Click(object sender, EventArgs e)
        {
            NavigateToRecentActivityTab();
        }
       
        private void checkBox_DeveloperMode_CheckedChanged(object sender, EventArgs e)
        {
            // The static flag and the persisted setting are set together so the current run and
            // the next launch agree.
            Form_Main.DeveloperMode = toggleDeveloperMode.Checked;

            Properties.Settings.Default.DeveloperMode = toggleDeveloperMode.Checked;
            Properties.Settings.Default.Save();
        }
        private void Form_Main_MaximumSizeChanged(object sender, EventArgs e) { }

        private void Form_Main_ResizeEnd(object sender, EventArgs e) { }

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first so the resize is already applied before the state is
            // reported.
            base.WndProc(ref m);

            if (m.Msg == WM_SIZE)
            {
                int sizeType = m.WParam.ToInt32();

                // For WM_SIZE the WParam holds the resize kind; BeginInvoke queues the callback to
                // run after this message has finished processing.
                if (sizeType == SIZE_MAXIMIZED)
                    BeginInvoke(new Action(() => OnWindowStateApplied(FormWindowState.Maximized)));
                else if (sizeType == SIZE_RESTORED)
                    BeginInvoke(new Action(() => OnWindowStateApplied(FormWindowState.Normal)));
            }
        }

        private void OnWindowStateApplied(FormWindowState state)
        {
        }

        private void comboRecentActivityFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            RebuildRecentActivityView();
        }

        private void buttonRecentActivityAutoScroll_Click(object sender, EventArgs e)
        {
            _recentActivityAutoScroll = !_recentActivityAutoScroll;
            buttonRecentActivityAutoScroll.Text = _recentActivityAutoScroll
                ? "Pause Auto-Scroll"
                : "Resume Auto-Scroll";

            // The view is rebuilt before scrolling only when resuming, so it shows the current
            // entries and filter before jumping to the bottom.
            if (_recentActivityAutoScroll)
            {
                RebuildRecentActivityView();
                ScrollToBottom();
            }
        }
        private void NavigateToRecentActivityTab()
        {
            SetSelectedNav(button_RecentActivity);
            tabControl1.SelectedTab = tabPage_RecentActivity;
        }
        private void buttonRecentActivityClear_Click(object sender, EventArgs e)
        {
            // Entries, pending UI items and the rebuild flag are reset together under the queue
            // lock so no other holder of that lock sees a half-cleared state; the text box is
            // cleared afterwards on the UI thread.
            lock (_recentActivityQueueLock)
            {
                _recentActivityEntries.Clear();
                _recentActivityPendingUi.Clear();
                _recentActivityRebuildPending = false;
            }

            richTextBoxRecentActivity.Clear();
        }

        private void buttonRecentActivityCopySelected_Click(object sender, EventArgs e)
        {
            // A blank selection is skipped, which also avoids handing Clipboard.SetText an empty
            // string, which it rejects.
            if (string.IsNullOrWhiteSpace(richTextBoxRecentActivity.SelectedText)) return;
            Clipboard.SetText(richTextBoxRecentActivity.SelectedText);
        }

        private void buttonRecentActivityCopyAll_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(richTextBoxRecentActivity.Text)) return;
            Clipboard.SetText(richTextBoxRecentActivity.Text);
        }

        private void buttonRecentActivityJumpLatest_Click(object sender, EventArgs e)
        {
            // Forces auto-scroll on, the same end state as resuming through the toggle button.
            _recentActivityAutoScroll = true;
            buttonRecentActivityAutoScroll.Text = "Pause Auto-Scroll";
            RebuildRecentActivityView();
            ScrollToBottom();
        }
        private void BeginLogSession(string sessionType)
        {
            // Any entries left from an unfinished session are discarded when a new one starts.
            _currentSessionLogEntries.Clear();
            _currentSessionType = sessionType ?? "";
            _currentSessionStartedUtc = DateTime.UtcNow;
        }

        private void EndLogSessionAndWriteFile(string game, string build, string resultSummary)
        {
            try
            {
                // Both early returns still reach the finally block, so the session's entries are
                // discarded even when no file is written.
                if (!FullLoggingMode)
                    return;

                if (_currentSessionLogEntries.Count == 0)
                    return;

                string folder = GetDetailedLogsFolder();
                Directory.CreateDirectory(folder);

                // An empty session type falls back to "session", giving names such as
                // session_2024-05-01_14-03-07.log.
                string safeSessionType = MakeSafeFileName(_currentSessionType.Length > 0
                    ? _currentSessionType
                    : "session");

                string stamp = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
                string fileName = safeSessionType + "_" + stamp + ".log";
                string fullPath = Path.Combine(folder, fileName);

                var sb = new StringBuilder();
                sb.AppendLine("Contoso Auto Updater Log");
                sb.AppendLine("Session: " + _currentSessionType);
                // The start time is stored in UTC and converted to local time so it matches the
                // local Ended time.
                sb.AppendLine("Started: " + _currentSessionStartedUtc.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"));
                sb.AppendLine("Ended: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.AppendLine("Game: " + game);
                sb.AppendLine("Build: " + build);
                sb.AppendLine("Developer Mode: " + DeveloperMode.ToString());
                sb.AppendLine("Detailed Logging: " + FullLoggingMode.ToString());
                sb.AppendLine("Result: " + resultSummary);
                sb.AppendLine();

                foreach (var entry in _currentSessionLogEntries)
                {
                    // Each entry becomes one line, for example "[14:03:07] [Error] Download
                    // failed".
                    sb.AppendLine(string.Format(
                        "[{0}] [{1}] {2}",
                        entry.Timestamp.ToString("HH:mm:ss"),
                        entry.Level,
                        entry.Message));
                }

                File.WriteAllText(fullPath, sb.ToString(), Encoding.UTF8);
                UpdateStatusConsole("Detailed log saved: " + fullPath, ActivityLogLevel.Success);
            }
            catch (Exception ex)
            {
                // Write errors are reported to the status console rather than thrown to the
                // caller.
                UpdateStatusConsole("Failed to save detailed log: " + ex.Message, ActivityLogLevel.Error);
            }
            finally
            {
                _currentSessionLogEntries.Clear();
                _currentSessionType = "";
            }
        }

        private string GetDetailedLogsFolder()
        {
            // Logs are kept beside the application's executable, not in a user profile folder.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
        }

        private static string MakeSafeFileName(string value)
        {
            // Each character that is invalid in a file name becomes an underscore, so "Update:
            // Game" becomes "Update_ Game".
            foreach (char c in Path.GetInvalidFileNameChars())
                value = value.Replace(c, '_');

            return value;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
