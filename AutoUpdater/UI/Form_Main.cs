/*
 * Scans a source folder into a list of file entries, lets the user choose which files are included
 * and what minimum membership level each needs, and saves that list as a JSON manifest named after
 * the selected game and build. InitializeManifestBackend binds the grid, prepares the bulk bar and
 * wires all events. Every control is looked up by name each time it is read. Scan, load and revert
 * each refill the shared _manifestAll list, then rebind the grid and rebuild the tree from it, so
 * grid edits, tree checks and bulk actions all change the same entry objects.
 * _manifestSuppressTree keeps tree check events from looping while code sets checks, and
 * _manifestDirty drives the Save and Revert buttons. SHA-256 hashes are computed only on save, on
 * a worker thread, and only for included entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using System.Xml.Linq;
using AutoUpdater.Classes;

namespace AutoUpdater.UI
{
	public class Form_Main : Form
	{
		/// <summary>
		/// Call once, after the named controls exist on the form. A second call would attach every
		/// event handler again. Binding and wiring come first so that the default status, dirty
		/// state, label and bulk bar are set last.
		/// </summary>
		public void InitializeManifestBackend()
		{
			// Grid binding
			SetupManifestGridBinding();

			// Bulk bar
			SetupManifestBulkUi();

			// Events
			WireManifestEvents();

			// Defaults
			SetManifestStatus("Not Scanned");
			// Starts with Save and Revert disabled, since nothing is unsaved yet.
			SetManifestDirty(false);

			// Show resolved manifest label based on current combos/text
			UpdateResolvedManifestLabel();

			// Disable bulk buttons until something is selected
			UpdateManifestBulkBar();
		}

		// Binding source for the manifest grid
		private readonly BindingSource _manifestBs = new BindingSource();

		// Backing list of view rows
		private readonly List<ManifestEntryView> _manifestAll = new List<ManifestEntryView>();

		// Prevent recursion when syncing tree <-> grid
		private bool _manifestSuppressTree;

		// Track unsaved state
		private bool _manifestDirty;

		// Keep last loaded manifest
		private ManifestFile _manifestLastLoaded;


		// ---------------------------
		// Helpers: find required controls by Name
		// ---------------------------
		private T FindCtl<T>(string name) where T : class
		{
			// Passing true searches every nested container, so controls inside panels or tabs are
			// found. If two controls share a name, the first match is used.
			var ctls = Controls.Find(name, true); // search deep
			// A missing name throws instead of returning null, so a renamed control fails at its
			// first property access.
			if (ctls == null || ctls.Length == 0)
				throw new InvalidOperationException("Missing control: " + name);

			var c = ctls[0] as T;
			if (c == null)
				throw new InvalidOperationException("Control '" + name + "' is not a " + typeof(T).Name);

			return c;
		}

		// ---------------------------
		// Controls (looked up by name)
		// ---------------------------
		private ComboBox cmbManifestGame => FindCtl<ComboBox>("cmbManifestGame");
		/// <summary>
		/// Each of these properties calls FindCtl on every read. No reference is cached, and each
		/// access walks the control tree again.
		/// </summary>
		private ComboBox cmbManifestBuild => FindCtl<ComboBox>("cmbManifestBuild");

		private TextBox txtManifestSourcePath => FindCtl<TextBox>("txtManifestSourcePath");
		private TextBox txtManifestOutputPath => FindCtl<TextBox>("txtManifestOutputPath");

		private Button btnBrowseManifestSource => FindCtl<Button>("btnBrowseManifestSource");
		private Button btnBrowseManifestOutput => FindCtl<Button>("btnBrowseManifestOutput");

		private Button btnManifestScan => FindCtl<Button>("btnManifestScan");
		private Button btnManifestSave => FindCtl<Button>("btnManifestSave");
		private Button btnManifestLoad => FindCtl<Button>("btnManifestLoad");
		private Button btnManifestRevert => FindCtl<Button>("btnManifestRevert");

		private Label lblManifestStatus => FindCtl<Label>("lblManifestStatus");
		private Label lblManifestResolvedName => FindCtl<Label>("lblManifestResolvedName");

		private TextBox txtManifestSearch => FindCtl<TextBox>("txtManifestSearch");
		private RadioButton rbManifestAll => FindCtl<RadioButton>("rbManifestAll");
		private RadioButton rbManifestIncluded => FindCtl<RadioButton>("rbManifestIncluded");
		private RadioButton rbManifestExcluded => FindCtl<RadioButton>("rbManifestExcluded");

		private TreeView treeManifestSource => FindCtl<TreeView>("treeManifestSource");

		private DataGridView dgvManifestEntries => FindCtl<DataGridView>("dgvManifestEntries");

		private Label lblManifestSelectedCount => FindCtl<Label>("lblManifestSelectedCount");
		private ComboBox cmbBulkMinLevel => FindCtl<ComboBox>("cmbBulkMinLevel");
		private Button btnBulkSetLevel => FindCtl<Button>("btnBulkSetLevel");
		private Button btnBulkInclude => FindCtl<Button>("btnBulkInclude");
		private Button btnBulkExclude => FindCtl<Button>("btnBulkExclude");


		// ---------------------
		// Setup: Data grid binding
		// ---------------------
		private void SetupManifestGridBinding()
		{
			// With auto-generation off, only the designer's columns appear, and MapGridColumn ties
			// each one to a ManifestEntryView property by name.
			dgvManifestEntries.AutoGenerateColumns = false;

			// Bind columns to properties
			MapGridColumn("colIncluded", "Included");
			MapGridColumn("colPath", "RelativePath");
			MapGridColumn("colType", "Type");
			MapGridColumn("colSize", "Size");
			MapGridColumn("colModified", "Modified");
			MapGridColumn("colHash", "Sha256");
			// MinMembership feeds a combo column whose items are 1 to 10. A loaded value outside
			// that range matches no item in the editor list.
			MapGridColumn("colMinLevel", "MinMembership");

			// Fill Min Level editor options on the Min Level column (itemed at runtime)
			var col = dgvManifestEntries.Columns["colMinLevel"] as DataGridViewComboBoxColumn;
			if (col != null)
			{
				// Enumerable.Range(1, 10) yields the ints 1 through 10, the same range offered by
				// cmbBulkMinLevel.
				col.DataSource = Enumerable.Range(1, 10).ToList();
			}

			// BindingSource over full list
			_manifestBs.DataSource = new BindingList<ManifestEntryView>(_manifestAll);
			// The binding source first wraps _manifestAll itself. ApplyManifestFilter later swaps
			// in a new list that holds the filtered entries.
			dgvManifestEntries.DataSource = _manifestBs;

			// Make it feel nicer
			dgvManifestEntries.AllowUserToAddRows = false;
			dgvManifestEntries.AllowUserToDeleteRows = false;
			dgvManifestEntries.RowHeadersVisible = false;
			dgvManifestEntries.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvManifestEntries.MultiSelect = true;

			// Commit combo edits immediately
			dgvManifestEntries.CurrentCellDirtyStateChanged += (s, e) =>
			{
				// Checkbox and combo cells normally commit only when the cell is left. Committing
				// as soon as the cell turns dirty makes CellValueChanged fire at once, so the
				// entry value and the dirty flag update immediately.
				if (dgvManifestEntries.IsCurrentCellDirty)
					dgvManifestEntries.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};

			// Mark dirty on edits
			dgvManifestEntries.CellValueChanged += (s, e) =>
			{
				// A RowIndex of -1 is the header row, which holds no entry.
				if (e.RowIndex < 0) return;
				SetManifestDirty(true);
			};

			// Selection changes for bulk bar
			dgvManifestEntries.SelectionChanged += (s, e) => UpdateManifestBulkBar();
		}

		private void MapGridColumn(string columnName, string dataProperty)
		{
			var col = dgvManifestEntries.Columns[columnName];
			// Throws on a missing column so a designer rename fails at setup rather than leaving
			// an unbound column.
			if (col == null) throw new InvalidOperationException("DataGridView is missing column Name: " + columnName);
			col.DataPropertyName = dataProperty;
		}


		// ---------------------
		// Setup: Bulk UI
		// ---------------------
		private void SetupManifestBulkUi()
		{
			// Fill bulk min level combo 1-10
			cmbBulkMinLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are boxed ints from 1 to 10, which ManifestBulkSetLevel reads back with
			// Convert.ToInt32.
			cmbBulkMinLevel.Items.Clear();
			for (int i = 1; i <= 10; i++) cmbBulkMinLevel.Items.Add(i);
			// Selecting index 0 makes level 1 the default, so SelectedItem is not null after
			// setup.
			cmbBulkMinLevel.SelectedIndex = 0;

			// The bulk controls stay disabled until UpdateManifestBulkBar sees at least one
			// selected row.
			cmbBulkMinLevel.Enabled = false;
			btnBulkSetLevel.Enabled = false;
			btnBulkInclude.Enabled = false;
			btnBulkExclude.Enabled = false;
		}


		// ---------------------
		// Wire events
		// ---------------------
		private void WireManifestEvents()
		{
			// Combos + paths label updates
			cmbManifestGame.SelectedIndexChanged += (s, e) => UpdateResolvedManifestLabel();
			// Changing the game or build only refreshes the label. It does not mark the manifest
			// dirty, unlike the path boxes below.
			cmbManifestBuild.SelectedIndexChanged += (s, e) => UpdateResolvedManifestLabel();
			// Path edits mark the manifest dirty. This also happens when Load or Revert set the
			// text in code, which is why those methods call SetManifestDirty(false) afterwards.
			txtManifestSourcePath.TextChanged += (s, e) =>
			{
				UpdateResolvedManifestLabel();
				SetManifestDirty(true);
			};
			txtManifestOutputPath.TextChanged += (s, e) =>
			{
				UpdateResolvedManifestLabel();
				SetManifestDirty(true);
			};

			// Browse buttons
			btnBrowseManifestSource.Click += (s, e) => BrowseFolderInto(txtManifestSourcePath);
			btnBrowseManifestOutput.Click += (s, e) => BrowseFolderInto(txtManifestOutputPath);

			// Scan/Save/Load/Revert
			btnManifestScan.Click += async (s, e) => await ManifestScanAsync();
			// The handlers are async lambdas, so the form stays responsive while scanning, hashing
			// and reading run on worker threads.
			btnManifestSave.Click += async (s, e) => await ManifestSaveAsync();
			btnManifestLoad.Click += async (s, e) => await ManifestLoadAsync();
			btnManifestRevert.Click += (s, e) => ManifestRevert();

			// Filter + search
			txtManifestSearch.TextChanged += (s, e) => ApplyManifestFilter();
			// Switching radio buttons raises CheckedChanged on both the old and the new button.
			// Each call rebuilds the view from _manifestAll, so running it twice gives the same
			// result.
			rbManifestAll.CheckedChanged += (s, e) => ApplyManifestFilter();
			rbManifestIncluded.CheckedChanged += (s, e) => ApplyManifestFilter();
			rbManifestExcluded.CheckedChanged += (s, e) => ApplyManifestFilter();

			// Tree check -> entry include
			treeManifestSource.AfterCheck += ManifestTree_AfterCheck;

			// Bulk buttons
			btnBulkSetLevel.Click += (s, e) => ManifestBulkSetLevel();
			btnBulkInclude.Click += (s, e) => ManifestBulkSetIncluded(true);
			btnBulkExclude.Click += (s, e) => ManifestBulkSetIncluded(false);
		}


		/// <summary>
		/// Writing target.Text raises TextChanged, which refreshes the resolved label and marks the
		/// manifest dirty.
		/// </summary>
		private void BrowseFolderInto(TextBox target)
		{
			using (var dlg = new FolderBrowserDialog())
			{
				dlg.Description = "Select folder";
				dlg.ShowNewFolderButton = true;

				// If current text is a folder, use it as initial selection
				if (Directory.Exists(target.Text))
					dlg.SelectedPath = target.Text;

				if (dlg.ShowDialog(this) == DialogResult.OK)
					target.Text = dlg.SelectedPath;
			}
		}

		private void SetManifestStatus(string status)
		{
			lblManifestStatus.Text = status;
		}

		/// <summary>
		/// The flag and both buttons are updated together. ManifestSaveAsync's finally block reads
		/// the flag back to decide whether Save stays enabled.
		/// </summary>
		private void SetManifestDirty(bool dirty)
		{
			_manifestDirty = dirty;
			btnManifestSave.Enabled = dirty;
			btnManifestRevert.Enabled = dirty;
		}

		/// <summary>
		/// Reads SelectedItem only. With no selection, a value becomes empty and the method returns
		/// false.
		/// </summary>
		private bool TryGetManifestGameBuild(out string game, out string build)
		{
			// Requires a dropdown selection for both game and build.
			game = (cmbManifestGame.SelectedItem ?? "").ToString().Trim();
			build = (cmbManifestBuild.SelectedItem ?? "").ToString().Trim();

			return game.Length > 0 && build.Length > 0;
		}

		/// <summary>
		/// Replaces each character that is invalid in a file name with an underscore, so
		/// "Live:Test" becomes "Live_Test". Null or empty input gives "".
		/// </summary>
		private static string SafeFilePart(string s)
		{
			if (string.IsNullOrEmpty(s)) return "";
			foreach (var c in Path.GetInvalidFileNameChars())
				s = s.Replace(c, '_');
			return s;
		}

		/// <summary>
		/// Spaces are kept, so game "G" and build "B:1" give "manifest_G_B_1.json".
		/// </summary>
		private static string BuildManifestFileName(string game, string build)
		{
			// e.g. manifest_EverQuest 2_Live.json
			var g = SafeFilePart(game);
			var b = SafeFilePart(build);
			return "manifest_" + g + "_" + b + ".json";
		}

		/// <summary>
		/// Shows the same path that ManifestSaveAsync writes to. It does not check whether the
		/// output folder exists.
		/// </summary>
		private void UpdateResolvedManifestLabel()
		{
			string game, build;
			if (!TryGetManifestGameBuild(out game, out build))
			{
				lblManifestResolvedName.Text = "Manifest: (not set)";
				return;
			}

			var outDir = (txtManifestOutputPath.Text ?? "").Trim();
			if (outDir.Length == 0)
			{
				lblManifestResolvedName.Text = "Manifest: (not set)";
				return;
			}

			var fileName = BuildManifestFileName(game, build);
			var full = Path.Combine(outDir, fileName);
			lblManifestResolvedName.Text = "Manifest: " + full;
		}


		// ---------------------------
		// Scan + Build entries
		// ---------------------------
		private async Task ManifestScanAsync()
		{
			string game, build;
			if (!TryGetManifestGameBuild(out game, out build))
			{
				MessageBox.Show("Select a Game and Build first.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			var sourceRoot = (txtManifestSourcePath.Text ?? "").Trim();
			if (!Directory.Exists(sourceRoot))
			{
				MessageBox.Show("Source folder does not exist.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SetManifestStatus("Scanning...");
			// Disabling Scan keeps a second scan from starting while this one runs.
			btnManifestScan.Enabled = false;

			try
			{
				// The walk and file stats run on the thread pool. The await resumes on the UI
				// thread, so _manifestAll and the controls are touched only there.
				var scanned = await Task.Run(() => BuildEntriesFromSource(sourceRoot));

				// Back to UI thread
				_manifestAll.Clear();
				// The new scan replaces every entry, which discards earlier include and level
				// edits.
				_manifestAll.AddRange(scanned);
				RebindManifestGridToAll();
				BuildManifestTreeFromEntries(_manifestAll);

				SetManifestStatus("Scanned");
				// The scan result exists only in memory until saved, so it counts as unsaved.
				SetManifestDirty(true); // Scan result isnt saved yet
			}
			catch (Exception ex)
			{
				// _manifestAll is cleared only after the scan returns, so a failed scan leaves the
				// previous entries in place.
				MessageBox.Show("Scan failed:\r\n\r\n" + ex.Message, "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SetManifestStatus("Not Scanned");
			}
			finally
			{
				btnManifestScan.Enabled = true;
			}
		}

		/// <summary>
		/// Lists every file under the root, in all subfolders. Each entry starts as Included with
		/// MinMembership 5 and an empty hash. Any exception from GetFiles or FileInfo ends the
		/// whole scan and reaches the catch in ManifestScanAsync.
		/// </summary>
		private static List<ManifestEntryView> BuildEntriesFromSource(string sourceRoot)
		{
			var list = new List<ManifestEntryView>();

			var files = Directory.GetFiles(sourceRoot, "*", SearchOption.AllDirectories);

			foreach (var full in files)
			{
				var fi = new FileInfo(full);
				var rel = GetRelativePath(sourceRoot, full);

				list.Add(new ManifestEntryView
				{
					Included = true,
					RelativePath = rel,
					Type = "File",
					SizeBytes = fi.Length,
					Size = FormatBytes(fi.Length),
					LastWriteUtc = fi.LastWriteTimeUtc,
					Modified = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm"),
					Sha256 = "", // computed on save
					MinMembership = 5,
					FullPath = full
				});
			}

			// Sorting case-insensitively by path means tree children are added in sorted order.
			return list
				.OrderBy(x => x.RelativePath, StringComparer.OrdinalIgnoreCase)
				.ToList();
		}

		/// <summary>
		/// Example: root "C:\Src" becomes "C:\Src\", and "C:\Src\a\b.txt" yields "a\b.txt". The
		/// full path must begin with the root exactly as passed, which holds for paths returned by
		/// GetFiles on that root.
		/// </summary>
		private static string GetRelativePath(string root, string fullPath)
		{
			// Ensure root has trailing separator for correct relative computation
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				root += Path.DirectorySeparatorChar;

			// Forward slashes are normalised to the platform separator so AddPathToTree can split
			// on a single character.
			var rel = fullPath.Substring(root.Length).Replace('/', Path.DirectorySeparatorChar);
			return rel;
		}

		/// <summary>
		/// Divides by 1024 until the value is below 1024 or the unit is GB. Examples: 500 gives
		/// "500 B", 1536 gives "1.5 KB", and 5 TB gives "5120.0 GB". The decimal separator follows
		/// the current culture.
		/// </summary>
		private static string FormatBytes(long bytes)
		{
			double b = bytes;
			string[] suf = { "B", "KB", "MB", "GB" };
			int idx = 0;
			while (b >= 1024 && idx < suf.Length - 1) { b /= 1024.0; idx++; }
			return b.ToString(idx == 0 ? "0" : "0.0") + " " + suf[idx];
		}


		// ---------------------------
		// Tree build + sync
		// ---------------------------
		private void BuildManifestTreeFromEntries(List<ManifestEntryView> entries)
		{
			// Setting Checked in code raises AfterCheck, and the flag makes
			// ManifestTree_AfterCheck ignore those events. BeginUpdate holds off repainting until
			// the tree is complete.
			_manifestSuppressTree = true;
			treeManifestSource.BeginUpdate();
			try
			{
				treeManifestSource.Nodes.Clear();

				// Root node
				var root = new TreeNode("(Source)");
				// A null Tag marks the root as a folder node, so the sync methods recurse into it
				// instead of looking up an entry.
				root.Tag = null;

				// Root is checked only when every entry is included
				root.Checked = entries.Count > 0 && entries.All(x => x.Included);

				// Folder nodes created along the way keep the default unchecked state. Only the
				// root and the leaves reflect entry values.
				foreach (var e in entries)
					AddPathToTree(root, e.RelativePath, e.Included);

				treeManifestSource.Nodes.Add(root);
				// Only the root is expanded, and deeper folders start collapsed.
				root.Expand();
			}
			finally
			{
				treeManifestSource.EndUpdate();
				_manifestSuppressTree = false;
			}
		}

		/// <summary>
		/// Walks or creates one node per path segment, so "a\b.txt" becomes root, then "a", then
		/// "b.txt". Names match case-insensitively, so "A" and "a" share one node. Each segment is
		/// a linear search over the current node's children.
		/// </summary>
		private void AddPathToTree(TreeNode root, string relativePath, bool included)
		{
			var parts = relativePath.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
			TreeNode cur = root;

			for (int i = 0; i < parts.Length; i++)
			{
				var part = parts[i];
				bool isLeaf = (i == parts.Length - 1);

				TreeNode next = null;
				foreach (TreeNode child in cur.Nodes)
				{
					if (string.Equals(child.Text, part, StringComparison.OrdinalIgnoreCase))
					{
						next = child;
						break;
					}
				}

				if (next == null)
				{
					next = new TreeNode(part);
					cur.Nodes.Add(next);
				}

				if (isLeaf)
				{
					// The leaf's Tag holds the full relative path. ApplyTreeChecksToEntries and
					// SyncTreeNode use it to find the matching entry.
					next.Tag = relativePath; // map leaf node -> entry
					next.Checked = included;
				}

				cur = next;
			}
		}

		private void ManifestTree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Skips events raised while code is setting checks, including the cascade below.
			if (_manifestSuppressTree) return;

			// Setting child.Checked raises AfterCheck again for each child, so the flag stays set
			// during the whole cascade.
			_manifestSuppressTree = true;
			try
			{
				// Checking or unchecking a folder applies the same state to its entire subtree.
				SetChildrenChecked(e.Node, e.Node.Checked);
				// The entries are updated only after the cascade, so every leaf under the node
				// already holds the new state.
				ApplyTreeChecksToEntries(e.Node);
				SetManifestDirty(true);
				// Re-filters the grid so rows that no longer match the Included or Excluded filter
				// drop out.
				ApplyManifestFilter(); // keep grid consistent if filtering is "Included only"
			}
			finally
			{
				_manifestSuppressTree = false;
			}
		}

		/// <summary>
		/// Recurses to every depth below the node, but not into the node itself.
		/// </summary>
		private void SetChildrenChecked(TreeNode node, bool isChecked)
		{
			foreach (TreeNode child in node.Nodes)
			{
				child.Checked = isChecked;
				SetChildrenChecked(child, isChecked);
			}
		}

		/// <summary>
		/// A node with a Tag updates its entry. Any other node recurses into its children. Each
		/// lookup scans _manifestAll linearly.
		/// </summary>
		private void ApplyTreeChecksToEntries(TreeNode node)
		{
			// Only leaf nodes carry relative path in Tag
			var rel = node.Tag as string;
			if (!string.IsNullOrEmpty(rel))
			{
				var entry = _manifestAll.FirstOrDefault(x => string.Equals(x.RelativePath, rel, StringComparison.OrdinalIgnoreCase));
				if (entry != null) entry.Included = node.Checked;
			}
			else
			{
				foreach (TreeNode child in node.Nodes)
					ApplyTreeChecksToEntries(child);
			}
		}

		/// <summary>
		/// The reverse of ApplyTreeChecksToEntries: copies each entry's Included value onto its
		/// leaf. Folder and root checks are left as they are.
		/// </summary>
		private void SyncTreeFromEntries()
		{
			// There is no tree before the first scan or load.
			if (treeManifestSource.Nodes.Count == 0) return;

			_manifestSuppressTree = true;
			try
			{
				var root = treeManifestSource.Nodes[0];
				SyncTreeNode(root);
			}
			finally
			{
				_manifestSuppressTree = false;
			}
		}

		private void SyncTreeNode(TreeNode node)
		{
			var rel = node.Tag as string;
			if (!string.IsNullOrEmpty(rel))
			{
				var entry = _manifestAll.FirstOrDefault(x => string.Equals(x.RelativePath, rel, StringComparison.OrdinalIgnoreCase));
				if (entry != null) node.Checked = entry.Included;
			}
			else
			{
				foreach (TreeNode child in node.Nodes)
					SyncTreeNode(child);
			}
		}


		// ---------------------------
		// Filtering + Bulk bar
		// ---------------------------
		private void RebindManifestGridToAll()
		{
			// ApplyManifestFilter replaces this data source at once, so the grid ends up showing
			// the filtered view.
			_manifestBs.DataSource = new BindingList<ManifestEntryView>(_manifestAll);
			dgvManifestEntries.DataSource = _manifestBs;
			ApplyManifestFilter();
		}

		/// <summary>
		/// Rebuilds the view from _manifestAll. For example, the Included button with search text
		/// "cfg" shows included entries whose path contains "cfg" in any case. When neither of the
		/// other two buttons is checked, all entries pass.
		/// </summary>
		private void ApplyManifestFilter()
		{
			var q = (txtManifestSearch.Text ?? "").Trim();

			IEnumerable<ManifestEntryView> src = _manifestAll;

			if (rbManifestIncluded.Checked) src = src.Where(x => x.Included);
			else if (rbManifestExcluded.Checked) src = src.Where(x => !x.Included);

			if (q.Length > 0)
				src = src.Where(x => x.RelativePath.IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0);

			// The new list holds the same entry objects, so edits made in the grid still reach
			// _manifestAll.
			_manifestBs.DataSource = new BindingList<ManifestEntryView>(src.ToList());
			dgvManifestEntries.DataSource = _manifestBs;

			// The rows were replaced, so the selection count is read again.
			UpdateManifestBulkBar();
		}

		private void UpdateManifestBulkBar()
		{
			var selCount = dgvManifestEntries.SelectedRows.Count;
			lblManifestSelectedCount.Text = "Selected: " + selCount;

			// All four bulk controls share one enabled state, based only on whether any row is
			// selected.
			bool enabled = selCount > 0;
			cmbBulkMinLevel.Enabled = enabled;
			btnBulkSetLevel.Enabled = enabled;
			btnBulkInclude.Enabled = enabled;
			btnBulkExclude.Enabled = enabled;
		}

		/// <summary>
		/// DataBoundItem returns the entry objects themselves, the same ones held in _manifestAll,
		/// so setting their properties changes the entries directly.
		/// </summary>
		private List<ManifestEntryView> GetSelectedManifestViews()
		{
			var list = new List<ManifestEntryView>();

			foreach (DataGridViewRow row in dgvManifestEntries.SelectedRows)
			{
				var item = row.DataBoundItem as ManifestEntryView;
				if (item != null) list.Add(item);
			}
			return list;
		}

		private void ManifestBulkSetLevel()
		{
			// A null selection makes this a no-op.
			if (cmbBulkMinLevel.SelectedItem == null) return;
			int lvl = Convert.ToInt32(cmbBulkMinLevel.SelectedItem);

			foreach (var e in GetSelectedManifestViews())
				e.MinMembership = lvl;

			// Refresh repaints the grid so the new levels show.
			dgvManifestEntries.Refresh();
			SetManifestDirty(true);
		}

		/// <summary>
		/// After changing the entries, this re-syncs the tree checks and re-applies the filter, so
		/// rows that no longer match the current filter disappear.
		/// </summary>
		private void ManifestBulkSetIncluded(bool included)
		{
			foreach (var e in GetSelectedManifestViews())
				e.Included = included;

			dgvManifestEntries.Refresh();
			SyncTreeFromEntries();
			SetManifestDirty(true);
			ApplyManifestFilter();
		}


		// ---------------------------
		// Save / Load / Revert
		// ---------------------------
		private async Task ManifestSaveAsync()
		{
			string game, build;
			if (!TryGetManifestGameBuild(out game, out build))
			{
				MessageBox.Show("Select a Game and Build first.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			var sourceRoot = (txtManifestSourcePath.Text ?? "").Trim();
			var outDir = (txtManifestOutputPath.Text ?? "").Trim();

			if (!Directory.Exists(sourceRoot))
			{
				MessageBox.Show("Source folder does not exist.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (!Directory.Exists(outDir))
			{
				MessageBox.Show("Output folder does not exist.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Save needs entries from a scan or a load.
			if (_manifestAll.Count == 0)
			{
				MessageBox.Show("Scan a folder first.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			SetManifestStatus("Saving...");
			// Disabled while saving so a second save cannot overlap the hashing.
			btnManifestSave.Enabled = false;

			try
			{
				// Compute hashes on save, only for included entries
				var included = _manifestAll.Where(x => x.Included).ToList();
				// Hashes included entries on a worker thread. Excluded entries keep their current
				// hash, which is empty after a scan or the stored value after a load.
				await Task.Run(() =>
				{
					foreach (var e in included)
					{
						// FullPath comes from the scan or from CombineSafe on load. If a file is
						// missing, this throws and the save fails before anything is written.
						e.Sha256 = ComputeSha256(e.FullPath);
					}
				});

				// Every entry is written, excluded ones too, each with its Included flag, level,
				// size, time and hash.
				var mf = new ManifestFile
				{
					Game = game,
					Build = build,
					SourceRoot = sourceRoot,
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

				// File name + full path
				var fileName = BuildManifestFileName(game, build);
				var filePath = Path.Combine(outDir, fileName);

				// FileMode.Create in WriteJson overwrites an existing manifest of the same name.
				WriteJson(filePath, mf);

				// The saved manifest becomes the state that Revert restores.
				_manifestLastLoaded = mf;
				SetManifestStatus("Saved");
				SetManifestDirty(false);
				// Repaints so the newly computed hashes show in the grid.
				dgvManifestEntries.Refresh();
				UpdateResolvedManifestLabel();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Save failed:\r\n\r\n" + ex.Message, "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SetManifestStatus("Scanned");
				SetManifestDirty(true);
			}
			finally
			{
				// Re-enables Save only if the manifest is still dirty: not after a successful
				// save, and again after a failure.
				btnManifestSave.Enabled = _manifestDirty;
			}
		}

		private async Task ManifestLoadAsync()
		{
			using (var ofd = new OpenFileDialog())
			{
				ofd.Title = "Load Manifest";
				ofd.Filter = "Manifest JSON (*.json)|*.json|All files (*.*)|*.*";

				if (ofd.ShowDialog(this) != DialogResult.OK) return;

				try
				{
					// The file is read on a worker thread. The dialog stays alive because the
					// await sits inside the using block.
					var mf = await Task.Run(() => ReadJson<ManifestFile>(ofd.FileName));
					// ReadJson returns null when the deserialized root is not a ManifestFile.
					if (mf == null)
					{
						MessageBox.Show("Invalid manifest file.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					_manifestLastLoaded = mf;

					// These assignments raise TextChanged and mark the manifest dirty. The
					// SetManifestDirty(false) call below clears that.
					txtManifestSourcePath.Text = mf.SourceRoot ?? "";
					txtManifestOutputPath.Text = mf.OutputFolder ?? "";

					// Build entries from file
					_manifestAll.Clear();
					// A manifest with no Entries loads as an empty list.
					foreach (var e in (mf.Entries ?? new List<ManifestEntry>()))
					{
						// Modified is derived from the stored UTC time converted to local time.
						// FullPath is built from the manifest's SourceRoot, not the current text
						// box.
						_manifestAll.Add(new ManifestEntryView
						{
							Included = e.Included,
							RelativePath = e.RelativePath,
							Type = "File",
							SizeBytes = e.Size,
							Size = FormatBytes(e.Size),
							LastWriteUtc = e.LastWriteUtc,
							Modified = e.LastWriteUtc.ToLocalTime().ToString("yyyy-MM-dd HH:mm"),
							Sha256 = e.Sha256 ?? "",
							MinMembership = e.MinMembership,
							FullPath = CombineSafe(mf.SourceRoot, e.RelativePath)
						});
					}

					RebindManifestGridToAll();
					BuildManifestTreeFromEntries(_manifestAll);

					SetManifestStatus("Loaded");
					SetManifestDirty(false);
					UpdateResolvedManifestLabel();
				}
				catch (Exception ex)
				{
					// One catch covers both reading the file and rebuilding the entries.
					MessageBox.Show("Load failed:\r\n\r\n" + ex.Message, "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Rebuilds entries, paths, grid and tree from the last saved or loaded manifest, using the
		/// same mapping as ManifestLoadAsync.
		/// </summary>
		private void ManifestRevert()
		{
			// Nothing has been saved or loaded yet.
			if (_manifestLastLoaded == null)
			{
				MessageBox.Show("Nothing to revert to yet.", "Manifest", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			var mf = _manifestLastLoaded;

			txtManifestSourcePath.Text = mf.SourceRoot ?? "";
			txtManifestOutputPath.Text = mf.OutputFolder ?? "";

			_manifestAll.Clear();
			foreach (var e in (mf.Entries ?? new List<ManifestEntry>()))
			{
				_manifestAll.Add(new ManifestEntryView
				{
					Included = e.Included,
					RelativePath = e.RelativePath,
					Type = "File",
					SizeBytes = e.Size,
					Size = FormatBytes(e.Size),
					LastWriteUtc = e.LastWriteUtc,
					Modified = e.LastWriteUtc.ToLocalTime().ToString("yyyy-MM-dd HH:mm"),
					Sha256 = e.Sha256 ?? "",
					MinMembership = e.MinMembership,
					FullPath = CombineSafe(mf.SourceRoot, e.RelativePath)
				});
			}

			RebindManifestGridToAll();
			BuildManifestTreeFromEntries(_manifestAll);

			SetManifestStatus("Reverted");
			SetManifestDirty(false);
			UpdateResolvedManifestLabel();
		}

		/// <summary>
		/// Tolerates missing parts: (null, "a\b") gives "a\b", and ("C:\S", null) gives "C:\S".
		/// </summary>
		private static string CombineSafe(string root, string relative)
		{
			if (string.IsNullOrEmpty(root)) return relative ?? "";
			if (string.IsNullOrEmpty(relative)) return root;
			return Path.Combine(root, relative);
		}


		// ---------------------------
		// JSON + Hash utilities
		// ---------------------------
		private static void WriteJson<T>(string path, T obj)
		{
			// DataContractJsonSerializer requires T to be serializable by data contract rules.
			var ser = new DataContractJsonSerializer(typeof(T));
			// FileMode.Create truncates an existing file. FileShare.None keeps other readers out
			// while writing.
			using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				ser.WriteObject(fs, obj);
			}
		}

		private static T ReadJson<T>(string path) where T : class
		{
			var ser = new DataContractJsonSerializer(typeof(T));
			using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// The as cast yields null instead of throwing when the root object is not a T.
				return ser.ReadObject(fs) as T;
			}
		}

		/// <summary>
		/// Returns the file's SHA-256 as 64 lowercase hex characters, or "" for a null or empty
		/// path.
		/// </summary>
		private static string ComputeSha256(string filePath)
		{
			if (string.IsNullOrEmpty(filePath)) return "";

			using (var sha = SHA256.Create())
			using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var hash = sha.ComputeHash(fs);
				var sb = new StringBuilder(hash.Length * 2);
				for (int i = 0; i < hash.Length; i++)
					sb.Append(hash[i].ToString("x2"));
				return sb.ToString();
			}
		}


		// ---------------------------
		// Designer
		// ---------------------------
		private IContainer components = null;

		private Label label1;
		private TextBox textBox_Username;
		private Label label2;
		private TextBox textBox_Password;
		private CheckBox checkBox_RememberMe;
		private Button button_Login;
		private Button button_ImportFromISXBJEQ2;
		private Label label3;

		/// <summary>
		/// The constructor only builds the designer layout. InitializeManifestBackend is a separate
		/// public call.
		/// </summary>
		public Form_Main()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base Form dispose
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// SuspendLayout and ResumeLayout wrap the property settings so layout runs once rather
		/// than after each change.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.textBox_Username = new TextBox();
			this.label2 = new Label();
			this.textBox_Password = new TextBox();
			this.checkBox_RememberMe = new CheckBox();
			this.button_Login = new Button();
			this.button_ImportFromISXBJEQ2 = new Button();
			this.label3 = new Label();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(58, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Username:";
			//
			// textBox_Username
			//
			this.textBox_Username.Location = new System.Drawing.Point(76, 38);
			this.textBox_Username.Name = "textBox_Username";
			this.textBox_Username.Size = new System.Drawing.Size(166, 20);
			this.textBox_Username.TabIndex = 1;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 74);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Password:";
			//
			// textBox_Password
			//
			this.textBox_Password.Location = new System.Drawing.Point(76, 71);
			this.textBox_Password.Name = "textBox_Password";
			this.textBox_Password.Size = new System.Drawing.Size(166, 20);
			this.textBox_Password.TabIndex = 3;
			//
			// checkBox_RememberMe
			//
			this.checkBox_RememberMe.AutoSize = true;
			this.checkBox_RememberMe.Location = new System.Drawing.Point(83, 98);
			this.checkBox_RememberMe.Name = "checkBox_RememberMe";
			this.checkBox_RememberMe.Size = new System.Drawing.Size(95, 17);
			this.checkBox_RememberMe.TabIndex = 4;
			this.checkBox_RememberMe.Text = "Remember Me";
			this.checkBox_RememberMe.UseVisualStyleBackColor = true;
			//
			// button_Login
			//
			this.button_Login.Location = new System.Drawing.Point(89, 120);
			this.button_Login.Name = "button_Login";
			this.button_Login.Size = new System.Drawing.Size(75, 23);
			this.button_Login.TabIndex = 5;
			this.button_Login.Text = "Login";
			this.button_Login.UseVisualStyleBackColor = true;
			//
			// button_ImportFromISXBJEQ2
			//
			this.button_ImportFromISXBJEQ2.Location = new System.Drawing.Point(152, 8);
			this.button_ImportFromISXBJEQ2.Name = "button_ImportFromISXBJEQ2";
			this.button_ImportFromISXBJEQ2.Size = new System.Drawing.Size(75, 23);
			this.button_ImportFromISXBJEQ2.TabIndex = 6;
			this.button_ImportFromISXBJEQ2.Text = "Import";
			this.button_ImportFromISXBJEQ2.UseVisualStyleBackColor = true;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(133, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Import from ISXBJEQ2.xml:";
			//
			// Form_Login
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(252, 148);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.button_ImportFromISXBJEQ2);
			this.Controls.Add(this.button_Login);
			this.Controls.Add(this.checkBox_RememberMe);
			this.Controls.Add(this.textBox_Password);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox_Username);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Login";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Login";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
