/*
 * Exercises the Manage Manifests page as a level-1 member. SampleFolder writes real files plus
 * many that a scan should skip. OpenPage signs in and picks the game and build. Scanned fills in
 * the source and output paths and runs a scan. The tests then change entries through the tree, the
 * bulk buttons and a context menu before reading the private _manifestAll list. Press waits for
 * either the status label or a new dialog, so a refused action also ends the wait. Saved manifests
 * are read back with DataContractJsonSerializer and compared entry by entry, hashes included.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Windows.Forms;
using AutoUpdater.Classes;
using Xunit;

namespace AutoUpdater.Tests
{
    // J9: the Manage Manifests page of a level-1 member, on a sample folder made by the test.
    public class ManifestTests
    {
        /// <summary>
        /// This is the same pair as in the Files tests, and the saved file name in the save test is
        /// built from these two strings.
        /// </summary>
        private const string Game = "EverQuest 2", Build = "Private Test";

        private static string SampleFolder()
        {
            var source = Ui.Temp();
            // Of these 21 files, only readme.md, Scripts/a.iss, Scripts/Sub/b.iss and
            // Scripts/Sub/c.txt should survive a scan. The rest are expected to be dropped:
            // version-control and IDE folders, bin, obj and node_modules at any depth (as
            // Scripts/obj/y.iss shows), system files such as Thumbs.db, desktop.ini and .DS_Store,
            // .gitignore, and .pdb, .log, .tmp and .bat files.
            foreach (var file in new[] { "readme.md", "Scripts/a.iss", "Scripts/Sub/b.iss", "Scripts/Sub/c.txt",
                ".git/config", ".svn/x", ".hg/x", ".vs/x", ".idea/x", "bin/x.dll", "obj/x", "node_modules/x.js", "Scripts/obj/y.iss",
                ".DS_Store", "Thumbs.db", "desktop.ini", ".gitignore", "x.pdb", "x.log", "x.tmp", "x.bat" })
            {
                var path = Path.Combine(source, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Each file holds "content of " plus its own path, so the save test can compute
                // the expected hash from the path alone.
                File.WriteAllText(path, "content of " + file);
            }
            return source;
        }

        private static Form_Main OpenPage()
        {
            var form = Ui.StartForm();
            // A level-1 sample token is what makes Manage Manifests visible, as SignInTests
            // checks.
            Ui.SignIn(form, "staff@example.org", "sample-level-1-token");
            Ui.Find<Button>(form, "button_ManageManifests").PerformClick();
            // The game and build are picked before any path is typed, because remembered paths are
            // kept per game and build.
            Ui.Find<ComboBox>(form, "cmbManifestGame").SelectedItem = Game;
            Ui.Find<ComboBox>(form, "cmbManifestBuild").SelectedItem = Build;
            return form;
        }

        private static Form_Main Scanned(string source, string output)
        {
            var form = OpenPage();
            Ui.Find<TextBox>(form, "txtManifestSourcePath").Text = source;
            Ui.Find<TextBox>(form, "txtManifestOutputPath").Text = output;
            // The wait ends when the status label starts with "Scanned".
            Press(form, "btnManifestScan", "Scanned");
            return form;
        }

        private static void Press(Form_Main form, string button, string status)
        {
            // The dialog count is taken before the click, so the wait ends either on the expected
            // status prefix or on any new dialog. That lets a refused save end the wait instead of
            // waiting for a status it never reaches.
            int dialogs = Ui.Dialogs.Count;
            Ui.Find<Button>(form, button).PerformClick();
            Ui.PumpUntil(() => Ui.Find<Label>(form, "lblManifestStatus").Text.StartsWith(status) || Ui.Dialogs.Count > dialogs);
        }

        /// <summary>
        /// Assertions on this list depend on its order, which for the sample folder is readme.md,
        /// Scripts/a.iss, Scripts/Sub/b.iss, Scripts/Sub/c.txt.
        /// </summary>
        private static List<ManifestEntryView> Entries(Form_Main form) => Ui.Field<List<ManifestEntryView>>(form, "_manifestAll");

        /// <summary>
        /// Single throws unless exactly one entry has the path.
        /// </summary>
        private static ManifestEntryView Entry(Form_Main form, string path) => Entries(form).Single(e => e.RelativePath == path);

        private static List<string> Shown(Form_Main form) =>
            Ui.Find<DataGridView>(form, "dgvManifestEntries").Rows.Cast<DataGridViewRow>().Select(r => ((ManifestEntryView)r.DataBoundItem).RelativePath).ToList();

        private static void Select(Form_Main form, params string[] paths)
        {
            var grid = Ui.Find<DataGridView>(form, "dgvManifestEntries");
            grid.ClearSelection();
            // Every row's Selected is set explicitly, true only for the given paths, so earlier
            // selections never carry over.
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = paths.Contains(((ManifestEntryView)row.DataBoundItem).RelativePath);
        }

        private static ManifestFile Read(string path)
        {
            // Reads with the same serializer type that StandIn.Publish writes with.
            using (var stream = File.OpenRead(path))
                return (ManifestFile)new DataContractJsonSerializer(typeof(ManifestFile)).ReadObject(stream);
        }

        [Fact]
        public void ScanFolder_ListsEveryFileButTheIgnoredOnes_IncludedAtLevel5()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                using (var form = Scanned(SampleFolder(), Ui.Temp()))
                {
                    Assert.Equal(new[] { "readme.md", "Scripts/a.iss", "Scripts/Sub/b.iss", "Scripts/Sub/c.txt" }, Entries(form).Select(e => e.RelativePath));
                    // A fresh scan starts every kept entry as included at level 5.
                    Assert.All(Entries(form), e => Assert.True(e.Included && e.MinMembership == 5));
                }
            });
        }

        [Fact]
        public void TreeBulkActionsSearchAndFilter_ChangeAndNarrowTheEntries()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                using (var form = Scanned(SampleFolder(), Ui.Temp()))
                {
                    var tree = Ui.Find<TreeView>(form, "treeManifestSource");
                    // Nodes[0] is the tree's root; Scripts sits under it, and Sub under Scripts.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Scripts").Nodes.Cast<TreeNode>().Single(n => n.Text == "Sub");
                    // OnKeyDown is protected, so it is invoked through reflection to deliver Space
                    // as a key press would. Space on a folder node excludes every file under it,
                    // while a.iss, outside Sub, stays included.
                    typeof(TreeView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
                    Assert.False(Entry(form, "Scripts/Sub/b.iss").Included || Entry(form, "Scripts/Sub/c.txt").Included);
                    Assert.True(Entry(form, "Scripts/a.iss").Included);

                    Select(form, "Scripts/a.iss", "readme.md");
                    // The bulk-level combo must hold the integer 2 itself, since an int is what is
                    // assigned and the result shows it applied.
                    Ui.Find<ComboBox>(form, "cmbBulkMinLevel").SelectedItem = 2;
                    Ui.Find<Button>(form, "btnBulkApplyMinLevel").PerformClick();
                    Select(form, "Scripts/Sub/c.txt");
                    // miLevel3 is read from a form field rather than found by control name. With
                    // the bulk level on readme.md and a.iss and this item on c.txt, the levels in
                    // list order become 2, 2, 5 (b.iss untouched) and 3.
                    Ui.Field<ToolStripMenuItem>(form, "miLevel3").PerformClick();
                    Assert.Equal(new[] { 2, 2, 5, 3 }, Entries(form).Select(e => e.MinMembership));

                    Select(form, "readme.md");
                    Ui.Find<Button>(form, "btnBulkExclude").PerformClick();
                    Select(form, "Scripts/Sub/b.iss");
                    Ui.Find<Button>(form, "btnBulkInclude").PerformClick();
                    // readme.md is excluded by the bulk button and b.iss is re-included after the
                    // tree excluded it. c.txt stays excluded from the Space key, giving false,
                    // true, true, false.
                    Assert.Equal(new[] { false, true, true, false }, Entries(form).Select(e => e.Included));

                    Ui.Find<RadioButton>(form, "rbManifestExcluded").Checked = true;
                    // The Excluded radio button shows readme.md and c.txt. The search text then
                    // applies on top of that filter, leaving only the path that contains Sub.
                    Assert.Equal(new[] { "readme.md", "Scripts/Sub/c.txt" }, Shown(form));
                    Ui.Find<TextBox>(form, "txtManifestSearch").Text = "Sub";
                    Assert.Equal(new[] { "Scripts/Sub/c.txt" }, Shown(form));
                }
            });
        }

        [Fact]
        public void SaveLoadAndRevert_KeepTheHashesAndLevels_AndAMissingOutputFolderIsRefused()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                {
                    var source = SampleFolder();
                    var output = Ui.Temp();
                    // The output path points at a subfolder that is never created.
                    using (var form = Scanned(source, Path.Combine(output, "missing")))
                    {
                        Press(form, "btnManifestSave", "Saved");
                        // Save is refused with this exact dialog text, and Press returns on the
                        // dialog.
                        Assert.Equal("Output folder does not exist.", Ui.Dialogs.Single());

                        Ui.Find<TextBox>(form, "txtManifestOutputPath").Text = output;
                        Select(form, "Scripts/a.iss");
                        // The bulk-level combo is not set on this form, and a.iss is saved at
                        // level 1, which shows what the combo's initial selection applies.
                        Ui.Find<Button>(form, "btnBulkApplyMinLevel").PerformClick();
                        Select(form, "readme.md");
                        Ui.Find<Button>(form, "btnBulkExclude").PerformClick();
                        Press(form, "btnManifestSave", "Saved");

                        // The file name is "manifest_", then the game, "_", the build and ".json".
                        var saved = Path.Combine(output, "manifest_EverQuest 2_Private Test.json");
                        var manifest = Read(saved);
                        // An excluded entry is saved with an empty Sha256, while included entries
                        // carry the lowercase hex SHA-256 of their content, as StandIn.Sha256
                        // computes it.
                        Assert.Equal(new[] { "", StandIn.Sha256("content of Scripts/a.iss"), StandIn.Sha256("content of Scripts/Sub/b.iss"), StandIn.Sha256("content of Scripts/Sub/c.txt") },
                            manifest.Entries.Select(e => e.Sha256));
                        Assert.Equal(new[] { 5, 1, 5, 5 }, manifest.Entries.Select(e => e.MinMembership));
                        Assert.Equal(new[] { false, true, true, true }, manifest.Entries.Select(e => e.Included));

                        // The older manifest's hash of a file another program holds open.
                        var held = Path.Combine(source, "readme.md");
                        // The file stays open for reading with FileShare.Read while
                        // CalculateSHA1Hash runs, so that method must be able to open a file
                        // another handle holds. Its result must equal the uppercase hex SHA-1 of
                        // the same bytes.
                        using (new FileStream(held, FileMode.Open, FileAccess.Read, FileShare.Read))
                            Assert.Equal(string.Concat(SHA1.Create().ComputeHash(File.ReadAllBytes(held)).Select(b => b.ToString("X2"))),
                                global::AutoUpdater.AutoUpdater.CalculateSHA1Hash(held));

                        // b.iss is excluded and then the saved file is loaded. Every entry must
                        // come back exactly as saved, so Load replaces unsaved edits instead of
                        // merging with them.
                        Select(form, "Scripts/Sub/b.iss");
                        Ui.Find<Button>(form, "btnBulkExclude").PerformClick();
                        Ui.FileToOpen = saved;
                        Press(form, "btnManifestLoad", "Loaded");
                        Assert.Equal(manifest.Entries.Select(e => (e.RelativePath, e.Included, e.MinMembership, e.Sha256)),
                            Entries(form).Select(e => (e.RelativePath, e.Included, e.MinMembership, e.Sha256)));

                        Select(form, "Scripts/a.iss");
                        Ui.Find<Button>(form, "btnBulkExclude").PerformClick();
                        // After a load, Revert undoes the exclusion of a.iss and brings back level
                        // 1, the values the loaded manifest holds.
                        Ui.Find<Button>(form, "btnManifestRevert").PerformClick();
                        Assert.True(Entry(form, "Scripts/a.iss").Included);
                        Assert.Equal(1, Entry(form, "Scripts/a.iss").MinMembership);
                    }
                }
            });
        }

        [Fact]
        public void RememberedPaths_ComeBackForThatGameAndBuild_InANewStart()
        {
            Ui.Run(() =>
            {
                using (new StandIn())
                {
                    string source = Ui.Temp(), output = Ui.Temp();
                    using (var form = OpenPage())
                    {
                        Ui.Find<TextBox>(form, "txtManifestSourcePath").Text = source;
                        Ui.Find<TextBox>(form, "txtManifestOutputPath").Text = output;
                        // The paths are typed before the box is ticked. The form is then disposed
                        // and the settings reloaded from storage, so the second page can only show
                        // what was saved for this game and build.
                        Ui.Find<CheckBox>(form, "chkManifestRememberPaths").Checked = true;
                    }

                    Properties.Settings.Default.Reload();
                    using (var form = OpenPage())
                    {
                        Assert.Equal(source, Ui.Find<TextBox>(form, "txtManifestSourcePath").Text);
                        Assert.Equal(output, Ui.Find<TextBox>(form, "txtManifestOutputPath").Text);
                    }
                }
            });
        }

        [Fact]
        public void TheSavedManifest_OnTheUpdateSite_IsWhatTheFilesPageLists()
        {
            Ui.Run(() =>
            {
                using (var standIn = new StandIn())
                {
                    // Writing an empty manifest at URL.Manifest creates the site folder that
                    // serves it on disk. The next two lines turn that URL's unescaped path into
                    // the folder, which becomes the save target.
                    standIn.Write(URL.Manifest(Game, Build), "");
                    var manifestUrl = System.Uri.UnescapeDataString(new System.Uri(URL.Manifest(Game, Build)).AbsolutePath);
                    var output = Path.GetDirectoryName(Path.Combine(standIn.Site, manifestUrl.TrimStart('/')));
                    var innerSpace = Ui.Temp();
                    File.WriteAllText(Path.Combine(innerSpace, "InnerSpace.exe"), "");
                    // A folder containing InnerSpace.exe is set for the Files page, which reads
                    // the manifest just saved.
                    Properties.Settings.Default.InnerSpaceFolder = innerSpace;

                    using (var form = Scanned(SampleFolder(), output))
                    {
                        Select(form, "readme.md");
                        Ui.Find<Button>(form, "btnBulkExclude").PerformClick();
                        Press(form, "btnManifestSave", "Saved");

                        Ui.Find<Button>(form, "button_Files").PerformClick();
                        Ui.Find<ComboBox>(form, "comboBox_Files_Game").SelectedItem = Game;
                        Ui.Find<ComboBox>(form, "comboBox_Files_Build").SelectedItem = Build;
                        var files = Ui.Field<System.Collections.IList>(form, "_filesAll");
                        // The wait ends when the list is filled and _filesBusy is false.
                        Ui.PumpUntil(() => files.Count > 0 && !Ui.Field<bool>(form, "_filesBusy"));

                        // readme.md is absent because it was excluded before saving, so an
                        // exclusion carries through from the saved file to what members are
                        // offered.
                        Assert.Equal(new[] { "Scripts/a.iss", "Scripts/Sub/b.iss", "Scripts/Sub/c.txt" }, files.Cast<object>().Select(f => Ui.Prop(f, "RelativePath")));
                    }
                }
            });
        }
    }
}
