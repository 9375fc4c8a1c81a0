using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using AutoUpdater.Classes;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace AutoUpdater
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        private async Task RestoreSavedFilesSelectionAsync()
        {
            if (_filesAutoRefreshDone)
                return;

            // Raised for the whole restore, and always lowered in the finally, even on the early
            // returns and if the awaited refresh throws.
            _filesInitializingSelections = true;

            try
            {
                // Make sure combos are already populated at this point
                // (PopulateFilesBuildsForCurrentMembership should already have run)
                string savedGame = (Properties.Settings.Default.FilesLastGame ?? "").Trim();
                string savedBuild = (Properties.Settings.Default.FilesLastBuild ?? "").Trim();

                if (savedGame.Length == 0 || savedBuild.Length == 0)
                    return;

                // Restore game first
                bool restoredGame = SelectComboByText(comboBox_Files_Game, savedGame);
                if (!restoredGame)
                    return;

                // Re-populate builds for the restored game
                PopulateFilesBuildsForCurrentMembership();

                // Check that the saved build is still available and valid
                bool buildAllowed = comboBox_Files_Build.Items
                    .Cast<object>()
                    .Select(x => (x ?? "").ToString().Trim())
                    .Any(x => string.Equals(x, savedBuild, StringComparison.OrdinalIgnoreCase));

                // The build is checked against the repopulated items first because
                // SelectComboByText would otherwise type an unavailable build into the combo as
                // free text. Here the stale setting is cleared and the combo is left empty.
                if (!buildAllowed)
                {
                    // Saved build is no longer available (e.g. membership level changed)
                    Properties.Settings.Default.FilesLastBuild = "";
                    Properties.Settings.Default.Save();

                    comboBox_Files_Build.SelectedIndex = -1;
                    comboBox_Files_Build.Text = "";
                    return;
                }

                bool restoredBuild = SelectComboByText(comboBox_Files_Build, savedBuild);
                if (!restoredBuild)
                    return;

                // Make sure they are a valid pair
                string game;
                string build;
                // Both combos can hold matching text yet still fail this pair check; nothing is
                // saved or refreshed in that case.
                if (!TryGetFilesGameBuild(out game, out build))
                    return;

                // Persist the restored selection again (aligns final state with validation)
                SaveFilesSelectionToSettings();

                // Set before the refresh is awaited, so a second call made while the refresh runs
                // returns at the top. Every early return above leaves it false, so a later call
                // can retry the restore.
                _filesAutoRefreshDone = true;

                await RefreshFilesPageAsync();
            }
            finally
            {
                _filesInitializingSelections = false;
            }
        }
        /// <summary>
        /// A node whose Tag is a string is a file, keyed by relative path. Any other node is
        /// treated as a folder and recursed into. A file node with no matching entry keeps its
        /// current check state.
        /// </summary>
        private void SyncTreeNode(TreeNode node)
        {
            string rel = node.Tag as string;
            if (!string.IsNullOrEmpty(rel))
            {
                var match = _manifestAll.FirstOrDefault(x =>
                    string.Equals(x.RelativePath, rel, StringComparison.OrdinalIgnoreCase));
                if (match != null)
                    node.Checked = match.Included;
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                    SyncTreeNode(child);
            }
        }
        private void RebindManifestGridToAll()
        {
            // This is replaced straight away by the filtered list in ApplyManifestFilter; that
            // call keeps the current search and radio filter applied.
            _manifestBs.DataSource =
                new System.ComponentModel.BindingList<ManifestEntryView>(_manifestAll);

            dgvManifestEntries.DataSource = _manifestBs;
            ApplyManifestFilter();
        }
        private void ApplyManifestFilter()
        {
            string q = (txtManifestSearch.Text ?? "").Trim();

            IEnumerable<ManifestEntryView> list = _manifestAll;

            if (rbManifestIncluded.Checked)
                list = list.Where(x => x.Included);
            else if (rbManifestExcluded.Checked)
                list = list.Where(x => !x.Included);

            // The placeholder text "Search..." counts as an empty query, so it does not filter
            // every row out.
            if (q.Length > 0 && !string.Equals(q, "Search...", StringComparison.OrdinalIgnoreCase))
                list = list.Where(x =>
                    x.RelativePath.IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0);

            // The new list is a copy, but it holds the same entry objects as _manifestAll. Edits
            // made through the grid or the bulk actions therefore change the master list.
            _manifestBs.DataSource = new BindingList<ManifestEntryView>(list.ToList());
            dgvManifestEntries.DataSource = _manifestBs;
            UpdateManifestBulkBar();
        }
        private void UpdateManifestBulkBar()
        {
            int selected = dgvManifestEntries.SelectedRows.Count;

            lblManifestSelectedCount.Text = "Selected: " + selected;

            bool enabled = selected > 0;

            cmbBulkMinLevel.Enabled = enabled;
            btnBulkApplyMinLevel.Enabled = enabled;

            btnBulkInclude.Enabled = enabled;
            btnBulkExclude.Enabled = enabled;
        }
        private List<ManifestEntryView> GetSelectedViews()
        {
            var list = new List<ManifestEntryView>();

            foreach (DataGridViewRow row in dgvManifestEntries.SelectedRows)
            {
                // Rows with no bound entry, such as the new-row placeholder, are skipped.
                if (row.DataBoundItem is ManifestEntryView v)
                    list.Add(v);
            }

            return list;
        }
        private void ManifestBulkSetLevel()
        {
            if (cmbBulkMinLevel.SelectedItem == null)
                return;

            // SelectedItem must convert to an int; anything else throws here.
            int lvl = Convert.ToInt32(cmbBulkMinLevel.SelectedItem);

            foreach (var v in GetSelectedViews())
                v.MinMembership = lvl;

            // The filter does not depend on the level, so a refresh is enough and the rows do not
            // need to be rebuilt.
            dgvManifestEntries.Refresh();
            SetManifestDirty(true);
        }
        private void ManifestBulkSetIncluded(bool included)
        {
            foreach (var v in GetSelectedViews())
                v.Included = included;

            dgvManifestEntries.Refresh();
            SyncTreeFromEntries();   // update the folder tree checkboxes too

            SetManifestDirty(true);
            // Reapplied because changed Included values can move rows out of the Included or
            // Excluded view.
            ApplyManifestFilter();
        }
        /// <summary>
        /// A single client shared by all instances and reused for every request.
        /// </summary>
        private static readonly HttpClient _http = CreateHttpClient();
        public static bool loginSuccessful = false;
        public static bool developerAuthorization = false;
        public static string username = "None";
        public static int membershipLevel = 1;
        public static bool _checkforupdatesonstartup = true;
        private sealed class ActivityEntry
        {
            public DateTime Timestamp { get; set; }
            public string Message { get; set; }
            public ActivityLogLevel Level { get; set; }
        }
        /// <summary>
        /// Each begin/end pair uses the same color, so menus draw flat with no gradient.
        /// </summary>
        private sealed class DarkMenuColors : ProfessionalColorTable
        {
            public override Color MenuStripGradientBegin { get => Classes.Theme.Bg1; }
            public override Color MenuStripGradientEnd { get => Classes.Theme.Bg1; }

            public override Color ToolStripDropDownBackground { get => Classes.Theme.Bg1; }

            public override Color ImageMarginGradientBegin { get => Classes.Theme.Bg1; }
            public override Color ImageMarginGradientMiddle { get => Classes.Theme.Bg1; }
            public override Color ImageMarginGradientEnd { get => Classes.Theme.Bg1; }

            public override Color MenuItemSelected { get => Classes.Theme.ControlBgHot; }
            public override Color MenuItemBorder { get => Classes.Theme.Border; }
            public override Color MenuItemSelectedGradientBegin { get => Classes.Theme.ControlBgHot; }
            public override Color MenuItemSelectedGradientEnd { get => Classes.Theme.ControlBgHot; }

            public override Color MenuItemPressedGradientBegin { get => Classes.Theme.ControlBg; }
            public override Color MenuItemPressedGradientEnd { get => Classes.Theme.ControlBg; }
        }

        /// <summary>
        /// Tree updates are suppressed and the game handler is detached while both combos are set.
        /// The finally always reattaches the handler and clears the flag, even if a selection
        /// throws.
        /// </summary>
        private void SetGameBuildFromManifest(string game, string build)
        {
            _manifestSuppressTree = true;
            try
            {
                // detach event so changing Game doesn't reset Build
                cmbManifestGame.SelectedValueChanged -= cmbManifestGame_SelectedValueChanged;

                SelectComboByText(cmbManifestGame, game);

                // build list must match game before SelectComboByText(Build)
                SupportedGames.PopulateBuild(cmbManifestGame, cmbManifestBuild);

                SelectComboByText(cmbManifestBuild, build);
            }
            finally
            {
                cmbManifestGame.SelectedValueChanged += cmbManifestGame_SelectedValueChanged;
                _manifestSuppressTree = false;
            }

            UpdateResolvedManifestLabel();
        }

        /// <summary>
        /// Matches case-insensitively and selects the first hit. With no hit, the text is still
        /// written into the combo and false is returned, so callers must not treat the combo's text
        /// as a confirmed item. Null or blank text returns false and leaves the combo untouched.
        /// </summary>
        private static bool SelectComboByText(ComboBox combo, string text)
        {
            if (combo == null) return false;
            if (string.IsNullOrWhiteSpace(text)) return false;

            for (int i = 0; i < combo.Items.Count; i++)
            {
                string item = (combo.Items[i] ?? "").ToString();
                if (string.Equals(item, text, StringComparison.OrdinalIgnoreCase))
                {
                    combo.SelectedIndex = i;
                    return true;
                }
            }

            // If not in list, just set the text (e.g., something not supported yet)
            combo.Text = text;
            return false;
        }

        private void ContextSetMinLevel(int lvl)
        {
            foreach (var v in GetSelectedViews())
                v.MinMembership = lvl;

            dgvManifestEntries.Refresh();
            SetManifestDirty(true);
        }

        private void CopySelectedManifestPath()
        {
            if (dgvManifestEntries.SelectedRows.Count == 0)
                return;

            var v = dgvManifestEntries.SelectedRows[0].DataBoundItem as ManifestEntryView;
            if (v == null)
                return;

            Clipboard.SetText(v.RelativePath ?? "");
        }

        private async Task ManifestSaveAsync()
        {
            if (!TryGetManifestGameBuild(out string game, out string build))
            {
                MessageBox.Show("Select a Game and Build first.", "Manifest",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string source = (txtManifestSourcePath.Text ?? "").Trim();
            string outDir = (txtManifestOutputPath.Text ?? "").Trim();

            if (!Directory.Exists(source))
            {
                MessageBox.Show("Source folder does not exist.", "Manifest",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!Directory.Exists(outDir))
            {
                MessageBox.Show("Output folder does not exist.", "Manifest",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (_manifestAll.Count == 0)
            {
                MessageBox.Show("Scan a folder first.", "Manifest",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            lblManifestStatus.Text = "Saving...";
            btnManifestSave.Enabled = false;

            try
            {
                SavePathsIfRemembered();

                // only Included entries get hashed
                var included = _manifestAll.Where(x => x.Included && !IsPathIgnored(txtManifestSourcePath.Text.Trim(), x.FullPath)).ToList();

                // heavy work off UI thread
                await Task.Run(() =>
                {
                    // Runs on a pool thread and writes into the same objects the grid shows. The
                    // grid is only refreshed once the save has finished.
                    foreach (var v in included)
                    {
                        v.Sha256 = ComputeSha256(v.FullPath);
                    }
                });

                var mf = new ManifestFile
                {
                    Game = game,
                    Build = build,
                    SourceRoot = source,
                    OutputFolder = outDir,
                    CreatedUtc = DateTime.UtcNow,
                    Entries = _manifestAll.Select(ev => new ManifestEntry
                    {
                        RelativePath = ev.RelativePath,
                        Included = ev.Included,
                        MinMembership = ev.MinMembership,
                        Size = ev.SizeBytes,
                        LastWriteUtc = ev.LastWriteUtc,
                        Sha256 = ev.Sha256 ?? ""
                    }).ToList()
                };

                string fileName = BuildManifestFileName(game, build);
                string filePath = Path.Combine(outDir, fileName);

                await Task.Run(() => WriteJson(filePath, mf));

                // After a successful save, Revert returns to this saved state rather than to the
                // last file loaded.
                _manifestLastLoaded = mf;

                lblManifestStatus.Text = "Saved";
                SetManifestDirty(false);

                // keep list visible without reloading from disk
                dgvManifestEntries.Refresh();
                UpdateResolvedManifestLabel();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save failed:\r\n\r\n" + ex.Message, "Manifest",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Any hashing or write error, such as a locked or vanished file, lands here. The
                // scan stays unsaved and is marked dirty again.
                lblManifestStatus.Text = "Scanned";
                SetManifestDirty(true);
            }
            finally
            {
                // Save stays enabled only while there are unsaved changes, whether the save
                // succeeded or failed.
                btnManifestSave.Enabled = _manifestDirty;
            }
        }

        private async Task ManifestLoadAsync()
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = "Load Manifest";
                ofd.Filter = "Manifest JSON (*.json)|*.json|All files (*.*)|*.*";

                string outDir = (txtManifestOutputPath.Text ?? "").Trim();
                // The output box may hold a file path; in that case its folder is used as the
                // start directory.
                if (File.Exists(outDir)) outDir = Path.GetDirectoryName(outDir) ?? "";
                if (Directory.Exists(outDir))
                {
                    ofd.InitialDirectory = outDir;
                    ofd.RestoreDirectory = true;
                }

                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                lblManifestStatus.Text = "Loading...";

                try
                {
                    ManifestFile mf = await Task.Run(() => ReadJson<ManifestFile>(ofd.FileName));

                    // ReadJson yields null when the content does not deserialize as a
                    // ManifestFile. Malformed JSON throws instead and is caught below.
                    if (mf == null)
                    {
                        MessageBox.Show("Invalid manifest file.", "Manifest",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        lblManifestStatus.Text = "Not Scanned";
                        return;
                    }

                    _manifestLastLoaded = mf;

                    // Game and build are set before the entries are rebuilt; this call handles its
                    // own tree suppression.
                    SetGameBuildFromManifest(mf.Game, mf.Build);

                    _manifestSuppressTree = true;
                    try
                    {
                        txtManifestSearch.Text = "";
                        rbManifestAll.Checked = true;
                        txtManifestSourcePath.Text = mf.SourceRoot ?? "";
                        txtManifestOutputPath.Text = mf.OutputFolder ?? "";
                    }
                    finally
                    {
                        _manifestSuppressTree = false;
                    }

                    _manifestAll.Clear();

                    // rebuild cache
                    foreach (var e in (mf.Entries ?? new List<ManifestEntry>()))
                    {
                        string rel = e.RelativePath ?? "";
                        string fileName = Path.GetFileName(rel);
                        string folder = Path.GetDirectoryName(rel) ?? "";
                        // Example: "maps\a.bin" gives FileName "a.bin" and FolderPath "maps\". A
                        // root-level file gets an empty FolderPath.
                        if (folder.Length > 0) folder += Path.DirectorySeparatorChar;

                        _manifestAll.Add(new ManifestEntryView
                        {
                            Included = e.Included,
                            RelativePath = rel,
                            FileName = fileName,
                            FolderPath = folder,

                            Type = "File",
                            SizeBytes = e.Size,
                            Size = FormatBytes(e.Size),
                            LastWriteUtc = e.LastWriteUtc,
                            Modified = e.LastWriteUtc.ToLocalTime().ToString("yyyy-MM-dd HH:mm"),

                            Sha256 = e.Sha256 ?? "",
                            MinMembership = e.MinMembership,

                            FullPath = CombineSafe(mf.SourceRoot, rel)
                        });
                    }

                    RebindManifestGridToAll();

                    // rebuild tree (checkbox always visible)
                    BuildManifestTreeFromEntries(_manifestAll);

                    lblManifestStatus.Text = "Loaded (" + _manifestAll.Count + ")";
                    SetManifestDirty(false);

                    UpdateResolvedManifestLabel();

                    if (_manifestAll.Count == 0)
                        MessageBox.Show("Manifest loaded, but it contains 0 entries.", "Manifest",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Load failed:\r\n\r\n" + ex.Message, "Manifest",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    lblManifestStatus.Text = "Not Scanned";
                }
            }
        }

        /// <summary>
        /// This rebuilds entries the same way ManifestLoadAsync does; keep the two projections in
        /// step. Game, build, search and radio filter are not reset here.
        /// </summary>
        private void ManifestRevert()
        {
            if (_manifestLastLoaded == null)
            {
                MessageBox.Show("Nothing to revert to yet.", "Manifest",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var mf = _manifestLastLoaded;

            _manifestSuppressTree = true;
            try
            {
                txtManifestSourcePath.Text = mf.SourceRoot ?? "";
                txtManifestOutputPath.Text = mf.OutputFolder ?? "";
            }
            finally { _manifestSuppressTree = false; }

            // rebuild from saved
            _manifestAll.Clear();

            foreach (var e in (mf.Entries ?? new List<ManifestEntry>()))
            {
                string rel = e.RelativePath ?? "";
                string fileName = Path.GetFileName(rel);
                string folder = Path.GetDirectoryName(rel) ?? "";
                if (folder.Length > 0) folder += Path.DirectorySeparatorChar;

                _manifestAll.Add(new ManifestEntryView
                {
                    Included = e.Included,
                    RelativePath = rel,
                    FileName = fileName,
                    FolderPath = folder,

                    Type = "File",
                    SizeBytes = e.Size,
                    Size = FormatBytes(e.Size),
                    LastWriteUtc = e.LastWriteUtc,
                    Modified = e.LastWriteUtc.ToLocalTime().ToString("yyyy-MM-dd HH:mm"),

                    Sha256 = e.Sha256 ?? "",
                    MinMembership = e.MinMembership,

                    FullPath = CombineSafe(mf.SourceRoot, rel)
                });
            }

            RebindManifestGridToAll();
            BuildManifestTreeFromEntries(_manifestAll);

            lblManifestStatus.Text = "Reverted";
            SetManifestDirty(false);
            UpdateResolvedManifestLabel();
        }

        private static string CombineSafe(string root, string relative)
        {
            // Example: root null and relative "a.txt" gives "a.txt". Path.Combine returns relative
            // unchanged when it is already rooted.
            if (string.IsNullOrEmpty(root)) return relative ?? "";
            if (string.IsNullOrEmpty(relative)) return root;

            return Path.Combine(root, relative);
        }

        private static void WriteJson<T>(string path, T obj)
        {
            // FileMode.Create truncates an existing manifest of the same name, and no other
            // process may open it during the write.
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                var ser = new DataContractJsonSerializer(typeof(T));
                ser.WriteObject(fs, obj);
            }
        }

        private static T ReadJson<T>(string path) where T : class
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var ser = new DataContractJsonSerializer(typeof(T));
                // A wrong type yields null rather than an exception.
                return ser.ReadObject(fs) as T;
            }
        }

        private static string ComputeSha256(string filePath)
        {
            // A blank path returns "" instead of throwing; a missing file still throws.
            if (string.IsNullOrWhiteSpace(filePath))
                return "";

            using (var sha = System.Security.Cryptography.SHA256.Create())
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] hash = sha.ComputeHash(fs);

                // 32 hash bytes become 64 lowercase hex characters.
                var sb = new StringBuilder(hash.Length * 2);
                for (int i = 0; i < hash.Length; i++)
                    sb.Append(hash[i].ToString("x2"));

                return sb.ToString();
            }
        }

        private sealed class FileEntryView
        {
            public bool Included { get; set; }
            public string RelativePath { get; set; }
            public string Status { get; set; }      // Missing, Outdated, Present
            public string Remote { get; set; }
            public string Local { get; set; }
            public string Size { get; set; }
            public long SizeBytes { get; set; }
            public string ActionText { get; set; }   // Install/Reinstall/Update
            public string FullLocalPath { get; set; }

            public string RemoteSha256 { get; set; }   // hash from manifest
            public int MinMembership { get; set; }     // 1/2/3
            public DateTime RemoteLastWriteUtc { get; set; }

            public bool NeedsDownload
            {
                // Compared case-sensitively; any other status, such as "Present", means no
                // download.
                get { return Status == "Missing" || Status == "Outdated"; }
            }
        }

        private static readonly HashSet<string> _manifestIgnoreDirNames =
        new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".git", ".svn", ".hg", ".vs", ".idea", "bin", "obj", "node_modules"
        };

        private static readonly HashSet<string> _manifestIgnoreFileNames =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                ".DS_Store", "Thumbs.db", "desktop.ini", ".gitignore"
            };

        /// <summary>
        /// Extensions include the leading dot and match case-insensitively.
        /// </summary>
        private static readonly HashSet<string> _manifestIgnoreExtensions =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                ".pdb", ".log", ".tmp",
                ".bat"
            };

        /// <summary>
        /// Stored as an int in FileRuleEntry.Mode, so renumbering these changes the meaning of
        /// saved rules.
        /// </summary>
        private enum FileRuleMode
        {
            None = 0,
            IgnoreAlways = 1,
            OnlyIfMissing = 2
        }

        /// <summary>
        /// Only the DataMember properties are serialized.
        /// </summary>
        [DataContract]
        private sealed class FileRuleEntry
        {
            [DataMember] public string Game { get; set; }
            [DataMember] public string Build { get; set; }
            [DataMember] public string RelativePath { get; set; } // normalized, forward slashes
            [DataMember] public int Mode { get; set; }
        }

        public enum StatusUpdatePhrase
        {
            ready,
            checkforupdates,
            updatefailed,
            updatecompleted,
            updatecompletedwitherrors
        }
        /// <summary>
        /// Each invalid file-name character, path separators among them, becomes '_'. Example:
        /// "a/b" becomes "a_b". Null input throws.
        /// </summary>
        internal static string SafeName(string s)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                s = s.Replace(c, '_');
            return s;
        }

        private sealed class AuthRequest
        {
            public string Email { get; set; }
            public string Token { get; set; }
        }

        private sealed class AuthResponse
        {
            public bool Auth { get; set; }
            public int MembershipAccessLevel { get; set; }
        }

        private sealed class ManifestPaths
        {
            public string Source { get; set; }
            public string Output { get; set; }
        }

        private enum PathStatus
        {
            Neutral,
            Ok,
            Warn,
            Bad
        }

        private enum ActivityLogLevel
        {
            Info,
            Success,
            Warning,
            Error
        }
    }
}
