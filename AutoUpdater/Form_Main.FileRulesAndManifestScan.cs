/*
 * Handles two pages of the updater. The first part downloads a single remote file, checks it
 * against its expected SHA-256 and keeps per-file rules in a JSON file, keyed by
 * "game|build|relative path". The rest drives the manifest page: it wires the controls, remembers
 * source and output folders per game/build in application settings, and scans a source folder on a
 * worker thread into _manifestAll. It then mirrors those entries into a check-box tree whose
 * folder states follow their files. _manifestSuppressTree is shared by the handlers and is raised
 * while code changes values, so programmatic edits do not count as user edits or mark the page
 * dirty. InitializeManifestBackend must run before the page is used, because it binds the grid and
 * loads the path map that the later loads read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using AutoUpdater.Classes;
using AutoUpdater.Properties;

namespace AutoUpdater
{
    public partial class Form_Main
    {
        /// <summary>
        /// Downloads into a ".download" file beside the target, compares its SHA-256 with
        /// item.RemoteSha256 and only then swaps it in. HTTP errors, a hash mismatch and IO
        /// failures all reach the caller as exceptions.
        /// </summary>
        private async Task DownloadOneRealFileAsync(string game, string build, FileEntryView item)
        {
            // Each path segment is escaped separately, so "Data\My File.txt" becomes root +
            // "/Data/My%20File.txt".
            string url = BuildRemoteFileUrl(game, build, item.RelativePath);
            string finalPath = item.FullLocalPath;

            // Ensure folder exists
            string folder = Path.GetDirectoryName(finalPath);
            // GetDirectoryName returns null or empty for a drive root or a bare file name, so the
            // download stops before writing anywhere unexpected.
            if (string.IsNullOrWhiteSpace(folder)) throw new InvalidOperationException("Invalid local folder for: " + item.RelativePath);
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            // Download to temp first
            string tempPath = finalPath + ".download";

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Accept.Clear();

                // ResponseHeadersRead returns as soon as the headers arrive, so the body is
                // streamed to disk rather than buffered whole in memory.
                using (var response = await _http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
                {
                    // A non-success status throws here, before the temp file is created.
                    response.EnsureSuccessStatusCode();

                    using (var input = await response.Content.ReadAsStreamAsync())
                    using (var output = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // Both streams are closed when these using blocks end, so the temp file is
                        // complete on disk before ComputeSha256 reads it.
                        await input.CopyToAsync(output);
                    }
                }
            }

            // Verify downloaded temp file
            string downloadedHash = ComputeSha256(tempPath);

            if (FullLoggingMode)
                UpdateStatusConsole("Verifying downloaded file...", ActivityLogLevel.Info);

            // Compared without regard to case, so upper- and lower-case hex strings of the same
            // hash match.
            if (!string.Equals(downloadedHash, item.RemoteSha256, StringComparison.OrdinalIgnoreCase))
            {
                // The existing local file has not been touched at this point.
                throw new InvalidOperationException(
                    "The downloaded file could not be verified and was not installed.");
            }

            // Hash is good — now replace the real local file
            if (File.Exists(finalPath))
                File.Delete(finalPath);

            // File.Move on .NET Framework will not overwrite an existing file, which is why any
            // old copy is deleted first.
            File.Move(tempPath, finalPath);
            if (FullLoggingMode)
                UpdateStatusConsole("File verified successfully.", ActivityLogLevel.Success);
        }

        /// <summary>
        /// Uses the first selected row only and returns null when nothing is selected or the row is
        /// not bound to a FileEntryView.
        /// </summary>
        private FileEntryView GetCurrentFileRow()
        {
            if (dgvFiles.SelectedRows.Count == 0)
                return null;

            return dgvFiles.SelectedRows[0].DataBoundItem as FileEntryView;
        }

        /// <summary>
        /// Each rule handler follows the same order: resolve the row and the game/build, change
        /// _fileRules, rewrite the whole rules file, then refresh the page. A missing row or
        /// selection ends it silently.
        /// </summary>
        private void miIgnoreAlways_Click(object sender, EventArgs e)
        {
            var item = GetCurrentFileRow();
            if (item == null)
                return;

            string game, build;
            if (!TryGetFilesGameBuild(out game, out build))
                return;

            // The indexer replaces any rule already stored for this key, so each game/build/path
            // has at most one rule.
            _fileRules[BuildRuleKey(game, build, item.RelativePath)] = FileRuleMode.IgnoreAlways;
            SaveFileRules();
            RefreshFilesPageAsync();
        }

        private void miOnlyIfMissing_Click(object sender, EventArgs e)
        {
            var item = GetCurrentFileRow();
            if (item == null)
                return;

            string game, build;
            if (!TryGetFilesGameBuild(out game, out build))
                return;

            _fileRules[BuildRuleKey(game, build, item.RelativePath)] = FileRuleMode.OnlyIfMissing;
            SaveFileRules();
            RefreshFilesPageAsync();
        }

        private void miRemoveRule_Click(object sender, EventArgs e)
        {
            var item = GetCurrentFileRow();
            if (item == null)
                return;

            string game, build;
            if (!TryGetFilesGameBuild(out game, out build))
                return;

            // Remove does nothing when no rule exists, but the file is still rewritten and the
            // page refreshed.
            _fileRules.Remove(BuildRuleKey(game, build, item.RelativePath));
            SaveFileRules();
            RefreshFilesPageAsync();
        }

        /// <summary>
        /// Example key "Live|Test|Data\a.dll". SaveFileRules splits on '|' to get the three fields
        /// back.
        /// </summary>
        private string BuildRuleKey(string game, string build, string relativePath)
        {
            return game + "|" + build + "|" + relativePath;
        }

        /// <summary>
        /// Files without a stored rule report FileRuleMode.None.
        /// </summary>
        private FileRuleMode GetRule(string game, string build, string relativePath)
        {
            FileRuleMode mode;
            if (_fileRules.TryGetValue(BuildRuleKey(game, build, relativePath), out mode))
                return mode;

            return FileRuleMode.None;
        }

        /// <summary>
        /// The rules file sits in a fixed Configuration subfolder under the configured folder. A
        /// blank or nonexistent setting falls back to the application's base directory. The folder
        /// is created on every call so callers can write at once.
        /// </summary>
        private string GetFileRulesPath()
        {
            string root = (Settings.Default.InnerSpaceFolder ?? "").Trim();

            if (string.IsNullOrWhiteSpace(root) || !Directory.Exists(root))
                root = AppDomain.CurrentDomain.BaseDirectory;

            string folder = Path.Combine(root, "Scripts", "ZaldeVik", "Auto Updater", "Configuration");
            Directory.CreateDirectory(folder);

            return Path.Combine(folder, FileRulesFileName);
        }

        private void LoadFileRules()
        {
            // Cleared first, so a missing or unreadable file leaves no rules rather than stale
            // ones.
            _fileRules.Clear();

            string path = GetFileRulesPath();
            if (!File.Exists(path))
                return;

            try
            {
                var entries = ReadJson<List<FileRuleEntry>>(path);
                // A file holding JSON null yields no rules.
                if (entries == null)
                    return;

                // Null entries are skipped. If two entries share a key, the later one wins because
                // the indexer overwrites.
                foreach (var e in entries)
                {
                    if (e == null)
                        continue;

                    _fileRules[BuildRuleKey(e.Game, e.Build, e.RelativePath)] = (FileRuleMode)e.Mode;
                }
            }
            catch (Exception ex)
            {
                // After a failed parse the rules stay empty. The unreadable file is copied to
                // ".bak", replacing an older copy, so its contents survive the next save to the
                // same path.
                UpdateStatusConsole("Could not read the file rules: " + ex.Message, ActivityLogLevel.Error);
                try
                {
                    // A failed backup copy is swallowed, so loading never throws from here.
                    File.Copy(path, path + ".bak", true);
                    UpdateStatusConsole("They are kept as " + path + ".bak", ActivityLogLevel.Warning);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds a flat list from every key/value pair and rewrites the whole file. A key with
        /// fewer than three parts gets "" for the missing fields.
        /// </summary>
        private void SaveFileRules()
        {
            var entries = new List<FileRuleEntry>();

            foreach (var kv in _fileRules)
            {
                string[] parts = kv.Key.Split('|');
                entries.Add(new FileRuleEntry
                {
                    Game = parts.Length > 0 ? parts[0] : "",
                    Build = parts.Length > 1 ? parts[1] : "",
                    RelativePath = parts.Length > 2 ? parts[2] : "",
                    Mode = (int)kv.Value
                });
            }

            WriteJson(GetFileRulesPath(), entries);
        }

        private bool TryGetFilesGameBuild(out string game, out string build)
        {
            // The selected item is preferred over typed text. Both values are trimmed and must be
            // non-empty for the method to return true.
            game = (comboBox_Files_Game.SelectedItem ?? comboBox_Files_Game.Text ?? "").ToString().Trim();
            build = (comboBox_Files_Build.SelectedItem ?? comboBox_Files_Build.Text ?? "").ToString().Trim();
            return game.Length > 0 && build.Length > 0;
        }

        /// <summary>
        /// Saves only when both values are present, so a half-empty selection does not overwrite
        /// the last remembered pair.
        /// </summary>
        private void SaveFilesSelectionToSettings()
        {
            string game, build;
            if (!TryGetFilesGameBuild(out game, out build))
                return;

            Settings.Default.FilesLastGame = game;
            Settings.Default.FilesLastBuild = build;
            Settings.Default.Save();
        }

        private string BuildRemoteFileUrl(string game, string build, string relativePath)
        {
            // The trailing slash is trimmed so exactly one '/' joins root and path.
            string root = URL.Server(URL.BuildRoot(game, build)).TrimEnd('/');

            // Backslashes become '/', and empty segments from leading or doubled slashes are
            // dropped. Each remaining segment is escaped on its own, so separators survive while
            // spaces, '#' and '%' are encoded. For example, "\Data\\a b.txt" becomes
            // "Data/a%20b.txt".
            string rel = (relativePath ?? "")
                .Replace('\\', '/');

            var parts = rel
                .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Uri.EscapeDataString);

            string encodedRel = string.Join("/", parts);

            return root + "/" + encodedRel;
        }

        /// <summary>
        /// Shows the first 8 characters. Blank input gives "--", and shorter hashes are returned
        /// whole.
        /// </summary>
        private static string ShortHash(string hash)
        {
            if (string.IsNullOrWhiteSpace(hash)) return "--";
            return hash.Length <= 8 ? hash : hash.Substring(0, 8);
        }

        /// <summary>
        /// Only these three statuses get a label; any other status gives "".
        /// </summary>
        private static string GetActionText(string status)
        {
            if (status == "Missing") return "Download";
            if (status == "Outdated") return "Redownload";
            if (status == "Ignored") return "Ignored";
            return "";
        }

        /// <summary>
        /// Average rate in MiB per second. For example, 5,242,880 bytes over 2 s is 5 / 2, shown as
        /// "2.5 MB/s". Under 0.01 s it returns "0 MB/s" instead of dividing by almost nothing.
        /// </summary>
        private static string FormatSpeed(long bytes, TimeSpan elapsed)
        {
            if (elapsed.TotalSeconds <= 0.01)
                return "0 MB/s";

            double mbPerSec = (bytes / 1024.0 / 1024.0) / elapsed.TotalSeconds;
            return mbPerSec.ToString("0.0") + " MB/s";
        }

        /// <summary>
        /// Linear estimate from the average time per finished item. For example, 4 of 10 done in 20
        /// s gives 5 s each × 6 remaining = 30 s, shown as "ETA: 00:30". Nothing done, no total, or
        /// all done gives "ETA: --".
        /// </summary>
        private static string FormatEta(int done, int total, TimeSpan elapsed)
        {
            if (done <= 0 || total <= 0 || done >= total)
                return "ETA: --";

            double secondsPerItem = elapsed.TotalSeconds / done;
            double remaining = secondsPerItem * (total - done);
            TimeSpan eta = TimeSpan.FromSeconds(remaining);
            // The format adds an hours field once the estimate reaches one hour, e.g. "1:05:00".
            return "ETA: " + eta.ToString(eta.TotalHours >= 1 ? @"h\:mm\:ss" : @"mm\:ss");
        }

        /// <summary>
        /// Sets up the manifest page: fills the game list, binds the grid and bulk bar, loads
        /// remembered paths, then attaches the handlers and sets the clean starting state.
        /// </summary>
        private void InitializeManifestBackend()
        {
            SupportedGames.PopulatePrograms(cmbManifestGame);

            // Hook game/build -> mapping key
            cmbManifestGame.SelectedValueChanged -= cmbManifestGame_SelectedValueChanged;
            // Unsubscribing first keeps this handler attached only once.
            cmbManifestGame.SelectedValueChanged += cmbManifestGame_SelectedValueChanged;

            SetupManifestGrid();
            SetupManifestBulkUi();

            // The map must exist before LoadPathsForSelectedGameBuild reads from it.
            LoadManifestPathMapFromSettings();
            LoadPathsForSelectedGameBuild();

            btnBrowseManifestSource.Click += (s, e) => BrowseFolderInto(txtManifestSourcePath);
            btnBrowseManifestOutput.Click += (s, e) => BrowseFolderInto(txtManifestOutputPath);

            // When build changes: load saved paths for that key
            cmbManifestBuild.SelectedValueChanged += (s, e) =>
            {
                // A new build means a new "game|build" key, so its saved paths and the manifest
                // file name are refreshed.
                LoadPathsForSelectedGameBuild();
                UpdateResolvedManifestLabel();
            };

            txtManifestSourcePath.TextChanged += (s, e) =>
            {
                // While LoadPathsForSelectedGameBuild fills the boxes the flag is raised, so
                // loading saved paths does not mark the page dirty.
                if (!_manifestSuppressTree)
                {
                    SetManifestDirty(true);
                    UpdateResolvedManifestLabel();
                }
            };

            txtManifestOutputPath.TextChanged += (s, e) =>
            {
                if (!_manifestSuppressTree)
                {
                    SetManifestDirty(true);
                    UpdateResolvedManifestLabel();
                }
            };

            // Remember Path: save only on change, based on current key
            chkManifestRememberPaths.CheckedChanged += (s, e) =>
            {
                // Ticking stores the current paths under the current key, and unticking removes
                // that key's saved entry. Changes made while loading are skipped by the flag.
                if (!_manifestSuppressTree)
                {
                    SavePathsIfRemembered();
                    SetManifestDirty(true);
                }
            };

            btnManifestScan.Click += async (s, e) => await ManifestScanAsync();
            btnManifestSave.Click += async (s, e) => await ManifestSaveAsync();
            btnManifestLoad.Click += async (s, e) => await ManifestLoadAsync();
            btnManifestRevert.Click += (s, e) => ManifestRevert();

            // Search placeholder behavior
            txtManifestSearch.GotFocus += (s, e) =>
            {
                // Clears the "Search..." placeholder on focus, whatever its letter case.
                if (string.Equals(txtManifestSearch.Text, "Search...", StringComparison.OrdinalIgnoreCase))
                    txtManifestSearch.Text = "";
            };

            txtManifestSearch.TextChanged += (s, e) => ApplyManifestFilter();

            rbManifestAll.CheckedChanged += (s, e) => ApplyManifestFilter();
            rbManifestIncluded.CheckedChanged += (s, e) => ApplyManifestFilter();
            rbManifestExcluded.CheckedChanged += (s, e) => ApplyManifestFilter();

            // Tree -> grid
            treeManifestSource.AfterCheck += ManifestTree_AfterCheck;

            // Grid <-> bulk bar
            dgvManifestEntries.SelectionChanged += (s, e) => UpdateManifestBulkBar();
            // Checkbox and combo cells only raise CellValueChanged after their edit is committed.
            // Committing as soon as the cell turns dirty makes a single click count immediately.
            dgvManifestEntries.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgvManifestEntries.IsCurrentCellDirty)
                    dgvManifestEntries.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };

            dgvManifestEntries.CellValueChanged += (s, e) =>
            {
                // A row index of -1 is the header row and is not a data change.
                if (e.RowIndex < 0) return;
                SetManifestDirty(true);
            };

            btnBulkApplyMinLevel.Click += (s, e) => ManifestBulkSetLevel();
            btnBulkInclude.Click += (s, e) => ManifestBulkSetIncluded(true);
            btnBulkExclude.Click += (s, e) => ManifestBulkSetIncluded(false);

            miInclude.Click += (s, e) => ManifestBulkSetIncluded(true);
            miExclude.Click += (s, e) => ManifestBulkSetIncluded(false);
            miCopyPath.Click += (s, e) => CopySelectedManifestPath();
            // The context menu offers levels 1 to 5, while the grid column and the bulk combo
            // offer 1 to 10.
            miLevel1.Click += (s, e) => ContextSetMinLevel(1);
            miLevel2.Click += (s, e) => ContextSetMinLevel(2);
            miLevel3.Click += (s, e) => ContextSetMinLevel(3);
            miLevel4.Click += (s, e) => ContextSetMinLevel(4);
            miLevel5.Click += (s, e) => ContextSetMinLevel(5);

            // The page starts unscanned and clean, so Save and Revert stay disabled until
            // something changes.
            lblManifestStatus.Text = "Not Scanned";

            SetManifestDirty(false);
            UpdateResolvedManifestLabel();
            UpdateManifestBulkBar();
        }

        private void cmbManifestGame_SelectedValueChanged(object sender, EventArgs e)
        {
            // ensure builds match game
            SupportedGames.PopulateBuild(cmbManifestGame, cmbManifestBuild);
            LoadPathsForSelectedGameBuild();
            UpdateResolvedManifestLabel();
        }

        private bool TryGetManifestGameBuild(out string game, out string build)
        {
            // Same rule as TryGetFilesGameBuild, but reading the manifest page's combos.
            game = (cmbManifestGame.SelectedItem ?? cmbManifestGame.Text ?? "").ToString().Trim();
            build = (cmbManifestBuild.SelectedItem ?? cmbManifestBuild.Text ?? "").ToString().Trim();
            return game.Length > 0 && build.Length > 0;
        }

        private string CurrentGameBuildKey()
        {
            string game, build;
            // "" stands for "no key" and is checked by callers before use.
            if (!TryGetManifestGameBuild(out game, out build)) return "";
            return game + "|" + build;
        }

        private void SetupManifestGrid()
        {
            // With automatic columns off, only the designer columns appear, each bound by property
            // name below.
            dgvManifestEntries.AutoGenerateColumns = false;
            dgvManifestEntries.VirtualMode = false;
            dgvManifestEntries.Rows.Clear();
            dgvManifestEntries.AllowUserToAddRows = false;

            colIncluded.DataPropertyName = nameof(ManifestEntryView.Included);
            colManifestPath.DataPropertyName = nameof(ManifestEntryView.FileName);
            colFolderPath.DataPropertyName = nameof(ManifestEntryView.FolderPath);
            colType.DataPropertyName = nameof(ManifestEntryView.Type);
            colManifestSize.DataPropertyName = nameof(ManifestEntryView.Size);
            colModified.DataPropertyName = nameof(ManifestEntryView.Modified);
            colHash.DataPropertyName = nameof(ManifestEntryView.Sha256);
            colMinLevel.DataPropertyName = nameof(ManifestEntryView.MinMembership);

            // Show 1..10 (5 default)
            colMinLevel.DataSource = Enumerable.Range(1, 10).ToList();

            // BindingList wraps _manifestAll itself. Refilling _manifestAll directly raises no
            // list-change event, so the grid is not told about it by this binding.
            _manifestBs.DataSource = new BindingList<ManifestEntryView>(_manifestAll);
            dgvManifestEntries.DataSource = _manifestBs;
        }

        private void SetupManifestBulkUi()
        {
            // DropDownList only allows picking one of the 1 to 10 items, with level 1 preselected
            // and every bulk control disabled at first.
            cmbBulkMinLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBulkMinLevel.Items.Clear();
            for (int i = 1; i <= 10; i++)
                cmbBulkMinLevel.Items.Add(i);
            cmbBulkMinLevel.SelectedIndex = 0;

            cmbBulkMinLevel.Enabled = false;
            btnBulkApplyMinLevel.Enabled = false;
            btnBulkInclude.Enabled = false;
            btnBulkExclude.Enabled = false;
        }

        private void SetManifestDirty(bool dirty)
        {
            // One flag drives both Save and Revert, which are enabled and disabled together.
            _manifestDirty = dirty;
            btnManifestSave.Enabled = dirty;
            btnManifestRevert.Enabled = dirty;
        }

        private void UpdateResolvedManifestLabel()
        {
            string game, build;
            string output = (txtManifestOutputPath.Text ?? "").Trim();

            // Needs a game, a build and an output folder; otherwise the label shows "(not set)".
            if (!TryGetManifestGameBuild(out game, out build) || output.Length == 0)
            {
                lblManifestResolvedName.Text = "Manifest: (not set)";
                return;
            }

            lblManifestResolvedName.Text = "Manifest: " + Path.Combine(output, BuildManifestFileName(game, build));
        }

        private static string BuildManifestFileName(string game, string build)
        {
            // Builds "manifest_<game>_<build>.json" from the SafeName forms of both values.
            return "manifest_" + SafeName(game) + "_" + SafeName(build) + ".json";
        }

        // ----------------------------
        // Per game/build path memory
        // ----------------------------
        private void LoadManifestPathMapFromSettings()
        {
            // Reset first, so a missing or broken setting leaves an empty map. OrdinalIgnoreCase
            // makes "Live|Test" and "live|test" the same entry.
            _manifestPathMap = new Dictionary<string, ManifestPaths>(StringComparer.OrdinalIgnoreCase);

            try
            {
                string raw = Settings.Default[ManifestPathMapSettingKey] as string;
                if (string.IsNullOrWhiteSpace(raw))
                    return;

                var ser = new JavaScriptSerializer();
                var dict = ser.Deserialize<Dictionary<string, ManifestPaths>>(raw);
                if (dict != null)
                    _manifestPathMap = new Dictionary<string, ManifestPaths>(dict, StringComparer.OrdinalIgnoreCase);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the whole map as one JSON string in a single settings entry. Errors are swallowed
        /// so a failed save does not interrupt the page.
        /// </summary>
        private void SaveManifestPathMapToSettings()
        {
            try
            {
                var ser = new JavaScriptSerializer();
                string raw = ser.Serialize(_manifestPathMap);

                Settings.Default[ManifestPathMapSettingKey] = raw;
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void LoadPathsForSelectedGameBuild()
        {
            // Raising the flag stops the TextChanged and CheckedChanged handlers from marking
            // dirty or saving while values are set here.
            _manifestSuppressTree = true;
            try
            {
                string key = CurrentGameBuildKey();
                // Returning inside try still runs finally, so the flag is always lowered.
                if (string.IsNullOrWhiteSpace(key))
                    return;

                ManifestPaths p;
                // A saved entry fills both boxes and ticks Remember. Without one, the typed paths
                // stay and Remember is unticked.
                if (_manifestPathMap.TryGetValue(key, out p))
                {
                    txtManifestSourcePath.Text = p.Source ?? "";
                    txtManifestOutputPath.Text = p.Output ?? "";
                    chkManifestRememberPaths.Checked = true;
                }
                else
                {
                    // Keep user-entered paths (no clearing)
                    // Default behavior: do not auto-check Remember since no saved map for this key yet
                    chkManifestRememberPaths.Checked = false;
                }
            }
            finally
            {
                _manifestSuppressTree = false;
            }
        }

        private void SavePathsIfRemembered()
        {
            // Unticked: drop the entry for the current key, and rewrite settings only if an entry
            // was actually removed.
            if (!chkManifestRememberPaths.Checked)
            {
                if (_manifestPathMap.Remove(CurrentGameBuildKey()))
                    SaveManifestPathMapToSettings();
                return;
            }

            string key = CurrentGameBuildKey();
            if (string.IsNullOrWhiteSpace(key))
                return;

            // Ticked: the trimmed paths overwrite any earlier entry for this key.
            _manifestPathMap[key] = new ManifestPaths
            {
                Source = (txtManifestSourcePath.Text ?? "").Trim(),
                Output = (txtManifestOutputPath.Text ?? "").Trim()
            };

            SaveManifestPathMapToSettings();
        }

        /// <summary>
        /// Checks the selection and source folder, saves remembered paths, scans on a worker
        /// thread, then replaces the entries and redraws the grid and tree. Code after the await
        /// resumes on the UI thread, where the controls can be updated.
        /// </summary>
        private async Task ManifestScanAsync()
        {
            string game, build;
            if (!TryGetManifestGameBuild(out game, out build))
            {
                MessageBox.Show("Select a Game and Build first.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string source = (txtManifestSourcePath.Text ?? "").Trim();
            // Directory.Exists is false for an empty string, so a blank source is caught here too.
            if (!Directory.Exists(source))
            {
                MessageBox.Show("Source folder does not exist.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            lblManifestStatus.Text = "Scanning...";
            btnManifestScan.Enabled = false;

            try
            {
                // Save remembered paths (no auto-load on edit; only when key/checkbox changes)
                SavePathsIfRemembered();

                // Run scan off-thread
                var scanned = await Task.Run(() => BuildEntriesFromSource(source));

                // The list is cleared and refilled in place rather than replaced, because the
                // grid's BindingList wraps this same list object.
                _manifestAll.Clear();
                _manifestAll.AddRange(scanned);

                RebindManifestGridToAll();
                BuildManifestTreeFromEntries(_manifestAll);

                lblManifestStatus.Text = "Scanned";
                // A fresh scan counts as unsaved work, so Save and Revert become available.
                SetManifestDirty(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Scan failed:\r\n\r\n" + ex.Message, "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblManifestStatus.Text = "Not Scanned";
            }
            finally
            {
                // Runs on success and failure alike, so the Scan button never stays disabled.
                btnManifestScan.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls and reads only static ignore sets.
        /// Every file under the root becomes an included entry with minimum level 5 and an empty
        /// hash. The list is sorted by relative path, ignoring case.
        /// </summary>
        private static List<ManifestEntryView> BuildEntriesFromSource(string sourceRoot)
        {
            var entries = new List<ManifestEntryView>();

            // With AllDirectories, an unreadable subfolder makes GetFiles throw, which ends the
            // whole scan in ManifestScanAsync's catch.
            string[] all = Directory.GetFiles(sourceRoot, "*", SearchOption.AllDirectories);

            foreach (string full in all)
            {
                if (IsPathIgnored(sourceRoot, full))
                    continue;

                FileInfo fi = new FileInfo(full);

                string rel = GetRelativePath(sourceRoot, full);
                string fileName = Path.GetFileName(rel);
                string folder = Path.GetDirectoryName(rel) ?? "";
                // Folder text keeps a trailing separator: "Data\Sub\a.txt" gives FolderPath
                // "Data\Sub\", and files at the root get "".
                if (folder.Length > 0) folder = folder + Path.DirectorySeparatorChar;

                entries.Add(new ManifestEntryView
                {
                    Included = true,
                    RelativePath = rel,
                    FileName = fileName,
                    FolderPath = folder,
                    Type = "File",
                    SizeBytes = fi.Length,
                    Size = FormatBytes(fi.Length),
                    LastWriteUtc = fi.LastWriteTimeUtc,
                    Modified = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm"),
                    Sha256 = "",
                    MinMembership = 5,      // default 5
                    FullPath = full
                });
            }

            return entries
                .OrderBy(x => x.RelativePath, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// Adds a trailing separator to the root before comparing, so "C:\src" strips
        /// "C:\src\a\b.txt" to "a\b.txt" but does not match "C:\src2\x". Paths outside the root
        /// come back unchanged.
        /// </summary>
        private static string GetRelativePath(string root, string fullPath)
        {
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            string rel = fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? fullPath.Substring(root.Length) : fullPath;
            // Forward slashes are turned into the platform separator so later splits on
            // DirectorySeparatorChar see every segment.
            rel = rel.Replace('/', Path.DirectorySeparatorChar);
            return rel;
        }

        /// <summary>
        /// Divides by 1024 until below 1024 or at GB. For example, 500 gives "500 B" and 1536 gives
        /// "1.5 KB". Anything larger stays in GB.
        /// </summary>
        private static string FormatBytes(long bytes)
        {
            double b = bytes;
            string[] suffix = { "B", "KB", "MB", "GB" };
            int i = 0;
            while (b >= 1024 && i < suffix.Length - 1)
            {
                b /= 1024;
                i++;
            }
            return b.ToString(i == 0 ? "0" : "0.0") + " " + suffix[i];
        }

        private void BrowseFolderInto(TextBox target)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = "Select folder";
                dlg.ShowNewFolderButton = true;
                // The dialog opens at the current folder when it exists. Only OK writes back,
                // which raises TextChanged and marks the page dirty.
                if (Directory.Exists(target.Text)) dlg.SelectedPath = target.Text;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                    target.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Returns true if all leaf children are checked.
        /// </summary>
        private bool UpdateFolderChecksRecursive(TreeNode node)
        {
            // A leaf reports its own state. A folder becomes checked only when every leaf below it
            // is checked. There is no early exit from the loop, so every nested folder is updated
            // too.
            if (node.Nodes.Count == 0)
                return node.Checked;

            bool allChecked = true;

            foreach (TreeNode child in node.Nodes)
            {
                bool childAllChecked = UpdateFolderChecksRecursive(child);
                if (!childAllChecked)
                    allChecked = false;
            }

            node.Checked = allChecked;
            return allChecked;
        }

        /// <summary>
        /// A file is skipped when any folder in its relative path, its file name or its extension
        /// is in the ignore sets. For example, "obj\Debug\x.dll" is skipped when "obj" is in the
        /// folder set.
        /// </summary>
        private static bool IsPathIgnored(string sourceRoot, string fullPath)
        {
            string rel = GetRelativePath(sourceRoot, fullPath);
            // rel includes filename; but _manifestIgnoreDirNames check uses directory components
            string[] parts = rel.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

            // Check any directory part (ignore if any folder in path matches ignore list)
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (_manifestIgnoreDirNames.Contains(parts[i]))
                    return true;
            }

            // parts is empty only when the relative path has no segment left after splitting, so
            // the name comes from the full path instead.
            string fileName = parts.Length > 0 ? parts[parts.Length - 1] : Path.GetFileName(fullPath);

            if (_manifestIgnoreFileNames.Contains(fileName))
                return true;

            string ext = Path.GetExtension(fileName);
            // GetExtension includes the dot, e.g. ".pdb". Files without an extension skip this
            // check.
            if (!string.IsNullOrEmpty(ext) && _manifestIgnoreExtensions.Contains(ext))
                return true;

            return false;
        }

        /// <summary>
        /// Rebuilds the whole tree under one "(Source)" root. The flag keeps AfterCheck from
        /// treating these checks as user changes, and BeginUpdate avoids a repaint per node.
        /// </summary>
        private void BuildManifestTreeFromEntries(List<ManifestEntryView> entries)
        {
            _manifestSuppressTree = true;
            treeManifestSource.BeginUpdate();

            try
            {
                treeManifestSource.Nodes.Clear();

                TreeNode root = new TreeNode("(Source)");
                root.Tag = null;
                // This starting value is then overwritten by UpdateFolderChecksRecursive from the
                // leaves.
                root.Checked = entries.Count > 0 && entries.All(x => x.Included);

                foreach (var e in entries)
                    AddPathToTree(root, e.RelativePath, e.Included);

                // Force folder checks to reflect children (Windows Explorer style)
                UpdateFolderChecksRecursive(root);

                // The root is attached only after it is filled, and is then expanded to show the
                // top level.
                treeManifestSource.Nodes.Add(root);
                root.Expand();
            }
            finally
            {
                treeManifestSource.EndUpdate();
                _manifestSuppressTree = false;
            }
        }

        /// <summary>
        /// Finds or creates one node per path segment, matching case-insensitively, so "Data\a" and
        /// "data\b" share one folder node. Only the last node gets the relative path as Tag; folder
        /// nodes keep a null Tag, which is how file nodes are told apart later.
        /// </summary>
        private void AddPathToTree(TreeNode root, string relativePath, bool included)
        {
            string[] parts = relativePath.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

            TreeNode current = root;

            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                bool isFile = (i == parts.Length - 1);

                TreeNode child = null;
                foreach (TreeNode n in current.Nodes)
                {
                    if (string.Equals(n.Text, part, StringComparison.OrdinalIgnoreCase))
                    {
                        child = n;
                        break;
                    }
                }

                if (child == null)
                {
                    child = new TreeNode(part);
                    current.Nodes.Add(child);
                }

                if (isFile)
                {
                    child.Tag = relativePath;
                    child.Checked = included;
                }

                current = child;
            }
        }

        /// <summary>
        /// On a user check, the new state is pushed to all descendants, ancestors are recomputed,
        /// file nodes write their state into the matching entries, the page is marked dirty and the
        /// filter is reapplied.
        /// </summary>
        private void ManifestTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Ignore programmatic checks
            if (e.Action == TreeViewAction.Unknown) return;
            // Setting Checked below raises AfterCheck again. The raised flag makes those nested
            // calls return here.
            if (_manifestSuppressTree) return;

            _manifestSuppressTree = true;
            try
            {
                // 1) Propagate to children
                SetCheckedRecursive(e.Node, e.Node.Checked);

                // 2) Update parents (checked only when ALL children are checked)
                UpdateParentChecks(e.Node.Parent);

                // 3) Apply checks on subtree (handles nested folders correctly)
                ApplyTreeChecksToEntriesRecursive(e.Node);

                SetManifestDirty(true);
                ApplyManifestFilter();
            }
            finally
            {
                _manifestSuppressTree = false;
            }
        }


        /// <summary>
        /// Gives every descendant, not only direct children, the same state as the node the user
        /// changed.
        /// </summary>
        private void SetCheckedRecursive(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                SetCheckedRecursive(child, isChecked);
            }
        }

        /// <summary>
        /// Walks up from the given node to the root. Each node is checked only if all its direct
        /// children are. Unchecking one file unchecks every folder above it, and checking the last
        /// unchecked file checks them again.
        /// </summary>
        private void UpdateParentChecks(TreeNode node)
        {
            while (node != null)
            {
                bool all = true;
                foreach (TreeNode child in node.Nodes)
                {
                    if (!child.Checked)
                    {
                        all = false;
                        break;
                    }
                }
                // Checked only when ALL children are checked
                node.Checked = all;

                node = node.Parent;
            }
        }


        /// <summary>
        /// File nodes copy their state onto the entry with the same relative path, matched without
        /// case. Folder nodes pass the call to their children, so a folder toggle updates every
        /// file beneath it.
        /// </summary>
        private void ApplyTreeChecksToEntriesRecursive(TreeNode node)
        {
            string rel = node.Tag as string;
            if (!string.IsNullOrEmpty(rel))
            {
                var item = _manifestAll.FirstOrDefault(x => string.Equals(x.RelativePath, rel, StringComparison.OrdinalIgnoreCase));
                if (item != null)
                    item.Included = node.Checked;
                return;
            }

            // Folder node: apply to all children
            foreach (TreeNode child in node.Nodes)
                ApplyTreeChecksToEntriesRecursive(child);
        }

        private void SetChildrenChecked(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                SetChildrenChecked(child, isChecked);
            }
        }

        private void ApplyTreeChecksToEntries(TreeNode node)
        {
            string rel = node.Tag as string;
            if (!string.IsNullOrEmpty(rel))
            {
                var item = _manifestAll.FirstOrDefault(x => string.Equals(x.RelativePath, rel, StringComparison.OrdinalIgnoreCase));
                if (item != null)
                    item.Included = node.Checked;
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                    ApplyTreeChecksToEntries(child);
            }
        }

        private void SyncTreeFromEntries()
        {
            // With no tree built yet there is nothing to sync.
            if (treeManifestSource.Nodes.Count == 0)
                return;

            // The flag keeps the checks set during syncing from being handled as user changes.
            _manifestSuppressTree = true;
            try
            {
                SyncTreeNode(treeManifestSource.Nodes[0]);
            }
            finally
            {
                _manifestSuppressTree = false;
            }
        }
    }
}
