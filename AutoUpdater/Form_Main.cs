/*
 * The main window keeps a startup panel in front until an auto-login with saved credentials
 * finishes and at least three seconds have passed, and only then shows the login tab or the
 * signed-in tabs. Settings toggles write straight to the application settings and copy their state
 * into static flags. Log messages go through AppendRecentActivity, which, under one lock, adds
 * each entry to a capped history and to a queue of entries not yet drawn. The flush timer's tick
 * handler then draws the queued entries into the rich text box, or redraws everything from history
 * after old lines were trimmed. The level filter combo decides which entries get drawn in both
 * paths.
 */
using AutoUpdater.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace AutoUpdater
{
    public partial class Form_Main : Form
    {
        private const int WM_SIZE = 0x0005;
        private const int SIZE_RESTORED = 0;
        private const int SIZE_MAXIMIZED = 2;


        // For Nav Images
        private Image _loginDefault;
        private Image _loginSelected;

        private Image _filesDefault;
        private Image _filesSelected;

        private Image _recentactivityDefault;
        private Image _recentactivitySelected;

        private Image _settingsDefault;
        private Image _settingsSelected;

        private Image _manifestDefault;
        private Image _manifestSelected;


        private Button _hoveredNavButton;


        // For Placeholders
        private const string UsernamePlaceholderText = "Email";
        private const string TokenPlaceholderText = "Token";

        //for login button expansion
        string _loginButtonTextBefore;
        Point _loginButtonLocationBefore;

        private bool _didRunAutoLogin;
        /// <summary>
        /// Set when the Shown handler starts and read by EnsureStartupMinimumTimeAsync, so the
        /// startup panel stays up for StartupMinimumMs (3000 ms) even when login answers quickly.
        /// </summary>
        private DateTime _startupShownAtUtc;
        private const int StartupMinimumMs = 3000;


        //for recent activity log
        private const int RecentActivityMaxLines = 400;

        /// <summary>
        /// Its tick handler is the only shown code that moves queued entries from
        /// _recentActivityPendingUi into the text box.
        /// </summary>
        private Timer _recentActivityFlushTimer;
        /// <summary>
        /// Set when trimming drops the oldest history entries, because the text box still shows
        /// those lines; the next tick clears the box and redraws it instead of appending.
        /// </summary>
        private bool _recentActivityRebuildPending;


        private DateTime _currentSessionStartedUtc;
        /// <summary>
        /// Filled only while _currentSessionType is non-blank, and guarded by
        /// _recentActivityQueueLock like the other activity lists.
        /// </summary>
        private readonly List<ActivityEntry> _currentSessionLogEntries = new List<ActivityEntry>();
        private string _currentSessionType = "";



        /// <summary>
        /// Win32 SendMessage, used here to ask the rich text box's native edit control about its
        /// scroll position and line count.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// EM_GETFIRSTVISIBLELINE returns the zero-based index of the topmost visible line, and
        /// EM_GETLINECOUNT returns the total line count.
        /// </summary>
        private const int EM_GETFIRSTVISIBLELINE = 0x00ce;
        private const int EM_GETLINECOUNT = 0x00ba;

        /// <summary>
        /// A missing or disposed box counts as scrolled to the bottom. Example: a 300 px client
        /// height with a 15 px font gives 20 visible lines; with the first visible line at 81 and
        /// 100 lines in total, 81 + 20 = 101 &gt;= 99, so it returns true.
        /// </summary>
        private bool IsRecentActivityScrolledToBottom()
        {
            if (richTextBoxRecentActivity == null || richTextBoxRecentActivity.IsDisposed) return true;

            int firstVisible = SendMessage(richTextBoxRecentActivity.Handle, EM_GETFIRSTVISIBLELINE, IntPtr.Zero, IntPtr.Zero).ToInt32();
            int lineCount = SendMessage(richTextBoxRecentActivity.Handle, EM_GETLINECOUNT, IntPtr.Zero, IntPtr.Zero).ToInt32();

            // Math.Max keeps at least one visible line when the box is shorter than one font
            // height, for example at zero height.
            int visibleLines = Math.Max(1, richTextBoxRecentActivity.ClientSize.Height / richTextBoxRecentActivity.Font.Height);
            // The "- 1" gives one line of slack at the bottom.
            return (firstVisible + visibleLines) >= (lineCount - 1);
        }

        private readonly Color _placeholderColor = ColorTranslator.FromHtml("#A6A6B8");


        private bool _loggedIn = false;

        /// <summary>
        /// Static, so the value is shared by every instance and read through the DeveloperMode and
        /// FullLoggingMode properties below.
        /// </summary>
        public static bool _developerMode;
        public static bool _fullLoggingMode;

        /// <summary>
        /// While false, the flush tick returns at once and queued entries stay queued until it is
        /// true again.
        /// </summary>
        private bool _recentActivityAutoScroll = true;


        /// <summary>
        /// One lock guards the pending queue, the history list, the session list and the rebuild
        /// flag. The history holds at most RecentActivityMaxLines entries and is the source for
        /// full redraws.
        /// </summary>
        private readonly Queue<ActivityEntry> _recentActivityPendingUi = new Queue<ActivityEntry>();
        private readonly object _recentActivityQueueLock = new object();
        private readonly List<ActivityEntry> _recentActivityEntries = new List<ActivityEntry>();

        // Files tab state
        private bool _filesBusy;
        private const string FileRulesFileName = "FileRules.json";
        private bool _filesInitializingSelections;
        private bool _filesAutoRefreshDone;

        private readonly BindingSource _filesBs = new BindingSource();
        private readonly List<FileEntryView> _filesAll = new List<FileEntryView>();
        /// <summary>
        /// Keys are compared ignoring case, so two keys that differ only in letter case share a
        /// single rule.
        /// </summary>
        private readonly Dictionary<string, FileRuleMode> _fileRules = new Dictionary<string, FileRuleMode>(StringComparer.OrdinalIgnoreCase);

        // Manifest state
        private bool _manifestSuppressTree;
        private bool _manifestDirty;
        private Classes.ManifestFile _manifestLastLoaded;
        private const string ManifestPathMapSettingKey = "ManifestPathMapJson";

        private readonly BindingSource _manifestBs = new BindingSource();
        private readonly List<ManifestEntryView> _manifestAll = new List<ManifestEntryView>();
        private Dictionary<string, ManifestPaths> _manifestPathMap = new Dictionary<string, ManifestPaths>();


        /// <summary>
        /// The startup panel goes on top and the tab control and panel1 are hidden before the
        /// window first appears; the Shown handler does the rest.
        /// </summary>
        public Form_Main()
        {
            InitializeComponent();
            panelStartup.Visible = true;
            panelStartup.BringToFront();
            tabControl1.Visible = false;
            panel1.Visible = false;
            Shown += Form_Main_Shown;
        }


        /// <summary>
        /// Example: if login took 1200 ms it waits another 1800 ms; if it took 5000 ms, remainingMs
        /// is negative and there is no delay.
        /// </summary>
        private async Task EnsureStartupMinimumTimeAsync()
        {
            int elapsedMs = (int)(DateTime.UtcNow - _startupShownAtUtc).TotalMilliseconds;
            int remainingMs = StartupMinimumMs - elapsedMs;

            if (remainingMs > 0)
                await Task.Delay(remainingMs);
        }

        /// <summary>
        /// The login nav button depends only on the loading state. The feature buttons also need
        /// _loggedIn, so they stay disabled after loading ends until a login succeeds.
        /// </summary>
        private void SetStartupLoadingState(bool isLoading)
        {
            // Keep the normal nav visuals intact.
            // Only make the content travel through startup while we're loading.
            panelLoginBackground.Visible = !isLoading;

            button_ViewLogin.Enabled = !isLoading;
            button_Files.Enabled = !isLoading && _loggedIn;
            button_RecentActivity.Enabled = !isLoading && _loggedIn;
            button_Settings.Enabled = !isLoading && _loggedIn;
            button_ManageManifests.Enabled = !isLoading && _loggedIn;

            UseWaitCursor = isLoading;

            // Re-checks the manifest button, because it is shown only to signed-in users with
            // membership level 1.
            ApplyManifestNavVisibility();
        }

        /// <summary>
        /// An async void event handler. The _didRunAutoLogin guard means auto-login runs once even
        /// if Shown is raised again.
        /// </summary>
        private async void Form_Main_Shown(object sender, EventArgs e)
        {
            if (_didRunAutoLogin) return;
            _didRunAutoLogin = true;


            _startupShownAtUtc = DateTime.UtcNow;

            panelStartup.Visible = true;
            panelStartup.BringToFront();

            tabControl1.Visible = false;
            panel1.Visible = false;




            // rememberme is stored as text and compared with "True" ignoring case. The saved
            // values are null-coalesced and trimmed, and login is tried only when all three checks
            // pass.
            bool remember = string.Equals(Properties.Settings.Default.rememberme, "True", StringComparison.OrdinalIgnoreCase);
            string savedEmail = (Properties.Settings.Default.username ?? "").Trim();
            string savedToken = (Properties.Settings.Default.password ?? "").Trim();

            bool goToFiles = false;

            bool goToLogin = false;

            if (remember && savedEmail.Length > 0 && savedToken.Length > 0)
            {
                try
                {
                    // Put saved credentials into the login UI so StartLogin() uses them
                    textBox_Username.Text = savedEmail;
                    textBox_Token.Text = savedToken;

                    // The filled fields take the normal text color so they don't keep the
                    // placeholder color.
                    textBox_Username.ForeColor = Theme.Text;
                    textBox_Token.ForeColor = Theme.Text;

                    checkBox_RememberMe.Checked = true;

                    // A failed login and a thrown exception both end on the login tab.
                    bool ok = await StartLogin();
                    goToFiles = ok;
                    goToLogin = !ok;
                }
                catch
                {
                    // Go straight to login instead of showing a blank startup panel forever
                    goToLogin = true;
                }
            }
            else
            {
                goToLogin = true;
            }

            // The minimum wait runs after the login attempt whatever its result, so the tab switch
            // below never happens sooner than three seconds after Shown.
            await EnsureStartupMinimumTimeAsync();

            if (goToFiles)
            {
                ShowAuthenticatedTab();
            }
            else
            {
                ShowLoginTab();
            }



            // The content is revealed only after the target tab has been chosen, so the user never
            // sees the wrong tab first.
            tabControl1.Visible = true;
            panel1.Visible = true;
            panelStartup.Visible = false;
        }

        /// <summary>
        /// Copies persisted settings into the toggles and mirrors three of them into static
        /// properties; the download-error popup setting is kept only in its toggle and in settings.
        /// </summary>
        private void LoadSettings()
        {
            toggleDeveloperMode.Checked = Properties.Settings.Default.DeveloperMode;
            DeveloperMode = toggleDeveloperMode.Checked;

            toggleDetailedLogging.Checked = Properties.Settings.Default.DetailedLogging;
            FullLoggingMode = toggleDetailedLogging.Checked;

            toggleCheckUpdatesStartup.Checked = Properties.Settings.Default.CheckForUpdatesOnStartup;
            CheckForUpdatesOnStartup = toggleCheckUpdatesStartup.Checked;

            toggleSuppressDownloadErrorPopups.Checked = Properties.Settings.Default.SuppressDownloadErrorPopups;

            // InnerSpace folder UI
            string folder = (Properties.Settings.Default.InnerSpaceFolder ?? "").Trim();
            textBox_InnerSpacePath.Text = folder;

            // Three outcomes: a valid folder gives an Ok status and enables the open button; a
            // blank folder gives Neutral "Not set"; anything else gives Warn with the validation
            // error.
            if (TryValidateInnerSpaceFolder(folder, out _, out string err))
            {
                SetInnerSpaceStatus(PathStatus.Ok, "✓ InnerSpace.exe detected");
                button_OpenInnerSpaceFolder.Enabled = true;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(folder))
                    SetInnerSpaceStatus(PathStatus.Neutral, "Not set");
                else
                    SetInnerSpaceStatus(PathStatus.Warn, "⚠ " + err);

                button_OpenInnerSpaceFolder.Enabled = false;
            }
        }


        /// <summary>
        /// Like the two handlers below, it saves the settings at once on every change and then
        /// updates the static flag, if it has one.
        /// </summary>
        private void toggleDetailedLoging_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.DetailedLogging = toggleDetailedLogging.Checked;
            Properties.Settings.Default.Save();

            FullLoggingMode = toggleDetailedLogging.Checked;
        }

        private void toggleSuppressDownloadErrorPopups_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.SuppressDownloadErrorPopups = toggleSuppressDownloadErrorPopups.Checked;
            Properties.Settings.Default.Save();
        }

        private void toggleCheckUpdatesStartup_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.CheckForUpdatesOnStartup = toggleCheckUpdatesStartup.Checked;
            Properties.Settings.Default.Save();

            CheckForUpdatesOnStartup = toggleCheckUpdatesStartup.Checked;
        }

        /// <summary>
        /// Checks run in order: blank, then missing folder, then missing exe. exePath is filled
        /// only once the folder exists, so if the folder exists but lacks InnerSpace.exe, exePath
        /// holds the combined path even though the method returns false.
        /// </summary>
        private static bool TryValidateInnerSpaceFolder(string folder, out string exePath, out string error)
        {
            exePath = "";
            error = "";

            if (string.IsNullOrWhiteSpace(folder))
            {
                error = "Please select your Inner Space install folder.";
                return false;
            }

            if (!Directory.Exists(folder))
            {
                error = "Folder does not exist.";
                return false;
            }

            exePath = Path.Combine(folder, "InnerSpace.exe");
            if (!File.Exists(exePath))
            {
                error = "InnerSpace.exe not found in the selected folder.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Neutral, and any status value not listed, falls to the default neutral color.
        /// </summary>
        private void SetInnerSpaceStatus(PathStatus status, string message)
        {
            label_InnerSpaceStatus.Text = message;

            switch (status)
            {
                case PathStatus.Ok:
                    label_InnerSpaceStatus.ForeColor = Theme.StatusOk;
                    break;
                case PathStatus.Warn:
                    label_InnerSpaceStatus.ForeColor = Theme.StatusWarn;
                    break;
                case PathStatus.Bad:
                    label_InnerSpaceStatus.ForeColor = Theme.StatusBad;
                    break;
                default:
                    label_InnerSpaceStatus.ForeColor = Theme.StatusNeutral;
                    break;
            }
        }

        public static bool DeveloperMode
        {
            get => _developerMode;
            set => _developerMode = value;
        }

        public static bool FullLoggingMode
        {
            get => _fullLoggingMode;
            set => _fullLoggingMode = value;
        }

        public static bool CheckForUpdatesOnStartup
        {
            get => _checkforupdatesonstartup;
            set => _checkforupdatesonstartup = value;
        }

        /// <summary>
        /// If the manifest button becomes hidden while its tab is selected, the view moves to the
        /// Files tab, so a user without access isn't left on that page.
        /// </summary>
        void ApplyManifestNavVisibility()
        {
            bool showManifest = _loggedIn && membershipLevel == 1;
            button_ManageManifests.Visible = showManifest;
            RefreshSelectedNavFromCurrentTab();

            if (!showManifest && tabControl1.SelectedTab == tabPage_ManageManifests)
            {
                NavigateToFilesTab();
            }
        }

        /// <summary>
        /// The public overload always logs at Info level; the private overload below lets callers
        /// choose the level.
        /// </summary>
        public void UpdateStatusConsole(string text)
        {
            AppendRecentActivity(text, ActivityLogLevel.Info);
        }

        private void UpdateStatusConsole(string text, ActivityLogLevel level)
        {
            AppendRecentActivity(text, level);
        }


        /// <summary>
        /// Touches no control, only the shared lists under the lock, and leaves drawing to the
        /// flush tick.
        /// </summary>
        private void AppendRecentActivity(string text, ActivityLogLevel level)
        {
            var entry = new ActivityEntry
            {
                Timestamp = DateTime.Now,
                Message = text ?? "",
                Level = level
            };

            lock (_recentActivityQueueLock)
            {
                _recentActivityEntries.Add(entry);

                // Track session entries
                if (!string.IsNullOrWhiteSpace(_currentSessionType))
                {
                    _currentSessionLogEntries.Add(entry);
                }

                // Example: with 400 entries stored, adding the 401st removes the oldest and
                // requests a full redraw. The session list is not capped here.
                while (_recentActivityEntries.Count > RecentActivityMaxLines)
                {
                    _recentActivityEntries.RemoveAt(0);
                    _recentActivityRebuildPending = true;
                }

                // Queued even if the current filter would hide it; filtering happens when it is
                // drawn.
                _recentActivityPendingUi.Enqueue(entry);
            }

            // Echoes the entry to the console in the same format used in the text box.
            Console.WriteLine($"{entry.Timestamp:HH:mm:ss}  {entry.Message}");
        }


        /// <summary>
        /// Takes a snapshot of the queue under the lock and draws outside it. When a rebuild is
        /// pending, the batch is dropped because the entries are already in history and the rebuild
        /// draws them.
        /// </summary>
        private void RecentActivityFlushTimer_Tick(object sender, EventArgs e)
        {
            if (richTextBoxRecentActivity == null || richTextBoxRecentActivity.IsDisposed) return;
            if (!_recentActivityAutoScroll) return;

            List<ActivityEntry> batch;
            bool rebuild;

            lock (_recentActivityQueueLock)
            {
                if (_recentActivityPendingUi.Count == 0 && !_recentActivityRebuildPending)
                    return;

                rebuild = _recentActivityRebuildPending;
                _recentActivityRebuildPending = false;

                batch = new List<ActivityEntry>(_recentActivityPendingUi.Count);
                while (_recentActivityPendingUi.Count > 0)
                    batch.Add(_recentActivityPendingUi.Dequeue());
            }

            if (rebuild)
            {
                RebuildRecentActivityView();
                return;
            }

            richTextBoxRecentActivity.SuspendLayout();
            try
            {
                foreach (var entry in batch)
                {
                    if (!DoesEntryMatchCurrentFilter(entry))
                        continue;

                    AppendLineToRichText(entry, scrollToBottom: false);
                }

                // Scrolls once after the whole batch, even if the filter let no entry through.
                ScrollToBottom();
            }
            finally
            {
                richTextBoxRecentActivity.ResumeLayout();
            }
        }


        /// <summary>
        /// Uses the same filter names as GetFilteredEntries, so the two switches must change
        /// together. "All", blank, null or any other text shows everything.
        /// </summary>
        private bool DoesEntryMatchCurrentFilter(ActivityEntry entry)
        {
            string filter = (comboRecentActivityFilter.Text ?? "All").Trim();

            switch (filter)
            {
                case "Info": return entry.Level == ActivityLogLevel.Info;
                case "Success": return entry.Level == ActivityLogLevel.Success;
                case "Warnings": return entry.Level == ActivityLogLevel.Warning;
                case "Errors": return entry.Level == ActivityLogLevel.Error;
                default: return true;
            }
        }

        /// <summary>
        /// Returns lazy queries over the live history list, so callers must enumerate the result
        /// while holding _recentActivityQueueLock.
        /// </summary>
        private IEnumerable<ActivityEntry> GetFilteredEntries()
        {
            string filter = (comboRecentActivityFilter.Text ?? "All").Trim();

            switch (filter)
            {
                case "Info":
                    return _recentActivityEntries.Where(x => x.Level == ActivityLogLevel.Info);

                case "Success":
                    return _recentActivityEntries.Where(x => x.Level == ActivityLogLevel.Success);

                case "Warnings":
                    return _recentActivityEntries.Where(x => x.Level == ActivityLogLevel.Warning);

                case "Errors":
                    return _recentActivityEntries.Where(x => x.Level == ActivityLogLevel.Error);

                default:
                    return _recentActivityEntries;
            }
        }

        private void RebuildRecentActivityView()
        {
            if (richTextBoxRecentActivity == null || richTextBoxRecentActivity.IsDisposed) return;

            richTextBoxRecentActivity.SuspendLayout();
            try
            {
                richTextBoxRecentActivity.Clear();

                List<ActivityEntry> entries;
                lock (_recentActivityQueueLock)
                    entries = GetFilteredEntries().ToList();

                foreach (var entry in entries)
                    AppendLineToRichText(entry, scrollToBottom: false);

                // Stays at the current scroll position when auto-scroll is off.
                if (_recentActivityAutoScroll)
                    ScrollToBottom();
            }
            finally
            {
                richTextBoxRecentActivity.ResumeLayout();
            }
        }




        /// <summary>
        /// Info and any other level use the normal text color; Success, Warning and Error use the
        /// status colors.
        /// </summary>
        private void AppendLineToRichText(ActivityEntry entry, bool scrollToBottom)
        {
            if (richTextBoxRecentActivity == null || richTextBoxRecentActivity.IsDisposed)
                return;

            string line = $"{entry.Timestamp:HH:mm:ss}  {entry.Message}";
            Color color = Theme.Text;

            if (entry.Level == ActivityLogLevel.Success)
                color = Theme.StatusOk;
            else if (entry.Level == ActivityLogLevel.Warning)
                color = Theme.StatusWarn;
            else if (entry.Level == ActivityLogLevel.Error)
                color = Theme.StatusBad;

            // Moves the caret to the end with an empty selection, so SelectionColor applies to the
            // appended text rather than to existing text.
            richTextBoxRecentActivity.SelectionStart = richTextBoxRecentActivity.TextLength;
            richTextBoxRecentActivity.SelectionLength = 0;
            richTextBoxRecentActivity.SelectionColor = color;
            richTextBoxRecentActivity.AppendText(line + Environment.NewLine);

            // Reset for next lines
            richTextBoxRecentActivity.SelectionColor = Theme.Text;

            if (scrollToBottom)
                ScrollToBottom();
        }




    }
}
