/*
 * Runs the Files page of the main form. It limits the Build list by membership level, downloads a
 * JSON manifest for the chosen game and build, and compares each listed file's local hash with the
 * manifest hash. The user can then download missing or outdated files. Selection changes and the
 * Refresh button both lead to RefreshFilesPageAsync, which fills _filesAll off the UI thread and
 * then rebinds the grid through ApplyFilesFilter and updates the summary labels. _filesAll holds
 * every row while the grid shows a filtered copy, so the download buttons ignore the filter.
 * _filesBusy, set through SetFilesUiBusy, keeps refreshes and downloads from overlapping and
 * decides which controls are enabled. InitializeFilesBackend must run first, since it binds the
 * grid and wires every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using AutoUpdater.Classes;

namespace AutoUpdater
{
    public partial class Form_Main : Form
    {
        #region Filtering

        /// <summary>
        /// Maps membershipLevel to the build names offered in the Build box. Level 1 gets four
        /// builds including Internal, and levels 2 through 4 get three. Every other value,
        /// including 0, negatives and anything above 4, falls through to Live and Public Test only.
        /// Example: level 3 matches the second range and yields Live, Public Test and Private Test.
        /// </summary>
        private List<string> GetAllowedFilesBuildsForCurrentMembership()
        {
            if (membershipLevel == 1)
            {
                return new List<string>
                {
                    "Live",
                    "Public Test",
                    "Private Test",
                    "Internal"
                };
            }

            if (membershipLevel >= 2 && membershipLevel <= 4)
            {
                return new List<string>
                {
                    "Live",
                    "Public Test",
                    "Private Test"
                };
            }

            return new List<string>
            {
                "Live",
                "Public Test"
            };
        }

        /// <summary>
        /// Rebuilds the Build box from scratch. Clearing Text as well as Items drops the previous
        /// build, so a game change never keeps a build chosen from the old list. With no game
        /// chosen, the box is left empty.
        /// </summary>
        private void PopulateFilesBuildsForCurrentMembership()
        {
            comboBox_Files_Build.Items.Clear();
            comboBox_Files_Build.Text = "";

            if (string.IsNullOrWhiteSpace(comboBox_Files_Game.Text))
                return;

            var allowedBuilds = GetAllowedFilesBuildsForCurrentMembership();

            foreach (var build in allowedBuilds)
            {
                comboBox_Files_Build.Items.Add(build);
            }
        }

        #endregion

        #region Files Page

        /// <summary>
        /// Prepares the Files page: it fills the game list, binds the grid, adds the filter items,
        /// loads file rules and resets the labels, then wires every handler. The order matters. The
        /// grid must be bound and the filter items present before the filter index is set, because
        /// setting it raises comboFilter_SelectedIndexChanged, which rebinds the grid.
        /// </summary>
        private void InitializeFilesBackend()
        {
            SupportedGames.PopulatePrograms(comboBox_Files_Game);

            SetupFilesGrid();
            SetupFilesFilter();
            LoadFileRules();

            ResetFilesSummary();
            ResetFilesProgress();

            // Each handler is removed before it is added, so running this method again does not
            // attach a second copy and make each event fire twice.
            comboBox_Files_Game.SelectedIndexChanged -= comboBox_Files_Game_SelectedIndexChanged;
            comboBox_Files_Game.SelectedIndexChanged += comboBox_Files_Game_SelectedIndexChanged;

            comboBox_Files_Build.SelectedIndexChanged -= comboBox_Files_Build_SelectedIndexChanged;
            comboBox_Files_Build.SelectedIndexChanged += comboBox_Files_Build_SelectedIndexChanged;

            button_Files_UpdateNotes.Click -= button_Files_UpdateNotes_Click;
            button_Files_UpdateNotes.Click += button_Files_UpdateNotes_Click;

            button_Files_RefreshManifest.Click -= button_Files_RefreshManifest_Click;
            button_Files_RefreshManifest.Click += button_Files_RefreshManifest_Click;

            button_Files_OpenLocalFolder.Click -= button_Files_OpenLocalFolder_Click;
            button_Files_OpenLocalFolder.Click += button_Files_OpenLocalFolder_Click;

            buttonDownloadAll.Click -= buttonDownloadAll_Click;
            buttonDownloadAll.Click += buttonDownloadAll_Click;

            buttonDownloadMissing.Click -= buttonDownloadMissing_Click;
            buttonDownloadMissing.Click += buttonDownloadMissing_Click;

            buttonDownloadOutdated.Click -= buttonDownloadOutdated_Click;
            buttonDownloadOutdated.Click += buttonDownloadOutdated_Click;

            comboFilter.SelectedIndexChanged -= comboFilter_SelectedIndexChanged;
            comboFilter.SelectedIndexChanged += comboFilter_SelectedIndexChanged;

            dgvFiles.CellContentClick -= dgvFiles_CellContentClick;
            dgvFiles.CellContentClick += dgvFiles_CellContentClick;

            miIgnoreAlways.Click -= miIgnoreAlways_Click;
            miIgnoreAlways.Click += miIgnoreAlways_Click;

            miOnlyIfMissing.Click -= miOnlyIfMissing_Click;
            miOnlyIfMissing.Click += miOnlyIfMissing_Click;

            miRemoveRule.Click -= miRemoveRule_Click;
            miRemoveRule.Click += miRemoveRule_Click;

            miDownloadThis.Click -= miDownloadThis_Click;
            miDownloadThis.Click += miDownloadThis_Click;

            // Selecting "All" on first setup raises the filter handler, which is already attached
            // above, so the grid is bound through ApplyFilesFilter once here.
            if (comboFilter.Items.Count > 0 && comboFilter.SelectedIndex < 0)
                comboFilter.SelectedIndex = 0;

            // BeginInvoke queues the restore to run later on the UI thread, after this method
            // returns, and nothing waits for it. UpdateFilesCommandState below therefore runs
            // before any saved selection is restored.
            BeginInvoke(new Action(async () => await RestoreSavedFilesSelectionAsync()));

            UpdateFilesCommandState();
        }

        /// <summary>
        /// Opens the notes page for the selected game and build through the shell. Nothing happens
        /// when no game and build are selected, and an empty URL produces a warning instead of a
        /// Process.Start call.
        /// </summary>
        private void button_Files_UpdateNotes_Click(object sender, EventArgs e)
        {
            if (!TryGetFilesGameBuild(out var game, out var build))
                return;

            var url = URL.UpdateNotes(game, build);

            if (string.IsNullOrWhiteSpace(url))
            {
                MessageBox.Show(
                    "Could not resolve an Update Notes URL for the selected game/build.",
                    "Update Notes",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            try
            {
                UpdateStatusConsole("Opening update notes...", ActivityLogLevel.Info);
                // UseShellExecute must be true so the URL is handed to its associated program
                // rather than treated as an executable path. Any failure to launch is caught below
                // and shown to the user.
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                });
                UpdateStatusConsole("Update notes opened in your browser.", ActivityLogLevel.Success);
            }
            catch (Exception ex)
            {
                UpdateStatusConsole("Could not open update notes.", ActivityLogLevel.Error);
                MessageBox.Show(
                    "Failed to open Update Notes.\r\n\r\n" + ex.Message,
                    "Update Notes",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes which Files commands are enabled. Only Update Notes depends on the selection,
        /// because it needs a resolvable URL; the other buttons are disabled only by _filesBusy.
        /// SetFilesUiBusy and every selection change call this.
        /// </summary>
        private void UpdateFilesCommandState()
        {
            var hasGameAndBuild = TryGetFilesGameBuild(out var game, out var build);
            var hasUpdateNotes = hasGameAndBuild && !string.IsNullOrWhiteSpace(URL.UpdateNotes(game, build));

            button_Files_UpdateNotes.Enabled = hasUpdateNotes && !_filesBusy;
            button_Files_RefreshManifest.Enabled = !_filesBusy;
            button_Files_OpenLocalFolder.Enabled = !_filesBusy;

            buttonDownloadAll.Enabled = !_filesBusy;
            buttonDownloadMissing.Enabled = !_filesBusy;
            buttonDownloadOutdated.Enabled = !_filesBusy;
        }

        private void SetupFilesGrid()
        {
            dgvFiles.AutoGenerateColumns = false;
            dgvFiles.AllowUserToAddRows = false;
            dgvFiles.AllowUserToDeleteRows = false;
            dgvFiles.MultiSelect = false;
            dgvFiles.ReadOnly = true;
            dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            colInclude.DataPropertyName = "Included";
            colPath.DataPropertyName = "RelativePath";
            colStatus.DataPropertyName = "Status";
            colSize.DataPropertyName = "Size";
            colAction.DataPropertyName = "ActionText";
            colAction.UseColumnTextForButtonValue = false;

            // The first binding wraps _filesAll. Later changes rebind by assigning a new
            // DataSource, because clearing or refilling a List<T> raises no change notification
            // for the grid.
            _filesBs.DataSource = new BindingList<FileEntryView>(_filesAll);
            dgvFiles.DataSource = _filesBs;
        }

        /// <summary>
        /// Items are added only when the box is empty, so repeated setup does not duplicate them.
        /// The texts must match the strings compared in ApplyFilesFilter; any other text shows
        /// every row.
        /// </summary>
        private void SetupFilesFilter()
        {
            if (comboFilter.Items.Count == 0)
            {
                comboFilter.Items.Add("All");
                comboFilter.Items.Add("Needs Update");
                comboFilter.Items.Add("Missing");
                comboFilter.Items.Add("Ignored");
                comboFilter.Items.Add("Up To Date");
            }
        }

        /// <summary>
        /// While _filesInitializingSelections is set, this exits early so a restore can set both
        /// boxes without triggering refreshes. Otherwise it repopulates the builds for the new game
        /// and clears the old game's rows. When TryGetFilesGameBuild succeeds, it also saves the
        /// selection and refreshes.
        /// </summary>
        private async void comboBox_Files_Game_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_filesInitializingSelections)
                return;

            PopulateFilesBuildsForCurrentMembership();

            ClearFilesGrid();
            UpdateFilesCommandState();

            if (TryGetFilesGameBuild(out _, out _))
            {
                SaveFilesSelectionToSettings();
                await RefreshFilesPageAsync();
            }
        }

        /// <summary>
        /// Same flow as the game handler, without repopulating the build list: it clears stale
        /// rows, saves the selection and refreshes when a valid pair is selected.
        /// </summary>
        private async void comboBox_Files_Build_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_filesInitializingSelections)
                return;

            ClearFilesGrid();
            UpdateFilesCommandState();

            if (TryGetFilesGameBuild(out _, out _))
            {
                SaveFilesSelectionToSettings();
                await RefreshFilesPageAsync();
            }
        }

        private async void button_Files_RefreshManifest_Click(object sender, EventArgs e)
        {
            await RefreshFilesPageAsync();
        }

        /// <summary>
        /// Reloads the manifest and rebuilds every row. It returns at once while another refresh or
        /// a download is running. The selection and InnerSpace folder checks come before the busy
        /// flag is set, so those early returns leave no state to undo.
        /// </summary>
        private async Task RefreshFilesPageAsync()
        {
            if (_filesBusy)
                return;

            if (!TryGetFilesGameBuild(out var game, out var build))
            {
                MessageBox.Show("Select a game and build first.", "Files", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var innerSpaceRoot = (Properties.Settings.Default.InnerSpaceFolder ?? "").Trim();
            if (string.IsNullOrWhiteSpace(innerSpaceRoot) || !Directory.Exists(innerSpaceRoot))
            {
                MessageBox.Show("Set a valid InnerSpace folder on the Settings page first.", "Files", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // From here on, the finally block re-enables the UI, whether the refresh succeeds,
            // returns early or throws.
            _filesBusy = true;
            SetFilesUiBusy(true);
            ResetFilesProgress();
            UpdateStatusConsole("──────── Refresh Started ────────", ActivityLogLevel.Info);
            UpdateStatusConsole("Refreshing file list for " + game + " - " + build + "...", ActivityLogLevel.Info);

            try
            {
                labelProgressStatus.Text = "Downloading manifest...";
                var manifestUrl = URL.Manifest(game, build);
                if (string.IsNullOrWhiteSpace(manifestUrl))
                {
                    ClearFilesGrid();
                    UpdateStatusConsole("Could not determine the file list location for the selected game/build.", ActivityLogLevel.Error);
                    MessageBox.Show("Could not resolve the manifest URL for the selected game/build.", "Files", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                UpdateStatusConsole("Downloading latest file list...", ActivityLogLevel.Info);
                // The manifest URL is passed through URL.Server before the request. Exceptions
                // from the request, such as a non-success status, reach the catch below as a
                // refresh failure. A null result means the response body did not read as a
                // ManifestFile.
                var manifest = await DownloadManifestAsync(URL.Server(manifestUrl));
                if (manifest == null)
                {
                    ClearFilesGrid();
                    UpdateStatusConsole("The file list could not be downloaded or read.", ActivityLogLevel.Error);
                    MessageBox.Show("The manifest could not be downloaded or parsed.", "Files", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                labelProgressStatus.Text = "Comparing local files...";
                UpdateStatusConsole("Comparing local files...", ActivityLogLevel.Info);
                // Hashing local files runs on the thread pool through Task.Run so the form stays
                // responsive. After the await, execution resumes on the UI thread, where _filesAll
                // and the grid can be updated.
                var rows = await Task.Run(() => BuildFileEntriesFromManifest(manifest, innerSpaceRoot, game, build));
                // The same _filesAll instance is refilled, not replaced, so code holding a
                // reference to it sees the new rows. ApplyFilesFilter then rebinds the grid.
                _filesAll.Clear();
                _filesAll.AddRange(rows);
                ApplyFilesFilter();
                UpdateFilesSummary();

                // These counts feed the console only. UpdateFilesSummary computes the same counts
                // separately for the labels.
                var upToDateCount = _filesAll.Count(x => x.Status == "Up To Date");
                var outdatedCount = _filesAll.Count(x => x.Status == "Outdated");
                var missingCount = _filesAll.Count(x => x.Status == "Missing");
                var ignoredCount = _filesAll.Count(x => x.Status == "Ignored");

                UpdateStatusConsole("File check complete.", ActivityLogLevel.Success);
                UpdateStatusConsole("Up to date: " + upToDateCount, ActivityLogLevel.Info);
                // Non-zero Outdated, Missing and Ignored counts are logged as warnings; zero
                // counts are logged as info.
                UpdateStatusConsole("Outdated: " + outdatedCount, outdatedCount > 0 ? ActivityLogLevel.Warning : ActivityLogLevel.Info);
                UpdateStatusConsole("Missing: " + missingCount, missingCount > 0 ? ActivityLogLevel.Warning : ActivityLogLevel.Info);
                UpdateStatusConsole("Ignored: " + ignoredCount, ignoredCount > 0 ? ActivityLogLevel.Warning : ActivityLogLevel.Info);
                // DeveloperMode only changes the messages here. The simulation itself happens in
                // DownloadFilesAsync.
                if (DeveloperMode)
                {
                    labelProgressStatus.Text = "Ready. Developer Mode is ON (downloads are simulated).";
                    UpdateStatusConsole("Ready. Developer Mode is enabled, so downloads will be simulated.", ActivityLogLevel.Warning);
                }
                else
                {
                    labelProgressStatus.Text = "Ready.";
                    UpdateStatusConsole("Ready to download updates.", ActivityLogLevel.Success);
                }
                UpdateStatusConsole("──────── Refresh Finished ────────", ActivityLogLevel.Info);
            }
            catch (Exception ex)
            {
                // On any failure the grid is emptied, so rows from an earlier refresh are not
                // shown as if they were current.
                ClearFilesGrid();
                labelProgressStatus.Text = "Refresh failed.";
                UpdateStatusConsole("Refresh failed. The file list could not be updated.", ActivityLogLevel.Error);
                MessageBox.Show("Refresh failed:\r\n\r\n" + ex.Message, "Files", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SetFilesUiBusy(false);
                _filesBusy = false;
            }
        }

        /// <summary>
        /// Downloads the manifest and deserializes it with DataContractJsonSerializer, disposing
        /// the response and the stream. EnsureSuccessStatusCode throws for any non-2xx status,
        /// leaving HTTP errors to the caller's catch. The "as" cast yields null when the object
        /// read is not a ManifestFile, which the caller reports as unreadable.
        /// </summary>
        private async Task<ManifestFile> DownloadManifestAsync(string manifestUrl)
        {
            if (FullLoggingMode)
                UpdateStatusConsole("Connecting to update server...", ActivityLogLevel.Info);

            using (var response = await _http.GetAsync(manifestUrl))
            {
                response.EnsureSuccessStatusCode();

                using (var stream = await response.Content.ReadAsStreamAsync())
                {
                    var serializer = new DataContractJsonSerializer(typeof(ManifestFile));
                    return serializer.ReadObject(stream) as ManifestFile;
                }
            }
        }

        /// <summary>
        /// Turns manifest entries into grid rows; RefreshFilesPageAsync runs it on a background
        /// thread. An entry is skipped when it is null, not Included, above the membership cutoff,
        /// has an empty path, or resolves outside the InnerSpace folder. Rows are sorted by path,
        /// ignoring case, whatever order the manifest used.
        /// </summary>
        private List<FileEntryView> BuildFileEntriesFromManifest(ManifestFile manifest, string innerSpaceRoot, string game, string build)
        {
            var list = new List<FileEntryView>();

            if (manifest.Entries == null) return list;

            foreach (var entry in manifest.Entries)
            {
                if (entry == null) continue;
                if (!entry.Included) continue;

                // Example: with membershipLevel 2, an entry with MinMembership 1 is dropped
                // because 2 > 1, while entries with MinMembership 2 or higher are kept.
                if (membershipLevel >  entry.MinMembership)
                {
                    continue;
                }

                var rel = (entry.RelativePath ?? "").Trim();
                if (rel.Length == 0) continue;

                // If rel is rooted, Path.Combine returns rel on its own, and ".." segments can
                // climb above the root. IsPathInsideFolder rejects both cases, so no row can point
                // outside the InnerSpace folder.
                var full = Path.Combine(innerSpaceRoot, rel);
                if (!IsPathInsideFolder(innerSpaceRoot, full)) continue;

                var rule = GetRule(game, build, rel);

                string status;
                string local = "--";
                string remote = ShortHash(entry.Sha256);

                // IgnoreAlways is checked first, so such files are never checked for existence or
                // hashed, and their Local column stays "--".
                if (rule == FileRuleMode.IgnoreAlways)
                {
                    status = "Ignored";
                }
                else if (!File.Exists(full))
                {
                    status = "Missing";
                }
                else
                {
                    var localHash = ComputeSha256(full);
                    local = ShortHash(localHash);

                    // A null manifest hash is compared as an empty string. The comparison ignores
                    // case, so upper- and lower-case hex digits match.
                    if (string.Equals(localHash, entry.Sha256 ?? "", StringComparison.OrdinalIgnoreCase))
                        status = "Up To Date";
                    else
                        status = "Outdated";

                    // OnlyIfMissing turns only Outdated into Ignored. A file that does not exist
                    // stays Missing and is still offered for download.
                    if (rule == FileRuleMode.OnlyIfMissing && status == "Outdated")
                        status = "Ignored";
                }

                // Included is false only for Ignored rows. Remote and Local hold shortened hashes
                // for display, while RemoteSha256 keeps the full manifest hash.
                list.Add(new FileEntryView
                {
                    Included = status != "Ignored",
                    RelativePath = rel,
                    Status = status,
                    Remote = remote,
                    Local = local,
                    SizeBytes = entry.Size,
                    Size = FormatBytes(entry.Size),
                    ActionText = GetActionText(status),
                    FullLocalPath = full,
                    RemoteSha256 = entry.Sha256 ?? "",
                    MinMembership = entry.MinMembership,
                    RemoteLastWriteUtc = entry.LastWriteUtc
                });
            }

            return list.OrderBy(x => x.RelativePath, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// Resolves both paths with GetFullPath, which also collapses ".." segments, and compares
        /// them ignoring case. The trailing separator stops sibling folders from matching by
        /// prefix. Example: root C:\Games becomes "C:\Games\", so C:\Games\bin\a.dll passes but
        /// C:\GamesOld\a.dll fails.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            var baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var candidate = Path.GetFullPath(path);
            return candidate.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        private void comboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyFilesFilter();
        }

        /// <summary>
        /// Builds the visible rows from _filesAll according to the filter text. "All", empty or
        /// unrecognised text shows everything. The result is copied into a new list, so the grid
        /// shows a snapshot, and this must run again whenever _filesAll changes. "Needs Update"
        /// selects the same rows as Download All.
        /// </summary>
        private void ApplyFilesFilter()
        {
            IEnumerable<FileEntryView> query = _filesAll;

            var mode = (comboFilter.Text ?? "All").Trim();

            if (string.Equals(mode, "Needs Update", StringComparison.OrdinalIgnoreCase))
            {
                query = query.Where(x => x.Status == "Missing" || x.Status == "Outdated");
            }
            else if (string.Equals(mode, "Missing", StringComparison.OrdinalIgnoreCase))
            {
                query = query.Where(x => x.Status == "Missing");
            }
            else if (string.Equals(mode, "Ignored", StringComparison.OrdinalIgnoreCase))
            {
                query = query.Where(x => x.Status == "Ignored");
            }
            else if (string.Equals(mode, "Up To Date", StringComparison.OrdinalIgnoreCase))
            {
                query = query.Where(x => x.Status == "Up To Date");
            }

            _filesBs.DataSource = new BindingList<FileEntryView>(query.ToList());
            dgvFiles.DataSource = _filesBs;
        }

        private void ResetFilesSummary()
        {
            lblTotalFiles.Text = "Total: 0";
            lblUpToDate.Text = "Up To Date: 0";
            lblOutdated.Text = "Outdated: 0";
            lblMissing.Text = "Missing: 0";
            lblIgnored.Text = "Ignored: 0";
        }

        /// <summary>
        /// Counts come from _filesAll, not the filtered view, so the labels do not change with the
        /// filter.
        /// </summary>
        private void UpdateFilesSummary()
        {
            lblTotalFiles.Text = "Total: " + _filesAll.Count;
            lblUpToDate.Text = "Up To Date: " + _filesAll.Count(x => x.Status == "Up To Date");
            lblOutdated.Text = "Outdated: " + _filesAll.Count(x => x.Status == "Outdated");
            lblMissing.Text = "Missing: " + _filesAll.Count(x => x.Status == "Missing");
            lblIgnored.Text = "Ignored: " + _filesAll.Count(x => x.Status == "Ignored");
        }

        /// <summary>
        /// A range of 0 to 1 with value 0 shows an empty bar until DownloadFilesAsync sets Maximum
        /// to the file count.
        /// </summary>
        private void ResetFilesProgress()
        {
            labelProgressStatus.Text = "Ready.";
            progressBarOverall.Minimum = 0;
            progressBarOverall.Maximum = 1;
            progressBarOverall.Value = 0;
            labelProgressSpeed.Text = "0 MB/s";
            labelProgressETA.Text = "ETA: --";
        }

        /// <summary>
        /// Locks the selection and filter boxes while busy, sets _filesBusy itself and recomputes
        /// the buttons. Passing false therefore also clears the busy flag, which DownloadFilesAsync
        /// relies on before its closing refresh.
        /// </summary>
        private void SetFilesUiBusy(bool busy)
        {
            comboBox_Files_Game.Enabled = !busy;
            comboBox_Files_Build.Enabled = !busy;
            comboFilter.Enabled = !busy;

            _filesBusy = busy;
            UpdateFilesCommandState();
        }

        /// <summary>
        /// Empties _filesAll and rebinds so the grid shows the cleared list, then zeroes the
        /// summary and progress displays.
        /// </summary>
        private void ClearFilesGrid()
        {
            _filesAll.Clear();
            _filesBs.DataSource = new BindingList<FileEntryView>(_filesAll);
            dgvFiles.DataSource = _filesBs;
            ResetFilesSummary();
            ResetFilesProgress();
        }

        /// <summary>
        /// Prefers the folder of the selected row. With no row, or when that folder does not exist
        /// (for example a Missing file whose directory has not been created), it falls back to the
        /// InnerSpace root. If neither exists, it only logs a warning.
        /// </summary>
        private void button_Files_OpenLocalFolder_Click(object sender, EventArgs e)
        {
            var row = GetCurrentFileRow();
            if (row != null)
            {
                var folder = Path.GetDirectoryName(row.FullLocalPath);
                if (!string.IsNullOrWhiteSpace(folder) && Directory.Exists(folder))
                {
                    UpdateStatusConsole("Opening folder for selected file...", ActivityLogLevel.Info);
                    Process.Start("explorer.exe", folder);
                    return;
                }
            }

            var root = (Properties.Settings.Default.InnerSpaceFolder ?? "").Trim();
            if (!string.IsNullOrWhiteSpace(root) && Directory.Exists(root))
            {
                UpdateStatusConsole("Opening InnerSpace folder...", ActivityLogLevel.Info);
                Process.Start("explorer.exe", root);
            }
            else
            {
                UpdateStatusConsole("Could not open a local folder.", ActivityLogLevel.Warning);
            }
        }

        /// <summary>
        /// RowIndex is -1 for header clicks, which are ignored. The column is matched by reference
        /// to colAction, so only the Action button starts a download. Rows whose NeedsDownload is
        /// false are skipped.
        /// </summary>
        private async void dgvFiles_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (!ReferenceEquals(dgvFiles.Columns[e.ColumnIndex], colAction)) return;

            var row = dgvFiles.Rows[e.RowIndex].DataBoundItem as FileEntryView;
            if (row == null) return;
            if (!row.NeedsDownload) return;

            await DownloadFilesAsync(new List<FileEntryView> { row });
        }

        private async void miDownloadThis_Click(object sender, EventArgs e)
        {
            var row = GetCurrentFileRow();
            if (row == null || !row.NeedsDownload) return;
            await DownloadFilesAsync(new List<FileEntryView> { row });
        }

        /// <summary>
        /// Download All, Missing and Outdated take their rows from _filesAll, so the grid filter
        /// never narrows them, and Ignored and Up To Date rows are never included. ToList takes a
        /// snapshot, so the refresh that refills _filesAll after downloading does not disturb the
        /// loop.
        /// </summary>
        private async void buttonDownloadAll_Click(object sender, EventArgs e)
        {
            await DownloadFilesAsync(_filesAll.Where(x => x.Status == "Missing" || x.Status == "Outdated").ToList());
        }

        private async void buttonDownloadMissing_Click(object sender, EventArgs e)
        {
            await DownloadFilesAsync(_filesAll.Where(x => x.Status == "Missing").ToList());
        }

        private async void buttonDownloadOutdated_Click(object sender, EventArgs e)
        {
            await DownloadFilesAsync(_filesAll.Where(x => x.Status == "Outdated").ToList());
        }

        /// <summary>
        /// Downloads the targets one at a time, skipping the run if busy, and shows a message for
        /// an empty list. A failed file is logged, added to failedFiles and, unless popups are
        /// suppressed, shown in a message box; the loop then continues. When the loop ends, the
        /// session log is written and the page is refreshed so statuses reflect the new files.
        /// </summary>
        private async Task DownloadFilesAsync(List<FileEntryView> targets)
        {
            if (_filesBusy)
                return;

            if (targets == null || targets.Count == 0)
            {
                MessageBox.Show("There are no matching files to download.", "Files", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!TryGetFilesGameBuild(out var game, out var build))
                return;

            _filesBusy = true;
            SetFilesUiBusy(true);

            int errorCount = 0;
            var failedFiles = new List<string>();

            try
            {
                // This opens a log session that EndLogSessionAndWriteFile closes after the loop,
                // with the game, build and result summary.
                BeginLogSession("download");
                UpdateStatusConsole("──────── Download Started ────────", ActivityLogLevel.Info);
                UpdateStatusConsole("Starting download of " + targets.Count + " file(s)...", ActivityLogLevel.Info);

                progressBarOverall.Minimum = 0;
                progressBarOverall.Maximum = targets.Count;
                progressBarOverall.Value = 0;

                // The stopwatch and completedBytes drive the speed label. completedBytes adds the
                // manifest size only for files that finished or were simulated, so failed files do
                // not count toward speed.
                var sw = Stopwatch.StartNew();
                long completedBytes = 0;

                for (int i = 0; i < targets.Count; i++)
                {
                    var item = targets[i];
                    labelProgressStatus.Text = "Processing " + (i + 1) + "/" + targets.Count + ": " + item.RelativePath;

                    if (FullLoggingMode)
                        UpdateStatusConsole("Downloading " + (i + 1) + " of " + targets.Count + ": " + item.RelativePath, ActivityLogLevel.Info);

                    try
                    {
                        if (DeveloperMode)
                        {
                            UpdateStatusConsole("Simulated download: " + item.RelativePath, ActivityLogLevel.Warning);
                            await Task.Delay(60);
                        }
                        else
                        {
                            await DownloadOneRealFileAsync(game, build, item);
                            UpdateStatusConsole("Downloaded: " + item.RelativePath, ActivityLogLevel.Success);
                        }

                        completedBytes += item.SizeBytes;
                    }
                    catch (Exception ex)
                    {
                        errorCount++;
                        failedFiles.Add(item.RelativePath);
                        labelProgressStatus.Text = "Error downloading: " + item.RelativePath;
                        UpdateStatusConsole("Failed: " + item.RelativePath, ActivityLogLevel.Error);
                        UpdateStatusConsole("Reason: " + ex.Message, ActivityLogLevel.Error);

                        if (!Properties.Settings.Default.SuppressDownloadErrorPopups)
                        {
                            MessageBox.Show(
                                "Download failed for:\r\n\r\n" + item.RelativePath + "\r\n\r\n" + ex.Message + "\r\n\r\nThe updater will continue with the remaining files.",
                                "Files",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Progress is updated in finally, so it advances for failed files too.
                        // Example: with 4 targets, after the third file the bar reads 3 of 4 and
                        // the ETA is based on 3 of 4 done.
                        if (progressBarOverall.Value < progressBarOverall.Maximum)
                            progressBarOverall.Value = i + 1;

                        labelProgressSpeed.Text = FormatSpeed(completedBytes, sw.Elapsed);
                        labelProgressETA.Text = FormatEta(i + 1, targets.Count, sw.Elapsed);
                    }
                }

                string resultSummary;

                // DeveloperMode is checked first, so a simulated session reports completion
                // whatever errorCount holds.
                if (DeveloperMode)
                {
                    labelProgressStatus.Text = "Developer Mode: simulated downloads completed.";
                    UpdateStatusConsole("Simulated download session complete.", ActivityLogLevel.Warning);
                    resultSummary = "Simulated downloads completed.";
                }
                else if (errorCount > 0)
                {
                    labelProgressStatus.Text = "Downloads completed with errors.";
                    UpdateStatusConsole("Download complete with " + errorCount + " error(s).", ActivityLogLevel.Warning);

                    if (failedFiles.Count > 0)
                        UpdateStatusConsole("Files still needing attention: " + string.Join(", ", failedFiles), ActivityLogLevel.Warning);

                    resultSummary = "Completed with " + errorCount + " error(s).";
                }
                else
                {
                    labelProgressStatus.Text = "Downloads completed.";
                    UpdateStatusConsole("All selected files downloaded successfully.", ActivityLogLevel.Success);
                    resultSummary = "All selected files downloaded successfully.";
                }

                UpdateStatusConsole("──────── Download Finished ────────", ActivityLogLevel.Info);

                EndLogSessionAndWriteFile(game, build, resultSummary);

                // Clearing the busy state here is required. Without it, RefreshFilesPageAsync
                // would stop at its _filesBusy check and the statuses would not be recomputed. The
                // refresh resets the progress bar and status label, so the result summary survives
                // only in the console and the session log.
                SetFilesUiBusy(false);
                await RefreshFilesPageAsync();
            }
            finally
            {
                // This runs even if the log session or the refresh throws, so the page is never
                // left locked.
                SetFilesUiBusy(false);
                _filesBusy = false;
            }
        }
        #endregion
    }
}
